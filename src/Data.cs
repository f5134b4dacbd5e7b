/*
 * Shows and prints GNSS observation data kept in a per-site folder under work\. On construction
 * the form reads a site folder name and a coordinate zone number from two settings files, then
 * lists the RTK .tvo files in the text box. The combo box switches that listing between RTK .tvo
 * files, Static .DAT files and .jpg files in the SCS folder. The two print buttons drive one
 * PrintDocument, whose PrintPage handler draws one .tvo file per page in one of two layouts,
 * stepping through the files with the shared count_print index. A further button joins every .tvo
 * file into one CSV, and the site name, zone number and file_Reader field are shared by all these
 * paths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
//　追加
using System.Linq;
using System.Threading.Tasks;
namespace TALRENIA
{
	//---------------------------------------------------
	// 観測データ表示
	//---------------------------------------------------
	public class Data : System.Windows.Forms.Form
	{
        /// <summary>
        /// AppDomain's BaseDirectory normally ends with a path separator, and the paths that append
        /// "work\\" to it depend on that.
        /// </summary>
        private string storageFolder = AppDomain.CurrentDomain.BaseDirectory;  // 実行フォルダを取得
        /// <summary>
        /// Settings files and .tvo files are read with Shift_JIS, and the CSV export is written
        /// with it too.
        /// </summary>
        private System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");
        /// <summary>
        /// Zone number parsed from the first line of conf_setting.ini and passed to BLXY. It stays
        /// 0 if that line cannot be parsed, and Genten then returns 0 for both origin values.
        /// </summary>
        private uint set_zahyoukei;
        /// <summary>
        /// Site folder name, taken from the last line of conf_genba.ini. It stays empty if that
        /// file cannot be read, so the data paths then point directly at work\.
        /// </summary>
        string genbamei = "";

        /// <summary>
        /// One reader field is reassigned by SetRead, the three listing methods and the CSV export,
        /// so it only ever refers to the file opened most recently.
        /// </summary>
        private StreamReader file_Reader;
        private string stResult;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button BTN_folder;
        private System.Windows.Forms.ComboBox CMB_select;
        private System.Windows.Forms.Button BTN_syubo;
        private System.Windows.Forms.Button BTN_kibo;

        private System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();
        /// <summary>
        /// True selects the 記簿 layout in doc_PrintPage and false the 手簿 layout. Each print button
        /// sets it just before printing starts.
        /// </summary>
        bool bool_type_kibo = true;

        /// <summary>
        /// Index into the .tvo file list of the page doc_PrintPage draws next. Print_start resets
        /// it to 0, and each page advances it by one, including pages that fail.
        /// </summary>
        private int count_print;
        private Button BTN_rtk_csv;
        /// <summary>
        /// Builds the controls and loads the settings, which also fills the text box with the RTK
        /// listing. It then fills the combo box and hooks up the print handler. Once DropDownStyle
        /// is DropDownList, the combo box accepts only its three items.
        /// </summary>
        public Data()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // 設定を読み込み
            SetRead();

            // CMB_select_SelectedIndexChanged and BTN_folder_Click compare these item texts
            // literally, so renaming one means changing those checks too. Any text other than
            // "RTK" or "Static" falls through to the SCS folder.
            CMB_select.Items.Add("RTK");
            CMB_select.Items.Add("Static");
            CMB_select.Items.Add("スクリーンショット");

            CMB_select.Text = "RTK";
            CMB_select.DropDownStyle = ComboBoxStyle.DropDownList;

            // The handler is attached only once, here, and every later Print call reuses this
            // PrintDocument and handler.
            doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(doc_PrintPage);

            // Setting both the minimum and maximum size to the designer size stops the form from
            // being resized.
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
		}
        //------------------------------
        // 設定の読み込み
        //------------------------------
        private void SetRead()
        {
            // The loop reads every line and keeps only the last, so the last line of
            // conf_genba.ini names the site folder. Any failure is ignored, and genbamei keeps its
            // previous value.
            try
            {
                // The config folder sits directly under the program folder, apart from the site
                // folders under work\.
                file_Reader = new StreamReader(storageFolder + "\\config\\conf_genba.ini", enc);
                stResult = String.Empty;
                while (file_Reader.Peek() >= 0)
                {
                    // ファイルを一行ずつ読み込む
                    genbamei = file_Reader.ReadLine();
                }
                file_Reader.Close();
                file_Reader.Dispose();
            }
            catch
            {
            }

            try
            {
                // The zone is the number before the colon on the first line of the site's
                // conf_setting.ini. For example, with "9:..." Substring(1,1) is ":", giving zone
                // 9. With "12:..." that test fails, the first two characters are parsed, and the
                // zone is 12.
                file_Reader = new StreamReader(storageFolder + "work\\" + genbamei + "\\conf_setting.ini", enc);
                stResult = String.Empty;
                string txt;
                int countr = 0;
                while (file_Reader.Peek() >= 0)
                {
                    // If Substring or Parse fails here, the exception is swallowed before countr++
                    // runs. countr therefore stays 0, and the next line is tried as the zone line.
                    try
                    {
                        // ファイルを一行ずつ読み込む
                        txt = file_Reader.ReadLine();

                        if (countr == 0)
                        {
                            if (txt.Substring(1, 1) == ":")
                            {
                                set_zahyoukei = UInt32.Parse(txt.Substring(0, 1));
                            }
                            else
                            {
                                set_zahyoukei = UInt32.Parse(txt.Substring(0, 2));
                            }
                            // Only the zone line is needed, so the loop stops as soon as it is
                            // parsed.
                            break;
                        }
                        countr++;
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
                // If the settings file cannot be opened, the method returns before Read_RTK. The
                // text box then stays empty until the combo box selection changes.
                return;
            }
            
            // The listing is built here, after the zone has been read, because its X and Y values
            // depend on set_zahyoukei.
            Read_RTK();
        }

        /// <summary>
        /// Lists each .tvo file in the site's RTK folder as one text line, built from the
        /// comma-separated first line of that file, and shows the result in textBox1. X and Y are
        /// computed with BLXY from fields 6 and 7, taken as decimal-degree latitude and longitude,
        /// in the configured zone.
        /// </summary>
        private void Read_RTK()
        {
            string ret = "";
            string txt = "";
            try
            {
                // If the folder is missing, GetFiles throws, the catch below runs, and the listing
                // is empty.
                DirectoryInfo ppd = new DirectoryInfo(storageFolder + "work\\" + genbamei + "\\RTK");
                foreach (FileInfo element in ppd.GetFiles("*.tvo", SearchOption.TopDirectoryOnly))
                {
                    file_Reader = new StreamReader(element.FullName, enc);
                    stResult = String.Empty;
                    int count = 0;
                    ret += "ファイル名=" + element.Name;
                    while (file_Reader.Peek() >= 0)
                    {
                        txt = file_Reader.ReadLine();
                        if (count == 0)
                        {
                            string[] sp = txt.Split(',');
                            ret += ",No=" + sp[1];
                            ret += ",名称=" + sp[2];
                            ret += ",session=" + sp[3];
                            ret += ",DOP=" + sp[11];
                            ret += ",衛星数=" + sp[12];
                            // RMS is shown with four decimals, latitude and longitude with seven,
                            // and both heights with three.
                            ret += ",RMS=" + Double.Parse(sp[57]).ToString("#0.0000");
                            ret += ",緯度=" + Double.Parse(sp[6]).ToString("#0.0000000");
                            ret += ",経度=" + Double.Parse(sp[7]).ToString("#0.0000000");
                            ret += ",楕円体高=" + Double.Parse(sp[8]).ToString("#0.000");
                            ret += ",標高=" + Double.Parse(sp[9]).ToString("#0.000");
                            // BLXY is called once per axis, so the whole projection is computed
                            // twice for each file.
                            ret += ",X=" + BLXY("X",Double.Parse(sp[6]), Double.Parse(sp[7]), set_zahyoukei).ToString("#0.000");
                            ret += ",Y=" + BLXY("Y", Double.Parse(sp[6]), Double.Parse(sp[7]), set_zahyoukei).ToString("#0.000");
                            ret += ",名称=" + sp[2];
                            ret += "\r\n";

                        }
                        count++;
                    }

                    file_Reader.Close();
                    file_Reader.Dispose();

                }

            }
            catch
            {
                // A failure in any file ends the whole listing, for example a short line or a
                // non-numeric field. Everything appended so far is still shown below, possibly
                // including half of a line.
                file_Reader?.Close();
            }

            textBox1.Text = ret;

        }

        /// <summary>
        /// Lists each .DAT file in the site's Static folder with its last write time and its size
        /// in bytes, one line per file.
        /// </summary>
        private void Read_Static()
        {
            string ret = "";
            try
            {
                DirectoryInfo ppd = new DirectoryInfo(storageFolder + "work\\" + genbamei + "\\Static");
                foreach (FileInfo element in ppd.GetFiles("*.DAT", SearchOption.TopDirectoryOnly))
                {
                    FileInfo fs = new FileInfo(element.FullName);
                    long filesize = fs.Length;
                    // The reader is opened only to be closed again at once. Only the size and
                    // write time are listed.
                    file_Reader = new StreamReader(element.FullName);
                    file_Reader.Close();
                    stResult = String.Empty;

                    // Each line reads "ファイル名=<name>,<last write time>,<bytes>", with the time in
                    // the current culture's default format.
                    ret += "ファイル名=" + element.Name;
                    ret += ",";
                    ret += File.GetLastWriteTime(element.FullName);
                    ret += ",";
                    ret += filesize.ToString();
                    ret += "\r\n";

                }


            }
            catch
            {

            }
            // If the folder has no files, file_Reader still refers to an earlier reader or is
            // null when no settings file was read.
            file_Reader?.Close();
            file_Reader?.Dispose();

            textBox1.Text = ret;
        }

        /// <summary>
        /// Produces the same kind of listing as Read_Static, but for .jpg files in the site's SCS
        /// folder, which the combo box's third item selects.
        /// </summary>
        private void Read_SCS()
        {
            string ret = "";
            try
            {
                DirectoryInfo ppd = new DirectoryInfo(storageFolder + "work\\" + genbamei + "\\SCS");
                foreach (FileInfo element in ppd.GetFiles("*.jpg", SearchOption.TopDirectoryOnly))
                {
                    FileInfo fs = new FileInfo(element.FullName);
                    long filesize = fs.Length;

                    file_Reader = new StreamReader(element.FullName);
                    file_Reader.Close();
                    stResult = String.Empty;

                    ret += "ファイル名=" + element.Name;
                    ret += ",";
                    ret += File.GetLastWriteTime(element.FullName);
                    ret += ",";
                    ret += filesize.ToString();
                    ret += "\r\n";

                }


            }
            catch
            {

            }
            file_Reader?.Close();
            file_Reader?.Dispose();

            textBox1.Text = ret;
        }

        // X: latitude, Y: longitude
        private double Genten(uint zkei, string syurui)
        {
            // Returns the origin of zone zkei in decimal degrees: the latitude for "lat", "LAT" or
            // "Lat", and the longitude for "lon", "LON" or "Lon". Zones 0x01 to 0x13 (1 to 19)
            // have cases. Any other zone, or any other spelling of syurui, returns 0. Example:
            // zone 9 gives latitude 36 and longitude 139 + 50/60 = 139.8333.
            double x = 0;
            double y = 0;
            switch (zkei)
            {
                case 0x01:
                    x = 33.0d;
                    // Minutes are added as fractions of a degree, so 30/60 = 0.5 makes this origin
                    // longitude 129.5.
                    y = 129 + (30.0 / 60);
                    break;
                case 0x02:
                    x = 33.0d;
                    y = 131;
                    break;
                case 0x03:
                    x = 36.0d;
                    y = 132 + (10.0 / 60);
                    break;
                case 0x04:
                    x = 33.0d;
                    y = 133 + (30.0 / 60);
                    break;
                case 0x05:
                    x = 36.0d;
                    y = 134 + (20.0 / 60);
                    break;
                case 0x06:
                    x = 36.0;
                    y = 136;
                    break;
                case 0x07:
                    x = 36.0;
                    y = 137 + (10.0 / 60);
                    break;
                case 0x08:
                    x = 36.0;
                    y = 138 + (30.0 / 60);
                    break;
                case 0x09:
                    x = 36.0;
                    y = 139 + (50.0 / 60);
                    break;
                case 0x0A:
                    x = 40.0;
                    y = 140 + (50.0 / 60);
                    break;
                case 0x0B:
                    x = 44.0;
                    y = 140 + (15.0 / 60);
                    break;
                case 0x0C:
                    x = 44.0;
                    y = 142 + (15.0 / 60);
                    break;
                case 0x0D:
                    x = 44.0;
                    y = 144 + (15.0 / 60);
                    break;
                case 0x0E:
                    x = 26.0;
                    y = 142;
                    break;
                case 0x0F:
                    x = 26.0;
                    y = 127 + (30.0 / 60);
                    break;
                case 0x10:
                    x = 26.0;
                    y = 124;
                    break;
                case 0x11:
                    x = 26.0;
                    y = 131;
                    break;
                case 0x12:
                    x = 20.0;
                    y = 136;
                    break;
                case 0x13:
                    x = 26.0;
                    y = 154;
                    break;
            }

            double ret = 0;
            // The non-short-circuit | evaluates all three comparisons, but the result is the same
            // as with ||.
            if (syurui == "lon" | syurui == "LON" | syurui == "Lon")
            {
                ret = y;
            }
            else if (syurui == "lat" | syurui == "LAT" | syurui == "Lat")
            {
                ret = x;
            }
            return ret;

        }

        /// <summary>
        /// Projects a latitude and longitude in decimal degrees onto the plane of zone zkei and
        /// returns metres. It uses a Transverse Mercator series on GRS80 with a scale factor of
        /// 0.9999. "X" returns the northing from the zone's origin latitude, and "Y" returns the
        /// easting from its origin meridian. Both are rounded to four decimals, and any other XY
        /// string returns 0.
        /// </summary>
        private double BLXY(string XY, double lat, double lon, uint zkei)
        {
            double gx = Genten(zkei, "lat"); double gy = Genten(zkei, "lon");
            // A is the GRS80 semi-major axis in metres and FLAT is its flattening. MNO is the
            // scale factor on the origin meridian. PI is written to ten digits instead of using
            // Math.PI, so the last digits can differ from Math.PI-based results.
            double PI = 3.141592654; double A = 6378137.0; double FLAT = 0.003352810681182319; double MNO = 0.9999; // A:GRS80

            double B = A * (1 - FLAT);
            // E is the first eccentricity and E2 the second, both derived from A and the polar
            // radius B.
            double E = Math.Sqrt((Math.Pow(A, 2) - Math.Pow(B, 2)) / Math.Pow(A, 2));
            double E2 = Math.Sqrt((Math.Pow(A, 2) - Math.Pow(B, 2)) / Math.Pow(B, 2));
            double radgx = gx * PI / 180.0; double radgy = gy * PI / 180.0;
            double radlat = lat * PI / 180.0; double radlon = lon * PI / 180.0;
            // N is the prime vertical radius of curvature at the point's latitude.
            double W = Math.Sqrt(1 - Math.Pow(E, 2) * Math.Pow(Math.Sin(radlat), 2));
            double N = A / W;

            // AN to AI are the coefficients of the meridian arc length series in even powers of E,
            // up to E^16. S0 to S8 scale them to metres with alternating signs.
            double AN = 1 + 3.0 / 4.0 * Math.Pow(E, 2) + 45.0 / 64.0 * Math.Pow(E, 4) + 175.0 / 256.0 * Math.Pow(E, 6) +
                     11025.0 / 16384.0 * Math.Pow(E, 8) + 43659.0 / 65536.0 * Math.Pow(E, 10) + 693693.0 / 1048576.0 * Math.Pow(E, 12)
                     + 19324305.0 / 29360128.0 * Math.Pow(E, 14) + 4927697775.0 / 7516192768.0 * Math.Pow(E, 16);
            double AB = 3.0 / 4.0 * Math.Pow(E, 2) + 15.0 / 16.0 * Math.Pow(E, 4) + 525.0 / 512.0 * Math.Pow(E, 6) +
                     2205.0 / 2048.0 * Math.Pow(E, 8) + 72765.0 / 65536.0 * Math.Pow(E, 10) + 297297.0 / 266144.0 * Math.Pow(E, 12) +
                     135270135.0 / 117440512.0 * Math.Pow(E, 14) + 547521975.0 / 469762048.0 * Math.Pow(E, 16);
            double AC = 15.0 / 64.0 * Math.Pow(E, 4) + 105.0 / 256.0 * Math.Pow(E, 6) + 2205.0 / 4096.0 * Math.Pow(E, 8) +
                     10395.0 / 16384.0 * Math.Pow(E, 10) + 1486485.0 / 2097152.0 * Math.Pow(E, 12) + 45090045.0 / 58720256.0 * Math.Pow(E, 14) +
                     766530765.0 / 939524096.0 * Math.Pow(E, 16);
            double AD = 35.0 / 512.0 * Math.Pow(E, 6) + 315.0 / 2048.0 * Math.Pow(E, 8) + 31185.0 / 131072.0 * Math.Pow(E, 10) +
                     165165.0 / 524288.0 * Math.Pow(E, 12) + 45090045.0 / 117440512.0 * Math.Pow(E, 14) + 209053845.0 / 469762048.0 * Math.Pow(E, 16);
            double AE = 315.0 / 16384.0 * Math.Pow(E, 8) + 3465.0 / 65536.0 * Math.Pow(E, 10) + 99099.0 / 1048576.0 * Math.Pow(E, 12) +
                     4099095.0 / 29360128.0 * Math.Pow(E, 14) + 348423075.0 / 1879048192.0 * Math.Pow(E, 16);
            double AF = 693.0 / 131072.0 * Math.Pow(E, 10) + 9009.0 / 524288.0 * Math.Pow(E, 12) + 4099095.0 / 117440512.0 * Math.Pow(E, 14) +
                     26801775.0 / 469762048.0 * Math.Pow(E, 16);
            double AG = 3003.0 / 2097152.0 * Math.Pow(E, 12) + 315315.0 / 58720256.0 * Math.Pow(E, 14) + 11486475.0 / 939524096.0 * Math.Pow(E, 16);
            double AH = 45045.0 / 117440512.0 * Math.Pow(E, 14) + 765765.0 / 469762048.0 * Math.Pow(E, 16);
            double AI = 765765.0 / 7516192768.0 * Math.Pow(E, 16);

            double S0 = A * (1 - Math.Pow(E, 2)) * AN;
            double S1 = A * (1 - Math.Pow(E, 2)) * (-AB / 2);
            double S2 = A * (1 - Math.Pow(E, 2)) * (AC / 4);
            double S3 = A * (1 - Math.Pow(E, 2)) * (-AD / 6);
            double S4 = A * (1 - Math.Pow(E, 2)) * (AE / 8);
            double S5 = A * (1 - Math.Pow(E, 2)) * (-AF / 10);
            double S6 = A * (1 - Math.Pow(E, 2)) * (AG / 12);
            double S7 = A * (1 - Math.Pow(E, 2)) * (-AH / 14);
            double S8 = A * (1 - Math.Pow(E, 2)) * (AI / 16);

            // S is the meridian arc length from the equator to the point's latitude, and SO is the
            // same length for the zone's origin latitude. S - SO is therefore the northing before
            // the longitude terms are added.
            double S = S0 * radlat + S1 * Math.Sin(2.0 * radlat) + S2 * Math.Sin(4.0 * radlat) + S3 * Math.Sin(6.0 * radlat)
                     + S4 * Math.Sin(8.0 * radlat) + S5 * Math.Sin(10.0 * radlat) + S6 * Math.Sin(12.0 * radlat)
                     + S7 * Math.Sin(14.0 * radlat) + S8 * Math.Sin(16.0 * radlat);
            double SO = S0 * radgx + S1 * Math.Sin(2.0 * radgx) + S2 * Math.Sin(4.0 * radgx) + S3 * Math.Sin(6.0 * radgx)
                     + S4 * Math.Sin(8.0 * radgx) + S5 * Math.Sin(10.0 * radgx) + S6 * Math.Sin(12.0 * radgx)
                     + S7 * Math.Sin(14.0 * radgx) + S8 * Math.Sin(16.0 * radgx);

            // lO is the longitude difference from the origin meridian in radians. It is positive
            // east of that meridian, which makes Y positive there.
            double lO = radlon - radgy;
            // I2 is the squared second eccentricity times cos² of the latitude, and I4 is the
            // tangent of the latitude. Both are reused in every series term below.
            double I2 = Math.Pow(E2, 2) * Math.Pow(Math.Cos(radlat), 2);
            double I4 = Math.Tan(radlat);
            // U21 to U24 are the even-order longitude terms, from 2nd to 8th order, that are added
            // to the arc difference to give X.
            double U21 = 1.0 / 2.0 * N * Math.Pow(Math.Cos(radlat), 2) * I4 * Math.Pow(lO, 2);
            double U22 = 1.0 / 24.0 * N * Math.Pow(Math.Cos(radlat), 4) * I4 * (5.0 - Math.Pow(I4, 2) + 9.0 * I2 + 4.0 * Math.Pow(I2, 2)) * Math.Pow(lO, 4);
            double U23 = 1.0 / 720.0 * N * Math.Pow(Math.Cos(radlat), 6) * I4 * (61.0 - 58.0 * Math.Pow(I4, 2) + Math.Pow(I4, 4) + 270.0 * I2 -
                      330.0 * Math.Pow(I4, 2) * I2) * Math.Pow(lO, 6);
            double U24 = 1.0 / 40320.0 * N * Math.Pow(Math.Cos(radlat), 8) * I4 * (1385.0 - 3111.0 * Math.Pow(I4, 2) + 543.0 * Math.Pow(I4, 4) -
                      Math.Pow(I4, 6)) * Math.Pow(lO, 8);
            // The value is scaled by MNO, multiplied by 10000, rounded, and then divided by 10000,
            // which keeps four decimals. Example: a raw 12345.678912 m becomes 12344.44434… after
            // scaling, and 12344.4443 after rounding.
            double umxy = Math.Round(((S - SO + U21 + U22 + U23 + U24) * 10000.0) * MNO);
            umxy = umxy / 10000;

            // V21 to V24 are the odd-order longitude terms, 1st to 7th order, that give the
            // easting Y.
            double V21 = N * Math.Cos(radlat) * lO;
            double V22 = -1.0 / 6.0 * N * Math.Pow(Math.Cos(radlat), 3) * (-1.0 + Math.Pow(I4, 2) - I2) * Math.Pow(lO, 3);
            double V23 = -1.0 / 120.0 * N * Math.Pow(Math.Cos(radlat), 5) * (-5.0 + 18.0 * Math.Pow(I4, 2) - Math.Pow(I4, 4) - 14.0 * I2 +
                      58.0 * Math.Pow(I4, 2) * I2) * Math.Pow(lO, 5);
            double V24 = -1.0 / 5040.0 * N * Math.Pow(Math.Cos(radlat), 7) * (-61.0 + 479.0 * Math.Pow(I4, 2) - 179.0 * Math.Pow(I4, 4) +
                      Math.Pow(I4, 6)) * Math.Pow(lO, 7);
            double vmxy = Math.Round(((V21 + V22 + V23 + V24) * 10000) * MNO);
            vmxy = vmxy / 10000;
            // Both ASCII and full-width letters, upper and lower case, are accepted as the axis
            // name.
            if (XY == "X" | XY == "x" | XY == "Ｘ" | XY == "ｘ")
            {
                return umxy;
            }
            else if (XY == "Y" | XY == "y" | XY == "Ｙ" | XY == "ｙ")
            {
                return vmxy;
            }
            return 0;
        }

        /// <summary>
        /// Opens the folder that matches the combo box selection in the system shell. Any
        /// exception, such as a missing folder, is ignored.
        /// </summary>
        private void BTN_folder_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CMB_select.Text == "RTK")
                {
                    System.Diagnostics.Process.Start(storageFolder + "work\\" + genbamei + "\\RTK");
                }
                else if (CMB_select.Text == "Static")
                {
                    System.Diagnostics.Process.Start(storageFolder + "work\\" + genbamei + "\\Static");
                }
                else
                {
                    System.Diagnostics.Process.Start(storageFolder + "work\\" + genbamei + "\\SCS");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enables the two print buttons only for RTK, because printing reads only .tvo files. It
        /// then rebuilds the listing for the new selection.
        /// </summary>
        private void CMB_select_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CMB_select.Text == "RTK")
            {
                BTN_kibo.Enabled = true; BTN_syubo.Enabled = true;
                Read_RTK();
            }
            else if (CMB_select.Text == "Static")
            {
                BTN_kibo.Enabled = false; BTN_syubo.Enabled = false;
                Read_Static();
            }
            else
            {
                BTN_kibo.Enabled = false; BTN_syubo.Enabled = false;
                Read_SCS();
            }
        }

        /// <summary>
        /// Closing this form creates a new Home form and shows it.
        /// </summary>
        private void Data_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Home f1 = new Home();
            f1.Show();
        }

        private void BTN_syubo_Click(object sender, EventArgs e)
        {
            // The flag must be set before Print_start, because doc_PrintPage reads it on every
            // page.
            bool_type_kibo = false;
            Print_start();
        }

        private void BTN_kibo_Click(object sender, EventArgs e)
        {
            // Selects the 記簿 layout, with coordinates, baseline and covariance, for every page of
            // this print run.
            bool_type_kibo = true;

            Print_start();
        }

        /// <summary>
        /// Stops with an error message when the RTK folder has no .tvo files. Otherwise it resets
        /// the page index and lets the user choose a printer. If the dialog is cancelled, nothing
        /// is printed.
        /// </summary>
        private void Print_start()
        {
            DirectoryInfo ppd = new DirectoryInfo(storageFolder + "work\\" + genbamei + "\\RTK");
            FileInfo[] file_list = ppd.GetFiles("*.tvo", SearchOption.TopDirectoryOnly);

            int file_count = file_list.Count();

            if (file_count == 0)
            {
                // エラー対応
                MessageBox.Show("印刷できるファイルがありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Enabled = true;
                return;
            }

            count_print = 0;
            PrintDialog pd = new PrintDialog();
            pd.Document = doc;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                // Print raises PrintPage once per page for as long as the handler sets
                // HasMorePages to true.
                doc.Print();
            }
        }

        /// <summary>
        /// Draws the .tvo file at index count_print onto one page. It reads the first line of the
        /// file into named fields, then reads the baseline values from lines after the
        /// REALTIME_DATA_END marker. It then draws the layout chosen by bool_type_kibo and advances
        /// count_print.
        /// </summary>
        private void doc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            StreamReader reader = null;
            try
            {
                //印刷中のラベル
                this.Enabled = false;

                // Mono's printer page places text in points but lines in 1/100 inch, and keeps one
                // Graphics for every page: both in points, scaled to 1/100 inch, lay out as on Windows.
                if (Type.GetType("Mono.Runtime") != null && !doc.PrintController.IsPreview)
                {
                    ev.Graphics.PageUnit = GraphicsUnit.Point;
                    ev.Graphics.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0);
                }

                //文字位置
                StringFormat far = new StringFormat();
                far.Alignment = StringAlignment.Far;
                far.LineAlignment = StringAlignment.Near;

                //文字列配置オブジェクト
                StringFormat center = new StringFormat();
                center.Alignment = StringAlignment.Center;
                center.LineAlignment = StringAlignment.Near;


                // Fonts and string formats are created anew for each page. midasi2 is the title
                // size and midasi the body text size.
                System.Drawing.Font midasi2 = new Font("MS UI Gothic", 15);
                System.Drawing.Font midasi = new Font("MS UI Gothic", 10);



                string no = "";
                string name = "";
                string session = "";
                string start_time = "";
                string finish_time = "";
                string lat = "";                    // 緯度
                string lon = "";                    // 経度
                string ellipsoid_height = "";       // 楕円体高
                string satelite_count = "";         // 共通衛星数
                string count_gps = "";
                string count_glonass = "";
                string count_galileo = "";
                string count_qzss = "";
                string count_bds = "";
                string freq_gps = "";               // 3=L1L2
                string freq_glonass = "";
                string freq_galileo = "";
                string freq_qzss = "";
                string freq_bds = "";
                string receiver = "";               // 受信機
                string receiver_no = "";
                string antenna = "";                // アンテナ
                string antenna_no = "";
                string antenna_height = "";         // アンテナ高
                string interval = "";               // データ取得間隔
                string elevation = "";              // 仰角
                string base_lat = "";               // 基準点
                string base_lon = "";
                string base_ellipsoid_height = "";
                string base_no = "";
                string base_name = "";
                string base_receiver = "";
                string base_receiver_no = "";
                string base_antenna = "";
                string base_antenna_no = "";
                string base_antenna_height = "";
                string var_x = "";                  // 分散
                string var_y = "";
                string var_z = "";
                string cov_xy = "";                 // 共分散
                string cov_xz = "";
                string cov_yz = "";
                string rms = "";
                string bikou = "";                  // 備考
                double x1 = 0;                      // 基準局
                double y1 = 0;
                double h1 = 0;
                double x2 = 0;                      // 移動局
                double y2 = 0;
                // Base station (1) values, mobile station (2) values and baseline components stay
                // 0 when the file has too few lines after the marker.
                double h2 = 0;


                double dx = 0;
                double dy = 0;
                double dz = 0;
                double sintyoku = 0;

                int count_all = 0;

                // The file list is fetched again on every page, so count_print indexes whatever
                // the folder holds at that moment.
                DirectoryInfo ppd = new DirectoryInfo(storageFolder + "work\\" + genbamei + "\\RTK");
                FileInfo[] file_list = ppd.GetFiles("*.tvo", SearchOption.TopDirectoryOnly);

                int file_count = file_list.Count();

                // With 3 files, the pages at count_print 0 and 1 set HasMorePages to true and the
                // page at 2 sets it to false, so exactly 3 pages print.
                if (count_print >= file_count -1)
                {
                    ev.HasMorePages = false;
                }
                else
                {
                    ev.HasMorePages = true;
                }

                reader = new StreamReader(file_list[count_print].FullName, enc);

                // Read
                int countr = 0;

                while (reader.Peek() >= 0)
                {
                    // ファイルを一行ずつ読み込む
                    string txt = reader.ReadLine();
                    if (countr == 0)
                    {
                        string[] txt_s = txt.Split(',');
                        no = txt_s[1];
                        name = txt_s[2];
                        session = txt_s[3];
                        start_time = txt_s[4];
                        finish_time = txt_s[5];
                        lat = txt_s[6];
                        lon = txt_s[7];
                        ellipsoid_height = txt_s[8];
                        satelite_count = txt_s[12];
                        count_gps = txt_s[13];
                        count_glonass = txt_s[14];
                        count_galileo = txt_s[15];
                        count_qzss = txt_s[16];
                        count_bds = txt_s[17];
                        freq_gps = txt_s[18];
                        freq_glonass = txt_s[19];
                        freq_galileo = txt_s[20];
                        freq_qzss = txt_s[21];
                        freq_bds = txt_s[22];
                        receiver = txt_s[23];
                        receiver_no = txt_s[24];
                        antenna = txt_s[25];
                        antenna_no = txt_s[26];
                        antenna_height = txt_s[28];
                        interval = txt_s[29];
                        elevation = txt_s[30];
                        base_lat = txt_s[35];
                        base_lon = txt_s[36];
                        base_ellipsoid_height = txt_s[37];
                        base_no = txt_s[41];
                        base_name = txt_s[42];
                        base_receiver = txt_s[43];
                        base_receiver_no = txt_s[44];
                        base_antenna = txt_s[45];
                        base_antenna_no = txt_s[46];
                        base_antenna_height = txt_s[48];
                        var_x = txt_s[51];
                        var_y = txt_s[52];
                        var_z = txt_s[53];
                        cov_xy = txt_s[54];
                        cov_xz = txt_s[55];
                        cov_yz = txt_s[56];
                        rms = txt_s[57];
                        bikou = txt_s[58];
                    }

                    // At the marker line, count_all becomes countr - 2 and countr jumps to 50.
                    // After the increment below, the next line counts as 51, so the mobile station
                    // X is the 5th line after the marker. Example: a marker at countr 11 gives
                    // count_all 9.
                    if (txt == "'REALTIME_DATA_END")
                    {
                        count_all = countr - 2;
                        countr = 50;
                    }
                    // Counters 55 to 64 hold, in order: mobile X, Y and H; base X, Y and H; DX, DY
                    // and DZ; and the slope distance.
                    if (countr == 55)
                    {
                        x2 = Double.Parse(txt);   // 移動局X
                    }
                    else if (countr == 56)
                    {
                        y2 = Double.Parse(txt);
                    }
                    else if (countr == 57)
                    {
                        h2 = Double.Parse(txt);
                    }
                    else if (countr == 58)
                    {
                        x1 = Double.Parse(txt);   // 基準局X
                    }
                    else if (countr == 59)
                    {
                        y1 = Double.Parse(txt);
                    }
                    else if (countr == 60)
                    {
                        h1 = Double.Parse(txt);
                    }
                    else if (countr == 61)
                    {
                        dx = Double.Parse(txt);
                    }
                    else if (countr == 62)
                    {
                        dy = Double.Parse(txt);
                    }
                    else if (countr == 63)
                    {
                        dz = Double.Parse(txt);
                    }
                    else if (countr == 64)
                    {
                        sintyoku = Double.Parse(txt);
                    }
                    countr++;
                }
                // The reader is closed before the dates are parsed, and the catch closes it again
                // if reading fails.
                reader.Close();
                // Start and end times are parsed from fields 4 and 5 and printed with the label
                // UTC, without any time zone conversion.
                DateTime utc1 = DateTime.Parse(start_time);
                DateTime utc2 = DateTime.Parse(finish_time);


                // 移動局
                string receiver_name = receiver;
                // Everything from the first '<' onward is dropped from the receiver name. Example:
                // "R1<abc>" becomes "R1".
                if (receiver_name.Contains("<"))
                {
                    receiver_name = receiver_name.Split('<')[0];
                }
                // 固定局
                string base_receiver_name = base_receiver;
                if (base_receiver_name.Contains("<"))
                {
                    base_receiver_name = base_receiver_name.Split('<')[0];
                }

                // 固定局アンテナ高
                string base_antenna_height_text="";
                // An empty height stays blank, and any other value gets three decimals. The base
                // height gets its unit here. The mobile height gets its unit only in the 記簿
                // branch, because the 手簿 table header already shows (m).
                if(base_antenna_height!="")
                {
                    base_antenna_height_text = Double.Parse(base_antenna_height).ToString("#0.000") + "　（m）";
                }

                // 移動局アンテナ高
                string antenna_height_text = "";
                if (antenna_height != "")
                {
                    antenna_height_text = Double.Parse(antenna_height).ToString("#0.000");
                }


                string keitai = "ネットワーク型RTK";
                // The method text gets the VRS suffix when either base field contains "VRS（" with
                // a full-width parenthesis.
                if (base_no.Contains("VRS（")|base_name.Contains("VRS（"))
                {
                    keitai = "ネットワーク型RTK（VRS）";
                }


                // Each frequency field maps 1 to L1, 2 to L2 and 3 to both, and any other value
                // leaves that system out. Example: GPS "3" and GLONASS "1" give "GPS(L1,L2)
                // GLONASS(L1) ".
                string dousoku = "";
                if (freq_gps == "1")
                {
                    dousoku += "GPS(L1) ";
                }
                else if (freq_gps == "2")
                {
                    dousoku += "GPS(L2) ";
                }
                else if (freq_gps == "3")
                {
                    dousoku += "GPS(L1,L2) ";
                }

                if (freq_glonass == "1")
                {
                    dousoku += "GLONASS(L1) ";
                }
                else if (freq_glonass == "2")
                {
                    dousoku += "GLONASS(L2) ";
                }
                else if (freq_glonass == "3")
                {
                    dousoku += "GLONASS(L1,L2) ";
                }

                if (freq_galileo == "1")
                {
                    dousoku += "Galileo(L1) ";
                }
                else if (freq_galileo == "2")
                {
                    dousoku += "Galileo(L2) ";
                }
                else if (freq_galileo == "3")
                {
                    dousoku += "Galileo(L1,L2) ";
                }

                if (freq_qzss == "1")
                {
                    dousoku += "QZSS(L1) ";
                }
                else if (freq_qzss == "2")
                {
                    dousoku += "QZSS(L2) ";
                }
                else if (freq_qzss == "3")
                {
                    dousoku += "QZSS(L1,L2) ";
                }

                if (freq_bds == "1")
                {
                    dousoku += "BeiDou(L1) ";
                }
                else if (freq_bds == "2")
                {
                    dousoku += "BeiDou(L2) ";
                }
                else if (freq_bds == "3")
                {
                    dousoku += "BeiDou(L1,L2) ";
                }
                // A count of "-1" leaves that system out. Example: a total of 12, GPS 8, GLONASS 4
                // and -1 for the others gives "（12）G8/R4/". BeiDou is appended later, in the 手簿
                // branch only.
                string sateri = "（" + satelite_count + "）";
                if (count_gps != "-1")
                {
                    sateri += "G" + count_gps + "/";
                }
                if (count_glonass != "-1")
                {
                    sateri += "R" + count_glonass + "/";
                }
                if (count_galileo != "-1")
                {
                    sateri += "E" + count_galileo + "/";
                }
                if (count_qzss != "-1")
                {
                    sateri += "Q" + count_qzss + "/";
                }

                string houhou = "";
                // The first keyword found in the remarks wins, checked in this order. Remarks that
                // contain none of the keywords leave houhou empty.
                if (bikou.Contains("None"))
                {
                    houhou = "None";
                }
                else if (bikou.Contains("Single"))
                {
                    houhou = "Single";
                }
                else if (bikou.Contains("DGNSS"))
                {
                    houhou = "DGNSS";
                }
                else if (bikou.Contains("other"))
                {
                    houhou = "other";
                }
                else if (bikou.Contains("RTKFloat"))
                {
                    houhou = "RTKFloat";
                }
                else if (bikou.Contains("RTKFix"))
                {
                    houhou = "RTKFix";
                }



                //--------------------
                // 記簿
                //--------------------
                if (bool_type_kibo)
                {
                    // Positions are in page units, which are 1/100 inch on Windows. Text row n is
                    // drawn at H3 + H1*n, so row 11 is at 342.
                    float H1 = 22;      // 文字高さ
                    float W1 = 100;          // 基線表の列間隔
                    float W2 = 160;         // 分散・共分散行列の列間隔
                    float W3 = 100;         // 左端
                    float W4 = 420;         // 右側の列
                    float W5 = 130;         // 基線表の開始位置

                    float H3 = 100;          // top位置

                    ev.Graphics.DrawString("ネットワーク型RTK測量観測記簿", midasi2, Brushes.Black, 250, 80);
                    ev.Graphics.DrawString("( 世 界 測 地 系 )", midasi, Brushes.Black, 600, 100);

                    ev.Graphics.DrawString("解析したソフトウェア", midasi, Brushes.Black, W3, H3 + (H1 * 1));
                    ev.Graphics.DrawString("使用した楕円体", midasi, Brushes.Black, W3, H3 + (H1 * 2));
                    ev.Graphics.DrawString("使用した周波数", midasi, Brushes.Black, W3, H3 + (H1 * 3));
                    ev.Graphics.DrawString("基線解析モード", midasi, Brushes.Black, W3, H3 + (H1 * 4));

                    ev.Graphics.DrawString(":  Talrenia", midasi, Brushes.Black, W3 + 120, H3 + (H1 * 1));
                    ev.Graphics.DrawString(":  GRS80", midasi, Brushes.Black, W3 + 120, H3 + (H1 * 2));
                    ev.Graphics.DrawString(":  L1,L2", midasi, Brushes.Black, W3 + 120, H3 + (H1 * 3));
                    ev.Graphics.DrawString(":  セット内全データ", midasi, Brushes.Black, W3 + 120, H3 + (H1 * 4));

                    ev.Graphics.DrawString("セ ッ シ ョ ン 名", midasi, Brushes.Black, W3, H3 + (H1 * 6));
                    ev.Graphics.DrawString("解析使用データ　開始", midasi, Brushes.Black, W3, H3 + (H1 * 7));
                    ev.Graphics.DrawString("　　   　 　　   　終了", midasi, Brushes.Black, W3, H3 + (H1 * 8));
                    ev.Graphics.DrawString("最 低 高 度 角", midasi, Brushes.Black, W3, H3 + (H1 * 9));

                    ev.Graphics.DrawString(":  " + session, midasi, Brushes.Black, W3 + 150, H3 + (H1 * 6));
                    ev.Graphics.DrawString(":  " + utc1.ToString("yyyy年MM月dd日   HH:mm:ss") + " （UTC）", midasi, Brushes.Black, W3 + 150, H3 + (H1 * 7));
                    ev.Graphics.DrawString(":  " + utc2.ToString("yyyy年MM月dd日   HH:mm:ss") + " （UTC）", midasi, Brushes.Black, W3 + 150, H3 + (H1 * 8));
                    ev.Graphics.DrawString(":  " + elevation + " （度）", midasi, Brushes.Black, W3 + 150, H3 + (H1 * 9));

                    // 左側
                    ev.Graphics.DrawString("観測点1", midasi, Brushes.Black, W3, H3 + (H1 * 11));
                    ev.Graphics.DrawString("受信機名", midasi, Brushes.Black, W3, H3 + (H1 * 12));
                    ev.Graphics.DrawString("受信機番号", midasi, Brushes.Black, W3, H3 + (H1 * 13));
                    ev.Graphics.DrawString("アンテナ名", midasi, Brushes.Black, W3, H3 + (H1 * 14));
                    ev.Graphics.DrawString("アンテナ番号", midasi, Brushes.Black, W3, H3 + (H1 * 15));
                    ev.Graphics.DrawString("PCV補正（Ver.）", midasi, Brushes.Black, W3, H3 + (H1 * 16));
                    ev.Graphics.DrawString("アンテナ高", midasi, Brushes.Black, W3, H3 + (H1 * 17));


                    // Observation point 1 on the left is the base station, and observation point 2
                    // on the right is the mobile station.
                    ev.Graphics.DrawString(":  " + base_no + "（" + base_name + "）", midasi, Brushes.Black, W3 + 110, H3 + (H1 * 11));
                    ev.Graphics.DrawString(":  " + base_receiver_name, midasi, Brushes.Black, W3 + 110, H3 + (H1 * 12));
                    ev.Graphics.DrawString(":  No." + base_receiver_no, midasi, Brushes.Black, W3 + 110, H3 + (H1 * 13));
                    ev.Graphics.DrawString(":  " + base_antenna, midasi, Brushes.Black, W3 + 110, H3 + (H1 * 14));
                    ev.Graphics.DrawString(":  No." + base_antenna_no, midasi, Brushes.Black, W3 + 110, H3 + (H1 * 15));
                    ev.Graphics.DrawString(":  なし[デフォルト]", midasi, Brushes.Black, W3 + 110, H3 + (H1 * 16));
                    ev.Graphics.DrawString("＝  " + base_antenna_height_text, midasi, Brushes.Black, W3 + 110, H3 + (H1 * 17));

                    // 右側
                    ev.Graphics.DrawString("観測点2", midasi, Brushes.Black, W4, H3 + (H1 * 11));
                    ev.Graphics.DrawString("受信機名", midasi, Brushes.Black, W4, H3 + (H1 * 12));
                    ev.Graphics.DrawString("受信機番号", midasi, Brushes.Black, W4, H3 + (H1 * 13));
                    ev.Graphics.DrawString("アンテナ名", midasi, Brushes.Black, W4, H3 + (H1 * 14));
                    ev.Graphics.DrawString("アンテナ番号", midasi, Brushes.Black, W4, H3 + (H1 * 15));
                    ev.Graphics.DrawString("PCV補正（Ver.）", midasi, Brushes.Black, W4, H3 + (H1 * 16));
                    ev.Graphics.DrawString("アンテナ高", midasi, Brushes.Black, W4, H3 + (H1 * 17));

                    if (antenna_height_text != "")
                    {
                        antenna_height_text += "　（m）";
                    }

                    ev.Graphics.DrawString(":  " + no + "（" + name + "）", midasi, Brushes.Black, W4 + 110, H3 + (H1 * 11));
                    ev.Graphics.DrawString(":  " + receiver_name, midasi, Brushes.Black, W4 + 110, H3 + (H1 * 12));
                    ev.Graphics.DrawString(":  No." + receiver_no, midasi, Brushes.Black, W4 + 110, H3 + (H1 * 13));
                    ev.Graphics.DrawString(":  " + antenna, midasi, Brushes.Black, W4 + 110, H3 + (H1 * 14));
                    ev.Graphics.DrawString(":  No." + antenna_no, midasi, Brushes.Black, W4 + 110, H3 + (H1 * 15));
                    ev.Graphics.DrawString(":  なし[デフォルト]", midasi, Brushes.Black, W4 + 110, H3 + (H1 * 16));
                    ev.Graphics.DrawString("＝  " + antenna_height_text, midasi, Brushes.Black, W4 + 110, H3 + (H1 * 17));

                    ev.Graphics.DrawString("緯度", midasi, Brushes.Black, W3, H3 + (H1 * 19));
                    ev.Graphics.DrawString("経度", midasi, Brushes.Black, W3, H3 + (H1 * 20));
                    ev.Graphics.DrawString("楕円体高", midasi, Brushes.Black, W3, H3 + (H1 * 21));

                    ev.Graphics.DrawString("座標値　X", midasi, Brushes.Black, W3, H3 + (H1 * 23));
                    ev.Graphics.DrawString("座標値　Y", midasi, Brushes.Black, W3, H3 + (H1 * 24));
                    ev.Graphics.DrawString("座標値　Z", midasi, Brushes.Black, W3, H3 + (H1 * 25));

                    ev.Graphics.DrawString("＝", midasi, Brushes.Black, W3 + 80, H3 + (H1 * 19));
                    ev.Graphics.DrawString("＝", midasi, Brushes.Black, W3 + 80, H3 + (H1 * 20));
                    ev.Graphics.DrawString("＝", midasi, Brushes.Black, W3 + 80, H3 + (H1 * 21));
                    ev.Graphics.DrawString("＝", midasi, Brushes.Black, W3 + 80, H3 + (H1 * 23));
                    ev.Graphics.DrawString("＝", midasi, Brushes.Black, W3 + 80, H3 + (H1 * 24));
                    ev.Graphics.DrawString("＝", midasi, Brushes.Black, W3 + 80, H3 + (H1 * 25));

                    // Latitude and longitude are printed in degrees, minutes and seconds through
                    // DDTo. The far format right-aligns each value so that it ends at the given x
                    // position.
                    ev.Graphics.DrawString(DDTo(Double.Parse(base_lat)), midasi, Brushes.Black, W3 + 230, H3 + (H1 * 19), far);
                    ev.Graphics.DrawString(DDTo(Double.Parse(base_lon)), midasi, Brushes.Black, W3 + 230, H3 + (H1 * 20), far);
                    ev.Graphics.DrawString(Double.Parse(base_ellipsoid_height).ToString("#0.000") + "（m）", midasi, Brushes.Black, W3 + 230, H3 + (H1 * 21), far);

                    ev.Graphics.DrawString(x1.ToString("#0.000") + "（m）", midasi, Brushes.Black, W3 + 230, H3 + (H1 * 23), far);
                    ev.Graphics.DrawString(y1.ToString("#0.000") + "（m）", midasi, Brushes.Black, W3 + 230, H3 + (H1 * 24), far);
                    ev.Graphics.DrawString(h1.ToString("#0.000") + "（m）", midasi, Brushes.Black, W3 + 230, H3 + (H1 * 25), far);

                    ev.Graphics.DrawString("緯度", midasi, Brushes.Black, W4, H3 + (H1 * 19));
                    ev.Graphics.DrawString("経度", midasi, Brushes.Black, W4, H3 + (H1 * 20));
                    ev.Graphics.DrawString("楕円体高", midasi, Brushes.Black, W4, H3 + (H1 * 21));

                    ev.Graphics.DrawString("座標値　X", midasi, Brushes.Black, W4, H3 + (H1 * 23));
                    ev.Graphics.DrawString("座標値　Y", midasi, Brushes.Black, W4, H3 + (H1 * 24));
                    ev.Graphics.DrawString("座標値　Z", midasi, Brushes.Black, W4, H3 + (H1 * 25));

                    ev.Graphics.DrawString("＝", midasi, Brushes.Black, W4 + 80, H3 + (H1 * 19));
                    ev.Graphics.DrawString("＝", midasi, Brushes.Black, W4 + 80, H3 + (H1 * 20));
                    ev.Graphics.DrawString("＝", midasi, Brushes.Black, W4 + 80, H3 + (H1 * 21));
                    ev.Graphics.DrawString("＝", midasi, Brushes.Black, W4 + 80, H3 + (H1 * 23));
                    ev.Graphics.DrawString("＝", midasi, Brushes.Black, W4 + 80, H3 + (H1 * 24));
                    ev.Graphics.DrawString("＝", midasi, Brushes.Black, W4 + 80, H3 + (H1 * 25));

                    ev.Graphics.DrawString(DDTo(Double.Parse(lat)), midasi, Brushes.Black, W4 + 230, H3 + (H1 * 19), far);
                    ev.Graphics.DrawString(DDTo(Double.Parse(lon)), midasi, Brushes.Black, W4 + 230, H3 + (H1 * 20), far);
                    ev.Graphics.DrawString(Double.Parse(ellipsoid_height).ToString("#0.000") + "（m）", midasi, Brushes.Black, W4 + 230, H3 + (H1 * 21), far);

                    ev.Graphics.DrawString(x2.ToString("#0.000") + "（m）", midasi, Brushes.Black, W4 + 230, H3 + (H1 * 23), far);
                    ev.Graphics.DrawString(y2.ToString("#0.000") + "（m）", midasi, Brushes.Black, W4 + 230, H3 + (H1 * 24), far);
                    ev.Graphics.DrawString(h2.ToString("#0.000") + "（m）", midasi, Brushes.Black, W4 + 230, H3 + (H1 * 25), far);

                    ev.Graphics.DrawString("基線解の種類　: " + houhou , midasi, Brushes.Black, W3, H3 + (H1 * 27));

                    ev.Graphics.DrawString("観測点", midasi, Brushes.Black, W5 + (W1 * 0), H3 + (H1 * 29), center);
                    ev.Graphics.DrawString("観測点", midasi, Brushes.Black, W5 + (W1 * 1), H3 + (H1 * 29), center);
                    ev.Graphics.DrawString("DX", midasi, Brushes.Black, W5 + (W1 * 2), H3 + (H1 * 29), center);
                    ev.Graphics.DrawString("DY", midasi, Brushes.Black, W5 + (W1 * 3), H3 + (H1 * 29), center);
                    ev.Graphics.DrawString("DZ", midasi, Brushes.Black, W5 + (W1 * 4), H3 + (H1 * 29), center);
                    ev.Graphics.DrawString("斜距離", midasi, Brushes.Black, W5 + (W1 * 5), H3 + (H1 * 29), center);

                    ev.Graphics.DrawString("1", midasi, Brushes.Black, W5 + (W1 * 0), H3 + (H1 * 30), center);
                    ev.Graphics.DrawString("2", midasi, Brushes.Black, W5 + (W1 * 1), H3 + (H1 * 30), center);
                    ev.Graphics.DrawString(dx.ToString("#0.000") + "（m）", midasi, Brushes.Black, W5 + (W1 * 2), H3 + (H1 * 30), center);
                    ev.Graphics.DrawString(dy.ToString("#0.000") + "（m）", midasi, Brushes.Black, W5 + (W1 * 3), H3 + (H1 * 30), center);
                    ev.Graphics.DrawString(dz.ToString("#0.000") + "（m）", midasi, Brushes.Black, W5 + (W1 * 4), H3 + (H1 * 30), center);
                    ev.Graphics.DrawString(sintyoku.ToString("#0.000") + "（m）", midasi, Brushes.Black, W5 + (W1 * 5), H3 + (H1 * 30), center);


                    ev.Graphics.DrawString("分散・共分散行列　: ", midasi, Brushes.Black, W3, H3 + (H1 * 32));
                    ev.Graphics.DrawString("DX", midasi, Brushes.Black, W3 + (W2 * 1), H3 + (H1 * 33), center);
                    ev.Graphics.DrawString("DY", midasi, Brushes.Black, W3 + (W2 * 2), H3 + (H1 * 33), center);
                    ev.Graphics.DrawString("DZ", midasi, Brushes.Black, W3 + (W2 * 3), H3 + (H1 * 33), center);

                    ev.Graphics.DrawString("DX", midasi, Brushes.Black, W3 + (W2 * 0), H3 + (H1 * 34));
                    ev.Graphics.DrawString("DY", midasi, Brushes.Black, W3 + (W2 * 0), H3 + (H1 * 35));
                    ev.Graphics.DrawString("DZ", midasi, Brushes.Black, W3 + (W2 * 0), H3 + (H1 * 36));

                    // Only the lower triangle of the symmetric matrix is printed, in scientific
                    // notation with seven decimals.
                    ev.Graphics.DrawString(Double.Parse(var_x).ToString("E7"), midasi, Brushes.Black, W3 + (W2 * 1), H3 + (H1 * 34), center);
                    ev.Graphics.DrawString(Double.Parse(cov_xy).ToString("E7"), midasi, Brushes.Black, W3 + (W2 * 1), H3 + (H1 * 35), center);
                    ev.Graphics.DrawString(Double.Parse(var_y).ToString("E7"), midasi, Brushes.Black, W3 + (W2 * 2), H3 + (H1 * 35), center);
                    ev.Graphics.DrawString(Double.Parse(cov_xz).ToString("E7"), midasi, Brushes.Black, W3 + (W2 * 1), H3 + (H1 * 36), center);
                    ev.Graphics.DrawString(Double.Parse(cov_yz).ToString("E7"), midasi, Brushes.Black, W3 + (W2 * 2), H3 + (H1 * 36), center);
                    ev.Graphics.DrawString(Double.Parse(var_z).ToString("E7"), midasi, Brushes.Black, W3 + (W2 * 3), H3 + (H1 * 36), center);
                    // RMS comes from field 57 of the first line and is shown in metres with three
                    // decimals.
                    ev.Graphics.DrawString("RMS :         " + Double.Parse(rms).ToString("#0.000") + "（m）", midasi, Brushes.Black, W3, H3 + (H1 * 39));
                    // count_all is derived from the position of the marker. The discarded count
                    // and the discard rate are fixed text.
                    ev.Graphics.DrawString("使用したデータ数　：  " + count_all + "          破棄したデータ数　:  0          破棄率  :  0.0 %", midasi, Brushes.Black, W3, H3 + (H1 * 41));
                    ev.Graphics.DrawString("使用したデータ間隔：  " + interval + "（秒）", midasi, Brushes.Black, W3, H3 + (H1 * 42));

                    // count_print is advanced only after the page has been drawn, so an exception
                    // above leaves it to the catch.
                    count_print++;
                }
                //--------------------
                // 手簿
                //--------------------
                else
                {
                    // The 手簿 layout has a header block, then base and mobile station details, then
                    // a boxed two-row table for the mobile observation.
                    Pen myPen = new Pen(Color.Black, 1);

                    float H1 = 22;      // 文字高さ
                    float H12 = 15;      // 文字高さ
                    float W1 = 100;     // 左端
                    float W4 = 420;     // 真ん中
                    float H3 = 150;      // top位置

                    // BeiDou is added to the satellite text here, so it appears only in this
                    // layout.
                    if (count_bds != "-1")
                    {
                        sateri += "B" + count_bds + "/";
                    }

                    ev.Graphics.DrawString("ネットワーク型RTK測量観測手簿", midasi2, Brushes.Black, 250, 80);
                    ev.Graphics.DrawString("( 世 界 測 地 系 )", midasi, Brushes.Black, 600, 100);

                    ev.Graphics.DrawString("観  測  年  月", midasi, Brushes.Black, W1, H3 + H1);
                    ev.Graphics.DrawString("セッション名", midasi, Brushes.Black, W1, H3 + H1 * 2);
                    ev.Graphics.DrawString("観  測  方  法", midasi, Brushes.Black, W1, H3 + H1 * 3);
                    ev.Graphics.DrawString("使用した周波数", midasi, Brushes.Black, W1, H3 + H1 * 4);

                    // The header shows only the date of the start time, and the table below shows
                    // the clock times.
                    ev.Graphics.DrawString(":  " + utc1.ToString("yyyy年MM月dd日") + " （UTC）", midasi, Brushes.Black, W1 + 120, H3 + H1);
                    ev.Graphics.DrawString(":  " + session, midasi, Brushes.Black, W1 + 120, H3 + H1 * 2);
                    ev.Graphics.DrawString(":  " + (keitai), midasi, Brushes.Black, W1 + 120, H3 + H1 * 3);
                    ev.Graphics.DrawString(":  " + (dousoku), midasi, Brushes.Black, W1 + 120, H3 + H1 * 4);

                    ev.Graphics.DrawString("◎固　定　点", midasi, Brushes.Black, W1 - 25, H3 + H1 * 6);
                    ev.Graphics.DrawString("点　番　号", midasi, Brushes.Black, W1, H3 + H1 * 7);
                    ev.Graphics.DrawString("点　名　称", midasi, Brushes.Black, W1, H3 + H1 * 8);
                    ev.Graphics.DrawString("受 信 機 名", midasi, Brushes.Black, W1, H3 + H1 * 9);
                    ev.Graphics.DrawString("受信機番号", midasi, Brushes.Black, W1, H3 + H1 * 10);
                    ev.Graphics.DrawString("アンテナ名", midasi, Brushes.Black, W1, H3 + H1 * 11);
                    ev.Graphics.DrawString("アンテナ番号", midasi, Brushes.Black, W1, H3 + H1 * 12);
                    ev.Graphics.DrawString("データ取得間隔", midasi, Brushes.Black, W1, H3 + H1 * 13);
                    ev.Graphics.DrawString("最低高度角", midasi, Brushes.Black, W1, H3 + H1 * 14);
                    ev.Graphics.DrawString("アンテナ高", midasi, Brushes.Black, W1, H3 + H1 * 15);

                    ev.Graphics.DrawString(":  " + base_no, midasi, Brushes.Black, W1 + 90, H3 + H1 * 7);
                    ev.Graphics.DrawString(":  " + base_name, midasi, Brushes.Black, W1 + 90, H3 + H1 * 8);
                    ev.Graphics.DrawString(":  " + base_receiver_name, midasi, Brushes.Black, W1 + 90, H3 + H1 * 9);
                    ev.Graphics.DrawString(":  " + base_receiver_no, midasi, Brushes.Black, W1 + 90, H3 + H1 * 10);
                    ev.Graphics.DrawString(":  " + base_antenna, midasi, Brushes.Black, W1 + 90, H3 + H1 * 11);
                    ev.Graphics.DrawString(":  " + base_antenna_no, midasi, Brushes.Black, W1 + 90, H3 + H1 * 12);
                    // The base side leaves interval and elevation blank, and only the mobile side
                    // fills them in.
                    ev.Graphics.DrawString(":  ", midasi, Brushes.Black, W1 + 90, H3 + H1 * 13);
                    ev.Graphics.DrawString(":  ", midasi, Brushes.Black, W1 + 90, H3 + H1 * 14);
                    ev.Graphics.DrawString(":  " + base_antenna_height_text, midasi, Brushes.Black, W1 + 90, H3 + H1 * 15);

                    ev.Graphics.DrawString("◎移　動　点", midasi, Brushes.Black, W4 - 25, H3 + H1 * 6);
                    ev.Graphics.DrawString("受 信 機 名", midasi, Brushes.Black, W4, H3 + H1 * 9);
                    ev.Graphics.DrawString("受信機番号", midasi, Brushes.Black, W4, H3 + H1 * 10);
                    ev.Graphics.DrawString("アンテナ名", midasi, Brushes.Black, W4, H3 + H1 * 11);
                    ev.Graphics.DrawString("アンテナ番号", midasi, Brushes.Black, W4, H3 + H1 * 12);
                    ev.Graphics.DrawString("データ取得間隔", midasi, Brushes.Black, W4, H3 + H1 * 13);
                    ev.Graphics.DrawString("最低高度角", midasi, Brushes.Black, W4, H3 + H1 * 14);

                    ev.Graphics.DrawString(":  " + receiver_name, midasi, Brushes.Black, W4 + 90, H3 + H1 * 9);
                    ev.Graphics.DrawString(":  " + receiver_no, midasi, Brushes.Black, W4 + 90, H3 + H1 * 10);
                    ev.Graphics.DrawString(":  " + antenna, midasi, Brushes.Black, W4 + 90, H3 + H1 * 11);
                    ev.Graphics.DrawString(":  " + antenna_no, midasi, Brushes.Black, W4 + 90, H3 + H1 * 12);
                    ev.Graphics.DrawString(":  " + interval+"　（秒）", midasi, Brushes.Black, W4 + 90, H3 + H1 * 13);
                    ev.Graphics.DrawString(":  " + elevation + " （度）", midasi, Brushes.Black, W4 + 90, H3 + H1 * 14);

                    ev.Graphics.DrawString("移動点の観測状況", midasi, Brushes.Black, W1, H3 + H1 * 19-7);
                    // Three horizontal lines and six vertical lines form a table 600 units wide
                    // with two sub-rows of height H12. With H3 at 150 and H1 at 22, the top edge
                    // is at 150 + 418 + 15 - 5 = 578.
                    ev.Graphics.DrawLine(myPen, W1, H3 + H1 * 19 + H12-5, W1+600, H3 + H1 * 19 + H12-5);
                    ev.Graphics.DrawLine(myPen, W1, H3 + H1 * 19 + H12*3, W1 + 600, H3 + H1 * 19 + H12*3);
                    ev.Graphics.DrawLine(myPen, W1, H3 + H1 * 19 + H12*5+3, W1 + 600, H3 + H1 * 19 + H12*5+3);
                    ev.Graphics.DrawLine(myPen, W1, H3 + H1 * 19 + H12-5, W1, H3 + H1 * 19 + H12*5+3);
                    ev.Graphics.DrawLine(myPen, W1 + 100, H3 + H1 * 19 + H12 - 5, W1 + 100, H3 + H1 * 19 + H12 * 5 + 3);
                    ev.Graphics.DrawLine(myPen, W1 + 190, H3 + H1 * 19 + H12 - 5, W1 + 190, H3 + H1 * 19 + H12 * 5 + 3);
                    ev.Graphics.DrawLine(myPen, W1 + 340, H3 + H1 * 19 + H12 - 5, W1 + 340, H3 + H1 * 19 + H12 * 5 + 3);
                    ev.Graphics.DrawLine(myPen, W1 + 470, H3 + H1 * 19 + H12 - 5, W1 + 470, H3 + H1 * 19 + H12 * 5 + 3);
                    ev.Graphics.DrawLine(myPen, W1 + 600, H3 + H1 * 19 + H12 - 5, W1 + 600, H3 + H1*19+H12*5+3);



                    ev.Graphics.DrawString("点番号", midasi, Brushes.Black, W1 + 20, H3 + H1 * 19 + H12-3);
                    ev.Graphics.DrawString("点名称", midasi, Brushes.Black, W1 + 20, H3 + H1 * 19 + H12*2-3);
                    ev.Graphics.DrawString("アンテナ高（m）", midasi, Brushes.Black, W1 + 105, H3 + H1*19+H1);
                    ev.Graphics.DrawString("観測開始時刻（UTC）", midasi, Brushes.Black, W1 + 200, H3 + H1 * 19 +H12-3);
                    ev.Graphics.DrawString("観測終了時刻（UTC）", midasi, Brushes.Black, W1 + 200, H3 + H1 * 19 +H12*2-3);
                    ev.Graphics.DrawString("共通受信衛星数", midasi, Brushes.Black, W1+350, H3 + H1*19+H1);
                    ev.Graphics.DrawString("備　　考", midasi, Brushes.Black, W1 + 510, H3 + H1 * 19 + H1);

                    ev.Graphics.DrawString(no, midasi, Brushes.Black, W1+20, H3 + H1 * 19+H12*3+2);
                    ev.Graphics.DrawString(name, midasi, Brushes.Black, W1 + 20, H3 + H1 * 19 + H12 * 4 + 2);
                    // Antenna height, satellites and remarks are placed once, spanning both
                    // sub-rows. Point number, point name, start time and end time each take one
                    // sub-row.
                    ev.Graphics.DrawString(antenna_height_text, midasi, Brushes.Black, W1 + 140, H3 + H1 * 19 + H1 * 3 - 9);
                    ev.Graphics.DrawString(utc1.ToString("HH:mm:ss"), midasi, Brushes.Black, W1 + 230, H3 + H1 * 19 + H12 * 3 + 2);
                    ev.Graphics.DrawString(utc2.ToString("HH:mm:ss"), midasi, Brushes.Black, W1 + 230, H3 + H1 * 19 + H12 * 4 + 2);
                    ev.Graphics.DrawString(sateri, midasi, Brushes.Black, W1 + 350, H3 + H1 * 19 + H1 * 3 - 9);
                    ev.Graphics.DrawString(bikou, midasi, Brushes.Black, W1 + 480, H3 + H1*19+H1*3-9);

                    count_print++;
                }
            }
            catch
            {
                // On any parse or index failure the file's page is left blank and count_print
                // moves on to the next file, as HasMorePages above says.
                reader?.Close();
                count_print++;
            }
            // This runs after both success and failure, so the form is enabled again between pages
            // and after the last page.
            this.Enabled = true;
        }

        /// <summary>
        /// Converts decimal degrees to whole degrees, whole minutes and seconds with five decimals.
        /// Example: 35.5 gives d = 35, m = floor(0.5 * 60) = 30 and s = 0, printed as
        /// "35°30′0.00000″". Degrees and minutes have no leading zeros.
        /// </summary>
        private string DDTo(double nyuuryoku)
        {
            double d = System.Math.Floor(nyuuryoku);
            double m = System.Math.Floor((nyuuryoku - d) * 60);
            double s = ((nyuuryoku - d - (m / 60)) * 60) * 60;
            return d.ToString() + "°" + m.ToString() + "′" + s.ToString("#0.00000") + "″";
        }

        /// <summary>
        /// Joins all .tvo files in the RTK folder into tvoall.csv in the same folder, one row per
        /// file below a fixed header row, then opens the folder. Each row starts with the lines
        /// after the REALTIME_DATA_END marker, followed by the file name and the first line, then
        /// the lines between the first line and the marker. Every line is followed by a comma.
        /// </summary>
        private async void BTN_rtk_csv_Click(object sender, EventArgs e)
        {
            DirectoryInfo ppd = new DirectoryInfo(storageFolder + "work\\" + genbamei + "\\RTK");
            FileInfo[] file_list = ppd.GetFiles("*.tvo", SearchOption.TopDirectoryOnly);
            // The header's column order follows the row order built below. The first fourteen
            // names describe the values after the marker, followed by the file name and the fields
            // of the first line.
            string txt_csv = "平面直角座標系(X),平面直角座標系(Y),標高,ジオイド高,地心直交座標_移動局(X),地心直交座標_移動局(Y),地心直交座標_移動局(Z),地心直交座標_基準局(X),地心直交座標_基準局(Y),地心直交座標_基準局(Z),Dx,Dy,Dz,斜距離,ファイル名,ファイルver,No,name,セッション,観測開始,観測終了,緯度(観測),経度(観測),楕円体高(観測),標高(観測),ｼﾞｵｲﾄﾞの種類,DOP,共通衛星数,GPS,GLONASS,Galileo,QZSS,BDS,GPS 3=L1L2,GLONASS 3=L1L2,Galileo 3=L1L2,QZSS 3=L1L2,BDS 3=L1L2,受信機,受信機NO,アンテナ,アンテナNO,アンテナ高,アンテナ高,データ取得間隔,仰角,座標系,気圧,温度,湿度,緯度(基準点),経度(基準点),楕円体高(基準点),標高(基準点),ｼﾞｵｲﾄﾞの種類（基準点),余白,基準点No,基準点名称,基準点受信機名称,基準点受信機名称（シリアル）,基準点アンテナ名称,基準点アンテナ名称（シリアル）,基準点アンテナ測位方法,基準点アンテナ高,余白,余白,分散X,分散Y,分散Z,共分散XY,共分散XZ,共分散YZ,RMS,備考,以降リアルタイムデータ,\r\n";
            foreach (FileInfo element in file_list)
            {
                file_Reader = new StreamReader(element.FullName, enc);
                stResult = String.Empty;
                string txt;
                int countr = 0;

                // 移動局情報
                string txt1 = System.IO.Path.GetFileName(element.FullName) + ",";   // ファイル名
                string txt2 = "";   // 移動局
                string txt3 = "";   // 基準局
                // kihonn turns true at the marker and stays true for the rest of the file.
                bool kihonn = false;
                while (file_Reader.Peek() >= 0)
                {
                    try
                    {
                        // ファイルを一行ずつ読み込む
                        txt = file_Reader.ReadLine();
                        txt = txt.Replace("\r\n", "");
                        // The first line goes after the file name. The marker line itself is not
                        // written. Lines before the marker go to txt3, and lines after it go to
                        // txt2.
                        if (countr == 0)
                        {
                            txt1 += txt + ",";
                        }

                        else if (txt.Contains("REALTIME_DATA_END"))
                        {
                            kihonn = true;
                            
                        }
                        else if (kihonn)
                        {
                            txt2 += txt + ",";
                        }
                        else
                        {
                            txt3 += txt + ",";
                        }

                        countr++;
                    }
                    catch
                    {
                    }
                }

                file_Reader.Close();
                file_Reader.Dispose();

                // A file without a marker has an empty txt2, so its row starts directly with the
                // file name.
                txt_csv += txt2 + txt1 + txt3 + "\r\n";

            }


            // Passing false overwrites any existing tvoall.csv. If TxtSave fails on every attempt,
            // the user sees an error and the folder is not opened.
            if (!await TxtSave(txt_csv, storageFolder + "work\\" + genbamei + "\\RTK\\tvoall.csv",false))
            {
                MessageBox.Show("tvoall.csv に出力できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                // The success message appears only after the folder has opened. If Process.Start
                // throws, neither the folder nor the message appears.
                System.Diagnostics.Process.Start(storageFolder + "work\\" + genbamei + "\\RTK");
                MessageBox.Show("tvoデータを集約して　tvoall.csv　に出力しました。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            catch
            {
            }
        }

        private async Task<bool> TxtSave(string txt, string fname, bool uwagaki)
        {
            // Up to five attempts 200 ms apart, for when the file is held open elsewhere such as
            // in a spreadsheet. If all five fail, nothing is written and it returns false.
            for (int da = 1; da <= 5; da++)
            {
                try
                {
                    // uwagaki is the StreamWriter append flag: true appends to the file and false
                    // replaces it. The text is always written as Shift_JIS.
                    System.IO.StreamWriter fs = new System.IO.StreamWriter(fname, uwagaki, System.Text.Encoding.GetEncoding("shift_jis"));
                    fs.Write(txt);
                    fs.Close();
                }
                catch
                {
                    await Task.Delay(200);
                    continue;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only when this is called through Dispose(), not
            // during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.BTN_folder = new System.Windows.Forms.Button();
            this.CMB_select = new System.Windows.Forms.ComboBox();
            this.BTN_syubo = new System.Windows.Forms.Button();
            this.BTN_kibo = new System.Windows.Forms.Button();
            this.BTN_rtk_csv = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(35, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.textBox1.Size = new System.Drawing.Size(990, 363);
            this.textBox1.TabIndex = 1;
            this.textBox1.WordWrap = false;
            // 
            // BTN_folder
            // 
            this.BTN_folder.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_folder.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_folder.Location = new System.Drawing.Point(99, 447);
            this.BTN_folder.Name = "BTN_folder";
            this.BTN_folder.Size = new System.Drawing.Size(180, 60);
            this.BTN_folder.TabIndex = 3;
            this.BTN_folder.Text = "データフォルダ";
            this.BTN_folder.UseVisualStyleBackColor = false;
            this.BTN_folder.Click += new System.EventHandler(this.BTN_folder_Click);
            // 
            // CMB_select
            // 
            this.CMB_select.Font = new System.Drawing.Font("MS UI Gothic", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CMB_select.FormattingEnabled = true;
            this.CMB_select.Location = new System.Drawing.Point(99, 391);
            this.CMB_select.Name = "CMB_select";
            this.CMB_select.Size = new System.Drawing.Size(416, 43);
            this.CMB_select.TabIndex = 4;
            this.CMB_select.SelectedIndexChanged += new System.EventHandler(this.CMB_select_SelectedIndexChanged);
            // 
            // BTN_syubo
            // 
            this.BTN_syubo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_syubo.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_syubo.Location = new System.Drawing.Point(327, 447);
            this.BTN_syubo.Name = "BTN_syubo";
            this.BTN_syubo.Size = new System.Drawing.Size(180, 60);
            this.BTN_syubo.TabIndex = 5;
            this.BTN_syubo.Text = "手簿印刷";
            this.BTN_syubo.UseVisualStyleBackColor = false;
            this.BTN_syubo.Click += new System.EventHandler(this.BTN_syubo_Click);
            // 
            // BTN_kibo
            // 
            this.BTN_kibo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_kibo.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_kibo.Location = new System.Drawing.Point(327, 515);
            this.BTN_kibo.Name = "BTN_kibo";
            this.BTN_kibo.Size = new System.Drawing.Size(180, 60);
            this.BTN_kibo.TabIndex = 6;
            this.BTN_kibo.Text = "記簿印刷";
            this.BTN_kibo.UseVisualStyleBackColor = false;
            this.BTN_kibo.Click += new System.EventHandler(this.BTN_kibo_Click);
            // 
            // BTN_rtk_csv
            // 
            this.BTN_rtk_csv.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_rtk_csv.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_rtk_csv.Location = new System.Drawing.Point(99, 515);
            this.BTN_rtk_csv.Name = "BTN_rtk_csv";
            this.BTN_rtk_csv.Size = new System.Drawing.Size(180, 60);
            this.BTN_rtk_csv.TabIndex = 7;
            this.BTN_rtk_csv.Text = "RTK観測データ集約";
            this.BTN_rtk_csv.UseVisualStyleBackColor = false;
            this.BTN_rtk_csv.Click += new System.EventHandler(this.BTN_rtk_csv_Click);
            // 
            // Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(685, 606);
            this.Controls.Add(this.BTN_rtk_csv);
            this.Controls.Add(this.BTN_kibo);
            this.Controls.Add(this.BTN_syubo);
            this.Controls.Add(this.CMB_select);
            this.Controls.Add(this.BTN_folder);
            this.Controls.Add(this.textBox1);
            this.Name = "Data";
            this.Text = "観測データ表示";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Data_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
