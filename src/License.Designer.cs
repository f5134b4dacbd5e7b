namespace TALRENIA
{
    partial class License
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
            this.label1 = new System.Windows.Forms.Label();
            this.TBX_demo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LBX_SN = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "ライセンスの状態";
            // 
            // TBX_demo
            // 
            this.TBX_demo.Location = new System.Drawing.Point(12, 40);
            this.TBX_demo.Multiline = true;
            this.TBX_demo.Name = "TBX_demo";
            this.TBX_demo.ReadOnly = true;
            this.TBX_demo.Size = new System.Drawing.Size(460, 90);
            this.TBX_demo.TabIndex = 1;
            this.TBX_demo.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(260, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "ライセンスされた受信機シリアル番号";
            // 
            // LBX_SN
            // 
            this.LBX_SN.Location = new System.Drawing.Point(12, 170);
            this.LBX_SN.Name = "LBX_SN";
            this.LBX_SN.Size = new System.Drawing.Size(460, 260);
            this.LBX_SN.TabIndex = 3;
            // 
            // License
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(484, 450);
            this.Controls.Add(this.LBX_SN);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TBX_demo);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "License";
            this.Text = "License";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.License_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TBX_demo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox LBX_SN;
    }
}
