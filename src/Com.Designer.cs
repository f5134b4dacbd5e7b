namespace TALRENIA
{
    partial class Com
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
            this.label1 = new System.Windows.Forms.Label();
            this.CMB_com = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LAB_genzai = new System.Windows.Forms.Label();
            this.BTN_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "受信機ポート";
            // 
            // CMB_com
            // 
            this.CMB_com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_com.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_com.FormattingEnabled = true;
            this.CMB_com.Location = new System.Drawing.Point(16, 50);
            this.CMB_com.Name = "CMB_com";
            this.CMB_com.Size = new System.Drawing.Size(450, 32);
            this.CMB_com.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(12, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "現在の設定";
            // 
            // LAB_genzai
            // 
            this.LAB_genzai.AutoSize = true;
            this.LAB_genzai.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LAB_genzai.Location = new System.Drawing.Point(130, 105);
            this.LAB_genzai.Name = "LAB_genzai";
            this.LAB_genzai.Size = new System.Drawing.Size(0, 19);
            this.LAB_genzai.TabIndex = 3;
            // 
            // BTN_save
            // 
            this.BTN_save.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_save.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_save.Location = new System.Drawing.Point(336, 140);
            this.BTN_save.Name = "BTN_save";
            this.BTN_save.Size = new System.Drawing.Size(130, 60);
            this.BTN_save.TabIndex = 4;
            this.BTN_save.Text = "保存";
            this.BTN_save.UseVisualStyleBackColor = false;
            this.BTN_save.Click += new System.EventHandler(this.BTN_save_Click);
            // 
            // Com
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(484, 216);
            this.Controls.Add(this.BTN_save);
            this.Controls.Add(this.LAB_genzai);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CMB_com);
            this.Controls.Add(this.label1);
            this.Name = "Com";
            this.Text = "COMポート";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CMB_com;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LAB_genzai;
        private System.Windows.Forms.Button BTN_save;
    }
}
