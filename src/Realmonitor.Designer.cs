namespace TALRENIA
{
    partial class Realmonitor
    {
        // The control fields are declared in Realmonitor.cs (after //画面部品) and Dispose is in
        // Realmonitor.CalculationAndButtons.cs.

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label7 = new System.Windows.Forms.Label();
            this.CMB_kansoku_houhou = new System.Windows.Forms.ComboBox();
            this.BTN_CMB_kansoku_houhou = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.CMB_kotei = new System.Windows.Forms.ComboBox();
            this.BTN_CMB_kotei = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.CMB_sagyou = new System.Windows.Forms.ComboBox();
            this.BTN_CMB_sagyou = new System.Windows.Forms.Button();
            this.LBL_CMB_yudou_kiten_kotei = new System.Windows.Forms.Label();
            this.CMB_yudou_kiten = new System.Windows.Forms.ComboBox();
            this.BTN_CMB_yudou_kiten = new System.Windows.Forms.Button();
            this.BTN_CMB_yudou_kiten_back = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.CMB_yudou_houkou = new System.Windows.Forms.ComboBox();
            this.BTN_CMB_yudou_houkou = new System.Windows.Forms.Button();
            this.BTN_CMB_yudou_houkou_back = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.CMB_NO = new System.Windows.Forms.ComboBox();
            this.BTN_CMB_NO = new System.Windows.Forms.Button();
            this.BTN_CMB_NO_back = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.CMB_meisyou = new System.Windows.Forms.ComboBox();
            this.BTN_CMB_meisyou = new System.Windows.Forms.Button();
            this.BTN_CMB_meisyou_back = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.CMB_countupdw = new System.Windows.Forms.ComboBox();
            this.BTN_CMB_countupdw = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.CMB_sessyon = new System.Windows.Forms.ComboBox();
            this.BTN_CMB_sessyon = new System.Windows.Forms.Button();
            this.BTN_CMB_sessyon_back = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.TBX_Antenna_H = new System.Windows.Forms.TextBox();
            this.BTN_Down = new System.Windows.Forms.Button();
            this.BTN_UP = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.CMB_antenna_ichi = new System.Windows.Forms.ComboBox();
            this.BTN_CMB_antenna_ichi = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.CMB_map = new System.Windows.Forms.ComboBox();
            this.BTN_CMB_map = new System.Windows.Forms.Button();
            this.BTN_setsuzoku = new System.Windows.Forms.Button();
            this.BTN_setsudan = new System.Windows.Forms.Button();
            this.BTN_NTRIP = new System.Windows.Forms.Button();
            this.BTN_setsuzoku_gaibu = new System.Windows.Forms.Button();
            this.BTN_setsudan_gaibu = new System.Windows.Forms.Button();
            this.BTN_rec = new System.Windows.Forms.Button();
            this.BTN_cap = new System.Windows.Forms.Button();
            this.CBX_onsei = new System.Windows.Forms.CheckBox();
            this.LAB_coment = new System.Windows.Forms.Label();
            this.LAB_yuudou1 = new System.Windows.Forms.Label();
            this.LAB_yuudou2 = new System.Windows.Forms.Label();
            this.LAB_yuudou3 = new System.Windows.Forms.Label();
            this.LAB_yuudou4 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BTN_zoom_up = new System.Windows.Forms.Button();
            this.BTN_zoom_down = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.LBL_zoom = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.serialPort2 = new System.IO.Ports.SerialPort(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.set = new System.Windows.Forms.ToolStripMenuItem();
            this.BTN_port = new System.Windows.Forms.ToolStripMenuItem();
            this.BTN_port_gaibu = new System.Windows.Forms.ToolStripMenuItem();
            this.BTN_settei = new System.Windows.Forms.ToolStripMenuItem();
            this.BTN_skyplot = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Map = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(10, 45);
            this.label7.Name = "label7";
            this.label7.TabIndex = 1;
            this.label7.Text = "観測方法";
            // 
            // CMB_kansoku_houhou
            // 
            this.CMB_kansoku_houhou.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_kansoku_houhou.FormattingEnabled = true;
            this.CMB_kansoku_houhou.Location = new System.Drawing.Point(160, 40);
            this.CMB_kansoku_houhou.Name = "CMB_kansoku_houhou";
            this.CMB_kansoku_houhou.Size = new System.Drawing.Size(260, 29);
            this.CMB_kansoku_houhou.TabIndex = 2;
            this.CMB_kansoku_houhou.SelectedIndexChanged += new System.EventHandler(this.CMB_kansoku_houhou_SelectedIndexChanged);
            // 
            // BTN_CMB_kansoku_houhou
            // 
            this.BTN_CMB_kansoku_houhou.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_kansoku_houhou.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_kansoku_houhou.Location = new System.Drawing.Point(425, 39);
            this.BTN_CMB_kansoku_houhou.Name = "BTN_CMB_kansoku_houhou";
            this.BTN_CMB_kansoku_houhou.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_kansoku_houhou.TabIndex = 3;
            this.BTN_CMB_kansoku_houhou.Text = "▼";
            this.BTN_CMB_kansoku_houhou.UseVisualStyleBackColor = false;
            this.BTN_CMB_kansoku_houhou.Click += new System.EventHandler(this.BTN_CMB_kansoku_houhou_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(10, 87);
            this.label12.Name = "label12";
            this.label12.TabIndex = 4;
            this.label12.Text = "固定点";
            // 
            // CMB_kotei
            // 
            this.CMB_kotei.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_kotei.FormattingEnabled = true;
            this.CMB_kotei.Location = new System.Drawing.Point(160, 82);
            this.CMB_kotei.Name = "CMB_kotei";
            this.CMB_kotei.Size = new System.Drawing.Size(260, 29);
            this.CMB_kotei.TabIndex = 5;
            this.CMB_kotei.SelectedIndexChanged += new System.EventHandler(this.CMB_kotei_SelectedIndexChanged);
            // 
            // BTN_CMB_kotei
            // 
            this.BTN_CMB_kotei.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_kotei.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_kotei.Location = new System.Drawing.Point(425, 81);
            this.BTN_CMB_kotei.Name = "BTN_CMB_kotei";
            this.BTN_CMB_kotei.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_kotei.TabIndex = 6;
            this.BTN_CMB_kotei.Text = "▼";
            this.BTN_CMB_kotei.UseVisualStyleBackColor = false;
            this.BTN_CMB_kotei.Click += new System.EventHandler(this.BTN_CMB_kotei_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(10, 129);
            this.label8.Name = "label8";
            this.label8.TabIndex = 7;
            this.label8.Text = "作業";
            // 
            // CMB_sagyou
            // 
            this.CMB_sagyou.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_sagyou.FormattingEnabled = true;
            this.CMB_sagyou.Location = new System.Drawing.Point(160, 124);
            this.CMB_sagyou.Name = "CMB_sagyou";
            this.CMB_sagyou.Size = new System.Drawing.Size(260, 29);
            this.CMB_sagyou.TabIndex = 8;
            this.CMB_sagyou.SelectedIndexChanged += new System.EventHandler(this.CMB_sagyou_SelectedIndexChanged);
            // 
            // BTN_CMB_sagyou
            // 
            this.BTN_CMB_sagyou.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_sagyou.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_sagyou.Location = new System.Drawing.Point(425, 123);
            this.BTN_CMB_sagyou.Name = "BTN_CMB_sagyou";
            this.BTN_CMB_sagyou.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_sagyou.TabIndex = 9;
            this.BTN_CMB_sagyou.Text = "▼";
            this.BTN_CMB_sagyou.UseVisualStyleBackColor = false;
            this.BTN_CMB_sagyou.Click += new System.EventHandler(this.BTN_CMB_sagyou_Click);
            // 
            // LBL_CMB_yudou_kiten_kotei
            // 
            this.LBL_CMB_yudou_kiten_kotei.AutoSize = true;
            this.LBL_CMB_yudou_kiten_kotei.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LBL_CMB_yudou_kiten_kotei.Location = new System.Drawing.Point(10, 171);
            this.LBL_CMB_yudou_kiten_kotei.Name = "LBL_CMB_yudou_kiten_kotei";
            this.LBL_CMB_yudou_kiten_kotei.TabIndex = 10;
            this.LBL_CMB_yudou_kiten_kotei.Text = "誘導起点";
            // 
            // CMB_yudou_kiten
            // 
            this.CMB_yudou_kiten.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_yudou_kiten.FormattingEnabled = true;
            this.CMB_yudou_kiten.Location = new System.Drawing.Point(160, 166);
            this.CMB_yudou_kiten.Name = "CMB_yudou_kiten";
            this.CMB_yudou_kiten.Size = new System.Drawing.Size(260, 29);
            this.CMB_yudou_kiten.TabIndex = 11;
            this.CMB_yudou_kiten.SelectedIndexChanged += new System.EventHandler(this.CMB_yudou_kiten_SelectedIndexChanged);
            // 
            // BTN_CMB_yudou_kiten
            // 
            this.BTN_CMB_yudou_kiten.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_yudou_kiten.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_yudou_kiten.Location = new System.Drawing.Point(425, 165);
            this.BTN_CMB_yudou_kiten.Name = "BTN_CMB_yudou_kiten";
            this.BTN_CMB_yudou_kiten.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_yudou_kiten.TabIndex = 12;
            this.BTN_CMB_yudou_kiten.Text = "▼";
            this.BTN_CMB_yudou_kiten.UseVisualStyleBackColor = false;
            this.BTN_CMB_yudou_kiten.Click += new System.EventHandler(this.BTN_CMB_yudou_kiten_Click);
            // 
            // BTN_CMB_yudou_kiten_back
            // 
            this.BTN_CMB_yudou_kiten_back.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_yudou_kiten_back.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_yudou_kiten_back.Location = new System.Drawing.Point(477, 165);
            this.BTN_CMB_yudou_kiten_back.Name = "BTN_CMB_yudou_kiten_back";
            this.BTN_CMB_yudou_kiten_back.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_yudou_kiten_back.TabIndex = 13;
            this.BTN_CMB_yudou_kiten_back.Text = "▲";
            this.BTN_CMB_yudou_kiten_back.UseVisualStyleBackColor = false;
            this.BTN_CMB_yudou_kiten_back.Click += new System.EventHandler(this.BTN_CMB_yudou_kiten_back_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(10, 213);
            this.label5.Name = "label5";
            this.label5.TabIndex = 14;
            this.label5.Text = "誘導方向";
            // 
            // CMB_yudou_houkou
            // 
            this.CMB_yudou_houkou.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_yudou_houkou.FormattingEnabled = true;
            this.CMB_yudou_houkou.Location = new System.Drawing.Point(160, 208);
            this.CMB_yudou_houkou.Name = "CMB_yudou_houkou";
            this.CMB_yudou_houkou.Size = new System.Drawing.Size(260, 29);
            this.CMB_yudou_houkou.TabIndex = 15;
            this.CMB_yudou_houkou.SelectedIndexChanged += new System.EventHandler(this.CMB_yudou_houkou_SelectedIndexChanged);
            // 
            // BTN_CMB_yudou_houkou
            // 
            this.BTN_CMB_yudou_houkou.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_yudou_houkou.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_yudou_houkou.Location = new System.Drawing.Point(425, 207);
            this.BTN_CMB_yudou_houkou.Name = "BTN_CMB_yudou_houkou";
            this.BTN_CMB_yudou_houkou.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_yudou_houkou.TabIndex = 16;
            this.BTN_CMB_yudou_houkou.Text = "▼";
            this.BTN_CMB_yudou_houkou.UseVisualStyleBackColor = false;
            this.BTN_CMB_yudou_houkou.Click += new System.EventHandler(this.BTN_CMB_yudou_houkou_Click);
            // 
            // BTN_CMB_yudou_houkou_back
            // 
            this.BTN_CMB_yudou_houkou_back.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_yudou_houkou_back.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_yudou_houkou_back.Location = new System.Drawing.Point(477, 207);
            this.BTN_CMB_yudou_houkou_back.Name = "BTN_CMB_yudou_houkou_back";
            this.BTN_CMB_yudou_houkou_back.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_yudou_houkou_back.TabIndex = 17;
            this.BTN_CMB_yudou_houkou_back.Text = "▲";
            this.BTN_CMB_yudou_houkou_back.UseVisualStyleBackColor = false;
            this.BTN_CMB_yudou_houkou_back.Click += new System.EventHandler(this.BTN_CMB_yudou_houkou_back_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(10, 255);
            this.label1.Name = "label1";
            this.label1.TabIndex = 18;
            this.label1.Text = "No";
            // 
            // CMB_NO
            // 
            this.CMB_NO.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_NO.FormattingEnabled = true;
            this.CMB_NO.Location = new System.Drawing.Point(160, 250);
            this.CMB_NO.Name = "CMB_NO";
            this.CMB_NO.Size = new System.Drawing.Size(260, 29);
            this.CMB_NO.TabIndex = 19;
            // 
            // BTN_CMB_NO
            // 
            this.BTN_CMB_NO.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_NO.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_NO.Location = new System.Drawing.Point(425, 249);
            this.BTN_CMB_NO.Name = "BTN_CMB_NO";
            this.BTN_CMB_NO.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_NO.TabIndex = 20;
            this.BTN_CMB_NO.Text = "▼";
            this.BTN_CMB_NO.UseVisualStyleBackColor = false;
            this.BTN_CMB_NO.Click += new System.EventHandler(this.BTN_CMB_NO_Click);
            // 
            // BTN_CMB_NO_back
            // 
            this.BTN_CMB_NO_back.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_NO_back.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_NO_back.Location = new System.Drawing.Point(477, 249);
            this.BTN_CMB_NO_back.Name = "BTN_CMB_NO_back";
            this.BTN_CMB_NO_back.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_NO_back.TabIndex = 21;
            this.BTN_CMB_NO_back.Text = "▲";
            this.BTN_CMB_NO_back.UseVisualStyleBackColor = false;
            this.BTN_CMB_NO_back.Click += new System.EventHandler(this.BTN_CMB_NO_back_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(10, 297);
            this.label2.Name = "label2";
            this.label2.TabIndex = 22;
            this.label2.Text = "名称";
            // 
            // CMB_meisyou
            // 
            this.CMB_meisyou.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_meisyou.FormattingEnabled = true;
            this.CMB_meisyou.Location = new System.Drawing.Point(160, 292);
            this.CMB_meisyou.Name = "CMB_meisyou";
            this.CMB_meisyou.Size = new System.Drawing.Size(260, 29);
            this.CMB_meisyou.TabIndex = 23;
            // 
            // BTN_CMB_meisyou
            // 
            this.BTN_CMB_meisyou.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_meisyou.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_meisyou.Location = new System.Drawing.Point(425, 291);
            this.BTN_CMB_meisyou.Name = "BTN_CMB_meisyou";
            this.BTN_CMB_meisyou.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_meisyou.TabIndex = 24;
            this.BTN_CMB_meisyou.Text = "▼";
            this.BTN_CMB_meisyou.UseVisualStyleBackColor = false;
            this.BTN_CMB_meisyou.Click += new System.EventHandler(this.BTN_CMB_meisyou_Click);
            // 
            // BTN_CMB_meisyou_back
            // 
            this.BTN_CMB_meisyou_back.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_meisyou_back.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_meisyou_back.Location = new System.Drawing.Point(477, 291);
            this.BTN_CMB_meisyou_back.Name = "BTN_CMB_meisyou_back";
            this.BTN_CMB_meisyou_back.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_meisyou_back.TabIndex = 25;
            this.BTN_CMB_meisyou_back.Text = "▲";
            this.BTN_CMB_meisyou_back.UseVisualStyleBackColor = false;
            this.BTN_CMB_meisyou_back.Click += new System.EventHandler(this.BTN_CMB_meisyou_back_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(10, 339);
            this.label6.Name = "label6";
            this.label6.TabIndex = 26;
            this.label6.Text = "カウント";
            // 
            // CMB_countupdw
            // 
            this.CMB_countupdw.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_countupdw.FormattingEnabled = true;
            this.CMB_countupdw.Location = new System.Drawing.Point(160, 334);
            this.CMB_countupdw.Name = "CMB_countupdw";
            this.CMB_countupdw.Size = new System.Drawing.Size(260, 29);
            this.CMB_countupdw.TabIndex = 27;
            // 
            // BTN_CMB_countupdw
            // 
            this.BTN_CMB_countupdw.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_countupdw.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_countupdw.Location = new System.Drawing.Point(425, 333);
            this.BTN_CMB_countupdw.Name = "BTN_CMB_countupdw";
            this.BTN_CMB_countupdw.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_countupdw.TabIndex = 28;
            this.BTN_CMB_countupdw.Text = "▼";
            this.BTN_CMB_countupdw.UseVisualStyleBackColor = false;
            this.BTN_CMB_countupdw.Click += new System.EventHandler(this.BTN_CMB_countupdw_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(10, 381);
            this.label3.Name = "label3";
            this.label3.TabIndex = 29;
            this.label3.Text = "セッション";
            // 
            // CMB_sessyon
            // 
            this.CMB_sessyon.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_sessyon.FormattingEnabled = true;
            this.CMB_sessyon.Location = new System.Drawing.Point(160, 376);
            this.CMB_sessyon.Name = "CMB_sessyon";
            this.CMB_sessyon.Size = new System.Drawing.Size(260, 29);
            this.CMB_sessyon.TabIndex = 30;
            // 
            // BTN_CMB_sessyon
            // 
            this.BTN_CMB_sessyon.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_sessyon.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_sessyon.Location = new System.Drawing.Point(425, 375);
            this.BTN_CMB_sessyon.Name = "BTN_CMB_sessyon";
            this.BTN_CMB_sessyon.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_sessyon.TabIndex = 31;
            this.BTN_CMB_sessyon.Text = "▼";
            this.BTN_CMB_sessyon.UseVisualStyleBackColor = false;
            this.BTN_CMB_sessyon.Click += new System.EventHandler(this.BTN_CMB_sessyon_Click);
            // 
            // BTN_CMB_sessyon_back
            // 
            this.BTN_CMB_sessyon_back.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_sessyon_back.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_sessyon_back.Location = new System.Drawing.Point(477, 375);
            this.BTN_CMB_sessyon_back.Name = "BTN_CMB_sessyon_back";
            this.BTN_CMB_sessyon_back.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_sessyon_back.TabIndex = 32;
            this.BTN_CMB_sessyon_back.Text = "▲";
            this.BTN_CMB_sessyon_back.UseVisualStyleBackColor = false;
            this.BTN_CMB_sessyon_back.Click += new System.EventHandler(this.BTN_CMB_sessyon_back_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(10, 423);
            this.label4.Name = "label4";
            this.label4.TabIndex = 33;
            this.label4.Text = "アンテナ高(m)";
            // 
            // TBX_Antenna_H
            // 
            this.TBX_Antenna_H.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TBX_Antenna_H.Location = new System.Drawing.Point(160, 418);
            this.TBX_Antenna_H.Name = "TBX_Antenna_H";
            this.TBX_Antenna_H.Size = new System.Drawing.Size(260, 28);
            this.TBX_Antenna_H.TabIndex = 34;
            this.TBX_Antenna_H.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // BTN_Down
            // 
            this.BTN_Down.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_Down.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_Down.Location = new System.Drawing.Point(425, 417);
            this.BTN_Down.Name = "BTN_Down";
            this.BTN_Down.Size = new System.Drawing.Size(48, 32);
            this.BTN_Down.TabIndex = 35;
            this.BTN_Down.Text = "▼";
            this.BTN_Down.UseVisualStyleBackColor = false;
            this.BTN_Down.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTN_Down_MouseDown);
            this.BTN_Down.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BTN_Down_MouseUp);
            // 
            // BTN_UP
            // 
            this.BTN_UP.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_UP.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_UP.Location = new System.Drawing.Point(477, 417);
            this.BTN_UP.Name = "BTN_UP";
            this.BTN_UP.Size = new System.Drawing.Size(48, 32);
            this.BTN_UP.TabIndex = 36;
            this.BTN_UP.Text = "▲";
            this.BTN_UP.UseVisualStyleBackColor = false;
            this.BTN_UP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTN_UP_MouseDown);
            this.BTN_UP.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BTN_UP_MouseUp);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(10, 465);
            this.label10.Name = "label10";
            this.label10.TabIndex = 37;
            this.label10.Text = "計測位置";
            // 
            // CMB_antenna_ichi
            // 
            this.CMB_antenna_ichi.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_antenna_ichi.FormattingEnabled = true;
            this.CMB_antenna_ichi.Location = new System.Drawing.Point(160, 460);
            this.CMB_antenna_ichi.Name = "CMB_antenna_ichi";
            this.CMB_antenna_ichi.Size = new System.Drawing.Size(260, 29);
            this.CMB_antenna_ichi.TabIndex = 38;
            // 
            // BTN_CMB_antenna_ichi
            // 
            this.BTN_CMB_antenna_ichi.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_antenna_ichi.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_antenna_ichi.Location = new System.Drawing.Point(425, 459);
            this.BTN_CMB_antenna_ichi.Name = "BTN_CMB_antenna_ichi";
            this.BTN_CMB_antenna_ichi.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_antenna_ichi.TabIndex = 39;
            this.BTN_CMB_antenna_ichi.Text = "▼";
            this.BTN_CMB_antenna_ichi.UseVisualStyleBackColor = false;
            this.BTN_CMB_antenna_ichi.Click += new System.EventHandler(this.BTN_CMB_antenna_ichi_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(10, 507);
            this.label9.Name = "label9";
            this.label9.TabIndex = 40;
            this.label9.Text = "地図";
            // 
            // CMB_map
            // 
            this.CMB_map.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_map.FormattingEnabled = true;
            this.CMB_map.Location = new System.Drawing.Point(160, 502);
            this.CMB_map.Name = "CMB_map";
            this.CMB_map.Size = new System.Drawing.Size(260, 29);
            this.CMB_map.TabIndex = 41;
            // 
            // BTN_CMB_map
            // 
            this.BTN_CMB_map.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_CMB_map.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_CMB_map.Location = new System.Drawing.Point(425, 501);
            this.BTN_CMB_map.Name = "BTN_CMB_map";
            this.BTN_CMB_map.Size = new System.Drawing.Size(48, 32);
            this.BTN_CMB_map.TabIndex = 42;
            this.BTN_CMB_map.Text = "▼";
            this.BTN_CMB_map.UseVisualStyleBackColor = false;
            this.BTN_CMB_map.Click += new System.EventHandler(this.BTN_CMB_map_Click);
            // 
            // BTN_setsuzoku
            // 
            this.BTN_setsuzoku.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_setsuzoku.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_setsuzoku.Location = new System.Drawing.Point(10, 548);
            this.BTN_setsuzoku.Name = "BTN_setsuzoku";
            this.BTN_setsuzoku.Size = new System.Drawing.Size(170, 52);
            this.BTN_setsuzoku.TabIndex = 43;
            this.BTN_setsuzoku.Text = "受信機接続";
            this.BTN_setsuzoku.UseVisualStyleBackColor = false;
            this.BTN_setsuzoku.Click += new System.EventHandler(this.BTN_setsuzoku_Click);
            // 
            // BTN_setsudan
            // 
            this.BTN_setsudan.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_setsudan.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_setsudan.Location = new System.Drawing.Point(185, 548);
            this.BTN_setsudan.Name = "BTN_setsudan";
            this.BTN_setsudan.Size = new System.Drawing.Size(170, 52);
            this.BTN_setsudan.TabIndex = 44;
            this.BTN_setsudan.Text = "受信機切断";
            this.BTN_setsudan.UseVisualStyleBackColor = false;
            this.BTN_setsudan.Click += new System.EventHandler(this.BTN_setsudan_Click);
            // 
            // BTN_NTRIP
            // 
            this.BTN_NTRIP.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_NTRIP.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_NTRIP.Location = new System.Drawing.Point(360, 548);
            this.BTN_NTRIP.Name = "BTN_NTRIP";
            this.BTN_NTRIP.Size = new System.Drawing.Size(165, 52);
            this.BTN_NTRIP.TabIndex = 45;
            this.BTN_NTRIP.Text = "NTRIP接続";
            this.BTN_NTRIP.UseVisualStyleBackColor = false;
            this.BTN_NTRIP.Click += new System.EventHandler(this.BTN_NTRIP_Click);
            // 
            // BTN_setsuzoku_gaibu
            // 
            this.BTN_setsuzoku_gaibu.BackColor = System.Drawing.SystemColors.Control;
            this.BTN_setsuzoku_gaibu.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_setsuzoku_gaibu.Location = new System.Drawing.Point(10, 606);
            this.BTN_setsuzoku_gaibu.Name = "BTN_setsuzoku_gaibu";
            this.BTN_setsuzoku_gaibu.Size = new System.Drawing.Size(170, 52);
            this.BTN_setsuzoku_gaibu.TabIndex = 46;
            this.BTN_setsuzoku_gaibu.Text = "外部出力接続";
            this.BTN_setsuzoku_gaibu.UseVisualStyleBackColor = false;
            this.BTN_setsuzoku_gaibu.Click += new System.EventHandler(this.BTN_setsuzoku_gaibu_Click);
            // 
            // BTN_setsudan_gaibu
            // 
            this.BTN_setsudan_gaibu.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_setsudan_gaibu.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_setsudan_gaibu.Location = new System.Drawing.Point(185, 606);
            this.BTN_setsudan_gaibu.Name = "BTN_setsudan_gaibu";
            this.BTN_setsudan_gaibu.Size = new System.Drawing.Size(170, 52);
            this.BTN_setsudan_gaibu.TabIndex = 47;
            this.BTN_setsudan_gaibu.Text = "外部出力切断";
            this.BTN_setsudan_gaibu.UseVisualStyleBackColor = false;
            this.BTN_setsudan_gaibu.Click += new System.EventHandler(this.BTN_setsudan_gaibu_Click);
            // 
            // BTN_rec
            // 
            this.BTN_rec.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_rec.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_rec.Location = new System.Drawing.Point(360, 606);
            this.BTN_rec.Name = "BTN_rec";
            this.BTN_rec.Size = new System.Drawing.Size(165, 52);
            this.BTN_rec.TabIndex = 48;
            this.BTN_rec.Text = "記録";
            this.BTN_rec.UseVisualStyleBackColor = false;
            this.BTN_rec.Click += new System.EventHandler(this.BTN_rec_Click);
            // 
            // BTN_cap
            // 
            this.BTN_cap.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_cap.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_cap.Location = new System.Drawing.Point(10, 664);
            this.BTN_cap.Name = "BTN_cap";
            this.BTN_cap.Size = new System.Drawing.Size(170, 52);
            this.BTN_cap.TabIndex = 49;
            this.BTN_cap.Text = "画面保存";
            this.BTN_cap.UseVisualStyleBackColor = false;
            this.BTN_cap.Click += new System.EventHandler(this.BTN_cap_Click);
            // 
            // CBX_onsei
            // 
            this.CBX_onsei.AutoSize = true;
            this.CBX_onsei.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CBX_onsei.Location = new System.Drawing.Point(195, 677);
            this.CBX_onsei.Name = "CBX_onsei";
            this.CBX_onsei.TabIndex = 50;
            this.CBX_onsei.Text = "音声";
            this.CBX_onsei.UseVisualStyleBackColor = true;
            // 
            // LAB_coment
            // 
            this.LAB_coment.BackColor = System.Drawing.Color.White;
            this.LAB_coment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LAB_coment.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LAB_coment.Location = new System.Drawing.Point(540, 36);
            this.LAB_coment.Name = "LAB_coment";
            this.LAB_coment.Size = new System.Drawing.Size(640, 30);
            this.LAB_coment.TabIndex = 51;
            this.LAB_coment.Text = "";
            // 
            // LAB_yuudou1
            // 
            this.LAB_yuudou1.BackColor = System.Drawing.Color.White;
            this.LAB_yuudou1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LAB_yuudou1.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LAB_yuudou1.Location = new System.Drawing.Point(540, 70);
            this.LAB_yuudou1.Name = "LAB_yuudou1";
            this.LAB_yuudou1.Size = new System.Drawing.Size(640, 44);
            this.LAB_yuudou1.TabIndex = 52;
            this.LAB_yuudou1.Text = "";
            // 
            // LAB_yuudou2
            // 
            this.LAB_yuudou2.BackColor = System.Drawing.Color.White;
            this.LAB_yuudou2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LAB_yuudou2.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LAB_yuudou2.Location = new System.Drawing.Point(540, 116);
            this.LAB_yuudou2.Name = "LAB_yuudou2";
            this.LAB_yuudou2.Size = new System.Drawing.Size(640, 44);
            this.LAB_yuudou2.TabIndex = 53;
            this.LAB_yuudou2.Text = "";
            // 
            // LAB_yuudou3
            // 
            this.LAB_yuudou3.BackColor = System.Drawing.Color.White;
            this.LAB_yuudou3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LAB_yuudou3.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LAB_yuudou3.Location = new System.Drawing.Point(540, 162);
            this.LAB_yuudou3.Name = "LAB_yuudou3";
            this.LAB_yuudou3.Size = new System.Drawing.Size(640, 44);
            this.LAB_yuudou3.TabIndex = 54;
            this.LAB_yuudou3.Text = "";
            // 
            // LAB_yuudou4
            // 
            this.LAB_yuudou4.BackColor = System.Drawing.Color.White;
            this.LAB_yuudou4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LAB_yuudou4.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LAB_yuudou4.Location = new System.Drawing.Point(540, 208);
            this.LAB_yuudou4.Name = "LAB_yuudou4";
            this.LAB_yuudou4.Size = new System.Drawing.Size(640, 44);
            this.LAB_yuudou4.TabIndex = 55;
            this.LAB_yuudou4.Text = "";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(540, 258);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(500, 500);
            this.pictureBox2.TabIndex = 56;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseMove);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(540, 258);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(500, 500);
            this.pictureBox1.TabIndex = 57;
            this.pictureBox1.TabStop = false;
            // 
            // BTN_zoom_up
            // 
            this.BTN_zoom_up.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_zoom_up.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_zoom_up.Location = new System.Drawing.Point(1050, 258);
            this.BTN_zoom_up.Name = "BTN_zoom_up";
            this.BTN_zoom_up.Size = new System.Drawing.Size(130, 50);
            this.BTN_zoom_up.TabIndex = 58;
            this.BTN_zoom_up.Text = "拡大";
            this.BTN_zoom_up.UseVisualStyleBackColor = false;
            this.BTN_zoom_up.Click += new System.EventHandler(this.BTN_zoom_up_Click);
            // 
            // BTN_zoom_down
            // 
            this.BTN_zoom_down.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_zoom_down.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_zoom_down.Location = new System.Drawing.Point(1050, 314);
            this.BTN_zoom_down.Name = "BTN_zoom_down";
            this.BTN_zoom_down.Size = new System.Drawing.Size(130, 50);
            this.BTN_zoom_down.TabIndex = 59;
            this.BTN_zoom_down.Text = "縮小";
            this.BTN_zoom_down.UseVisualStyleBackColor = false;
            this.BTN_zoom_down.Click += new System.EventHandler(this.BTN_zoom_down_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(1050, 376);
            this.label11.Name = "label11";
            this.label11.TabIndex = 60;
            this.label11.Text = "縮尺";
            // 
            // LBL_zoom
            // 
            this.LBL_zoom.AutoSize = true;
            this.LBL_zoom.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LBL_zoom.Location = new System.Drawing.Point(1050, 402);
            this.LBL_zoom.Name = "LBL_zoom";
            this.LBL_zoom.TabIndex = 61;
            this.LBL_zoom.Text = "1.00000000";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(1050, 438);
            this.label13.Name = "label13";
            this.label13.TabIndex = 62;
            this.label13.Text = "X=";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(1050, 466);
            this.label14.Name = "label14";
            this.label14.TabIndex = 63;
            this.label14.Text = "Y=";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.set});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1190, 33);
            this.menuStrip.TabIndex = 64;
            this.menuStrip.Text = "menuStrip";
            // 
            // set
            // 
            this.set.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BTN_port,
            this.BTN_port_gaibu,
            this.BTN_settei,
            this.BTN_skyplot,
            this.menu_Map});
            this.set.Font = new System.Drawing.Font("Yu Gothic UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.set.Name = "set";
            this.set.Size = new System.Drawing.Size(62, 29);
            this.set.Text = "設定";
            // 
            // BTN_port
            // 
            this.BTN_port.Name = "BTN_port";
            this.BTN_port.Size = new System.Drawing.Size(254, 30);
            this.BTN_port.Text = "受信機ポート";
            this.BTN_port.Click += new System.EventHandler(this.BTN_port_Click);
            // 
            // BTN_port_gaibu
            // 
            this.BTN_port_gaibu.Name = "BTN_port_gaibu";
            this.BTN_port_gaibu.Size = new System.Drawing.Size(254, 30);
            this.BTN_port_gaibu.Text = "外部出力ポート";
            this.BTN_port_gaibu.Click += new System.EventHandler(this.BTN_port_gaibu_Click);
            // 
            // BTN_settei
            // 
            this.BTN_settei.Name = "BTN_settei";
            this.BTN_settei.Size = new System.Drawing.Size(254, 30);
            this.BTN_settei.Text = "設定確認";
            this.BTN_settei.Click += new System.EventHandler(this.BTN_settei_Click);
            // 
            // BTN_skyplot
            // 
            this.BTN_skyplot.Name = "BTN_skyplot";
            this.BTN_skyplot.Size = new System.Drawing.Size(254, 30);
            this.BTN_skyplot.Text = "天空図";
            this.BTN_skyplot.Click += new System.EventHandler(this.BTN_skyplot_Click);
            // 
            // menu_Map
            // 
            this.menu_Map.Name = "menu_Map";
            this.menu_Map.Size = new System.Drawing.Size(254, 30);
            this.menu_Map.Text = "地図フォルダ";
            this.menu_Map.Click += new System.EventHandler(this.menu_Map_Click);
            // 
            // Realmonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(1190, 766);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.CMB_kansoku_houhou);
            this.Controls.Add(this.BTN_CMB_kansoku_houhou);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.CMB_kotei);
            this.Controls.Add(this.BTN_CMB_kotei);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.CMB_sagyou);
            this.Controls.Add(this.BTN_CMB_sagyou);
            this.Controls.Add(this.LBL_CMB_yudou_kiten_kotei);
            this.Controls.Add(this.CMB_yudou_kiten);
            this.Controls.Add(this.BTN_CMB_yudou_kiten);
            this.Controls.Add(this.BTN_CMB_yudou_kiten_back);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.CMB_yudou_houkou);
            this.Controls.Add(this.BTN_CMB_yudou_houkou);
            this.Controls.Add(this.BTN_CMB_yudou_houkou_back);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CMB_NO);
            this.Controls.Add(this.BTN_CMB_NO);
            this.Controls.Add(this.BTN_CMB_NO_back);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CMB_meisyou);
            this.Controls.Add(this.BTN_CMB_meisyou);
            this.Controls.Add(this.BTN_CMB_meisyou_back);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.CMB_countupdw);
            this.Controls.Add(this.BTN_CMB_countupdw);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CMB_sessyon);
            this.Controls.Add(this.BTN_CMB_sessyon);
            this.Controls.Add(this.BTN_CMB_sessyon_back);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TBX_Antenna_H);
            this.Controls.Add(this.BTN_Down);
            this.Controls.Add(this.BTN_UP);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.CMB_antenna_ichi);
            this.Controls.Add(this.BTN_CMB_antenna_ichi);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.CMB_map);
            this.Controls.Add(this.BTN_CMB_map);
            this.Controls.Add(this.BTN_setsuzoku);
            this.Controls.Add(this.BTN_setsudan);
            this.Controls.Add(this.BTN_NTRIP);
            this.Controls.Add(this.BTN_setsuzoku_gaibu);
            this.Controls.Add(this.BTN_setsudan_gaibu);
            this.Controls.Add(this.BTN_rec);
            this.Controls.Add(this.BTN_cap);
            this.Controls.Add(this.CBX_onsei);
            this.Controls.Add(this.LAB_coment);
            this.Controls.Add(this.LAB_yuudou1);
            this.Controls.Add(this.LAB_yuudou2);
            this.Controls.Add(this.LAB_yuudou3);
            this.Controls.Add(this.LAB_yuudou4);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.BTN_zoom_up);
            this.Controls.Add(this.BTN_zoom_down);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.LBL_zoom);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Realmonitor";
            this.Text = "リアルタイム観測";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Realmonitor_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
