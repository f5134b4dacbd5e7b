namespace TALRENIA
{
    partial class Base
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
            this.TBX_Base_jyushinki = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TBX_Base_jyushinkiNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TBX_Base_antenna = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TBX_Base_antennaNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TBX_Base_Antenna_H = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.CMB_Base_antenna_ichi = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CMB_Base_sokuten = new System.Windows.Forms.ComboBox();
            this.CBX_ntrip_sever_auto = new System.Windows.Forms.CheckBox();
            this.BTN_Save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "基準局受信機";
            // 
            // TBX_Base_jyushinki
            // 
            this.TBX_Base_jyushinki.Location = new System.Drawing.Point(180, 15);
            this.TBX_Base_jyushinki.Name = "TBX_Base_jyushinki";
            this.TBX_Base_jyushinki.Size = new System.Drawing.Size(200, 23);
            this.TBX_Base_jyushinki.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "受信機No";
            // 
            // TBX_Base_jyushinkiNo
            // 
            this.TBX_Base_jyushinkiNo.Location = new System.Drawing.Point(180, 51);
            this.TBX_Base_jyushinkiNo.Name = "TBX_Base_jyushinkiNo";
            this.TBX_Base_jyushinkiNo.Size = new System.Drawing.Size(200, 23);
            this.TBX_Base_jyushinkiNo.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "基準局アンテナ";
            // 
            // TBX_Base_antenna
            // 
            this.TBX_Base_antenna.Location = new System.Drawing.Point(180, 87);
            this.TBX_Base_antenna.Name = "TBX_Base_antenna";
            this.TBX_Base_antenna.Size = new System.Drawing.Size(200, 23);
            this.TBX_Base_antenna.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "アンテナNo";
            // 
            // TBX_Base_antennaNo
            // 
            this.TBX_Base_antennaNo.Location = new System.Drawing.Point(180, 123);
            this.TBX_Base_antennaNo.Name = "TBX_Base_antennaNo";
            this.TBX_Base_antennaNo.Size = new System.Drawing.Size(200, 23);
            this.TBX_Base_antennaNo.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "アンテナ高（m）";
            // 
            // TBX_Base_Antenna_H
            // 
            this.TBX_Base_Antenna_H.Location = new System.Drawing.Point(180, 159);
            this.TBX_Base_Antenna_H.Name = "TBX_Base_Antenna_H";
            this.TBX_Base_Antenna_H.Size = new System.Drawing.Size(200, 23);
            this.TBX_Base_Antenna_H.TabIndex = 9;
            this.TBX_Base_Antenna_H.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Suuchi_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 199);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "アンテナ高の位置";
            // 
            // CMB_Base_antenna_ichi
            // 
            this.CMB_Base_antenna_ichi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_Base_antenna_ichi.FormattingEnabled = true;
            this.CMB_Base_antenna_ichi.Location = new System.Drawing.Point(180, 195);
            this.CMB_Base_antenna_ichi.Name = "CMB_Base_antenna_ichi";
            this.CMB_Base_antenna_ichi.Size = new System.Drawing.Size(200, 24);
            this.CMB_Base_antenna_ichi.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 235);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 16);
            this.label7.TabIndex = 12;
            this.label7.Text = "基準点";
            // 
            // CMB_Base_sokuten
            // 
            this.CMB_Base_sokuten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_Base_sokuten.FormattingEnabled = true;
            this.CMB_Base_sokuten.Location = new System.Drawing.Point(180, 231);
            this.CMB_Base_sokuten.Name = "CMB_Base_sokuten";
            this.CMB_Base_sokuten.Size = new System.Drawing.Size(200, 24);
            this.CMB_Base_sokuten.TabIndex = 13;
            // 
            // CBX_ntrip_sever_auto
            // 
            this.CBX_ntrip_sever_auto.AutoSize = true;
            this.CBX_ntrip_sever_auto.Location = new System.Drawing.Point(16, 271);
            this.CBX_ntrip_sever_auto.Name = "CBX_ntrip_sever_auto";
            this.CBX_ntrip_sever_auto.Size = new System.Drawing.Size(250, 20);
            this.CBX_ntrip_sever_auto.TabIndex = 14;
            this.CBX_ntrip_sever_auto.Text = "起動時にNTRIP Severを開始する";
            this.CBX_ntrip_sever_auto.UseVisualStyleBackColor = true;
            // 
            // BTN_Save
            // 
            this.BTN_Save.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_Save.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_Save.Location = new System.Drawing.Point(180, 307);
            this.BTN_Save.Name = "BTN_Save";
            this.BTN_Save.Size = new System.Drawing.Size(200, 60);
            this.BTN_Save.TabIndex = 15;
            this.BTN_Save.Text = "保　存";
            this.BTN_Save.UseVisualStyleBackColor = false;
            this.BTN_Save.Click += new System.EventHandler(this.BTN_Save_Click);
            // 
            // Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(400, 380);
            this.Controls.Add(this.BTN_Save);
            this.Controls.Add(this.CBX_ntrip_sever_auto);
            this.Controls.Add(this.CMB_Base_sokuten);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.CMB_Base_antenna_ichi);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TBX_Base_Antenna_H);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TBX_Base_antennaNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TBX_Base_antenna);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TBX_Base_jyushinkiNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TBX_Base_jyushinki);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Base";
            this.Text = "基 準 局 設 定";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Base_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TBX_Base_jyushinki;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TBX_Base_jyushinkiNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TBX_Base_antenna;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TBX_Base_antennaNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TBX_Base_Antenna_H;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox CMB_Base_antenna_ichi;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CMB_Base_sokuten;
        private System.Windows.Forms.CheckBox CBX_ntrip_sever_auto;
        private System.Windows.Forms.Button BTN_Save;
    }
}
