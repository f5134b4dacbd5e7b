/*
 * Keeps a table of named survey points, each holding plane X/Y, height, decimal latitude/longitude
 * and packed dddmmss latitude/longitude as text, in a fixed 1000-row array that the list box
 * mirrors by name. The constructor reads the site name first, then loads that site's point file,
 * fills the input-mode combo and reads the zone number; both loads build their paths from the site
 * name. Add, change and delete edit the array from the text boxes and mark unsaved changes,
 * imports pull in CSV or SIMA files, and save rewrites the point file from every named row.
 * Conversions go through the zone origin from Genten and the series in BLXY and XYBL.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.IO; 

namespace TALRENIA
{
    public partial class Zahyou : Form
    {
        /// <summary>
        /// Application folder; every config and site path is built by appending to it. It normally
        /// ends with a directory separator, which is why the site paths append work\ directly.
        /// </summary>
        String storageFolder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Point table, 1000 rows by 9 columns. Column 0 is never written; 1 is the name, 2 X, 3 Y,
        /// 4 height, 5 and 6 decimal latitude and longitude, 7 and 8 packed dddmmss latitude and
        /// longitude. A row is free only while its name is null; deleting sets the name to "", so
        /// that slot is skipped by saving but not reused by Zahyoutsuika.
        /// </summary>
        String[,] zahyoulist = new String[1000, 9];
        /// <summary>
        /// Import mode, "CSV" or "SIMA", set by the button handlers just before Torikomi, which
        /// reads it to choose both the dialog filter and the line parser.
        /// </summary>
        string open_file;
        /// <summary>
        /// Site name taken from the last line of config\conf_genba.ini. While it is empty, ListRead
        /// and SetRead return at once.
        /// </summary>
        String genbamei = "";
        /// <summary>
        /// Small message form shown for 500 ms after add, change, delete and save.
        /// </summary>
        Msgbox Msg_box;
        Label Msg_box_label1;
        /// <summary>
        /// Zone number parsed from the first line of the site settings file and passed to Genten on
        /// every conversion. It stays 0 if the settings are not read, and Genten then gives an
        /// origin of 0, 0.
        /// </summary>
        uint zahyoukei;
        /// <summary>
        /// Unsaved-changes flag: set by add, change and delete, cleared by SaveSet only after the
        /// file write succeeds and its message has shown, and checked when the form closes.
        /// </summary>
        Boolean henkou_save_kakunin = false;
        /// <summary>
        /// Reader shared in turn by Genbaread, ListRead and SetRead; each opens it anew on its own
        /// file.
        /// </summary>
        StreamReader file_Reader;
        String stResult;
        public Zahyou()
        {
            InitializeComponent();

            
            
            //メッセージボックス
            Msg_box = new Msgbox();
            // Looked up by control name; the add, change, delete and save messages are written
            // into this label's Text.
            Msg_box_label1 = (Label)Msg_box.Controls["label1"];
            
            //初期設定読み込み
            Genbaread();
            // ListRead and SetRead both build paths from genbamei, so Genbaread has to run before
            // them. Syokichi runs before SetRead, so the combo is set up even when the settings
            // file fails.
            ListRead();
            Syokichi();
            SetRead();

            //座標系が取得できない場合
            if (TBX_zahyoukei.Text == "")
            {
                // An empty zone box means SetRead did not parse a first line. Returning here skips
                // the size lock below, so the form stays resizable in that case.
                MessageBox.Show("座標系を取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //ウィンドウサイズ固定
            this.MaximumSize = this.Size;
            // Setting both limits to the current size stops the window from being resized.
            this.MinimumSize = this.Size;


        }

        //----現場名読込----
        private void Genbaread()
        {

            try
            {
                // Configuration and data files are all read as Shift_JIS text.
                file_Reader = new StreamReader(storageFolder + "\\config\\conf_genba.ini", System.Text.Encoding.GetEncoding("shift_jis"));
                stResult = String.Empty;
                while (file_Reader.Peek() >= 0)
                {
                    // Each line overwrites the previous one, so the site name is the file's last
                    // line; an empty file leaves genbamei empty.
                    genbamei = file_Reader.ReadLine();

                }
                file_Reader.Close();

            }
            catch
            {
                // On failure the form is hidden but construction goes on; genbamei stays empty, so
                // ListRead and SetRead skip their work.
                MessageBox.Show("現場を取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Hide();
                

            }


        }

        //----座標読込----
        public void ListRead()
        {
            //設定空欄なら抜ける
            if (genbamei == "")
            {
                return;

            }
            // A missing or unreadable point file is ignored and leaves the table empty.
            try
            {
                // Path is <base>work\<site>\data_zahyou.txt, the same file SaveSet writes.
                file_Reader = new StreamReader(storageFolder + @"work\" + genbamei + @"\data_zahyou.txt",
                System.Text.Encoding.GetEncoding("shift_jis"));
                stResult = String.Empty;

                while (file_Reader.Peek() >= 0)
                {
                    try
                    {
                        // Each line is Name,X,Y,H,lat,lon,latdms,londms, the order SaveSet writes.
                        // The header "A01" is supplied so Zahyoutsuika accepts the row. A line
                        // with fewer than eight fields throws on indexing and the inner catch
                        // skips it silently; a duplicate name is rejected by Zahyoutsuika and its
                        // result ignored.
                        string[] CS = file_Reader.ReadLine().Split(',');
                        Zahyoutsuika(CS[0], "A01", CS[1], CS[2], CS[3], CS[4], CS[5], CS[6], CS[7]);


                    }
                    catch
                    {


                    }


                }

                file_Reader.Close();
                file_Reader.Dispose();
               
            }
            catch
            {

                
            }
            

        }

        //----設定読込----
        private void SetRead()
        {

            //設定空欄なら抜ける
            if (genbamei == "")
            {
                return;

            }

            try
            {
                // A failure to open shows an error and returns, leaving the zone at its current
                // value and the zone box empty.
                file_Reader = new StreamReader(storageFolder + @"work\" + genbamei + @"\conf_setting.ini",
                System.Text.Encoding.GetEncoding("shift_jis"));
            }
            catch
            {
                MessageBox.Show("設定ファイルを読み込めません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            stResult = String.Empty;

            int i = 0;
            
            while (file_Reader.Peek() >= 0)
            {

                try {
                    // This local hides the stResult field.
                    string stResult = file_Reader.ReadLine();
                    // Only the first line sets the zone; later lines are read and counted but not
                    // used.
                    if (i == 0) {
                        // The zone is the one or two digits before a colon: for a line "9:..."
                        // character 1 is the colon, giving 9; for "12:..." character 1 is "2", so
                        // two characters are parsed, giving 12. A line shorter than two characters
                        // or with non-numeric digits throws into the catch below.
                        if (stResult.Substring(1, 1) == ":")
                        {
                            zahyoukei = uint.Parse(stResult.Substring(0, 1));
                        }
                        else {
                            zahyoukei = uint.Parse(stResult.Substring(0, 2));
                            
                        }
                        // The whole first line is shown in the read-only zone box; the constructor
                        // treats this box being empty as a failed read.
                        TBX_zahyoukei.Text = stResult;
                    }
                    i++;
                }
                catch {

                    // Any failure on a line shows one error and closes the reader before leaving.
                    MessageBox.Show("設定ファイルを読み込めません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    file_Reader.Close();
                    file_Reader.Dispose();
                    return;
                }
            }
            file_Reader.Close();
            file_Reader.Dispose();
            

            
        }

        //----初期値セット----
        private void Syokichi()
        {
            // These three texts are compared literally in Hyouji_xybl, Torikomi, Tsuika, Henkou
            // and SelectedIndexChanged, so changing one needs the same change in each comparison.
            CMB_nyuuryoku.Items.Add("平面直角座標系");
            CMB_nyuuryoku.Items.Add("緯度経度(dd.ddd)+標高");
            CMB_nyuuryoku.Items.Add("緯度経度(dddmmss.ss)+標高");
            // With nothing chosen yet the combo text is empty, so Hyouji_xybl puts the form into
            // plane mode.
            Hyouji_xybl();


        }

        //----CSV取込----
        private void Torikomi()
        {
            // Imports points from a chosen file line by line, in the format given by open_file
            // and, for CSV, by the input-mode combo. Every accepted line fills all columns, so the
            // coordinate forms the file lacks are computed here with the current zone.
            double lat = 0, lon = 0;
            double lat_dms = 0, lon_dms = 0;
            uint kei = zahyoukei;
            // Lets only the first malformed CSV line show a format message; later ones are skipped
            // silently.
            bool MessageOK = true;
            string fname = "";
            //ダイアログを開く
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Title = "ファイルを開く";
            // Default filter, replaced below when open_file names a known format.
            fdlg.Filter = "SIMA CSV(*)|*|すべてのファイル(*.*)|*.*";

            if (open_file == "SIMA")
            {
                fdlg.Filter = "SIMA(*.sim)|*.sim|すべてのファイル(*.*)|*.*";

            }
            else if (open_file=="CSV") {

                fdlg.Filter = "CSV(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            }

            fdlg.FilterIndex = 1;
            DialogResult result = fdlg.ShowDialog();


            // OK supplies the path and Cancel ends the import.
            if (result == DialogResult.OK)
            {
                fname = fdlg.FileName; //ファイル名を得る
            }
            else if (result == DialogResult.Cancel)
            {
                return;
            }

            //ファイルから1行づつ読み込む
            StreamReader file_Reader;
            // Opening failures of these three kinds report an error and end the import.
            try {
                file_Reader = new StreamReader(fname,
            System.Text.Encoding.GetEncoding("shift_jis"));
            }
            catch (FileNotFoundException){
                MessageBox.Show("ファイルを開けません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (IOException){
                MessageBox.Show("ファイルを開けません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (UnauthorizedAccessException){
                MessageBox.Show("ファイルを開けません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            

            String stResult = String.Empty;
            string msg = "";

            while (file_Reader.Peek() >= 0)
            {
                // Per-line values are reset so a rejected line cannot carry over a previous line's
                // name or coordinates.
                string HEAD = "";
                string name = "";
                double x1 = 0;
                double y1 = 0;
                string h1 = "";
                lat = 0;
                lon = 0;

                stResult = file_Reader.ReadLine();

                // SIMA: only records whose first field is A01 are points; field 2 is the name, 3
                // and 4 are X and Y, 5 the height. Example: "A01,1,P1,100.5,200.25,12.3" gives P1,
                // X 100.5, Y 200.25, height "12.3". Other records and lines that fail to parse are
                // skipped without a message.
                if (open_file == "SIMA")
                {
                    //SIMA取込
                    string[] S1 = stResult.Split(',');
                    try
                    {
                        HEAD = S1[0];
                        if (HEAD == "A01")
                        {
                            name = S1[2];
                            x1 = double.Parse(S1[3]);
                            y1 = double.Parse(S1[4]);
                            // Default height, kept when field 5 is missing (the index throws) or
                            // empty.
                            h1 = "0.000";
                            // XYBL's parameter named Y takes the plane X value and its X takes
                            // plane Y; every call to XYBL here passes them in this order.
                            lat = XYBL("lat", x1, y1, kei);
                            lon = XYBL("lon", x1, y1, kei);
                            lat_dms = DDTo("dDDmmss.ss", lat);
                            lon_dms = DDTo("dDDmmss.ss", lon);
                            try
                            {
                                h1 = S1[5];
                                if (h1 == "") { 
                                    h1 = "0.000";
                                }
                            }
                            catch
                            {

                            }
                        }

                    }
                    catch
                    {
                        HEAD = "";
                    }

                }
                else if (open_file == "CSV" && CMB_nyuuryoku.Text == "平面直角座標系")
                {

                    //CSV取込
                    try
                    {
                        string[] S1 = stResult.Split(',');
                        // Every CSV line is treated as a point in the order Name,X,Y[,H]. A
                        // missing height leaves "0"; a present one is stored as written, neither
                        // parsed nor reformatted.
                        HEAD = "A01";
                        name = S1[0];
                        x1 = double.Parse(S1[1]);
                        y1= double.Parse(S1[2]);
                        h1 = "0";
                        lat = XYBL("lat", x1, y1, kei);
                        lon = XYBL("lon", x1, y1, kei);
                        lat_dms = DDTo("dDDmmss.ss", lat);
                        lon_dms = DDTo("dDDmmss.ss", lon);
                        try
                        {
                            h1 = S1[3];

                        }
                        catch
                        {

                        }
                    }
                    catch
                    {
                        HEAD = "";
                        if (MessageOK)
                        {
                            MessageBox.Show("CSVの配列を確認してください。\r\nName,X,Y,H", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            MessageOK = false;
                        }
                    }
                }
                else if (open_file == "CSV" && CMB_nyuuryoku.Text == "緯度経度(dd.ddd)+標高")
                {
                    //CSV取込
                    try
                    {
                        string[] S1 = stResult.Split(',');
                        HEAD = "A01";
                        name = S1[0];
                        // Latitude and longitude are decimal degrees here, e.g.
                        // Name,35.5,139.75,H; plane X and Y come from BLXY with the current zone.
                        lat = double.Parse(S1[1]);
                        lon = double.Parse(S1[2]);
                        lat_dms = DDTo("dDDmmss.ss", lat);
                        lon_dms = DDTo("dDDmmss.ss", lon);
                        h1 = "0";
                        x1 = BLXY("X", lat, lon, kei);
                        y1 = BLXY("Y", lat, lon, kei);
                        try
                        {
                            h1 = S1[3];

                        }
                        catch
                        {

                        }

                        
                    }
                    catch
                    {
                        HEAD = "";
                        if (MessageOK)
                        {
                            MessageBox.Show("CSVの配列を確認してください。\r\nName,Lat,Lon,H", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            MessageOK = false;
                        }
                    }
                }
                else if (open_file == "CSV" && CMB_nyuuryoku.Text == "緯度経度(dddmmss.ss)+標高")
                {
                    //CSV取込
                    try
                    {

                        string[] S1 = stResult.Split(',');
                        HEAD = "A01";
                        name = S1[0];
                        // Latitude and longitude arrive packed as dddmmss.ss, e.g. 1394509 is 139
                        // degrees 45 minutes 9 seconds, and are unpacked by DDmmssTodd before
                        // BLXY.
                        lat_dms = double.Parse(S1[1]);
                        lon_dms = double.Parse(S1[2]);
                        lat = DDmmssTodd(lat_dms);
                        lon = DDmmssTodd(lon_dms);
                        h1 = "0";
                        x1 = BLXY("X", lat, lon, kei);
                        y1 = BLXY("Y", lat, lon, kei);
                        try
                        {
                            h1 = S1[3];

                        }
                        catch
                        {

                        }
                    }
                    catch
                    {
                        HEAD = "";
                        if (MessageOK)
                        {
                            MessageBox.Show("CSVの配列を確認してください。\r\nName,Lat,Lon,H", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            MessageOK = false;
                        }
                    }
                }
                //配列に追加
                if (HEAD == "A01")
                {
                    //配列に追加
                    if (Zahyoutsuika(name, HEAD, x1.ToString("#0.0000"), y1.ToString("#0.0000"), h1, lat.ToString("#0.00000000"), lon.ToString("#0.00000000"), lat_dms.ToString("#0.00000"), lon_dms.ToString("#0.00000")) != "seikou")
                    {
                        msg = msg + name + "\r\n";

                    }


                }



            }

            //閉じる
            file_Reader.Close();
            file_Reader.Dispose();

            //エラー表示
            if (msg != "")
            {
                // All rejected names are reported together after the file is closed.
                MessageBox.Show("登録できない測点があります。\r\n" + msg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Adds one point row. Returns "doumeiari" when any row already has this name, including a
        /// deleted row with name "" when the new name is also empty. Otherwise, for header A01,
        /// fills the first row whose name is null, adds the name to the list box and returns
        /// "seikou". A full table or any other header gives "tourokufuka".
        /// </summary>
        private string Zahyoutsuika(string name, string hed, string x1, string y1, string h1, string lat, string lon, string lat_dms, string lon_dms)
        {
            bool hanrei = false;

            // The whole table is scanned even after a match; only the flag matters.
            for (int i = 0; i < 1000; i++)
            {
                if (zahyoulist[i, 1] == name)
                {
                    hanrei = true;
                }
            }

            if (hanrei)
            {
                return "doumeiari";
            }


            if (!hanrei && hed == "A01")
            {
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
                        LBX.Items.Add(name);
                        return "seikou";
                    }

                }
                return "tourokufuka";
            }

            return "tourokufuka";
        }

        /// <summary>
        /// After relabelling, the text boxes are refilled from the selected point in the newly
        /// chosen form.
        /// </summary>
        private void CMB_nyuuryoku_SelectedIndexChanged(object sender, EventArgs e)
        {
            Hyouji_xybl();
            SelectedIndexChanged();
        }

        private void Hyouji_xybl()
        {
            // An empty combo text is treated as plane mode and written back into the combo.
            if (CMB_nyuuryoku.Text == "" | CMB_nyuuryoku.Text == "平面直角座標系")
            {
                CMB_nyuuryoku.Text = "平面直角座標系";
                LAB_X.Text = "　X";
                LAB_Y.Text = "　Y";
            }
            else
            {
                // Both latitude/longitude modes share these labels; which form the boxes hold
                // depends on the mode text.
                LAB_X.Text = "緯　度";
                LAB_Y.Text = "経　度";
            }

        }
        /// <summary>
        /// The buttons are disabled around the action. Torikomi is synchronous, so they stay off
        /// for the whole import; the add, change, delete and save methods are async void and return
        /// at their first await, so for those the buttons come back while the 500 ms message is
        /// still showing.
        /// </summary>
        private void BTN_CSV_Click(object sender, EventArgs e)
        {
            Botan_mukou();
            open_file = "CSV";
            Torikomi();
            Botan_yuukou();
        }

        private void BTN_SIMA_Click(object sender, EventArgs e)
        {
            Botan_mukou();
            open_file = "SIMA";
            Torikomi();
            Botan_yuukou();
        }

        private void BTN_Tsuika_Click(object sender, EventArgs e)
        {
            Botan_mukou();
            Tsuika();
            Botan_yuukou();

            

        }

        /// <summary>
        /// Builds a point from the text boxes. X, Y and height must all parse as numbers; what X
        /// and Y mean follows the input mode, and the other coordinate forms are computed from them
        /// with the current zone. If the combo text matches none of the modes, every coordinate
        /// stays 0.
        /// </summary>
        async void Tsuika()
        {
            double lat = 0, lon = 0;
            double lat_dms = 0, lon_dms = 0;
            
            double x = 0, y = 0, h=0,m=0,n=0;


            String bikou = TBX_name.Text;

            try {
                x = double.Parse(TBX_X.Text);
                y = double.Parse(TBX_Y.Text);
                h = double.Parse(TBX_H.Text);
            }
            catch {
                MessageBox.Show("入力値が不正です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            
            //平面直角座標系
            if (CMB_nyuuryoku.Text == "平面直角座標系")
            {
                // m and n always end up as plane X and Y, whatever the mode.
                m = x;
                n = y;
                lat = XYBL("lat", x, y, zahyoukei);
                lon = XYBL("lon", x, y, zahyoukei);
                lat_dms = DDTo("dDDmmss.ss", lat);
                lon_dms = DDTo("dDDmmss.ss", lon);
            }
            else if (CMB_nyuuryoku.Text == "緯度経度(dd.ddd)+標高")
            {
                lat = x;
                lon = y;
                m = BLXY("X", lat, lon, zahyoukei);
                n =BLXY("Y", lat, lon, zahyoukei);
                lat_dms = DDTo("dDDmmss.ss", lat);
                lon_dms = DDTo("dDDmmss.ss", lon);
            }
            else if (CMB_nyuuryoku.Text == "緯度経度(dddmmss.ss)+標高")
            {
                // Packed input, e.g. 353000 for 35 degrees 30 minutes, is unpacked to decimal
                // degrees before BLXY.
                lat_dms = x;
                lon_dms = y;
                lat =DDmmssTodd(lat_dms);
                lon = DDmmssTodd(lon_dms);
                m = BLXY("X", lat, lon, zahyoukei);
                n= BLXY("Y", lat, lon, zahyoukei);
                
            }


            //配列に追加
            if (Zahyoutsuika(bikou, "A01",m.ToString("#0.0000"), n.ToString("#0.0000"), h.ToString("#0.0000"), lat.ToString("#0.00000000"), lon.ToString("#0.00000000"), lat_dms.ToString("#0.00000"), lon_dms.ToString("#0.00000"))!="seikou") {

                MessageBox.Show("点名が既に使用されています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //変更があったからセーブしますか？
            henkou_save_kakunin = true;

            //メッセージボックス
            Msg_box_label1.Text = "座標を追加しました。";
            Msg_box.Show();
            Msg_box_label1.Update();
            // Awaiting the delay hands control back to the UI, so the message stays visible for
            // 500 ms before it hides.
            await Task.Delay(500);
            Msg_box.Hide();


           
        }

        private void BTN_Del_Click(object sender, EventArgs e)
        {
            Botan_mukou();
            Sakujyo();
            Botan_yuukou();



        }

        /// <summary>
        /// Deletes the point whose name is in the name box, not the list selection. The row's name
        /// becomes "", which SaveSet skips; its other columns are left as they were.
        /// </summary>
        async void Sakujyo()
        {
            String bikou = TBX_name.Text;
            int i_x = LBX.SelectedIndex;

            //配列から削除
            for (int i = 0; i < 1000; i++)
            {
                if (zahyoulist[i, 1] == bikou)
                {
                    zahyoulist[i, 1] = "";
                    
                    // The list item is looked up by name, so a name typed without picking it
                    // in the list is removed too.
                    LBX.Items.Remove(bikou);
                    // Moving the selection up one fires LBX_SelectedIndexChanged, which loads that
                    // point into the boxes. At index 0, or with nothing selected (-1), no new
                    // selection is made.
                    if (i_x > 0)
                    {
                        LBX.SelectedIndex = i_x - 1;
                    }

                    //変更があったからセーブしますか？
                    henkou_save_kakunin = true;

                    //メッセージボックス
                    Msg_box_label1.Text = "座標を削除しました。";
                    Msg_box.Show();
                    Msg_box_label1.Update();
                    await Task.Delay(500);
                    Msg_box.Hide();


                    break;
                }


                // Reached only when no row matched, since a match breaks out first, even a match
                // in row 999.
                if (i == 999)
                {
                    MessageBox.Show("削除できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }


            }
        }


        private void BTN_Change_Click(object sender, EventArgs e)
        {
            Botan_mukou();
            Henkou();
            Botan_yuukou();

        }

        /// <summary>
        /// Overwrites every coordinate column of the row whose name equals the name box, using the
        /// same mode-dependent conversions as Tsuika; the name itself is never changed. With no
        /// matching row the error below appears.
        /// </summary>
        async void Henkou()
        {
            double lat = 0, lon = 0;
            double lat_dms = 0, lon_dms = 0;

            double x = 0, y = 0, h = 0, m = 0, n = 0;
            String bikou = TBX_name.Text;
            try
            {
                x = double.Parse(TBX_X.Text);
                y = double.Parse(TBX_Y.Text);
                h = double.Parse(TBX_H.Text);
            }
            catch
            {
                MessageBox.Show("入力値が不正です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            //平面直角座標系
            if (CMB_nyuuryoku.Text == "平面直角座標系")
            {
                m = x;
                n = y;
                lat = XYBL("lat", x, y, zahyoukei);
                lon = XYBL("lon", x, y, zahyoukei);
                lat_dms = DDTo("dDDmmss.ss", lat);
                lon_dms = DDTo("dDDmmss.ss", lon);
                
            }
            else if (CMB_nyuuryoku.Text == "緯度経度(dd.ddd)+標高")
            {
                lat = x;
                lon = y;
                m = BLXY("X", lat, lon, zahyoukei);
                n = BLXY("Y", lat, lon, zahyoukei);
                lat_dms = DDTo("dDDmmss.ss", lat);
                lon_dms = DDTo("dDDmmss.ss", lon);
            }
            else if (CMB_nyuuryoku.Text == "緯度経度(dddmmss.ss)+標高")
            {
                lat_dms = x;
                lon_dms = y;
                lat = DDmmssTodd(lat_dms);
                lon = DDmmssTodd(lon_dms);
                m = BLXY("X", lat, lon, zahyoukei);
                n = BLXY("Y", lat, lon, zahyoukei);

            }




            //配列変更
            for (int i = 0; i < 1000; i++)
            {
                if (zahyoulist[i, 1] == bikou)
                {

                    zahyoulist[i, 2] = m.ToString("#0.0000");
                    zahyoulist[i, 3] = n.ToString("#0.0000");
                    // Height is reformatted to four decimals here, as in Tsuika.
                    zahyoulist[i, 4] = h.ToString("#0.0000");
                    zahyoulist[i, 5] = lat.ToString("#0.00000000");
                    zahyoulist[i, 6] = lon.ToString("#0.00000000");
                    zahyoulist[i, 7] = lat_dms.ToString("#0.00000");
                    zahyoulist[i, 8] = lon_dms.ToString("#0.00000");

                    //変更があったからセーブしますか？
                    henkou_save_kakunin = true;

                    //メッセージボックス
                    Msg_box_label1.Text = "座標を変更しました。";
                    Msg_box.Show();
                    Msg_box_label1.Update();
                    await Task.Delay(500);
                    Msg_box.Hide();

                    break;

                }

                // As in Sakujyo, reached only when no row matched.
                if (i == 999)
                {
                    MessageBox.Show("変更できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }


            }
        }

        private void BTN_Save_Click(object sender, EventArgs e)
        {
            Botan_mukou();
            SaveSet();
            Botan_yuukou();

        }

        /// <summary>
        /// Writes every named row to the site's point file, replacing its contents. The site name
        /// is read again from config\conf_genba.ini into a local that hides the field, so the file
        /// written belongs to the site named there at save time.
        /// </summary>
        async void SaveSet()
        {
            String preview = "";
            int kazu = 0;
            String genbamei = "";

            //現場名の再読込
            try
            {
                StreamReader file_Reader = new StreamReader(storageFolder + "\\config\\conf_genba.ini", System.Text.Encoding.GetEncoding("shift_jis"));
                stResult = String.Empty;
                while (file_Reader.Peek() >= 0)
                {
                    genbamei = file_Reader.ReadLine();

                }
                file_Reader.Close();

            }
            catch
            {
                MessageBox.Show("初期設定を取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error  );
                return;


            }

            //配列チェック
            for (int v = 0; v < 1000; v++)
            {
                // Null rows were never used and "" rows were deleted; both are left out. Each kept
                // row becomes one line Name,X,Y,H,lat,lon,latdms,londms, the layout ListRead
                // parses back.
                if (zahyoulist[v, 1] != "" && zahyoulist[v, 1] != null)
                {
                    kazu++;
                    //Previewに反映
                    preview = preview + zahyoulist[v, 1];
                    preview = preview + ",";
                    preview = preview + zahyoulist[v, 2];
                    preview = preview + ",";
                    preview = preview + zahyoulist[v, 3];
                    preview = preview + ",";
                    preview = preview + zahyoulist[v, 4];
                    preview = preview + ",";
                    preview = preview + zahyoulist[v, 5];
                    preview = preview + ",";
                    preview = preview + zahyoulist[v, 6];
                    preview = preview + ",";
                    preview = preview + zahyoulist[v, 7];
                    preview = preview + ",";
                    preview = preview + zahyoulist[v, 8];
                    preview = preview + "\r\n";
                }

            }

            //座標書き込み
            if (!await TxtSave(preview, storageFolder + @"work\" + genbamei + @"\data_zahyou.txt", false))
            {
                MessageBox.Show("座標を保存できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //メッセージボックス
            Msg_box_label1.Text = "座標を保存しました。";
            Msg_box.Show();
            Msg_box_label1.Update();
            await Task.Delay(500);
            Msg_box.Hide();

            //変更があったからセーブしますか？を向きへ
            henkou_save_kakunin = false;



        }

        /// <summary>
        /// Tries the write up to 5 times, 200 ms apart. If all 5 attempts fail, it returns false.
        /// </summary>
        async Task<bool> TxtSave(string txt, string fname, Boolean uwagaki)
        {
            // Each attempt opens, writes and closes the file; any exception moves on to the next
            // attempt.
            for (int i = 1; i <= 5; i++)
            {

                // The third argument goes straight to StreamWriter's append parameter: true adds
                // to the end of the file, false truncates it first.
                try
                {
                    //上書き保存なら上書に、上書きでないなら、追記
                    using (StreamWriter file_Writer = new StreamWriter(fname, uwagaki, System.Text.Encoding.GetEncoding("shift_jis")))
                    {
                        file_Writer.Write(txt);
                    }
                    return true;
                }
                catch
                {

                }
                // The 200 ms wait follows every failed attempt, including the fifth, so a total
                // failure takes about one second before returning false.
                await Task.Delay(200);

            }
            return false;

        }
        private void LBX_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedIndexChanged();

        }

        /// <summary>
        /// Loads the selected list item's point into the text boxes, choosing which stored columns
        /// fill X and Y from the input mode; height always comes from column 4. With nothing
        /// selected, SelectedItem is null and the exception is swallowed, leaving the boxes as they
        /// were.
        /// </summary>
        private  void SelectedIndexChanged()
        {


            //選択された名前のテキストボックスに反映させる
            try
            {
                String bikou = LBX.SelectedItem.ToString();
                for (int i = 0; i < 1000; i++)
                {

                    if (zahyoulist[i, 1] == bikou)
                    {
                        zahyoulist[i, 1] = bikou;

                        String N_tate = zahyoulist[i, 2];
                        String E_yoko = zahyoulist[i, 3];
                        String H_zctti = zahyoulist[i, 4];
                        String Ido = zahyoulist[i, 5];
                        String Keido = zahyoulist[i, 6];
                        String ISct = zahyoulist[i, 7];
                        String KScct = zahyoulist[i, 8];

                        TBX_name.Text = bikou; //点名
                        TBX_H.Text = H_zctti; 
                        // Stored text is shown as is, so the boxes hold the formats written by
                        // Zahyoutsuika or Henkou.
                        if (CMB_nyuuryoku.Text == "平面直角座標系")
                        {
                            TBX_X.Text = N_tate; 
                            TBX_Y.Text = E_yoko;
                        }
                        else if (CMB_nyuuryoku.Text == "緯度経度(dd.ddd)+標高")
                        {
                            TBX_X.Text = Ido;
                            TBX_Y.Text = Keido;
                        }
                        else if (CMB_nyuuryoku.Text == "緯度経度(dddmmss.ss)+標高")
                        {
                            TBX_X.Text = ISct;
                            TBX_Y.Text = KScct;
                        }

                        break;
                    }



                }



            }
            catch
            {
            }




        }

        /// <summary>
        /// Converts decimal degrees into the form named by tani; an unknown name returns 0. Example
        /// for dDDmmss.ss: 139.7525 gives d 139, m floor(0.7525*60 = 45.15) = 45, s (0.7525 -
        /// 0.75)*3600 = 9, result 1394509. Floating-point error can leave s slightly under a whole
        /// number.
        /// </summary>
        private double DDTo(string tani, double nyuuryoku)
        {
           double syuturyoku = 0;

            if (tani == "dDDmmss.ss")
            {
                //度分秒に変換　dDDmmss.ss
                double d = Math.Floor(nyuuryoku);
                double m = Math.Floor((nyuuryoku - d) * 60);
                double s = ((nyuuryoku - d - m / 60) * 60) * 60;
               

                syuturyoku = d * 10000 + m * 100 + s;

            }
            else if (tani == "dDDmm.mm")
            {
                //度分秒に変換　dDDmm.mm 
                double d = Math.Floor(nyuuryoku);
                // dDDmm.mm example: 35.5 gives 35*100 + 30 = 3530.
                double m = (nyuuryoku - d) * 60;

                syuturyoku = d * 100 + m;
            }
            else if (tani == "ddd.dd")
            {
                //度に変換　ddd.dd
                syuturyoku = nyuuryoku;
            }


            return syuturyoku;

        }

        /// <summary>
        /// Inverse of the dDDmmss.ss form: 1394509 gives d 139, m floor(4509/100) = 45, s 9, so 139
        /// + 45/60 + 9/3600 = 139.7525.
        /// </summary>
        private double DDmmssTodd(double nyuuryoku)
        {
            double d = Math.Floor(nyuuryoku / 10000);
            double m = Math.Floor((nyuuryoku - d * 10000) / 100);
            double s = nyuuryoku - d * 10000 - m * 100;

            double syuturyoku = d + m / 60 + s / 60 / 60;

            return syuturyoku;

        }

        /// <summary>
        /// Inverse of dDDmm.mm: 3530 gives d 35, m (35.30 - 35)*100 = 30, so 35.5.
        /// </summary>
        private double DDmmmmTodd(double nyuuryoku)
        {
            double d = Math.Floor(nyuuryoku / 100);
            double m = (nyuuryoku / 100 - d) * 100;
           

            double syuturyoku = d + m / 60;

            return syuturyoku;

        }
        /// <summary>
        /// Returns the origin latitude or longitude in decimal degrees for zone numbers 1 to 19;
        /// minutes are written as x/60, so zone 9 gives 36 and 139 + 50/60 = 139.8333. Any other
        /// zone leaves both at 0, and a syurui other than the listed lat/lon spellings returns 0.
        /// </summary>
        private double Genten(uint zkei, string syurui)
        {


            double genten_lat = 0;
            double genten_lon = 0;

            switch (zkei)
            {
                case 1:
                    genten_lat = 33;
                    genten_lon = 129 + 30.0d / 60.0d;
                    break;
                case 2:
                    genten_lat = 33;
                    genten_lon = 131 + 0.0d / 60.0d;
                    break;
                case 3:
                    genten_lat = 36;
                    genten_lon = 132 + 10.0d / 60.0d;
                    break;
                case 4:
                    genten_lat = 33;
                    genten_lon = 133 + 30.0d / 60.0d;
                    break;
                case 5:
                    genten_lat = 36;
                    genten_lon = 134 + 20.0d / 60.0d;
                    break;
                case 6:
                    genten_lat = 36;
                    genten_lon = 136 + 0.0d / 60.0d;
                    break;
                case 7:
                    genten_lat = 36;
                    genten_lon = 137 + 10.0d / 60.0d;
                    break;
                case 8:
                    genten_lat = 36;
                    genten_lon = 138 + 30.0d / 60.0d;
                    break;
                case 9:
                    genten_lat = 36;
                    genten_lon = 139 + 50.0d / 60.0d;
                    break;
                case 10:
                    genten_lat = 40;
                    genten_lon = 140 + 50.0d / 60.0d;
                    break;
                case 11:
                    genten_lat = 44;
                    genten_lon = 140 + 15.0d / 60.0d;
                    break;
                case 12:
                    genten_lat = 44;
                    genten_lon = 142 + 15.0d / 60.0d;
                    break;
                case 13:
                    genten_lat = 44;
                    genten_lon = 144 + 15.0d / 60.0d;
                    break;
                case 14:
                    genten_lat = 26;
                    genten_lon = 142 + 0.0d / 60.0d;
                    break;
                case 15:
                    genten_lat = 26;
                    genten_lon = 127 + 30.0d / 60.0d;
                    break;
                case 16:
                    genten_lat = 26;
                    genten_lon = 124 + 0.0d / 60.0d;
                    break;
                case 17:
                    genten_lat = 26;
                    genten_lon = 131 + 0.0d / 60.0d;
                    break;
                case 18:
                    genten_lat = 20;
                    genten_lon = 136 + 0.0d / 60.0d;
                    break;
                case 19:
                    genten_lat = 26;
                    genten_lon = 154 + 0.0d / 60.0d;
                    break;


            }
            double syuturyoku = 0;
            // The non-short-circuit | runs every comparison; the result is the same as with ||.
            if (syurui == "lon" | syurui == "LON" | syurui == "Lon")
            {
                syuturyoku = genten_lon;
            }
            else if (syurui == "lat" | syurui == "LAT" | syurui == "Lat")
            {
                syuturyoku = genten_lat;

            }

            return syuturyoku;
        }

        /// <summary>
        /// Projects latitude and longitude in decimal degrees onto plane X (north) and Y (east) in
        /// metres from the zone origin, scaled by F and rounded to 0.0001. Both values are computed
        /// on every call and XY picks one, accepting half- or full-width X or Y in either case;
        /// anything else returns 0. Callers ask for X and Y separately, so the work is done twice
        /// per point.
        /// </summary>
        private double BLXY(string XY, double lat, double lon, uint zkei)
        {

            //http://vldb.gsi.go.jp/sokuchi/surveycalc/getaxis/index.html
            //上記を参考
            
            double genten_lat = Genten(zkei, "lat");
            double genten_lon = Genten(zkei, "lon");

            //楕円体パラメータ
            double PAI = 3.141592654; //円周率
            double a = 6378137; //長半径
            double f = 1 / 298.257222101; //扁平率
            double F = 0.9999; //原点で測った座標系の間の縮尺係数
            double b = a * (1 - f); //短半径

            // e is the first eccentricity and e1 the second, both from semi-axes a and b.
            double e = Math.Sqrt((Math.Pow(a, 2) - Math.Pow(b, 2)) / (Math.Pow(a, 2)));
            double e1 = Math.Sqrt((Math.Pow(a, 2) - Math.Pow(b, 2)) / (Math.Pow(b, 2)));

            double radian_genten_1 = genten_lat * PAI / 180.0;
            double radian_genten_2 = genten_lon * PAI / 180.0;
            double radian_y = lat * PAI / 180.0;
            double radian_x = lon * PAI / 180.0;

            // W1 and v give the prime-vertical radius of curvature at the point's latitude.
            double W1 = Math.Sqrt(1 - Math.Pow(e, 2) * Math.Pow(Math.Sin(radian_y), 2));

            //卯酉線曲率半径
            double v = a / W1;

            //m//

            double m1 = 1 + 3d / 4 * Math.Pow(e, 2) + 45d / 64 * Math.Pow(e, 4) + 175d / 256 * Math.Pow(e, 6) + 11025d / 16384 * Math.Pow(e, 8) +
                43659d / 65536 * Math.Pow(e, 10) + 693693d / 1048576 * Math.Pow(e, 12) + 19324305d / 29360128 * Math.Pow(e, 14) + 4927697775d / 7516192768 * Math.Pow(e, 16);
            double m2 = 3d / 4 * Math.Pow(e, 2) + 15d / 16 * Math.Pow(e, 4) + 525d / 512 * Math.Pow(e, 6) + 2205d / 2048 * Math.Pow(e, 8) + 72765d / 65536 * Math.Pow(e, 10)
                + 1.117053174221474 * Math.Pow(e, 12) + 135270135d / 117440512 * Math.Pow(e, 14) + 547521975d / 469762048 * Math.Pow(e, 16);
            double m4 = 15d / 64 * Math.Pow(e, 4) + 105d / 256 * Math.Pow(e, 6) + 2205d / 4096 * Math.Pow(e, 8) + 10395d / 16384 * Math.Pow(e, 10) + 1486485d / 2097152 * Math.Pow(e, 12)
                +45090045d / 58720256 * Math.Pow(e, 14) + 766530765d / 939524096 * Math.Pow(e, 16);
            double m6 = 35d / 512 * Math.Pow(e, 6) + 315d / 2048 * Math.Pow(e, 8) + 31185d / 131072 * Math.Pow(e, 10) + 165165d / 524288 * Math.Pow(e, 12) + 45090045d / 117440512 * Math.Pow(e, 14)
                + 209053845d / 469762048 * Math.Pow(e, 16);
            double m8 = 315d / 16384 * Math.Pow(e, 8) + 3465d / 65536 * Math.Pow(e, 10) + 99099d / 1048576 * Math.Pow(e, 12) + 585585d / 4194304 * Math.Pow(e, 14)
                + 0.1854253001511097 * Math.Pow(e, 16);
            double m10 = 693d / 131072 * Math.Pow(e, 10) + 9009d / 524288 * Math.Pow(e, 12) + 4099095d / 117440512 * Math.Pow(e, 14) + 0.05705393850803375 * Math.Pow(e, 16);
            double m12 = 0.0014319419860839844 * Math.Pow(e, 12) + 0.005369782447814941 * Math.Pow(e, 14) + 0.012225843966007233 * Math.Pow(e, 16);
            double m14 = 0.00038355588912963867 * Math.Pow(e, 14) + 0.0016301125288009644 * Math.Pow(e, 16);
            double m16 = 0.00010188203305006027 * Math.Pow(e, 16);

            // m1 to m16 are series in e whose scaled values M to M8 give the meridian arc as M
            // times latitude plus sine terms; daen_mx is that arc up to the point and Msb up to
            // the origin latitude.
            double M = a * (1 - Math.Pow(e, 2)) * m1;
            double M1 = a * (1 - Math.Pow(e, 2)) * (-m2 / 2);
            double M2 = a * (1 - Math.Pow(e, 2)) * (m4 / 4);
            double M3 = a * (1 - Math.Pow(e, 2)) * (-m6 / 6);
            double M4 = a * (1 - Math.Pow(e, 2)) * (m8 / 8);
            double M5 = a * (1 - Math.Pow(e, 2)) * (-m10 / 10);
            double M6 = a * (1 - Math.Pow(e, 2)) * (m12 / 12);
            double M7 = a * (1 - Math.Pow(e, 2)) * (-m14 / 14);
            double M8 = a * (1 - Math.Pow(e, 2)) * (m16 / 16);

            double daen_mx = M * radian_y + M1 * Math.Sin(2 * radian_y) + M2 * Math.Sin(4 * radian_y) + M3 * Math.Sin(6 * radian_y) + M4 * Math.Sin(8 * radian_y) + M5 * Math.Sin(10 * radian_y) + M6 * Math.Sin(12 * radian_y) + M7 * Math.Sin(14 * radian_y) + M8 * Math.Sin(16 * radian_y);

            double Msb = M * radian_genten_1 + M1 * Math.Sin(2 * radian_genten_1) + M2 * Math.Sin(4 * radian_genten_1) + M3 * Math.Sin(6 * radian_genten_1) + M4 * Math.Sin(8 * radian_genten_1) + M5 * Math.Sin(10 * radian_genten_1) + M6 * Math.Sin(12 * radian_genten_1) + M7 * Math.Sin(14 * radian_genten_1) + M8 * Math.Sin(16 * radian_genten_1);

            // l is the longitude difference from the zone origin in radians; n2p is e1 squared
            // times cos squared of latitude, and tp the tangent of latitude.
            double l = radian_x - radian_genten_2;
            double n2p = Math.Pow(e1, 2) * Math.Pow(Math.Cos(radian_y), 2);

            double tp = Math.Tan(radian_y);

            double v1 = 1d / 2 * v * Math.Pow(Math.Cos(radian_y), 2) * tp * Math.Pow(l, 2);
            double v2 = 1 / 24d * v * Math.Pow(Math.Cos(radian_y), 4) * tp * (5 - Math.Pow(tp, 2) + 9 * n2p + 4 * Math.Pow(n2p, 2)) * Math.Pow(l, 4);
            double v3 = 1 / 720d * v * Math.Pow(Math.Cos(radian_y), 6) * tp * (61 - 58 * Math.Pow(tp, 2) + Math.Pow(tp, 4) + 270 * n2p - 330 * Math.Pow(tp, 2) * n2p) * Math.Pow(l, 6);
            double v4 = 1 / 40320d * v * Math.Pow(Math.Cos(radian_y), 8) * tp * (1385 - 3111 * Math.Pow(tp, 2) + 543 * Math.Pow(tp, 4) - Math.Pow(tp, 6)) * Math.Pow(l, 8);

            // X is the arc difference plus the even-power terms in l, times F.
            // Math.Round(10000*value)/10000 keeps four decimals, e.g. 12345.67891 becomes
            // 12345.6789.
            double Xterm = Math.Round(10000 * (daen_mx - Msb + v1 + v2 + v3 + v4) * F);
            Xterm = Xterm / 10000;

            // Y uses only odd powers of l, so it is 0 on the origin's meridian and takes the sign
            // of l.
            double u1 = v * Math.Cos(radian_y) * l;
            double u2 = -1d / 6d * v * Math.Pow(Math.Cos(radian_y), 3) * (-1 + Math.Pow(tp, 2) - n2p) * Math.Pow(l, 3);
            double u3 = -1d / 120d * v * Math.Pow(Math.Cos(radian_y), 5) * (-5 + 18 * Math.Pow(tp, 2) - Math.Pow(tp, 4) - 14 * n2p + 58 * Math.Pow(tp, 2) * n2p) * Math.Pow(l, 5);
            double u4 = -1 / 5040d * v * Math.Pow(Math.Cos(radian_y), 7) * (-61 + 479 * Math.Pow(tp, 2) - 179 * Math.Pow(tp, 4) + Math.Pow(tp, 6)) * Math.Pow(l, 7);
            
            

            double Yterm = Math.Round(10000 * (u1 + u2 + u3 + u4) * F);
            Yterm = Yterm / 10000;

            if (XY == "X" | XY == "x" | XY == "Ｘ" | XY == "ｘ")
            {

                return Xterm;
            }
            else if (XY == "Y" | XY == "y" | XY == "Ｙ" | XY == "ｙ")
            {

                return Yterm;
            }
            return 0;
        }

        /// <summary>
        /// Inverse of BLXY: from distances Y (north of the origin) and X (east) in metres, returns
        /// latitude or longitude in decimal degrees, without rounding. It uses series in n, the
        /// third flattening, computed as 1/(2*inv_f - 1). latlon picks the result; any other value
        /// returns 0.
        /// </summary>
        private double XYBL(string latlon, double Y, double X, uint zkei)
        {
            double genten_lat = Genten(zkei, "lat");
            double genten_lon = Genten(zkei, "lon");


            
            //こちらを参考に
            //http://vldb.gsi.go.jp/sokuchi/surveycalc/getaxis/index.html


            //楕円体パラメータ
            double PAI = 3.141592654; //円周率
            double a = 6378137; //長半径
            double inv_f = 298.257222101; //扁平率の逆数
            double F = 0.9999; //原点で測った座標系の間の縮尺係数


            double radian_genten_1 = genten_lat * PAI / 180.0;
            double radian_genten_2 = genten_lon * PAI / 180.0;
            

            double n = 1 / (2 * inv_f - 1);
            double[] A = new double[6];
            A[0] = 1 + Math.Pow(n, 2) / 4 + Math.Pow(n, 4) / 64;
            A[1] = -3d / 2d * (n - Math.Pow(n, 3) / 8 - Math.Pow(n, 5) / 64);
            A[2] = 15d / 16d * (Math.Pow(n, 2) - Math.Pow(n, 4) / 4);
            A[3] = -35d / 48d * (Math.Pow(n, 3) - 5d / 16d * Math.Pow(n, 5));
            A[4] = 315d / 512d * Math.Pow(n, 4);
            A[5] = -693d / 1280d * Math.Pow(n, 5);


            // A_global is the scaled rectifying radius; Soin is the scaled meridian arc from the
            // equator to the origin latitude, so adding it to Y measures north from the equator.
            double A_global = F * a / (1 + n) * A[0];
            double Soin = 0;
            for (int i = 1; i <= 5; i++)
            {
                Soin = Soin + A[i] * Math.Sin(2 * i * radian_genten_1);
            }
            Soin = F * a / (1 + n) * (A[0] * radian_genten_1 + Soin);


            // Both distances are normalised by A_global before the beta series removes the
            // higher-order terms.
            double yonage = (Y + Soin) / A_global;
            double nagayose = X / A_global;

            //beta
            double[] beta = new double[6];
            beta[1] = 1d / 2d * n - 2d / 3d * Math.Pow(n, 2) + 37 / 96d * Math.Pow(n, 3) - 1d / 360d * Math.Pow(n, 4) - 81d / 512 * Math.Pow(n, 5);
            beta[2] = 1 / 48d * Math.Pow(n, 2) + 1 / 15d * Math.Pow(n, 3) - 437d / 1440d * Math.Pow(n, 4) + 46d / 105d * Math.Pow(n, 5);
            beta[3] = 17d / 480d * Math.Pow(n, 3) - 37d / 840d * Math.Pow(n, 4) - 209d / 4480d * Math.Pow(n, 5);
            beta[4] = 4397d / 161280 * Math.Pow(n, 4) - 11d / 504d * Math.Pow(n, 5);
            beta[5] = 4583d / 161280 * Math.Pow(n, 5);

            double tmp1 = 0;
            double tmp2 = 0;
            for (int i = 1; i <= 5; i++)
            {
                tmp1 = tmp1 + beta[i] * Math.Sin(2 * i * yonage) * Math.Cosh(2 * i * nagayose);
                tmp2 = tmp2 + beta[i] * Math.Cos(2 * i * yonage) * Math.Sinh(2 * i * nagayose);
            }
            double sigma1 = yonage - tmp1;

            double zeta1 = nagayose - tmp2;
            // kappa1 is the conformal latitude; the gamma series below turns it into geodetic
            // latitude.
            double kappa1 = Math.Asin(Math.Sin(sigma1) / Math.Cosh(zeta1));

            //gamma
            double[] gamma = new double[7];
            gamma[1] = 2d * n - 2d / 3d * Math.Pow(n, 2) - 2d * Math.Pow(n, 3) + 116d / 45d * Math.Pow(n, 4) + 26d / 45d * Math.Pow(n, 5) - 2854d / 675d * Math.Pow(n, 6);
            gamma[2] = 7d / 3d * Math.Pow(n, 2) - 8d / 5d * Math.Pow(n, 3) - 227d / 45 * Math.Pow(n, 4) + 2704d / 315d * Math.Pow(n, 5) + 2323d / 945d * Math.Pow(n, 6);
            gamma[3] = 56d / 15d * Math.Pow(n, 3) - 136d / 35d * Math.Pow(n, 4) - 1262d / 105d * Math.Pow(n, 5) + 73814d / 2835d * Math.Pow(n, 6);
            gamma[4] = 4279d / 630 * Math.Pow(n, 4) - 332d / 35 * Math.Pow(n, 5) - 399572d / 14175d * Math.Pow(n, 6);
            gamma[5] = 4174 / 315d * Math.Pow(n, 5) - 144838d / 6237d * Math.Pow(n, 6);
            gamma[6] = 601676 / 22275d * Math.Pow(n, 6);

            // Longitude is the origin longitude plus atan(sinh(zeta1)/cos(sigma1)), so X = 0
            // returns the origin longitude.
            double lon_tmp = radian_genten_2 + Math.Atan(Math.Sinh(zeta1) / Math.Cos(sigma1));
            double tate_tmp = kappa1;
            for (int i = 1; i <= 6; i++)
            {
                tate_tmp = tate_tmp + gamma[i] * Math.Sin(2 * i * kappa1);
            }


            double lon = lon_tmp * 180 / PAI;
            double lat = tate_tmp * 180 / PAI;
  

            if (latlon == "lon" | latlon == "LON" | latlon == "Lon")
            {

                return lon;
            }else if (latlon == "lat" | latlon == "LAT" | latlon == "Lat")
            {

                return lat;
            }
            return 0;
        }



        //----ボタンの操作----
        private void Botan_mukou()
        {

            //ボタンの操作
            BTN_Change.Enabled = false;
            // Disables all six action buttons so a further click cannot start another action while
            // one runs; Botan_yuukou turns the same six back on.
            BTN_Tsuika.Enabled = false;
            BTN_CSV.Enabled = false;
            BTN_Del.Enabled = false;
            BTN_Save.Enabled = false;
            BTN_SIMA.Enabled = false;

        }

        private void Botan_yuukou()
        {
            //ボタンの操作
            BTN_Change.Enabled = true;
            BTN_Tsuika.Enabled = true;
            BTN_CSV.Enabled = true;
            BTN_Del.Enabled = true;
            BTN_Save.Enabled = true;
            BTN_SIMA.Enabled = true;


        }

        

        /// <summary>
        /// When there are unsaved changes, asks whether to save, with No as the default button.
        /// Cancel stops the close and skips opening Home. Yes and No both let the form close, and
        /// in every case that is not cancelled a new Home form is opened.
        /// </summary>
        private void Zahyou_FormClosing(object sender, FormClosingEventArgs e)
        {
            //閉じるときに変更されていたら＞確認ダイアログ
            if (henkou_save_kakunin == true)
            {
                DialogResult kotae = MessageBox.Show("変更が保存されていません。保存しますか？", "確　認　!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (kotae == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                if (kotae == DialogResult.Yes)
                {
                    // SaveSet is async void: when the first write attempt succeeds the file is
                    // written before its first await, so the data is saved before the close goes
                    // on; the close does not wait for the confirmation message.
                    SaveSet();

                }

            }

            

            // A new Home instance is created and shown each time this form closes.
            Home Hom = new Home();
            Hom.Show();

        }
    }
}
