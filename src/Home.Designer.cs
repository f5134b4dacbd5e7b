namespace TALRENIA
{
    partial class Home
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Home));
            this.BTN_kijyunkyoku = new System.Windows.Forms.Button();
            this.BTN_zahyou_syogen = new System.Windows.Forms.Button();
            this.BTN_Real = new System.Windows.Forms.Button();
            this.BTN_genba = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.LBL_ver = new System.Windows.Forms.Label();
            this.BTN_staticik = new System.Windows.Forms.Button();
            this.BTN_data = new System.Windows.Forms.Button();
            this.BTN_Nsever = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.set = new System.Windows.Forms.ToolStripMenuItem();
            this.set_folder = new System.Windows.Forms.ToolStripMenuItem();
            this.set_license = new System.Windows.Forms.ToolStripMenuItem();
            this.set_map = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BTN_kijyunkyoku
            // 
            this.BTN_kijyunkyoku.BackColor = System.Drawing.SystemColors.Info;
            this.BTN_kijyunkyoku.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_kijyunkyoku.Location = new System.Drawing.Point(18, 217);
            this.BTN_kijyunkyoku.Margin = new System.Windows.Forms.Padding(4);
            this.BTN_kijyunkyoku.Name = "BTN_kijyunkyoku";
            this.BTN_kijyunkyoku.Size = new System.Drawing.Size(258, 57);
            this.BTN_kijyunkyoku.TabIndex = 11;
            this.BTN_kijyunkyoku.Text = "基 準 局 設 定";
            this.BTN_kijyunkyoku.UseVisualStyleBackColor = false;
            this.BTN_kijyunkyoku.Click += new System.EventHandler(this.BTN_kijyunkyoku_Click);
            // 
            // BTN_zahyou_syogen
            // 
            this.BTN_zahyou_syogen.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_zahyou_syogen.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_zahyou_syogen.Location = new System.Drawing.Point(18, 152);
            this.BTN_zahyou_syogen.Margin = new System.Windows.Forms.Padding(4);
            this.BTN_zahyou_syogen.Name = "BTN_zahyou_syogen";
            this.BTN_zahyou_syogen.Size = new System.Drawing.Size(258, 57);
            this.BTN_zahyou_syogen.TabIndex = 10;
            this.BTN_zahyou_syogen.Text = "座 標 入 力";
            this.BTN_zahyou_syogen.UseVisualStyleBackColor = false;
            this.BTN_zahyou_syogen.Click += new System.EventHandler(this.BTN_zahyou_syogen_Click);
            // 
            // BTN_Real
            // 
            this.BTN_Real.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.BTN_Real.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_Real.Location = new System.Drawing.Point(18, 354);
            this.BTN_Real.Margin = new System.Windows.Forms.Padding(4);
            this.BTN_Real.Name = "BTN_Real";
            this.BTN_Real.Size = new System.Drawing.Size(258, 57);
            this.BTN_Real.TabIndex = 8;
            this.BTN_Real.Text = "リアルタイム観測";
            this.BTN_Real.UseVisualStyleBackColor = false;
            this.BTN_Real.Click += new System.EventHandler(this.BTN_Real_Click);
            // 
            // BTN_genba
            // 
            this.BTN_genba.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_genba.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_genba.Location = new System.Drawing.Point(18, 87);
            this.BTN_genba.Margin = new System.Windows.Forms.Padding(4);
            this.BTN_genba.Name = "BTN_genba";
            this.BTN_genba.Size = new System.Drawing.Size(258, 57);
            this.BTN_genba.TabIndex = 7;
            this.BTN_genba.Text = "現場選択・観測条件設定";
            this.BTN_genba.UseVisualStyleBackColor = false;
            this.BTN_genba.Click += new System.EventHandler(this.BTN_genba_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ 明朝", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(18, 56);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 19);
            this.label1.TabIndex = 12;
            this.label1.Text = "Talrenia";
            // 
            // LBL_ver
            // 
            this.LBL_ver.AutoSize = true;
            this.LBL_ver.Font = new System.Drawing.Font("ＭＳ 明朝", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LBL_ver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.LBL_ver.Location = new System.Drawing.Point(93, 57);
            this.LBL_ver.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LBL_ver.Name = "LBL_ver";
            this.LBL_ver.Size = new System.Drawing.Size(42, 19);
            this.LBL_ver.TabIndex = 13;
            this.LBL_ver.Text = "Ver";
            // 
            // BTN_staticik
            // 
            this.BTN_staticik.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BTN_staticik.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_staticik.Location = new System.Drawing.Point(18, 419);
            this.BTN_staticik.Margin = new System.Windows.Forms.Padding(4);
            this.BTN_staticik.Name = "BTN_staticik";
            this.BTN_staticik.Size = new System.Drawing.Size(258, 57);
            this.BTN_staticik.TabIndex = 14;
            this.BTN_staticik.Text = "スタティック（静止観測)";
            this.BTN_staticik.UseVisualStyleBackColor = false;
            this.BTN_staticik.Click += new System.EventHandler(this.BTN_staticik_Click);
            // 
            // BTN_data
            // 
            this.BTN_data.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.BTN_data.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_data.Location = new System.Drawing.Point(18, 484);
            this.BTN_data.Margin = new System.Windows.Forms.Padding(4);
            this.BTN_data.Name = "BTN_data";
            this.BTN_data.Size = new System.Drawing.Size(258, 57);
            this.BTN_data.TabIndex = 15;
            this.BTN_data.Text = "観測データ表示";
            this.BTN_data.UseVisualStyleBackColor = false;
            this.BTN_data.Click += new System.EventHandler(this.BTN_data_Click);
            // 
            // BTN_Nsever
            // 
            this.BTN_Nsever.BackColor = System.Drawing.SystemColors.Info;
            this.BTN_Nsever.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_Nsever.Location = new System.Drawing.Point(18, 285);
            this.BTN_Nsever.Margin = new System.Windows.Forms.Padding(4);
            this.BTN_Nsever.Name = "BTN_Nsever";
            this.BTN_Nsever.Size = new System.Drawing.Size(258, 57);
            this.BTN_Nsever.TabIndex = 16;
            this.BTN_Nsever.Text = "NTRIP Sever";
            this.BTN_Nsever.UseVisualStyleBackColor = false;
            this.BTN_Nsever.Click += new System.EventHandler(this.BTN_Nsever_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.set});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.menuStrip1.Size = new System.Drawing.Size(325, 35);
            this.menuStrip1.TabIndex = 17;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // set
            // 
            this.set.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.set_folder,
            this.set_license,
            this.set_map});
            this.set.Font = new System.Drawing.Font("Yu Gothic UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.set.Name = "set";
            this.set.Size = new System.Drawing.Size(62, 29);
            this.set.Text = "設定";
            // 
            // set_folder
            // 
            this.set_folder.Name = "set_folder";
            this.set_folder.Size = new System.Drawing.Size(254, 30);
            this.set_folder.Text = "設定フォルダ";
            this.set_folder.Click += new System.EventHandler(this.set_folder_Click);
            // 
            // set_license
            // 
            this.set_license.Name = "set_license";
            this.set_license.Size = new System.Drawing.Size(254, 30);
            this.set_license.Text = "ライセンス一覧";
            this.set_license.Click += new System.EventHandler(this.set_license_Click);
            // 
            // set_map
            // 
            this.set_map.Name = "set_map";
            this.set_map.Size = new System.Drawing.Size(254, 30);
            this.set_map.Text = "MAP座標ファイル作成";
            this.set_map.Click += new System.EventHandler(this.set_map_Click);
            // 
            // Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(325, 604);
            this.Controls.Add(this.BTN_Nsever);
            this.Controls.Add(this.BTN_data);
            this.Controls.Add(this.BTN_staticik);
            this.Controls.Add(this.LBL_ver);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BTN_kijyunkyoku);
            this.Controls.Add(this.BTN_zahyou_syogen);
            this.Controls.Add(this.BTN_Real);
            this.Controls.Add(this.BTN_genba);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Home";
            this.Text = "ホーム";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BTN_kijyunkyoku;
        private System.Windows.Forms.Button BTN_zahyou_syogen;
        private System.Windows.Forms.Button BTN_Real;
        private System.Windows.Forms.Button BTN_genba;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LBL_ver;
        private System.Windows.Forms.Button BTN_staticik;
        private System.Windows.Forms.Button BTN_data;
        private System.Windows.Forms.Button BTN_Nsever;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem set;
        private System.Windows.Forms.ToolStripMenuItem set_folder;
        private System.Windows.Forms.ToolStripMenuItem set_license;
        private System.Windows.Forms.ToolStripMenuItem set_map;
    }
}
