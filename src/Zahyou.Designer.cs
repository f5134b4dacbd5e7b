namespace TALRENIA
{
    partial class Zahyou
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zahyou));
            this.BTN_Save = new System.Windows.Forms.Button();
            this.BTN_Change = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.BTN_Del = new System.Windows.Forms.Button();
            this.BTN_Tsuika = new System.Windows.Forms.Button();
            this.TBX_name = new System.Windows.Forms.TextBox();
            this.TBX_H = new System.Windows.Forms.TextBox();
            this.TBX_Y = new System.Windows.Forms.TextBox();
            this.TBX_X = new System.Windows.Forms.TextBox();
            this.BTN_CSV = new System.Windows.Forms.Button();
            this.BTN_SIMA = new System.Windows.Forms.Button();
            this.LBX = new System.Windows.Forms.ListBox();
            this.TBX_zahyoukei = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.CMB_nyuuryoku = new System.Windows.Forms.ComboBox();
            this.LAB_Y = new System.Windows.Forms.Label();
            this.LAB_X = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BTN_Save
            // 
            this.BTN_Save.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_Save.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_Save.Location = new System.Drawing.Point(396, 500);
            this.BTN_Save.Name = "BTN_Save";
            this.BTN_Save.Size = new System.Drawing.Size(130, 80);
            this.BTN_Save.TabIndex = 11;
            this.BTN_Save.Text = "保存";
            this.BTN_Save.UseVisualStyleBackColor = false;
            this.BTN_Save.Click += new System.EventHandler(this.BTN_Save_Click);
            // 
            // BTN_Change
            // 
            this.BTN_Change.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_Change.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_Change.Location = new System.Drawing.Point(396, 416);
            this.BTN_Change.Name = "BTN_Change";
            this.BTN_Change.Size = new System.Drawing.Size(130, 80);
            this.BTN_Change.TabIndex = 10;
            this.BTN_Change.Text = "変更";
            this.BTN_Change.UseVisualStyleBackColor = false;
            this.BTN_Change.Click += new System.EventHandler(this.BTN_Change_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(6, 535);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 24);
            this.label4.TabIndex = 42;
            this.label4.Text = "　H";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(13, 384);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 24);
            this.label1.TabIndex = 39;
            this.label1.Text = "点名";
            // 
            // BTN_Del
            // 
            this.BTN_Del.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_Del.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_Del.Location = new System.Drawing.Point(396, 331);
            this.BTN_Del.Name = "BTN_Del";
            this.BTN_Del.Size = new System.Drawing.Size(130, 80);
            this.BTN_Del.TabIndex = 9;
            this.BTN_Del.Text = "削除";
            this.BTN_Del.UseVisualStyleBackColor = false;
            this.BTN_Del.Click += new System.EventHandler(this.BTN_Del_Click);
            // 
            // BTN_Tsuika
            // 
            this.BTN_Tsuika.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_Tsuika.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_Tsuika.Location = new System.Drawing.Point(396, 246);
            this.BTN_Tsuika.Name = "BTN_Tsuika";
            this.BTN_Tsuika.Size = new System.Drawing.Size(130, 80);
            this.BTN_Tsuika.TabIndex = 8;
            this.BTN_Tsuika.Text = "追加";
            this.BTN_Tsuika.UseVisualStyleBackColor = false;
            this.BTN_Tsuika.Click += new System.EventHandler(this.BTN_Tsuika_Click);
            // 
            // TBX_name
            // 
            this.TBX_name.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TBX_name.Location = new System.Drawing.Point(80, 380);
            this.TBX_name.Name = "TBX_name";
            this.TBX_name.Size = new System.Drawing.Size(297, 34);
            this.TBX_name.TabIndex = 2;
            // 
            // TBX_H
            // 
            this.TBX_H.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TBX_H.Location = new System.Drawing.Point(80, 530);
            this.TBX_H.Name = "TBX_H";
            this.TBX_H.Size = new System.Drawing.Size(297, 34);
            this.TBX_H.TabIndex = 5;
            this.TBX_H.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TBX_Y
            // 
            this.TBX_Y.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TBX_Y.Location = new System.Drawing.Point(80, 480);
            this.TBX_Y.Name = "TBX_Y";
            this.TBX_Y.Size = new System.Drawing.Size(297, 34);
            this.TBX_Y.TabIndex = 4;
            this.TBX_Y.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TBX_X
            // 
            this.TBX_X.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TBX_X.Location = new System.Drawing.Point(80, 430);
            this.TBX_X.Name = "TBX_X";
            this.TBX_X.Size = new System.Drawing.Size(297, 34);
            this.TBX_X.TabIndex = 3;
            this.TBX_X.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // BTN_CSV
            // 
            this.BTN_CSV.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CSV.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CSV.Location = new System.Drawing.Point(396, 77);
            this.BTN_CSV.Name = "BTN_CSV";
            this.BTN_CSV.Size = new System.Drawing.Size(130, 80);
            this.BTN_CSV.TabIndex = 6;
            this.BTN_CSV.Text = "CSV";
            this.BTN_CSV.UseVisualStyleBackColor = false;
            this.BTN_CSV.Click += new System.EventHandler(this.BTN_CSV_Click);
            // 
            // BTN_SIMA
            // 
            this.BTN_SIMA.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_SIMA.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_SIMA.Location = new System.Drawing.Point(396, 162);
            this.BTN_SIMA.Name = "BTN_SIMA";
            this.BTN_SIMA.Size = new System.Drawing.Size(130, 80);
            this.BTN_SIMA.TabIndex = 7;
            this.BTN_SIMA.Text = "SIMA";
            this.BTN_SIMA.UseVisualStyleBackColor = false;
            this.BTN_SIMA.Click += new System.EventHandler(this.BTN_SIMA_Click);
            // 
            // LBX
            // 
            this.LBX.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LBX.FormattingEnabled = true;
            this.LBX.ItemHeight = 27;
            this.LBX.Location = new System.Drawing.Point(28, 75);
            this.LBX.Name = "LBX";
            this.LBX.Size = new System.Drawing.Size(349, 193);
            this.LBX.TabIndex = 1;
            this.LBX.SelectedIndexChanged += new System.EventHandler(this.LBX_SelectedIndexChanged);
            // 
            // TBX_zahyoukei
            // 
            this.TBX_zahyoukei.Enabled = false;
            this.TBX_zahyoukei.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TBX_zahyoukei.Location = new System.Drawing.Point(28, 37);
            this.TBX_zahyoukei.Name = "TBX_zahyoukei";
            this.TBX_zahyoukei.ReadOnly = true;
            this.TBX_zahyoukei.Size = new System.Drawing.Size(501, 28);
            this.TBX_zahyoukei.TabIndex = 45;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(32, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 19);
            this.label5.TabIndex = 39;
            this.label5.Text = "座標系";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(21, 298);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 24);
            this.label6.TabIndex = 46;
            this.label6.Text = "入力";
            // 
            // CMB_nyuuryoku
            // 
            this.CMB_nyuuryoku.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_nyuuryoku.FormattingEnabled = true;
            this.CMB_nyuuryoku.Location = new System.Drawing.Point(17, 330);
            this.CMB_nyuuryoku.Name = "CMB_nyuuryoku";
            this.CMB_nyuuryoku.Size = new System.Drawing.Size(360, 35);
            this.CMB_nyuuryoku.TabIndex = 47;
            this.CMB_nyuuryoku.SelectedIndexChanged += new System.EventHandler(this.CMB_nyuuryoku_SelectedIndexChanged);
            // 
            // LAB_Y
            // 
            this.LAB_Y.AutoSize = true;
            this.LAB_Y.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LAB_Y.Location = new System.Drawing.Point(6, 484);
            this.LAB_Y.Name = "LAB_Y";
            this.LAB_Y.Size = new System.Drawing.Size(40, 24);
            this.LAB_Y.TabIndex = 41;
            this.LAB_Y.Text = "　Y";
            // 
            // LAB_X
            // 
            this.LAB_X.AutoSize = true;
            this.LAB_X.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LAB_X.Location = new System.Drawing.Point(6, 434);
            this.LAB_X.Name = "LAB_X";
            this.LAB_X.Size = new System.Drawing.Size(40, 24);
            this.LAB_X.TabIndex = 40;
            this.LAB_X.Text = "　X";
            // 
            // Zahyou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(584, 643);
            this.Controls.Add(this.CMB_nyuuryoku);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TBX_zahyoukei);
            this.Controls.Add(this.BTN_Save);
            this.Controls.Add(this.BTN_Change);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LAB_Y);
            this.Controls.Add(this.LAB_X);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BTN_Del);
            this.Controls.Add(this.BTN_Tsuika);
            this.Controls.Add(this.TBX_name);
            this.Controls.Add(this.TBX_H);
            this.Controls.Add(this.TBX_Y);
            this.Controls.Add(this.TBX_X);
            this.Controls.Add(this.BTN_CSV);
            this.Controls.Add(this.BTN_SIMA);
            this.Controls.Add(this.LBX);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Zahyou";
            this.Text = "座標入力";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Zahyou_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BTN_Save;
        private System.Windows.Forms.Button BTN_Change;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BTN_Del;
        private System.Windows.Forms.Button BTN_Tsuika;
        private System.Windows.Forms.TextBox TBX_name;
        private System.Windows.Forms.TextBox TBX_H;
        private System.Windows.Forms.TextBox TBX_Y;
        private System.Windows.Forms.TextBox TBX_X;
        private System.Windows.Forms.Button BTN_CSV;
        private System.Windows.Forms.Button BTN_SIMA;
        private System.Windows.Forms.ListBox LBX;
        private System.Windows.Forms.TextBox TBX_zahyoukei;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox CMB_nyuuryoku;
        private System.Windows.Forms.Label LAB_Y;
        private System.Windows.Forms.Label LAB_X;
    }
}
