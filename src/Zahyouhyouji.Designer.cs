namespace TALRENIA
{
    partial class Zahyouhyouji
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.LBL_hour = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LBL_kai = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LBL_x = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LBL_y = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LBL_h = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.LBL_hdop = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.LBL_sat = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "時刻";
            // 
            // LBL_hour
            // 
            this.LBL_hour.AutoSize = true;
            this.LBL_hour.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LBL_hour.Location = new System.Drawing.Point(100, 18);
            this.LBL_hour.Name = "LBL_hour";
            this.LBL_hour.TabIndex = 2;
            this.LBL_hour.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(12, 64);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "観測解";
            // 
            // LBL_kai
            // 
            this.LBL_kai.AutoSize = true;
            this.LBL_kai.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LBL_kai.Location = new System.Drawing.Point(100, 62);
            this.LBL_kai.Name = "LBL_kai";
            this.LBL_kai.TabIndex = 4;
            this.LBL_kai.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(12, 108);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "X";
            // 
            // LBL_x
            // 
            this.LBL_x.AutoSize = true;
            this.LBL_x.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LBL_x.Location = new System.Drawing.Point(100, 106);
            this.LBL_x.Name = "LBL_x";
            this.LBL_x.TabIndex = 6;
            this.LBL_x.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(12, 152);
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "Y";
            // 
            // LBL_y
            // 
            this.LBL_y.AutoSize = true;
            this.LBL_y.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LBL_y.Location = new System.Drawing.Point(100, 150);
            this.LBL_y.Name = "LBL_y";
            this.LBL_y.TabIndex = 8;
            this.LBL_y.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(12, 196);
            this.label5.Name = "label5";
            this.label5.TabIndex = 9;
            this.label5.Text = "H";
            // 
            // LBL_h
            // 
            this.LBL_h.AutoSize = true;
            this.LBL_h.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LBL_h.Location = new System.Drawing.Point(100, 194);
            this.LBL_h.Name = "LBL_h";
            this.LBL_h.TabIndex = 10;
            this.LBL_h.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(12, 240);
            this.label6.Name = "label6";
            this.label6.TabIndex = 11;
            this.label6.Text = "DOP";
            // 
            // LBL_hdop
            // 
            this.LBL_hdop.AutoSize = true;
            this.LBL_hdop.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LBL_hdop.Location = new System.Drawing.Point(100, 238);
            this.LBL_hdop.Name = "LBL_hdop";
            this.LBL_hdop.TabIndex = 12;
            this.LBL_hdop.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(12, 284);
            this.label7.Name = "label7";
            this.label7.TabIndex = 13;
            this.label7.Text = "衛星数";
            // 
            // LBL_sat
            // 
            this.LBL_sat.AutoSize = true;
            this.LBL_sat.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LBL_sat.Location = new System.Drawing.Point(100, 282);
            this.LBL_sat.Name = "LBL_sat";
            this.LBL_sat.TabIndex = 14;
            this.LBL_sat.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(280, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(400, 400);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Zahyouhyouji
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(692, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LBL_hour);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LBL_kai);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LBL_x);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LBL_y);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.LBL_h);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.LBL_hdop);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.LBL_sat);
            this.Controls.Add(this.pictureBox1);
            this.Name = "Zahyouhyouji";
            this.Text = "天空図";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LBL_hour;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LBL_kai;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LBL_x;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LBL_y;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LBL_h;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label LBL_hdop;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LBL_sat;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
    }
}
