namespace TALRENIA
{
    partial class Setting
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
            this.CMB_genba = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CMB_zahyoukei = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CMB_jyushinki = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TBX_jyushinkiNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CMB_antenna = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TBX_antennaNo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CMB_antenna_mode = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CMB_geoid = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TBX_gyoukaku = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TBX_epoch = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TBX_epochCount = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TBX_saisyou = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TBX_pdop = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.CMB_rec_kai = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.CMB_tenken = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TBX_tenken_XY = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.TBX_tenken_H = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.TBX_NTRIP_URL = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.TBX_NTRIP_Port = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.TBX_NTRIP_Mount = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.TBX_NTRIP_User = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.TBX_NTRIP_Pass = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.CBX_GLL = new System.Windows.Forms.CheckBox();
            this.CBX_VTG = new System.Windows.Forms.CheckBox();
            this.CBX_GSA = new System.Windows.Forms.CheckBox();
            this.CBX_GSV = new System.Windows.Forms.CheckBox();
            this.CBX_RMC = new System.Windows.Forms.CheckBox();
            this.CBX_ZDA = new System.Windows.Forms.CheckBox();
            this.CBX_HDT = new System.Windows.Forms.CheckBox();
            this.CBX_dedding = new System.Windows.Forms.CheckBox();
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
            this.label1.Text = "現場名";
            // 
            // CMB_genba
            // 
            this.CMB_genba.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.CMB_genba.FormattingEnabled = true;
            this.CMB_genba.Location = new System.Drawing.Point(180, 15);
            this.CMB_genba.Name = "CMB_genba";
            this.CMB_genba.Size = new System.Drawing.Size(200, 24);
            this.CMB_genba.TabIndex = 1;
            this.CMB_genba.SelectedIndexChanged += new System.EventHandler(this.CMB_genba_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "座標系";
            // 
            // CMB_zahyoukei
            // 
            this.CMB_zahyoukei.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_zahyoukei.FormattingEnabled = true;
            this.CMB_zahyoukei.Location = new System.Drawing.Point(180, 51);
            this.CMB_zahyoukei.Name = "CMB_zahyoukei";
            this.CMB_zahyoukei.Size = new System.Drawing.Size(200, 24);
            this.CMB_zahyoukei.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "受信機";
            // 
            // CMB_jyushinki
            // 
            this.CMB_jyushinki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.CMB_jyushinki.FormattingEnabled = true;
            this.CMB_jyushinki.Location = new System.Drawing.Point(180, 87);
            this.CMB_jyushinki.Name = "CMB_jyushinki";
            this.CMB_jyushinki.Size = new System.Drawing.Size(200, 24);
            this.CMB_jyushinki.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "受信機No";
            // 
            // TBX_jyushinkiNo
            // 
            this.TBX_jyushinkiNo.Location = new System.Drawing.Point(180, 123);
            this.TBX_jyushinkiNo.Name = "TBX_jyushinkiNo";
            this.TBX_jyushinkiNo.Size = new System.Drawing.Size(200, 23);
            this.TBX_jyushinkiNo.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "アンテナ";
            // 
            // CMB_antenna
            // 
            this.CMB_antenna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.CMB_antenna.FormattingEnabled = true;
            this.CMB_antenna.Location = new System.Drawing.Point(180, 159);
            this.CMB_antenna.Name = "CMB_antenna";
            this.CMB_antenna.Size = new System.Drawing.Size(200, 24);
            this.CMB_antenna.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 199);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "アンテナNo";
            // 
            // TBX_antennaNo
            // 
            this.TBX_antennaNo.Location = new System.Drawing.Point(180, 195);
            this.TBX_antennaNo.Name = "TBX_antennaNo";
            this.TBX_antennaNo.Size = new System.Drawing.Size(200, 23);
            this.TBX_antennaNo.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 235);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 16);
            this.label7.TabIndex = 12;
            this.label7.Text = "デュアルアンテナ";
            // 
            // CMB_antenna_mode
            // 
            this.CMB_antenna_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_antenna_mode.FormattingEnabled = true;
            this.CMB_antenna_mode.Location = new System.Drawing.Point(180, 231);
            this.CMB_antenna_mode.Name = "CMB_antenna_mode";
            this.CMB_antenna_mode.Size = new System.Drawing.Size(200, 24);
            this.CMB_antenna_mode.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 271);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 16);
            this.label8.TabIndex = 14;
            this.label8.Text = "ジオイド";
            // 
            // CMB_geoid
            // 
            this.CMB_geoid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.CMB_geoid.FormattingEnabled = true;
            this.CMB_geoid.Location = new System.Drawing.Point(180, 267);
            this.CMB_geoid.Name = "CMB_geoid";
            this.CMB_geoid.Size = new System.Drawing.Size(200, 24);
            this.CMB_geoid.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 307);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 16);
            this.label9.TabIndex = 16;
            this.label9.Text = "仰角（度）";
            // 
            // TBX_gyoukaku
            // 
            this.TBX_gyoukaku.Location = new System.Drawing.Point(180, 303);
            this.TBX_gyoukaku.Name = "TBX_gyoukaku";
            this.TBX_gyoukaku.Size = new System.Drawing.Size(200, 23);
            this.TBX_gyoukaku.TabIndex = 17;
            this.TBX_gyoukaku.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Seisuu_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 343);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 16);
            this.label10.TabIndex = 18;
            this.label10.Text = "エポック（秒）";
            // 
            // TBX_epoch
            // 
            this.TBX_epoch.Location = new System.Drawing.Point(180, 339);
            this.TBX_epoch.Name = "TBX_epoch";
            this.TBX_epoch.Size = new System.Drawing.Size(200, 23);
            this.TBX_epoch.TabIndex = 19;
            this.TBX_epoch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Seisuu_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 379);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 16);
            this.label11.TabIndex = 20;
            this.label11.Text = "エポック（回）";
            // 
            // TBX_epochCount
            // 
            this.TBX_epochCount.Location = new System.Drawing.Point(180, 375);
            this.TBX_epochCount.Name = "TBX_epochCount";
            this.TBX_epochCount.Size = new System.Drawing.Size(200, 23);
            this.TBX_epochCount.TabIndex = 21;
            this.TBX_epochCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Seisuu_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 415);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 16);
            this.label12.TabIndex = 22;
            this.label12.Text = "最小衛星数";
            // 
            // TBX_saisyou
            // 
            this.TBX_saisyou.Location = new System.Drawing.Point(180, 411);
            this.TBX_saisyou.Name = "TBX_saisyou";
            this.TBX_saisyou.Size = new System.Drawing.Size(200, 23);
            this.TBX_saisyou.TabIndex = 23;
            this.TBX_saisyou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Seisuu_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 451);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 16);
            this.label13.TabIndex = 24;
            this.label13.Text = "DOP";
            // 
            // TBX_pdop
            // 
            this.TBX_pdop.Location = new System.Drawing.Point(180, 447);
            this.TBX_pdop.Name = "TBX_pdop";
            this.TBX_pdop.Size = new System.Drawing.Size(200, 23);
            this.TBX_pdop.TabIndex = 25;
            this.TBX_pdop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Suuchi_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(410, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 16);
            this.label14.TabIndex = 26;
            this.label14.Text = "記録する解の種類";
            // 
            // CMB_rec_kai
            // 
            this.CMB_rec_kai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_rec_kai.FormattingEnabled = true;
            this.CMB_rec_kai.Location = new System.Drawing.Point(580, 15);
            this.CMB_rec_kai.Name = "CMB_rec_kai";
            this.CMB_rec_kai.Size = new System.Drawing.Size(200, 24);
            this.CMB_rec_kai.TabIndex = 27;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(410, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 16);
            this.label15.TabIndex = 28;
            this.label15.Text = "点検";
            // 
            // CMB_tenken
            // 
            this.CMB_tenken.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_tenken.FormattingEnabled = true;
            this.CMB_tenken.Location = new System.Drawing.Point(580, 51);
            this.CMB_tenken.Name = "CMB_tenken";
            this.CMB_tenken.Size = new System.Drawing.Size(200, 24);
            this.CMB_tenken.TabIndex = 29;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(410, 91);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(150, 16);
            this.label16.TabIndex = 30;
            this.label16.Text = "許容差XY（cm）";
            // 
            // TBX_tenken_XY
            // 
            this.TBX_tenken_XY.Location = new System.Drawing.Point(580, 87);
            this.TBX_tenken_XY.Name = "TBX_tenken_XY";
            this.TBX_tenken_XY.Size = new System.Drawing.Size(200, 23);
            this.TBX_tenken_XY.TabIndex = 31;
            this.TBX_tenken_XY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Suuchi_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(410, 127);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(150, 16);
            this.label17.TabIndex = 32;
            this.label17.Text = "許容差H（cm）";
            // 
            // TBX_tenken_H
            // 
            this.TBX_tenken_H.Location = new System.Drawing.Point(580, 123);
            this.TBX_tenken_H.Name = "TBX_tenken_H";
            this.TBX_tenken_H.Size = new System.Drawing.Size(200, 23);
            this.TBX_tenken_H.TabIndex = 33;
            this.TBX_tenken_H.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Suuchi_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(410, 163);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 16);
            this.label18.TabIndex = 34;
            this.label18.Text = "NTRIP アドレス";
            // 
            // TBX_NTRIP_URL
            // 
            this.TBX_NTRIP_URL.Location = new System.Drawing.Point(580, 159);
            this.TBX_NTRIP_URL.Name = "TBX_NTRIP_URL";
            this.TBX_NTRIP_URL.Size = new System.Drawing.Size(200, 23);
            this.TBX_NTRIP_URL.TabIndex = 35;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(410, 199);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(150, 16);
            this.label19.TabIndex = 36;
            this.label19.Text = "NTRIP ポート";
            // 
            // TBX_NTRIP_Port
            // 
            this.TBX_NTRIP_Port.Location = new System.Drawing.Point(580, 195);
            this.TBX_NTRIP_Port.Name = "TBX_NTRIP_Port";
            this.TBX_NTRIP_Port.Size = new System.Drawing.Size(200, 23);
            this.TBX_NTRIP_Port.TabIndex = 37;
            this.TBX_NTRIP_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Seisuu_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(410, 235);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(150, 16);
            this.label20.TabIndex = 38;
            this.label20.Text = "NTRIP マウント";
            // 
            // TBX_NTRIP_Mount
            // 
            this.TBX_NTRIP_Mount.Location = new System.Drawing.Point(580, 231);
            this.TBX_NTRIP_Mount.Name = "TBX_NTRIP_Mount";
            this.TBX_NTRIP_Mount.Size = new System.Drawing.Size(200, 23);
            this.TBX_NTRIP_Mount.TabIndex = 39;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(410, 271);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 16);
            this.label21.TabIndex = 40;
            this.label21.Text = "NTRIP ユーザ名";
            // 
            // TBX_NTRIP_User
            // 
            this.TBX_NTRIP_User.Location = new System.Drawing.Point(580, 267);
            this.TBX_NTRIP_User.Name = "TBX_NTRIP_User";
            this.TBX_NTRIP_User.Size = new System.Drawing.Size(200, 23);
            this.TBX_NTRIP_User.TabIndex = 41;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(410, 307);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(150, 16);
            this.label22.TabIndex = 42;
            this.label22.Text = "NTRIP パスワード";
            // 
            // TBX_NTRIP_Pass
            // 
            this.TBX_NTRIP_Pass.Location = new System.Drawing.Point(580, 303);
            this.TBX_NTRIP_Pass.Name = "TBX_NTRIP_Pass";
            this.TBX_NTRIP_Pass.Size = new System.Drawing.Size(200, 23);
            this.TBX_NTRIP_Pass.TabIndex = 43;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(410, 343);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(80, 16);
            this.label23.TabIndex = 44;
            this.label23.Text = "NMEA出力";
            // 
            // CBX_GLL
            // 
            this.CBX_GLL.AutoSize = true;
            this.CBX_GLL.Location = new System.Drawing.Point(580, 341);
            this.CBX_GLL.Name = "CBX_GLL";
            this.CBX_GLL.Size = new System.Drawing.Size(60, 20);
            this.CBX_GLL.TabIndex = 45;
            this.CBX_GLL.Text = "GLL";
            this.CBX_GLL.UseVisualStyleBackColor = true;
            // 
            // CBX_VTG
            // 
            this.CBX_VTG.AutoSize = true;
            this.CBX_VTG.Location = new System.Drawing.Point(660, 341);
            this.CBX_VTG.Name = "CBX_VTG";
            this.CBX_VTG.Size = new System.Drawing.Size(60, 20);
            this.CBX_VTG.TabIndex = 46;
            this.CBX_VTG.Text = "VTG";
            this.CBX_VTG.UseVisualStyleBackColor = true;
            // 
            // CBX_GSA
            // 
            this.CBX_GSA.AutoSize = true;
            this.CBX_GSA.Location = new System.Drawing.Point(740, 341);
            this.CBX_GSA.Name = "CBX_GSA";
            this.CBX_GSA.Size = new System.Drawing.Size(60, 20);
            this.CBX_GSA.TabIndex = 47;
            this.CBX_GSA.Text = "GSA";
            this.CBX_GSA.UseVisualStyleBackColor = true;
            // 
            // CBX_GSV
            // 
            this.CBX_GSV.AutoSize = true;
            this.CBX_GSV.Location = new System.Drawing.Point(820, 341);
            this.CBX_GSV.Name = "CBX_GSV";
            this.CBX_GSV.Size = new System.Drawing.Size(60, 20);
            this.CBX_GSV.TabIndex = 48;
            this.CBX_GSV.Text = "GSV";
            this.CBX_GSV.UseVisualStyleBackColor = true;
            // 
            // CBX_RMC
            // 
            this.CBX_RMC.AutoSize = true;
            this.CBX_RMC.Location = new System.Drawing.Point(580, 371);
            this.CBX_RMC.Name = "CBX_RMC";
            this.CBX_RMC.Size = new System.Drawing.Size(60, 20);
            this.CBX_RMC.TabIndex = 49;
            this.CBX_RMC.Text = "RMC";
            this.CBX_RMC.UseVisualStyleBackColor = true;
            // 
            // CBX_ZDA
            // 
            this.CBX_ZDA.AutoSize = true;
            this.CBX_ZDA.Location = new System.Drawing.Point(660, 371);
            this.CBX_ZDA.Name = "CBX_ZDA";
            this.CBX_ZDA.Size = new System.Drawing.Size(60, 20);
            this.CBX_ZDA.TabIndex = 50;
            this.CBX_ZDA.Text = "ZDA";
            this.CBX_ZDA.UseVisualStyleBackColor = true;
            // 
            // CBX_HDT
            // 
            this.CBX_HDT.AutoSize = true;
            this.CBX_HDT.Location = new System.Drawing.Point(740, 371);
            this.CBX_HDT.Name = "CBX_HDT";
            this.CBX_HDT.Size = new System.Drawing.Size(60, 20);
            this.CBX_HDT.TabIndex = 51;
            this.CBX_HDT.Text = "HDT";
            this.CBX_HDT.UseVisualStyleBackColor = true;
            // 
            // CBX_dedding
            // 
            this.CBX_dedding.AutoSize = true;
            this.CBX_dedding.Location = new System.Drawing.Point(820, 371);
            this.CBX_dedding.Name = "CBX_dedding";
            this.CBX_dedding.Size = new System.Drawing.Size(60, 20);
            this.CBX_dedding.TabIndex = 52;
            this.CBX_dedding.Text = "HEADING";
            this.CBX_dedding.UseVisualStyleBackColor = true;
            // 
            // BTN_Save
            // 
            this.BTN_Save.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_Save.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_Save.Location = new System.Drawing.Point(580, 411);
            this.BTN_Save.Name = "BTN_Save";
            this.BTN_Save.Size = new System.Drawing.Size(200, 60);
            this.BTN_Save.TabIndex = 53;
            this.BTN_Save.Text = "保　存";
            this.BTN_Save.UseVisualStyleBackColor = false;
            this.BTN_Save.Click += new System.EventHandler(this.BTN_Save_Click);
            // 
            // Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(920, 500);
            this.Controls.Add(this.BTN_Save);
            this.Controls.Add(this.CBX_dedding);
            this.Controls.Add(this.CBX_HDT);
            this.Controls.Add(this.CBX_ZDA);
            this.Controls.Add(this.CBX_RMC);
            this.Controls.Add(this.CBX_GSV);
            this.Controls.Add(this.CBX_GSA);
            this.Controls.Add(this.CBX_VTG);
            this.Controls.Add(this.CBX_GLL);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.TBX_NTRIP_Pass);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.TBX_NTRIP_User);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.TBX_NTRIP_Mount);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.TBX_NTRIP_Port);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.TBX_NTRIP_URL);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.TBX_tenken_H);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.TBX_tenken_XY);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.CMB_tenken);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.CMB_rec_kai);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.TBX_pdop);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TBX_saisyou);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.TBX_epochCount);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.TBX_epoch);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.TBX_gyoukaku);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.CMB_geoid);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.CMB_antenna_mode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TBX_antennaNo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.CMB_antenna);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TBX_jyushinkiNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CMB_jyushinki);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CMB_zahyoukei);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CMB_genba);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Setting";
            this.Text = "現場選択・観測条件設定";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Setting_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CMB_genba;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CMB_zahyoukei;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CMB_jyushinki;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TBX_jyushinkiNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CMB_antenna;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TBX_antennaNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CMB_antenna_mode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox CMB_geoid;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TBX_gyoukaku;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TBX_epoch;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox TBX_epochCount;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TBX_saisyou;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TBX_pdop;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox CMB_rec_kai;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox CMB_tenken;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox TBX_tenken_XY;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox TBX_tenken_H;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox TBX_NTRIP_URL;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox TBX_NTRIP_Port;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox TBX_NTRIP_Mount;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox TBX_NTRIP_User;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox TBX_NTRIP_Pass;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox CBX_GLL;
        private System.Windows.Forms.CheckBox CBX_VTG;
        private System.Windows.Forms.CheckBox CBX_GSA;
        private System.Windows.Forms.CheckBox CBX_GSV;
        private System.Windows.Forms.CheckBox CBX_RMC;
        private System.Windows.Forms.CheckBox CBX_ZDA;
        private System.Windows.Forms.CheckBox CBX_HDT;
        private System.Windows.Forms.CheckBox CBX_dedding;
        private System.Windows.Forms.Button BTN_Save;
    }
}
