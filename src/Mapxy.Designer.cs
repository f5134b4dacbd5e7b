namespace TALRENIA
{
    partial class Mapxy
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
            this.CMB_map = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TBX_X_top = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TBX_Y_left = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TBX_X_bottom = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TBX_Y_right = new System.Windows.Forms.TextBox();
            this.BTN_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "画像ファイル（Mapフォルダ）";
            // 
            // CMB_map
            // 
            this.CMB_map.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_map.FormattingEnabled = true;
            this.CMB_map.Location = new System.Drawing.Point(20, 40);
            this.CMB_map.Name = "CMB_map";
            this.CMB_map.Size = new System.Drawing.Size(440, 24);
            this.CMB_map.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "上端 X（北）m";
            // 
            // TBX_X_top
            // 
            this.TBX_X_top.Location = new System.Drawing.Point(200, 96);
            this.TBX_X_top.Name = "TBX_X_top";
            this.TBX_X_top.Size = new System.Drawing.Size(200, 23);
            this.TBX_X_top.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "左端 Y（東）m";
            // 
            // TBX_Y_left
            // 
            this.TBX_Y_left.Location = new System.Drawing.Point(200, 132);
            this.TBX_Y_left.Name = "TBX_Y_left";
            this.TBX_Y_left.Size = new System.Drawing.Size(200, 23);
            this.TBX_Y_left.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 172);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "下端 X（北）m";
            // 
            // TBX_X_bottom
            // 
            this.TBX_X_bottom.Location = new System.Drawing.Point(200, 168);
            this.TBX_X_bottom.Name = "TBX_X_bottom";
            this.TBX_X_bottom.Size = new System.Drawing.Size(200, 23);
            this.TBX_X_bottom.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 208);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "右端 Y（東）m";
            // 
            // TBX_Y_right
            // 
            this.TBX_Y_right.Location = new System.Drawing.Point(200, 204);
            this.TBX_Y_right.Name = "TBX_Y_right";
            this.TBX_Y_right.Size = new System.Drawing.Size(200, 23);
            this.TBX_Y_right.TabIndex = 9;
            // 
            // BTN_save
            // 
            this.BTN_save.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_save.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_save.Location = new System.Drawing.Point(330, 246);
            this.BTN_save.Name = "BTN_save";
            this.BTN_save.Size = new System.Drawing.Size(130, 50);
            this.BTN_save.TabIndex = 10;
            this.BTN_save.Text = "保存";
            this.BTN_save.UseVisualStyleBackColor = false;
            this.BTN_save.Click += new System.EventHandler(this.BTN_save_Click);
            // 
            // Mapxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(484, 314);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CMB_map);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TBX_X_top);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TBX_Y_left);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TBX_X_bottom);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TBX_Y_right);
            this.Controls.Add(this.BTN_save);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "Mapxy";
            this.Text = "MAP座標ファイル作成";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mapxy_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CMB_map;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TBX_X_top;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TBX_Y_left;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TBX_X_bottom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TBX_Y_right;
        private System.Windows.Forms.Button BTN_save;
    }
}
