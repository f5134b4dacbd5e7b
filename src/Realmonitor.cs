/*
 * Runs a real-time positioning monitor window. The constructor derives ellipsoid constants, loads
 * the site name and that site's setting, base, monitor, coordinate and map files, fills the
 * selection lists, and starts one-second timers. SetRead must run first because it sets genbamei,
 * and Zahyoulistvoid, SetRead_monitor and Map_read all return early while genbamei is empty.
 * Settings files are read by position, so each field depends on its zero-based line index, and
 * SaveSet writes conf_monitor.ini in the order SetRead_monitor reads it back. Each second,
 * Nyuuryokukakunin checks input on the UI thread and sets the guidance flags that the speech timer
 * reads on its own thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Speech.Synthesis;
using System.Text;
using System.Timers;
using System.Windows.Forms;


namespace TALRENIA
{
    public partial class Realmonitor : Form
    {
        /// <summary>
        /// Shift_JIS encoding used to read the map .point files and data_zahyou.txt.
        /// </summary>
        Encoding eEncoding = Encoding.GetEncoding("shift_jis");
        //ファイル保存用
        string storageFolder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Site name taken from the last line of conf_genba.ini. While it stays empty, the site
        /// folders, settings, coordinate list, monitor settings and map list are all skipped.
        /// </summary>
        string genbamei = "";

        //画面編集
        public bool gamenhensyuu = true;
        //ライセンス認証
        bool license = false;
        //弥生計算用
        double BLXYZ_a = 6378137;
        double BLXYZ_f = 1 / 298.257222101;
        double BLXYZ_b;
        double BLXYZ_C;
        double BLXYZ_e;
        double BLXYZ_et;
        /// <summary>
        /// Pi rounded to nine decimal places.
        /// </summary>
        double PI = 3.141592654;
        /// <summary>
        /// Scale factor on the central meridian used by Japan's plane rectangular coordinate
        /// system.
        /// </summary>
        double m0 = 0.9999;
        /// <summary>
        /// Re-entry guard for speech. Onsei clears it before speaking and sets it again once Speak
        /// returns, so timer ticks that arrive during an utterance are ignored.
        /// </summary>
        bool onsei_bool = true;
        //座標変換計算用
        private double BLXYZ_dF = 298.257222101;

        //デモ版
        bool bool_demo = false;
        /// <summary>
        /// Copied from the SN property of a temporary Home form in the constructor.
        /// </summary>
        string[] SN_text;

        Msgbox Msg_box;
        System.Windows.Forms.Label Msg_box_label1;
        StreamReader file_Reader;

        Com Com_form;
        ComGaibu ComGaibu_form;
        Real_set Real_set_form;

        //シリアルポート接続中
        bool serial_reseve = false;
        Zahyouhyouji Zahyouhyouji_form;

        //シリアル受信用
        string NMEA_GGA_to_VRS = "";
        string kotei_name = "";

        //計算結果

        public string GGA_real;

        //設定情報
        uint set_zahyoukei;
        string set_jyushinki;
        string set_jyushinkiNo;
        string set_antenna;
        string set_antennaNo;
        string set_antenna_mode;
        uint set_gyoukaku;
        uint set_epoch;
        uint set_epochCount;
        uint set_saisyou;
        double set_pdop;
        string set_rec_kai;
        string set_tenken;
        double set_tenken_XY;
        double set_tenken_H;
        string set_NTRIP_URL;
        string set_NTRIP_Port;
        string set_NTRIP_Mount;
        string set_NTRIP_User;
        string set_NTRIP_Pass;
        /// <summary>
        /// Base-station fields filled from conf_base.ini at line indices 7 to 12 and 16. If that
        /// file cannot be read, they stay null.
        /// </summary>
        string set_Base_jyushinki;
        string set_Base_jyushinkiNo;
        string set_Base_antenna;
        string set_Base_antennaNo;
        string set_Base_Antenna_H;
        string set_Base_antenna_ichi;
        string set_Base_sokuten;

        //nmea解析
        string NMEA_status;
        uint NMEA_satellite = 0;
        string NMEA_gnsstime;
        string NMEA_gnsstime_utc;
        double NMEA_dop = 0;
        double NMEAGGA_x = 0;
        double NMEAGGA_y = 0;
        double NMEAGGA_h = 0;
        double kotei_Lat;
        double kotei_Lon;
        double kotei_sealevel;
        double kotei_geoid;
        double Base_ecef_X;
        double Base_ecef_Y;
        double Base_ecef_Z;

        //変動値計算用
        bool NMEA_GGA_to_VRS_syutoku = false;
        string nmeatxt = "";
        bool[] NMEA_GSA = new bool[200];
        uint NMEA_GSA_count_all = 0;
        uint NMEA_GSA_count_gps = 0;
        uint NMEA_GSA_count_sbs = 0;
        uint NMEA_GSA_count_glo = 0;
        uint NMEA_GSA_count_bds = 0;
        uint NMEA_GSA_count_gal = 0;
        uint NMEA_GSA_count_qzs = 0;
        uint NMEA_GSA_count_other = 0;


        /// <summary>
        /// One row per stored point, with columns 1 to 8 holding name, X, Y, H, lat, lon, lat_dms
        /// and lon_dms. Zahyoutsuika only uses rows 0 to 999 and never writes column 0.
        /// </summary>
        string[,] zahyoulist = new string[50000, 9];
        string[,] zahyoulist_rec = new string[50000, 9];

        bool jikanhyouji = false;
        bool bool_fix = false;

        private double tenken_1_x = 0;
        private double tenken_1_y = 0;
        private double tenken_1_h = 0;
        private double tenken_2_x = 0;
        private double tenken_2_y = 0;
        private double tenken_2_h = 0;

        bool tenken1 = false;
        bool tenken2 = false;
        bool tenken_syokika = false;

        /// <summary>
        /// One-shot request: the next Nyuuryokukakunin tick clicks BTN_NTRIP once and then clears
        /// this flag.
        /// </summary>
        bool bool_NTRIP_BTN = false;
        string REFSTATION_str = "";
        /// <summary>
        /// Mirrored into BTN_rec.Enabled on every Nyuuryokukakunin tick.
        /// </summary>
        bool bool_RecBTN = false;

        //ミリ秒監視用
        string NMEA_GGA_txt = "";

        //タイマー
        System.Windows.Forms.Timer Timer;
        System.Windows.Forms.Timer Timer_ntripgga;
        System.Windows.Forms.Timer Timer_drw;
        System.Windows.Forms.Timer Timer_antena;
        System.Windows.Forms.Timer Timer_Demo;

        //音声
        System.Timers.Timer Timer_onsei;
        string all_nmea_gsv = "";
        int[,] List_NMEA_GSV = new int[200, 4];        //音声出力用
        string onsei_x = "";
        string onsei_y = "";
        string onsei_h = "";
        SpeechSynthesizer syn;
        int onsei_type = 0;

        //NMEAフィルター
        string bool_CBX_GLL;
        string bool_CBX_VTG;
        string bool_CBX_GSA;
        string bool_CBX_GSV;
        string bool_CBX_RMC;
        string bool_CBX_ZDA;
        string bool_CBX_HDT;
        string bool_CBX_dedding;

        //NTRIP用
        Socket sckt;
        uint[,] gmesh;

        //ジオイドモデル用
        private double geoid_ido_start = 0;
        private double geoid_keido_start = 0;
        private double geoid_ido_pich = 0;
        private double geoid_keido_pich = 0;
        private double geoid_ido_gyou = 0;
        private double geoid_keido_retsu = 0;
        /// <summary>
        /// Taken from conf_setting.ini line index 8.
        /// </summary>
        private string geoid_name;

        string kansokuhouhou = "";

        //基準局アンテナ高用
        double ANT_soko_isoutyuusin = 0;
        double ANT_R = 0;
        double ANT_soko_tab = 0;
        double ANT_isou = 0;

        //GAIBU・出力
        string comname = "";
        bool bool_str_append = false;
        bool bool_serial_out = false;
        bool bool_tcp_out = false;
        string gaibu_com_name;
        string gaibu_type;
        string gaibu_tcp_adress;
        string gaibu_tcp_port;
        Socket sckt_gaibu;

        //計測経過時間
        bool kekka = true;
        string text_all = "";

        bool ketsugou = false;
        bool NMEA_GSA_hed = false;
        bool bool_REFSTATION = false;
        uint keikajikan = 0;
        int try_count = 0;
        bool send_gga = false;
        bool send_gga_interval = false;

        //出力測点記録
        uint rec_kaisuu = 0;
        bool rec_bool = false;
        string[,] rec_list = new string[100, 20];

        //NMEA JAVAでのＴＣＰ送り用変数
        Socket socket;

        uint net_setuzoku_count = 0;

        //移動した最新のマップ記録用変数
        int count_Receive = 0;
        double X_avg = 0;
        double Y_avg = 0;
        bool plot_jyujimark = false;
        private double center_X = 0;
        private double center_Y = 0;

        string stResult;

        //グラフィック写し変え用
        Graphics g1;
        Graphics g2;
        Bitmap canvas1;
        Bitmap canvas2;
        Image img;
        // クリッピング領域サイズを求める
        int pbox_W;
        int pbox_H;

        /// <summary>
        /// Guidance mode flags. Nyuuryokukakunin sets them from CMB_sagyou, and Onsei speaks only
        /// while one of them is true.
        /// </summary>
        bool yuudou_kitenn = false;
        bool yuudou_houkou = false;
        //誘導処理変数定義
        private double houkouyuudou_kotei_x = 0;
        private double houkouyuudou_kotei_y = 0;
        private double houkouyuudou_kotei_h = 0;
        private double houkouyuudou_kotei_lat = 0;
        private double houkouyuudou_kotei_lon = 0;
        private double houkouyuudou_kotei_lat_dms = 0;
        private double houkouyuudou_kotei_lon_dms = 0;
        private double houkouyuudou_kiten_x = 0;
        private double houkouyuudou_kiten_y = 0;
        private double houkouyuudou_kiten_h = 0;
        private double houkouyuudou_houkou_x = 0;
        private double houkouyuudou_houkou_y = 0;
        private double houkouyuudou_houkou_h = 0;
        bool count_btn = false;


        bool bool_MAP = false;
        double scale = 1;

        //画面部品
        private System.ComponentModel.IContainer components = null;
        TextBox TBX_Antenna_H;
        System.Windows.Forms.Label label4;
        ComboBox CMB_kotei;
        ComboBox CMB_antenna_ichi;
        System.Windows.Forms.Label label12;
        ComboBox CMB_countupdw;
        Button BTN_setsuzoku;
        System.Windows.Forms.Label label8;
        ComboBox CMB_sagyou;
        System.Windows.Forms.Label label7;
        ComboBox CMB_kansoku_houhou;
        System.Windows.Forms.Label label5;
        ComboBox CMB_yudou_houkou;
        System.Windows.Forms.Label LBL_CMB_yudou_kiten_kotei;
        ComboBox CMB_yudou_kiten;
        ComboBox CMB_sessyon;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label1;
        ComboBox CMB_meisyou;
        ComboBox CMB_NO;
        Button BTN_rec;
        System.Windows.Forms.Label label6;
        SerialPort serialPort1;
        Button BTN_setsudan;
        System.Windows.Forms.Label LAB_coment;
        Button BTN_NTRIP;
        System.Windows.Forms.Label LAB_yuudou1;
        System.Windows.Forms.Label LAB_yuudou2;
        System.Windows.Forms.Label LAB_yuudou3;
        System.Windows.Forms.Label LAB_yuudou4;
        Button BTN_setsudan_gaibu;
        Button BTN_setsuzoku_gaibu;
        SerialPort serialPort2;
        Button BTN_cap;
        ComboBox CMB_map;
        System.Windows.Forms.Label label9;
        MenuStrip menuStrip;
        ToolStripMenuItem menu_Map;
        Button BTN_CMB_kansoku_houhou;
        Button BTN_CMB_kotei;
        Button BTN_CMB_sagyou;
        Button BTN_CMB_yudou_kiten;
        Button BTN_CMB_map;
        Button BTN_CMB_yudou_houkou;
        ToolStripMenuItem BTN_port;
        ToolStripMenuItem set;
        ToolStripMenuItem BTN_port_gaibu;
        Button BTN_CMB_countupdw;
        Button BTN_CMB_NO;
        Button BTN_CMB_sessyon;
        Button BTN_CMB_meisyou;
        ToolStripMenuItem BTN_settei;
        System.Windows.Forms.Label label10;
        Button BTN_CMB_antenna_ichi;
        Button BTN_Down;
        Button BTN_UP;
        CheckBox CBX_onsei;
        ToolStripMenuItem BTN_skyplot;
        Button BTN_CMB_NO_back;
        Button BTN_CMB_sessyon_back;
        Button BTN_CMB_meisyou_back;
        Button BTN_CMB_yudou_kiten_back;
        Button BTN_CMB_yudou_houkou_back;
        Button BTN_zoom_down;
        Button BTN_zoom_up;
        System.Windows.Forms.Label label11;
        System.Windows.Forms.Label LBL_zoom;
        System.Windows.Forms.Label label13;
        System.Windows.Forms.Label label14;
        PictureBox pictureBox2;
        PictureBox pictureBox1;

        public Realmonitor()
        {
            InitializeComponent();
            this.Enabled = true;
            // A Home form is created only to read its SN and bool_demo values, and is then closed
            // and disposed straight away.
            Home frmwine = new Home();
            SN_text = frmwine.SN;
            bool_demo = frmwine.bool_demo;
            frmwine.Close();
            frmwine.Dispose();
            if (bool_demo)
            {
                MessageBox.Show("デモ版のため5分でアプリが終了します", "デモ版", MessageBoxButtons.OK, MessageBoxIcon.None);
                Timer_Demo = new System.Windows.Forms.Timer();
                // 300 × 1000 = 300000 ms, which is five minutes. This Windows Forms timer ticks on
                // the UI thread and calls Demo, which closes the form.
                Timer_Demo.Interval = 300 * 1000;
                Timer_Demo.Tick += new System.EventHandler(this.Demo);
                Timer_Demo.Enabled = true;
            }

            // Derived values: b = a(1 − f) ≈ 6356752.314 m, C = a²/b ≈ 6399593.626 m, first
            // eccentricity e ≈ 0.08181919, and second eccentricity et ≈ 0.08209444.
            BLXYZ_a = 6378137;
            BLXYZ_f = 1 / 298.257222101;
            BLXYZ_b = BLXYZ_a * (1 - BLXYZ_f);
            BLXYZ_C = Math.Pow(BLXYZ_a, 2) / BLXYZ_b;
            BLXYZ_e = Math.Sqrt((Math.Pow(BLXYZ_a, 2) - Math.Pow(BLXYZ_b, 2)) / Math.Pow(BLXYZ_a, 2));
            BLXYZ_et = Math.Sqrt((Math.Pow(BLXYZ_a, 2) - Math.Pow(BLXYZ_b, 2)) / Math.Pow(BLXYZ_b, 2));

            Zahyouhyouji_form = new Zahyouhyouji();

            Real_set_form = new Real_set();

            Msg_box = new Msgbox();
            // The message form's label is found by its control name, so renaming that label in
            // Msgbox breaks this lookup.
            Msg_box_label1 = (System.Windows.Forms.Label)Msg_box.Controls["label1"];

            jikanhyouji = false;

            // Order matters here. SetRead sets genbamei, which Zahyoulistvoid, SetRead_monitor and
            // Map_read check. Zahyoulistvoid fills the point lists before SetRead_monitor writes
            // saved selections into those combo boxes.
            SetRead();
            Zahyoulistvoid();
            Geoid();

            BTN_setsudan.Enabled = false;
            BTN_rec.Enabled = false;
            BTN_setsudan_gaibu.Enabled = false;
            BTN_NTRIP.Enabled = false;
            BTN_setsudan_gaibu.Enabled = false;
            BTN_setsuzoku_gaibu.Enabled = false;

            // Fills the fixed choice lists and the session names, and switches several combo boxes
            // to DropDownList.
            Syokika();
            Timer_drw = new System.Windows.Forms.Timer();
            Timer_drw.Interval = 1000;
            // Every 1000 ms on the UI thread, Base_read is called.
            Timer_drw.Tick += new System.EventHandler(this.Base_read);
            Timer_drw.Enabled = true;

            Timer_antena = new System.Windows.Forms.Timer();
            Timer_antena.Interval = 1000;
            // Every 1000 ms on the UI thread, Nyuuryokukakunin checks the input fields and updates
            // the guidance flags.
            Timer_antena.Tick += new System.EventHandler(this.Nyuuryokukakunin);
            Timer_antena.Enabled = true;


            // A System.Timers.Timer with no SynchronizingObject raises Elapsed on a thread-pool
            // thread, not on the UI thread. OnTimerEvent therefore runs off the UI thread.
            Timer_onsei = new System.Timers.Timer();
            Timer_onsei.Enabled = true;
            Timer_onsei.AutoReset = true;
            Timer_onsei.Interval = 1000;
            Timer_onsei.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerEvent);

            SetRead_monitor();
            Rec_read();
            Map_read();

            // pictureBox1 を pictureBox2 の親コントロールにする 
            pictureBox2.Parent = this.pictureBox1;
            // pictureBox1 と pictureBox2 の背景色を透明にする
            pictureBox1.BackColor = Color.Transparent;
            pictureBox2.BackColor = Color.Transparent;
            // pictureBox2 を pictureBox1 と同じにする
            pictureBox2.Size = this.pictureBox1.Size;
            // The location is now relative to the new parent, so (0, 0) makes the overlay cover
            // pictureBox1 exactly.
            pictureBox2.Location = new Point(0, 0);
            pbox_W = pictureBox2.Width;
            pbox_H = pictureBox2.Height;
            Draw_set();
            // Setting the maximum and minimum sizes to the current size locks the window size.
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;

            plot_jyujimark = false;
        }

        private void SetRead()
        {
            //現場名を取得する
            try
            {
                // Each line read overwrites genbamei, so the last line of conf_genba.ini wins, and
                // an empty file leaves it "". If the file cannot be opened or read, the catch
                // shows an error and returns before any site folder or setting is touched.
                file_Reader = new StreamReader(storageFolder + "\\config\\conf_genba.ini", System.Text.Encoding.GetEncoding("shift_jis"));
                stResult = string.Empty;
                while (file_Reader.Peek() >= 0)
                {
                    genbamei = file_Reader.ReadLine();
                }
                file_Reader.Close();
            }
            catch
            {
                MessageBox.Show("現場を取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;


            }
            // No site name means there is no work folder to build paths in, so nothing else is
            // loaded.
            if (genbamei == "")
            {
                return;
            }

            //フォルダが存在していなければ作る
            //Realフォルダ
            Directory.CreateDirectory(storageFolder + @"work\" + genbamei + @"\RTK");

            //SCSフォルダ
            Directory.CreateDirectory(storageFolder + @"work\" + genbamei + @"\SCS");

            //Staticフォルダ
            Directory.CreateDirectory(storageFolder + @"work\" + genbamei + @"\Static");
            //Mapフォルダ
            Directory.CreateDirectory(storageFolder + @"work\" + genbamei + @"\Map");

            //現場設定情報を読み込み値を代入
            file_Reader = new StreamReader(storageFolder + @"work\" + genbamei + @"\conf_setting.ini", System.Text.Encoding.GetEncoding("shift_jis"));
            stResult = string.Empty;
            string stReadLine_temp2;
            // Zero-based line index within conf_setting.ini. It advances on every line, so lines
            // without a branch below are skipped but still counted.
            int int_ja2 = 0;
            while (file_Reader.Peek() >= 0)
            {
                try
                {
                    stReadLine_temp2 = file_Reader.ReadLine();
                    if (int_ja2 == 0)
                    {
                        if (stReadLine_temp2.Substring(1, 1) == ":")
                        {
                            set_zahyoukei = uint.Parse(stReadLine_temp2.Substring(0, 1));
                        }
                        else
                        {
                            set_zahyoukei = uint.Parse(stReadLine_temp2.Substring(0, 2));
                        }

                    }
                    else if (int_ja2 == 1)
                    {
                        set_jyushinki = stReadLine_temp2;
                    }
                    else if (int_ja2 == 2)
                    {
                        set_jyushinkiNo = stReadLine_temp2;
                    }
                    else if (int_ja2 == 3)
                    {
                        set_antenna = stReadLine_temp2;
                    }
                    else if (int_ja2 == 4)
                    {
                        set_antennaNo = stReadLine_temp2;
                    }
                    else if (int_ja2 == 5)
                    {
                        set_antenna_mode = stReadLine_temp2;
                    }
                    else if (int_ja2 == 8)
                    {
                        geoid_name = stReadLine_temp2;
                    }
                    else if (int_ja2 == 10)
                    {
                        // uint.Parse and double.Parse throw on empty or non-numeric text. Any such
                        // line goes to the catch, which stops reading, so every later field keeps
                        // its default.
                        set_gyoukaku = uint.Parse(stReadLine_temp2);
                    }
                    else if (int_ja2 == 11)
                    {
                        set_epoch = uint.Parse(stReadLine_temp2);
                    }
                    else if (int_ja2 == 12)
                    {
                        set_epochCount = uint.Parse(stReadLine_temp2);
                    }
                    else if (int_ja2 == 13)
                    {
                        set_saisyou = uint.Parse(stReadLine_temp2);
                    }
                    else if (int_ja2 == 14)
                    {
                        set_pdop = double.Parse(stReadLine_temp2);
                    }
                    else if (int_ja2 == 15)
                    {
                        set_rec_kai = stReadLine_temp2;
                    }
                    else if (int_ja2 == 20)
                    {
                        set_tenken = stReadLine_temp2;
                    }
                    else if (int_ja2 == 21)
                    {
                        set_tenken_XY = double.Parse(stReadLine_temp2);
                    }
                    else if (int_ja2 == 22)
                    {
                        set_tenken_H = double.Parse(stReadLine_temp2);
                    }
                    else if (int_ja2 == 28)
                    {
                        set_NTRIP_URL = stReadLine_temp2;
                    }
                    else if (int_ja2 == 29)
                    {
                        set_NTRIP_Port = stReadLine_temp2;
                    }
                    else if (int_ja2 == 30)
                    {
                        set_NTRIP_Mount = stReadLine_temp2;
                    }
                    else if (int_ja2 == 31)
                    {
                        set_NTRIP_User = stReadLine_temp2;
                    }
                    else if (int_ja2 == 32)
                    {
                        set_NTRIP_Pass = stReadLine_temp2;
                    }
                    else if (int_ja2 == 37)
                    {
                        bool_CBX_GLL = stReadLine_temp2;
                    }
                    else if (int_ja2 == 38)
                    {
                        bool_CBX_VTG = stReadLine_temp2;
                    }
                    else if (int_ja2 == 39)
                    {
                        bool_CBX_GSA = stReadLine_temp2;
                    }
                    else if (int_ja2 == 40)
                    {
                        bool_CBX_GSV = stReadLine_temp2;
                    }
                    else if (int_ja2 == 41)
                    {
                        bool_CBX_RMC = stReadLine_temp2;
                    }
                    else if (int_ja2 == 42)
                    {
                        bool_CBX_ZDA = stReadLine_temp2;
                    }
                    else if (int_ja2 == 43)
                    {
                        bool_CBX_HDT = stReadLine_temp2;
                    }
                    else if (int_ja2 == 44)
                    {
                        bool_CBX_dedding = stReadLine_temp2;
                    }
                    int_ja2 += 1;
                }
                catch
                {
                    // Returning here also skips conf_base.ini, so the base-station fields stay
                    // null.
                    MessageBox.Show("設定ファイルを読み込めません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    file_Reader.Close();
                    return;
                }
            }
            file_Reader.Close();
            file_Reader.Dispose();

            try
            {
                // Same positional scheme as conf_setting.ini. Any failure returns silently and
                // leaves the remaining base fields unset.
                file_Reader = new StreamReader(storageFolder + @"work\" + genbamei + @"\conf_base.ini", System.Text.Encoding.GetEncoding("shift_jis"));
                stResult = string.Empty;
                int_ja2 = 0;
                while (file_Reader.Peek() >= 0)
                {
                    stReadLine_temp2 = file_Reader.ReadLine();
                    if (int_ja2 == 7)
                    {
                        set_Base_jyushinki = stReadLine_temp2;
                    }
                    else if (int_ja2 == 8)
                    {
                        set_Base_jyushinkiNo = stReadLine_temp2;
                    }
                    else if (int_ja2 == 9)
                    {
                        set_Base_antenna = stReadLine_temp2;
                    }
                    else if (int_ja2 == 10)
                    {
                        set_Base_antennaNo = stReadLine_temp2;
                    }
                    else if (int_ja2 == 11)
                    {
                        set_Base_Antenna_H = stReadLine_temp2;
                    }
                    else if (int_ja2 == 12)
                    {
                        set_Base_antenna_ichi = stReadLine_temp2;
                    }
                    else if (int_ja2 == 16)
                    {
                        set_Base_sokuten = stReadLine_temp2;
                    }
                    int_ja2 += 1;
                }

            }
            catch
            {
                return;
            }
            file_Reader.Close();
            file_Reader.Dispose();
            return;
        }

        private void Map_read()
        {
            if (genbamei == "")
            {
                return;
            }
            CMB_map.Items.Clear();
            // The empty first entry lets the user choose no map.
            CMB_map.Items.Add("");
            DirectoryInfo TopLevel = new DirectoryInfo(storageFolder + @"work\" + genbamei + @"\Map");
            foreach (FileInfo File in TopLevel.GetFiles("*.point", SearchOption.TopDirectoryOnly))
            {
                // Each .point file must start with four numbers: X min, X max, Y min and Y max.
                // Lines after the fourth are ignored.
                file_Reader = new StreamReader(File.FullName, eEncoding);
                stResult = string.Empty;
                string stReadLine_temp2;
                int int_ja2 = 0;
                double save_X_min = 0;
                double save_X_max = 0;
                double save_Y_min = 0;
                double save_Y_max = 0;
                bool boolmap = false;
                while (file_Reader.Peek() >= 0)
                {
                    try
                    {
                        stReadLine_temp2 = file_Reader.ReadLine();
                        if (int_ja2 == 0)
                        {
                            save_X_min = Convert.ToDouble(stReadLine_temp2);
                        }
                        else if (int_ja2 == 1)
                        {
                            save_X_max = Convert.ToDouble(stReadLine_temp2);
                        }
                        else if (int_ja2 == 2)
                        {
                            save_Y_min = Convert.ToDouble(stReadLine_temp2);
                        }
                        else if (int_ja2 == 3)
                        {
                            save_Y_max = Convert.ToDouble(stReadLine_temp2);
                            boolmap = true;
                        }
                        int_ja2 += 1;
                    }
                    catch
                    {
                        boolmap = false;
                    }


                }
                file_Reader.Close();
                file_Reader.Dispose();
                if (boolmap)
                {
                    // A map is listed only when the Y range strictly encloses the X range. With X
                    // from 10 to 20, Y from 5 to 30 passes, while Y from 15 to 30 fails because 15
                    // − 10 is not below zero.
                    if (save_Y_min - save_X_min < 0 && save_Y_max - save_X_max > 0)
                    {
                        string filename = Path.GetFileNameWithoutExtension(File.FullName);
                        DirectoryInfo TopLevel1 = new DirectoryInfo(storageFolder + @"work\" + genbamei + @"\Map");
                        // Every other file in the Map folder with the same base name is added. For
                        // example, a.point and a.png add "a.png". The .point file itself is
                        // excluded by the name check.
                        foreach (FileInfo File1 in TopLevel1.GetFiles("*.*", SearchOption.TopDirectoryOnly))
                        {
                            if (filename == Path.GetFileNameWithoutExtension(File1.FullName))
                            {
                                if (File.Name != File1.Name)
                                {
                                    CMB_map.Items.Add(File1.Name);
                                }
                            }

                        }
                    }
                }
            }
            // DropDownList limits the user to the listed map files.
            CMB_map.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private void SetRead_monitor()
        {
            if (genbamei == "")
            {
                return;
            }
            //現場設定情報を読み込み値を代入
            try
            {
                // A missing conf_monitor.ini returns silently and leaves the controls at their
                // Syokika defaults.
                file_Reader = new StreamReader(storageFolder + @"work\" + genbamei + @"\conf_monitor.ini", System.Text.Encoding.GetEncoding("shift_jis"));
            }

            catch
            {
                return;
            }

            stResult = string.Empty;
            string stReadLine_temp2 = "";
            int int_ja2 = 0;
            while (file_Reader.Peek() >= 0)
            {
                try
                {
                    stReadLine_temp2 = file_Reader.ReadLine();
                    // The indices match SaveSet's write order. Index 8 holds the session, which is
                    // not restored, so CMB_sessyon keeps the current day's "A" entry set in
                    // Syokika.
                    if (int_ja2 == 0)
                    {
                        CMB_kansoku_houhou.Text = stReadLine_temp2;
                    }
                    if (int_ja2 == 1)
                    {
                        CMB_kotei.Text = stReadLine_temp2;
                    }
                    if (int_ja2 == 2)
                    {
                        CMB_sagyou.Text = stReadLine_temp2;
                    }
                    if (int_ja2 == 3)
                    {
                        CMB_yudou_kiten.Text = stReadLine_temp2;
                    }
                    if (int_ja2 == 4)
                    {
                        CMB_yudou_houkou.Text = stReadLine_temp2;
                    }
                    if (int_ja2 == 5)
                    {
                        CMB_NO.Text = stReadLine_temp2;
                    }
                    if (int_ja2 == 6)
                    {
                        CMB_meisyou.Text = stReadLine_temp2;
                    }
                    if (int_ja2 == 7)
                    {
                        CMB_countupdw.Text = stReadLine_temp2;
                    }
                    if (int_ja2 == 9)
                    {
                        TBX_Antenna_H.Text = stReadLine_temp2;
                    }
                    if (int_ja2 == 10)
                    {
                        CMB_antenna_ichi.Text = stReadLine_temp2;
                    }
                    int_ja2 += 1;
                }
                catch
                {
                    MessageBox.Show("設定ファイルを読み込めません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    file_Reader.Close();
                    return;
                }
            }
            file_Reader.Close();

            return;

        }


        private void Nyuuryokukakunin(object o, EventArgs e)
        {
            // A height that is not a number, such as "1.5m", is reset to "0", and the antenna
            // position is forced back to phase center.
            if (!(double.TryParse(TBX_Antenna_H.Text, out _)))
            {
                TBX_Antenna_H.Text = "0";
                CMB_antenna_ichi.Text = "位相中心";
            }

            // Point numbers must parse as a number. Anything else, including an empty string, is
            // blanked.
            if (!(double.TryParse(CMB_NO.Text, out _)))
            {
                CMB_NO.Text = "";
            }

            // Unrecognised text leaves both guidance flags as they were.
            if (CMB_sagyou.Text == "単点観測")
            {
                yuudou_kitenn = false;
                yuudou_houkou = false;
            }
            else if (CMB_sagyou.Text == "点誘導")
            {
                yuudou_kitenn = true;
                yuudou_houkou = false;
            }
            else if (CMB_sagyou.Text == "方向誘導")
            {
                yuudou_kitenn = false;
                yuudou_houkou = true;
            }

            Antenna();

            // Performed once, then the flag is cleared so the next tick does not click again.
            if (bool_NTRIP_BTN)
            {
                BTN_NTRIP.PerformClick();
                bool_NTRIP_BTN = false;
            }

            if (bool_RecBTN)
            {
                BTN_rec.Enabled = true;
            }
            else
            {
                BTN_rec.Enabled = false;
            }

            // The yellow back color of BTN_setsuzoku_gaibu is treated as a connected state. While
            // it is yellow and neither serial nor TCP output is active, Setuzoku_out_gaibu is
            // called on every one-second tick.
            if ((bool_serial_out == false) & (bool_tcp_out == false))
            {
                if (BTN_setsuzoku_gaibu.BackColor == System.Drawing.Color.Yellow)
                {

                    Setuzoku_out_gaibu();

                }
            }



        }

        private void Demo(object o, EventArgs e)
        {
            // Called by Timer_Demo after five minutes in demo mode.
            Close();
        }

        //音声タイマー
        private void OnTimerEvent(object sender, ElapsedEventArgs e)
        {
            // Speech needs four things: the checkbox is ticked, BTN_setsuzoku is yellow, the
            // synthesizer exists, and no earlier utterance is still running. These control reads
            // happen on the timer's thread-pool thread.
            if (CBX_onsei.Checked)
            {
                if (BTN_setsuzoku.BackColor == System.Drawing.Color.Yellow)
                {
                    if (syn != null)
                    {
                        if (onsei_bool == true)
                        {
                            Onsei();

                        }
                    }
                }
            }
        }

        ////１秒間隔で音声出力
        private void Onsei()
        {
            try
            {
                // SpeechSynthesizer.Speak blocks until the utterance ends, so keeping this flag
                // false for that time makes overlapping Elapsed events skip.
                onsei_bool = false;
                // When neither guidance mode is active, nothing is spoken and the flag is set back,
                // so a later tick speaks once a guidance mode is chosen.
                if (yuudou_kitenn | yuudou_houkou)
                {


                    // onsei_type cycles 0 → 1 → 2 → 0, so three successful calls speak onsei_x,
                    // then onsei_y, then onsei_h, and the fourth starts again with X.
                    if (onsei_type == 0)
                    {
                        syn.Speak(onsei_x);
                        onsei_type = 1;
                        onsei_bool = true;

                    }
                    else if (onsei_type == 1)
                    {
                        syn.Speak(onsei_y);
                        onsei_type = 2;
                        onsei_bool = true;

                    }
                    else if (onsei_type == 2)
                    {
                        syn.Speak(onsei_h);
                        onsei_type = 0;
                        onsei_bool = true;

                    }
                }
                else { onsei_bool = true; }
            }

            catch
            {

            }
        }

        private void Syokika()
        {
            // Point numbers and names are offered as the strings "1" to "100".
            for (int i = 1; i <= 100; i++)
            {
                CMB_NO.Items.Add(i.ToString());
                CMB_meisyou.Items.Add(i.ToString());
            }
            CMB_kansoku_houhou.Items.Add("VRS(自動)");
            CMB_kansoku_houhou.Items.Add("VRS(固定自動)");
            CMB_kansoku_houhou.Items.Add("VRS(固定座標指定)");
            CMB_kansoku_houhou.Items.Add("無線RTK");
            CMB_kansoku_houhou.Items.Add("セルラーRTK");
            CMB_sagyou.Items.Add("単点観測");
            CMB_sagyou.Items.Add("点誘導");
            CMB_sagyou.Items.Add("方向誘導");
            CMB_countupdw.Items.Add("カウントアップなし");
            CMB_countupdw.Items.Add("カウントアップ");
            CMB_countupdw.Items.Add("カウントダウン");

            DateTime datetimeutc = DateTime.UtcNow;
            int int_utc = datetimeutc.DayOfYear;
            // The current UTC day of year is padded to three digits. Day 36 gives "036", so the
            // sessions run from "036A" to "036N".
            string string_utc = int_utc.ToString().PadLeft(3, '0');

            CMB_sessyon.Items.Add(string_utc + "A");
            CMB_sessyon.Items.Add(string_utc + "B");
            CMB_sessyon.Items.Add(string_utc + "C");
            CMB_sessyon.Items.Add(string_utc + "D");
            CMB_sessyon.Items.Add(string_utc + "E");
            CMB_sessyon.Items.Add(string_utc + "F");
            CMB_sessyon.Items.Add(string_utc + "G");
            CMB_sessyon.Items.Add(string_utc + "H");
            CMB_sessyon.Items.Add(string_utc + "I");
            CMB_sessyon.Items.Add(string_utc + "J");
            CMB_sessyon.Items.Add(string_utc + "K");
            CMB_sessyon.Items.Add(string_utc + "L");
            CMB_sessyon.Items.Add(string_utc + "M");
            CMB_sessyon.Items.Add(string_utc + "N");

            CMB_sessyon.Text = string_utc + "A";

            //誘導方法
            CMB_kansoku_houhou.DropDownStyle = ComboBoxStyle.DropDownList;
            //作業の種類
            CMB_sagyou.DropDownStyle = ComboBoxStyle.DropDownList;
            //誘導方向
            CMB_yudou_houkou.DropDownStyle = ComboBoxStyle.DropDownList;
            //誘導起点
            CMB_yudou_kiten.DropDownStyle = ComboBoxStyle.DropDownList;
            //固定局
            CMB_kotei.DropDownStyle = ComboBoxStyle.DropDownList;

            // Nyuuryokukakunin falls back to "位相中心" when the antenna height is invalid.
            CMB_antenna_ichi.Items.Add("底部");
            CMB_antenna_ichi.Items.Add("位相中心");
            CMB_antenna_ichi.Items.Add("タブ斜距離");
            CMB_antenna_ichi.Items.Add("R130斜距離");

        }

        //計測情報保存txt
        private async void SaveSet()
        {
            //常に上書き保存

            string txt = "";
            // One line per control. This order must stay in step with the line indices in
            // SetRead_monitor, or restored values land in the wrong controls.
            txt = txt + CMB_kansoku_houhou.Text + "\r\n";
            txt = txt + CMB_kotei.Text + "\r\n";
            txt = txt + CMB_sagyou.Text + "\r\n";
            txt = txt + CMB_yudou_kiten.Text + "\r\n";
            txt = txt + CMB_yudou_houkou.Text + "\r\n";
            txt = txt + CMB_NO.Text + "\r\n";
            txt = txt + CMB_meisyou.Text + "\r\n";
            txt = txt + CMB_countupdw.Text + "\r\n";
            txt = txt + CMB_sessyon.Text + "\r\n";
            txt = txt + TBX_Antenna_H.Text + "\r\n";
            txt = txt + CMB_antenna_ichi.Text + "\r\n";
            // false means overwrite, so each save replaces conf_monitor.ini completely.
            await TxtSave(txt, storageFolder + @"work\" + genbamei + @"\conf_monitor.ini", false);
        }

        private async System.Threading.Tasks.Task TxtSave(string txt, string fname, bool uwagaki)
        {
            // Up to five write attempts are made, with a 200 ms await after each failure. If the
            // file stays locked, about 1000 ms pass in total and the text is dropped with no
            // error.
            for (int seq = 1; seq <= 5; seq++)
            {
                try
                {
                    // The second argument is StreamWriter's append flag: true adds to the file and
                    // false replaces it. Code page 932 is Windows Shift_JIS.
                    StreamWriter swTxt = new StreamWriter(fname, uwagaki, Encoding.GetEncoding(932));
                    swTxt.Write(txt);
                    swTxt.Close();
                    break;
                }
                catch
                {
                    await System.Threading.Tasks.Task.Delay(200);
                }

            }
        }

        private void Zahyoulistvoid()
        {
            if (genbamei == "")
            {
                return;
            }

            StreamReader sr;
            try
            {
                // A missing or locked data_zahyou.txt shows an error, and the combo boxes get no
                // point entries at all.
                sr = new StreamReader(storageFolder + @"work\" + genbamei + @"\data_zahyou.txt", this.eEncoding);
            }
            catch
            {
                MessageBox.Show("座標データを取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The blank first entry lets each of these lists be left unselected.
            CMB_yudou_kiten.Items.Add("");
            CMB_yudou_houkou.Items.Add("");
            CMB_kotei.Items.Add("");
            try
            {
                while (sr.Peek() >= 0)
                {
                    try
                    {
                        String line = sr.ReadLine();
                        // Each line is name, X, Y, H, lat, lon, lat_dms and lon_dms, separated by
                        // commas. A line with fewer than eight fields throws on indexing and is
                        // skipped by the inner catch, while extra fields are ignored.
                        String[] str = line.Split(',');
                        // The status string is discarded, so duplicate names and rows beyond the
                        // first 1000 are dropped silently.
                        Zahyoutsuika(str[0], "A01", str[1], str[2], str[3], str[4], str[5], str[6], str[7]);
                    }
                    catch { };

                }

                sr.Close();
                sr.Dispose();
            }
            catch
            {

            }
        }

        private string Zahyoutsuika(string name, string hed, string x1, string y1, string h1, string lat, string lon, string lat_dms, string lon_dms)
        {
            //ファイル出力用
            bool arinasi = false;

            // Exact, case-sensitive match on column 1 across rows 0 to 999. A name already present
            // returns "doumeiari" without storing anything.
            for (int i = 0; i < 1000; i++)
            {
                if (zahyoulist[i, 1] == name)
                {
                    arinasi = true;
                }
            }

            if (arinasi == true)
            {
                return "doumeiari";
            }

            //解析用
            if ((arinasi == false) & (hed == "A01"))
            {
                // The point goes into the first row whose name is null and is added to the origin,
                // direction and fixed-station lists. With three points loaded, the fourth lands in
                // row 3. When rows 0 to 999 are all taken, the result is "tourokufuka".
                for (int i = 0; i < 1000; i++)
                {
                    if (zahyoulist[i, 1] == null)
                    {
                        zahyoulist[i, 1] = name;
                        zahyoulist[i, 2] = x1;
                        zahyoulist[i, 3] = y1;
                        zahyoulist[i, 4] = h1;
                        zahyoulist[i, 5] = lat;
                        zahyoulist[i, 6] = lon;
                        zahyoulist[i, 7] = lat_dms;
                        zahyoulist[i, 8] = lon_dms;
                        CMB_yudou_kiten.Items.Add(name);
                        CMB_yudou_houkou.Items.Add(name);
                        CMB_kotei.Items.Add(name);
                        return "seikou";
                    }

                }
                return "tourokufuka";
            }
            else
            {
                return "tourokufuka";
            }
        }
    }
}
