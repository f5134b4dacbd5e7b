namespace TALRENIA
{
    partial class ComGaibu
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
            this.CHK_serial = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CMB_com = new System.Windows.Forms.ComboBox();
            this.CHK_tcp = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TBX_adress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TBX_port = new System.Windows.Forms.TextBox();
            this.BTN_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CHK_serial
            // 
            this.CHK_serial.AutoSize = true;
            this.CHK_serial.Location = new System.Drawing.Point(20, 20);
            this.CHK_serial.Name = "CHK_serial";
            this.CHK_serial.Size = new System.Drawing.Size(140, 24);
            this.CHK_serial.TabIndex = 0;
            this.CHK_serial.Text = "シリアル出力";
            this.CHK_serial.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "ポート";
            // 
            // CMB_com
            // 
            this.CMB_com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_com.FormattingEnabled = true;
            this.CMB_com.Location = new System.Drawing.Point(130, 56);
            this.CMB_com.Name = "CMB_com";
            this.CMB_com.Size = new System.Drawing.Size(330, 24);
            this.CMB_com.TabIndex = 2;
            // 
            // CHK_tcp
            // 
            this.CHK_tcp.AutoSize = true;
            this.CHK_tcp.Location = new System.Drawing.Point(20, 110);
            this.CHK_tcp.Name = "CHK_tcp";
            this.CHK_tcp.Size = new System.Drawing.Size(140, 24);
            this.CHK_tcp.TabIndex = 3;
            this.CHK_tcp.Text = "TCP/IP出力";
            this.CHK_tcp.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "アドレス";
            // 
            // TBX_adress
            // 
            this.TBX_adress.Location = new System.Drawing.Point(130, 146);
            this.TBX_adress.Name = "TBX_adress";
            this.TBX_adress.Size = new System.Drawing.Size(250, 23);
            this.TBX_adress.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 190);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "ポート";
            // 
            // TBX_port
            // 
            this.TBX_port.Location = new System.Drawing.Point(130, 186);
            this.TBX_port.Name = "TBX_port";
            this.TBX_port.Size = new System.Drawing.Size(100, 23);
            this.TBX_port.TabIndex = 7;
            // 
            // BTN_save
            // 
            this.BTN_save.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_save.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_save.Location = new System.Drawing.Point(330, 230);
            this.BTN_save.Name = "BTN_save";
            this.BTN_save.Size = new System.Drawing.Size(130, 50);
            this.BTN_save.TabIndex = 8;
            this.BTN_save.Text = "保存";
            this.BTN_save.UseVisualStyleBackColor = false;
            this.BTN_save.Click += new System.EventHandler(this.BTN_save_Click);
            // 
            // ComGaibu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(484, 300);
            this.Controls.Add(this.CHK_serial);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CMB_com);
            this.Controls.Add(this.CHK_tcp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TBX_adress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TBX_port);
            this.Controls.Add(this.BTN_save);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "ComGaibu";
            this.Text = "外部出力ポート選択";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox CHK_serial;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CMB_com;
        private System.Windows.Forms.CheckBox CHK_tcp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TBX_adress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TBX_port;
        private System.Windows.Forms.Button BTN_save;
    }
}
