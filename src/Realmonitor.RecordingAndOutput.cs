/*
 * Records a fixed number of positioning epochs into rec_list and reduces them to averages, spreads
 * and minima. After the user confirms, it writes a .tvo text file and steps the point number. It
 * also opens external output over a serial port, TCP or both. Rec needs rec_list rows 1 to
 * set_epochCount filled while rec_bool is true: column 0 date, 1 time, 2 solution type, 3
 * latitude, 4 longitude, 5 height, 6 geoid, 7 the value kept as dop, 8 to 14 satellite counts. The
 * output connect click reads a four-line settings file first, then picks Com_setsuzoku_gaibu,
 * Gaibu_TCP or both from its first line.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace TALRENIA
{
    public partial class Realmonitor : Form
    {
        /// <summary>
        /// Async void, so the click that starts it gets control back at the first await, and
        /// exceptions from the parsing below are not passed to a caller. The record button colour
        /// goes back to ActiveCaption on the cancel, gap-error, finish and timeout exits.
        /// </summary>
        private async void Rec()
        {
            // Starts empty; the quality loop below sets it to the worst solution type seen across
            // the epochs.
            string kiroku_hinshitsu = "";
            keikajikan = 0;
            // Upper bound for the polling loop, in the same units keikajikan counts. With
            // set_epochCount 10 and set_epoch 1 it is 20000, reached after 200 passes of the 100
            // ms loop.
            uint machijikan = set_epochCount * set_epoch * 2000;//待ち時間(秒×２)
            string c1_No = CMB_NO.Text;
            string c3_sessyon = CMB_sessyon.Text;
            // Example: No "12" and session "A" give ...\RTK\00012A.tvo. PadLeft only pads, so a No
            // longer than five characters is kept whole.
            string fileName = storageFolder + "work\\" + genbamei + "\\RTK\\" + c1_No.PadLeft(5, '0') + c3_sessyon + ".tvo";

            if (System.IO.File.Exists(fileName))
            {
                // Any answer but Yes, Cancel included, leaves the file untouched and ends without
                // recording.
                if (MessageBox.Show("ファイルが既に存在します。観測しますか？\r\n上書きしない場合はセッション名かNoを変更してください。", "上書き確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information) != DialogResult.Yes)
                {
                    BTN_rec.BackColor = SystemColors.ActiveCaption;
                    return;
                }
            }
            //ここから----------------------------------------------------------------
            rec_kaisuu = 1;
            // rec_bool opens recording. This method never advances rec_kaisuu itself, so the loop
            // below only polls and shows progress.
            rec_bool = true;

            // Ends when rec_kaisuu passes set_epochCount (all epochs in) or the count reaches the
            // limit. keikajikan adds 100 per pass whatever time really passed, so a busy UI thread
            // stretches the real wait.
            while (rec_kaisuu <= set_epochCount && machijikan > keikajikan)
            {
                LAB_yuudou4.Text = rec_kaisuu + " / " + set_epochCount;

                await Task.Delay(100);
                keikajikan += 100;
            }
            //ここまで----------------------------------------------------------

            if (rec_kaisuu > set_epochCount)
            {               
                //ここでrec_list[,]を処理。
                rec_bool =false;
                rec_kaisuu = 1;//リセット
                                //ここから品質判定
                for (int i = 1; i < set_epochCount; i++)
                {
                    // Compares each neighbouring pair of epochs, rows 1 and 2 up to rows n−1 and
                    // n. A step larger than 2000 in ToUnixTime units is reported as an observation
                    // error, and the whole session is dropped without saving.
                    long after = ToUnixTime(DateTime.Parse(rec_list[i, 0] + " " + rec_list[i, 1]));
                    long after2 = ToUnixTime(DateTime.Parse(rec_list[i + 1, 0] + " " + rec_list[i + 1, 1]));
                    if (after2 - after > 2000)
                    {
                        MessageBox.Show("観測エラー。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Response_LAB_yuudou4("");
                        rec_bool = false;
                        Response_LAB_yuudou4("");
                        BTN_rec.BackColor = SystemColors.ActiveCaption;
                        return;
                    }
                }
                // Keeps the worst type met: None ranks lowest, then Single, then DGNSS or other,
                // then RTKFloat, then RTKFix. Each test only lets the label move down, so RTKFix
                // survives only if every epoch is RTKFix. Example: Fix, Fix, Float, Fix ends as
                // RTKFloat. An empty type gives other, DGNSS and other can replace each other, and
                // any unlisted text leaves the label as it was.
                for (int i = 1; i <= set_epochCount; i++)
                {
                    if (rec_list[i, 2] == "None") { kiroku_hinshitsu = "None"; continue; }
                    if (rec_list[i, 2] == "Single" && kiroku_hinshitsu != "None") { kiroku_hinshitsu = "Single"; continue; }
                    if (rec_list[i, 2] == "DGNSS" && kiroku_hinshitsu != "None" && kiroku_hinshitsu != "Single") { kiroku_hinshitsu = "DGNSS"; continue; }
                    if (rec_list[i, 2] == "" && kiroku_hinshitsu != "None" && kiroku_hinshitsu != "Single") { kiroku_hinshitsu = "other"; continue; }
                    if (rec_list[i, 2] == "RTKFloat" && kiroku_hinshitsu != "None" && kiroku_hinshitsu != "Single" && kiroku_hinshitsu != "DGNSS" && kiroku_hinshitsu != "other") { kiroku_hinshitsu = "RTKFloat"; continue; }
                    if (rec_list[i, 2] == "RTKFix" && kiroku_hinshitsu != "None" && kiroku_hinshitsu != "Single" && kiroku_hinshitsu != "DGNSS" && kiroku_hinshitsu != "other" && kiroku_hinshitsu != "RTKFloat") { kiroku_hinshitsu = "RTKFix"; continue; }
                }
                //終わり 

                double sum_Lat = 0, sum_Lon = 0, sum_h = 0, sum_geoid = 0, sum_hou2 = 0, sum_zahyou_X = 0, sum_zahyou_Y = 0, sum_zahyou_Z = 0;
                // Rows are indexed from 1 like rec_list, so row 0 stays unused and indices up to
                // 99 fit.
                double[,] zahyou = new double[100, 3];
                for (int i = 1; i <= set_epochCount; i++)
                {
                    double Lat = double.Parse(rec_list[i, 3]);
                    double Lon = double.Parse(rec_list[i, 4]);
                    double h = double.Parse(rec_list[i, 5]) - ANT_isou;//アンテナ位相中心に回す。
                    double geoid = double.Parse(rec_list[i, 6]);                    
                    // hou2 is the corrected height plus the geoid column, and is the height handed
                    // to BLXYZ. Example: h 35.200 and geoid 36.800 give 72.000.
                    double hou2 = h + geoid;
                    // Each epoch's geocentric coordinates are rounded to three decimals before
                    // being stored and summed, so the spread sums below work on rounded values.
                    double xyz_X = Math.Round(BLXYZ("X", Lat, Lon, hou2) * 1000) / 1000;
                    double xyz_Y = Math.Round(BLXYZ("Y", Lat, Lon, hou2) * 1000) / 1000;
                    double xyz_Z = Math.Round(BLXYZ("Z", Lat, Lon, hou2) * 1000) / 1000;
                    zahyou[i, 0] = xyz_X;
                    zahyou[i, 1] = xyz_Y;
                    zahyou[i, 2] = xyz_Z;

                    sum_Lat += Lat;
                    sum_Lon += Lon;
                    sum_h += h;
                    sum_geoid += geoid;
                    sum_hou2 += (h + geoid);
                    sum_zahyou_X += xyz_X;
                    sum_zahyou_Y += xyz_Y;
                    sum_zahyou_Z += xyz_Z;
                }
                double Average_Lat = sum_Lat / set_epochCount;
                double Average_Lon = sum_Lon / set_epochCount;
                double Average_h = sum_h / set_epochCount;
                double Average_geoid = sum_geoid / set_epochCount;
                double Average_hou2 = sum_hou2 / set_epochCount;
                // The averaged latitude and longitude go to dddmmss form, are rounded to five
                // decimals and come back to degrees. Average_za and Average_ka can therefore
                // differ slightly from Average_Lat and Average_Lon, which the header and plane
                // coordinates still use unrounded.
                double Average_za = Math.Round(DDTo("dDDmmss.ss", Average_Lat) * 100000) / 100000;
                double Average_ka = Math.Round(DDTo("dDDmmss.ss", Average_Lon) * 100000) / 100000;
                Average_za = DDmmssTodd(Average_za);
                Average_ka = DDmmssTodd(Average_ka);
                // Average_zahyou_X/Y/Z convert the averaged position and feed the file and the
                // baseline. Average_zahyou_X2/Y2/Z2 below average the per-epoch coordinates and
                // serve only as the centre for the spread sums.
                double Average_zahyou_X = Math.Round(BLXYZ("X", Average_za, Average_ka, Average_hou2) * 1000) / 1000;
                double Average_zahyou_Y = Math.Round(BLXYZ("Y", Average_za, Average_ka, Average_hou2) * 1000) / 1000;
                double Average_zahyou_Z = Math.Round(BLXYZ("Z", Average_za, Average_ka, Average_hou2) * 1000) / 1000;
                double Average_zahyou_X2 = Math.Round(sum_zahyou_X / set_epochCount * 1000) / 1000;
                double Average_zahyou_Y2 = Math.Round(sum_zahyou_Y / set_epochCount * 1000) / 1000;
                double Average_zahyou_Z2 = Math.Round(sum_zahyou_Z / set_epochCount * 1000) / 1000;
                //RMS計算

                double sum1 = 0, sum2 = 0, sum3 = 0, sum4 = 0, sum5 = 0, sum6 = 0, sum7 = 0;
                for (int i = 1; i <= set_epochCount; i++)
                {
                    // Squared deviations per axis (sum1 to sum3), cross products per axis pair
                    // (sum4 to sum6), and the 3-D distance from the centre per epoch (sum7).
                    sum1 += (zahyou[i, 0] - Average_zahyou_X2) * (zahyou[i, 0] - Average_zahyou_X2);
                    sum2 += (zahyou[i, 1] - Average_zahyou_Y2) * (zahyou[i, 1] - Average_zahyou_Y2);
                    sum3 += (zahyou[i, 2] - Average_zahyou_Z2) * (zahyou[i, 2] - Average_zahyou_Z2);
                    sum4 += (zahyou[i, 0] - Average_zahyou_X2) * (zahyou[i, 1] - Average_zahyou_Y2);
                    sum5 += (zahyou[i, 0] - Average_zahyou_X2) * (zahyou[i, 2] - Average_zahyou_Z2);
                    sum6 += (zahyou[i, 1] - Average_zahyou_Y2) * (zahyou[i, 2] - Average_zahyou_Z2);
                    sum7 += Math.Sqrt(Math.Pow(zahyou[i, 0] - Average_zahyou_X2, 2) + Math.Pow(zahyou[i, 1] - Average_zahyou_Y2, 2) + Math.Pow(zahyou[i, 2] - Average_zahyou_Z2, 2));
                }

                // Sums divided by n−1, that is sample variances and covariances with no square
                // root taken. RMS_zahyou_XYZ is the mean 3-D distance, divided by n. With one
                // epoch every deviation is 0 and n−1 is 0, so these become NaN.
                double RMS_zahyou_X = sum1 / (set_epochCount - 1);
                double RMS_zahyou_Y = sum2 / (set_epochCount - 1);
                double RMS_zahyou_Z = sum3 / (set_epochCount - 1);
                double RMS_zahyou_XY = sum4 / (set_epochCount - 1);
                double RMS_zahyou_XZ = sum5 / (set_epochCount - 1);
                double RMS_zahyou_YZ = sum6 / (set_epochCount - 1);
                double RMS_zahyou_XYZ = sum7 / set_epochCount;

                //値整理

                double dop = 10000000.0;
                // Start values lie above any expected reading, so the first epoch replaces them.
                uint visiblegp = 100000;
                uint visibleru = 100000;
                uint visiblege = 100000;
                uint visiblegl = 100000;
                uint trackinggp = 100000;
                uint trackingru = 100000;
                uint trackingge = 100000;

                // Keeps the smallest DOP and the smallest count in each column over all epochs. A
                // non-numeric or negative entry throws from Parse, and nothing in Rec catches it.
                for (int i = 1; i <= set_epochCount; i++)
                {
                    if (double.Parse(rec_list[i, 7]) < dop) { dop = double.Parse(rec_list[i, 7]); }
                    if (uint.Parse(rec_list[i, 8]) < visiblegp) { visiblegp = uint.Parse(rec_list[i, 8]); }
                    if (uint.Parse(rec_list[i, 9]) < visibleru) { visibleru = uint.Parse(rec_list[i, 9]); }
                    if (uint.Parse(rec_list[i, 10]) < visiblege) { visiblege = uint.Parse(rec_list[i, 10]); }
                    if (uint.Parse(rec_list[i, 11]) < visiblegl) { visiblegl = uint.Parse(rec_list[i, 11]); }
                    if (uint.Parse(rec_list[i, 12]) < trackinggp) { trackinggp = uint.Parse(rec_list[i, 12]); }
                    if (uint.Parse(rec_list[i, 13]) < trackingru) { trackingru = uint.Parse(rec_list[i, 13]); }
                    if (uint.Parse(rec_list[i, 14]) < trackingge) { trackingge = uint.Parse(rec_list[i, 14]); }
                }

                //書式
                
                string hyousikiVer;
                hyousikiVer = "Version 8.0";
                string c2_Name = CMB_meisyou.Text;
                string open, close, lat2, lon2, h2, geoid2, ohtyuu, sokuji;
                // open and close are the first and last epoch's date and time text, joined by a
                // space as read.
                open = rec_list[1, 0] + " " + rec_list[1, 1];
                close = rec_list[set_epochCount, 0] + " " + rec_list[set_epochCount, 1];
                lat2 = Average_Lat.ToString();
                lon2 = Average_Lon.ToString();
                // h2 holds Average_h plus Average_geoid and geoid2 holds Average_h; the header
                // writes them in that order.
                h2 = (Average_geoid + Average_h).ToString();
                geoid2 = Average_h.ToString();
                ohtyuu = geoid_name;
                sokuji = dop.ToString();//dop代用

                string visibleG, visibleR, visibleE, visibleL, visibleQ;
                string A5, A8, A9;
                string visibleNg, visibleNr, visibleNe, visibleNl, visibleNq;
                string konkyoku;
                
                // Sums five of the seven minima: visiblegp, visiblege, visiblegl, trackinggp and
                // trackingru.
                A5 = (visiblegp + visiblege + visiblegl + trackinggp + trackingru).ToString();//衛星数
                visibleG = "3";
                visibleR = "3";
                visibleE = "3";
                visibleL = "3";
                visibleQ = "3";
                visibleNg = visiblegp.ToString();
                // A zero minimum, meaning the count was 0 in at least one epoch, writes -1 as the
                // count and 0 as the flag; otherwise the flag stays 3. Pairing: visibleNr takes
                // visiblege, visibleNe takes trackinggp, visibleNl takes trackingru and visibleNq
                // takes visiblegl.
                if (visiblegp == 0) { visibleNg = "-1"; visibleG = "0"; }//無い場合の置き換え0
                visibleNr = visiblege.ToString();
                if (visiblege == 0) { visibleNr = "-1"; visibleR = "0"; }
                visibleNe = trackinggp.ToString();
                if (trackinggp == 0) { visibleNe = "-1"; visibleE = "0"; }
                visibleNl = trackingru.ToString();
                if (trackingru == 0) { visibleNl = "-1"; visibleL = "0"; }
                visibleNq = visiblegl.ToString();
                if (visiblegl == 0) { visibleNq = "-1"; visibleQ = "0"; }
                
                A8 = set_jyushinki;//受信機名
                A9 = set_jyushinkiNo;
                
                konkyoku = ANT_isou.ToString();
                string interval, arc, hoi, hoi2, hoi3;
                interval = set_epoch.ToString();
                arc = set_gyoukaku.ToString();
                // hoi, hoi2 and hoi3 are fixed values written unchanged into three header fields.
                hoi = "1013";
                hoi2 = "20";
                hoi3 = "50";
                

                string fix, fixC;
                fix = "";

                string A4, hinshitu;
                hinshitu = kiroku_hinshitsu;                
                A4 = "";
                // fix is always "" here, so A4 is the quality label followed by the check marker
                // when set_tenken is "する". The trailing CRLF ends the header line.
                if (fix != "") { A4 = hinshitu + " " + fix; }else{A4 = hinshitu; }
                if (set_tenken == "する") { fixC = "点検あり"; } else { fixC = ""; }
                A4 += fixC;
                A4 += "\r\n";
                //vrsならvrs情報書き込みここから
                string A10, A11, A12, A13, A14, A15, A16;
                string base_jyushinki, base_jyushinkiNo, base_antenna, base_antennaNo, base_antenna_ichi, base_antenna_H;
                double b_x = 0, b_y = 0, b_z = 0;
                // With no base, b_x/b_y/b_z stay 0, so X, Y and Z are the averaged coordinates
                // themselves and BL is their distance from the coordinate origin. Methods other
                // than the three VRS choices and セルラーRTK write these values.
                double X = Average_zahyou_X - b_x;
                double Y = Average_zahyou_Y - b_y;
                double Z = Average_zahyou_Z - b_z;
                double BL = Math.Sqrt(Math.Pow(X, 2) + Math.Pow(Y, 2) + Math.Pow(Z, 2));
                A10 = "";
                A11 = "";
                A12 = "";
                A13 = "";
                A14 = "";
                A15 = "";
                A16 = "";
                base_jyushinki = "";
                base_jyushinkiNo = "";
                base_antenna = "";
                base_antennaNo = "";
                base_antenna_ichi = "";
                base_antenna_H = "";

                // VRS automatic modes treat Base_ecef_X/Y/Z as the base's geocentric
                // position and write its latitude, longitude and height into the header.
                if (CMB_kansoku_houhou.Text == "VRS(自動)" | CMB_kansoku_houhou.Text == "VRS(固定自動)")
                {
                    b_x = Base_ecef_X;
                    b_y = Base_ecef_Y;
                    b_z = Base_ecef_Z;
                    // XYZBLH gives the base's latitude, longitude and height h. A12 writes h, and
                    // A13 writes h minus GeoidZ at that point.
                    double Lat = XYZBLH("lat", Base_ecef_X, Base_ecef_Y, Base_ecef_Z);
                    double Lon = XYZBLH("lon", Base_ecef_X, Base_ecef_Y, Base_ecef_Z);
                    double h = XYZBLH("h", Base_ecef_X, Base_ecef_Y, Base_ecef_Z);
                    double Geoid = GeoidZ(Lat, Lon);
                    double Sealevel = h - Geoid;
                    A10 = Lat.ToString();
                    A11 = Lon.ToString();
                    A12 = h.ToString();
                    A13 = Sealevel.ToString();
                    A14 = geoid_name;
                    A15 = "";
                    A16 = "VRS（Auto）";
                    base_jyushinki = "";
                    base_jyushinkiNo = "";
                    base_antenna = "";
                    base_antennaNo = "";
                    base_antenna_ichi = "";
                    base_antenna_H = "";

                    // The baseline is taken against the base only after b_x/b_y/b_z are set; the
                    // X/Y/Z computed earlier were against zero.
                    X = Average_zahyou_X - b_x;
                    Y = Average_zahyou_Y - b_y;
                    Z = Average_zahyou_Z - b_z;
                    BL = Math.Sqrt(Math.Pow(X, 2) + Math.Pow(Y, 2) + Math.Pow(Z, 2));

                }else if (CMB_kansoku_houhou.Text == "VRS(固定座標指定)")
                {
                    // Fixed-coordinate VRS writes the kotei_* values. A12 adds kotei_geoid back to
                    // kotei_sealevel, and A16 names the point chosen in CMB_kotei.
                    A10 = kotei_Lat.ToString();
                    A11 = kotei_Lon.ToString();
                    A12 = (kotei_sealevel + kotei_geoid).ToString();
                    A13 = kotei_sealevel.ToString();
                    A14 = geoid_name;
                    A15 = "";
                    A16 = "VRS（" + CMB_kotei.Text + "）";
                    base_jyushinki = "";
                    base_jyushinkiNo = "";
                    base_antenna = "";
                    base_antennaNo = "";
                    base_antenna_ichi = "";
                    base_antenna_H = "";

                    // The fixed latitude and longitude go through the same five-decimal dddmmss
                    // round trip as the averaged position, and the height is rounded to three
                    // decimals before BLXYZ.
                    double zalatikakei = DDTo("dDDmmss.ss", kotei_Lat);
                    double zalonkakei = DDTo("dDDmmss.ss", kotei_Lon);
                    zalatikakei = Math.Round(zalatikakei * 100000) / 100000;
                    zalonkakei = Math.Round(zalonkakei * 100000) / 100000;
                    //dddmmssからddに変換
                    zalatikakei = DDmmssTodd(zalatikakei);
                    zalonkakei = DDmmssTodd(zalonkakei);
                    double hikisuu = Math.Round((kotei_sealevel + kotei_geoid) * 1000) / 1000;
                    b_x = Math.Round(BLXYZ("X", zalatikakei, zalonkakei, hikisuu) * 1000) / 1000;
                    b_y = Math.Round(BLXYZ("Y", zalatikakei, zalonkakei, hikisuu) * 1000) / 1000;
                    b_z = Math.Round(BLXYZ("Z", zalatikakei, zalonkakei, hikisuu) * 1000) / 1000;

                    X = Average_zahyou_X - b_x;
                    Y = Average_zahyou_Y - b_y;
                    Z = Average_zahyou_Z - b_z;
                    BL = Math.Sqrt(Math.Pow(X, 2) + Math.Pow(Y, 2) + Math.Pow(Z, 2));

                }else if (CMB_kansoku_houhou.Text == "セルラーRTK")
                {

                    // The base position received as Base_ecef_* is turned into latitude, longitude
                    // and height first, so it can be matched against the coordinate list.
                    double Lat = XYZBLH("lat", Base_ecef_X, Base_ecef_Y, Base_ecef_Z);
                    double Lon = XYZBLH("lon", Base_ecef_X, Base_ecef_Y, Base_ecef_Z);
                    double h = XYZBLH("h", Base_ecef_X, Base_ecef_Y, Base_ecef_Z);
                    double geoid = GeoidZ(Lat, Lon);
                    double sealevel = h - geoid;
                    string Base_sokuten = set_Base_sokuten;
                    // 1000000 is outside any latitude or longitude, so if the name is not in the
                    // list the match test below fails.
                    double zaLat = 1000000;
                    double zaLon = 1000000;
                    double alti = 1000000;
                    //座標リストからデータを検索。
                    for (int i = 0; i < 1000; i++)
                    {
                        // Searches the first 1000 rows of zahyoulist for set_Base_sokuten in
                        // column 1, then reads column 4 as height, 5 as latitude and 6 as
                        // longitude. An unparsable entry throws.
                        if (zahyoulist[i, 1] == Base_sokuten)
                        {
                            zahyoulist[i, 1] = Base_sokuten;
                            alti = double.Parse(zahyoulist[i, 4]);
                            zaLat = double.Parse(zahyoulist[i, 5]);
                            zaLon = double.Parse(zahyoulist[i, 6]);
                            break;
                        }
                    }

                    // The registered point is used only when it lies within 0.0000001 degrees of
                    // the received base in both latitude and longitude. The list's coordinates and
                    // the set_Base_* equipment fields are then written in place of the received
                    // values.
                    if (Math.Abs(zaLat - Lat) < 0.0000001 && Math.Abs(zaLon - Lon) < 0.0000001)
                    {
                        double hokan = GeoidZ(zaLat, zaLon);
                        A10 = zaLat.ToString();
                        A11 = zaLon.ToString();
                        // alti is taken as height above the geoid: A12 adds GeoidZ at the point to
                        // it, and A13 keeps it as it is.
                        A12 = (alti + hokan).ToString();
                        A13 = alti.ToString();
                        A14 = geoid_name;
                        A15 = "";
                        A16 = Base_sokuten + "（NTRIP）";
                        base_jyushinki = set_Base_jyushinki;
                        base_jyushinkiNo = set_Base_jyushinkiNo;
                        base_antenna = set_Base_antenna;
                        base_antennaNo = set_Base_antennaNo;
                        base_antenna_ichi = set_Base_antenna_ichi;
                        base_antenna_H = set_Base_Antenna_H;

                        // As in the fixed VRS branch, the point goes through the dddmmss round
                        // trip and a three-decimal height before BLXYZ, and the baseline is taken
                        // from the result.
                        double tenLat = Math.Round(DDTo("dDDmmss.ss", zaLat) * 100000) / 100000;
                        double tenLon = Math.Round(DDTo("dDDmmss.ss", zaLon) * 100000) / 100000;
                        tenLat = DDmmssTodd(tenLat);
                        tenLon = DDmmssTodd(tenLon);
                        double hikisu = Math.Round((alti + hokan) * 1000) / 1000;
                        b_x = Math.Round(BLXYZ("X", tenLat, tenLon, hikisu) * 1000) / 1000;
                        b_y = Math.Round(BLXYZ("Y", tenLat, tenLon, hikisu) * 1000) / 1000;
                        b_z = Math.Round(BLXYZ("Z", tenLat, tenLon, hikisu) * 1000) / 1000;

                        X = Average_zahyou_X - b_x;
                        Y = Average_zahyou_Y - b_y;
                        Z = Average_zahyou_Z - b_z;
                        BL = Math.Sqrt(Math.Pow(X, 2) + Math.Pow(Y, 2) + Math.Pow(Z, 2));
                    }
                    else
                    {
                        // An all-zero base position means none is available. Every base
                        // field and the baseline are then written as zero.
                        if (Base_ecef_X == 0 && Base_ecef_Y == 0 && Base_ecef_Z == 0)
                        {
                            b_x = Base_ecef_X;
                            b_y = Base_ecef_Y;
                            b_z = Base_ecef_Z;
                            A10 = "0";
                            A11 = "0";
                            A12 = "0";
                            A13 = "0";
                            A14 = "";
                            A15 = "";
                            A16 = "NTRIP Base";
                            base_jyushinki = "";
                            base_jyushinkiNo = "";
                            base_antenna = "";
                            base_antenna_ichi = "";
                            base_antenna_H = "";
                            X = 0;
                            Y = 0;
                            Z = 0;
                            BL = 0;
                        }
                        else
                        {
                            // The received base position is used directly, without rounding, and
                            // no base equipment is written.
                            b_x = Base_ecef_X;
                            b_y = Base_ecef_Y;
                            b_z = Base_ecef_Z;
                            A10 = Lat.ToString();
                            A11 = Lon.ToString();
                            A12 = h.ToString();
                            A13 = sealevel.ToString();
                            A14 = geoid_name;
                            A15 = "";
                            A16 = "NTRIP Base";
                            base_jyushinki = "";
                            base_jyushinkiNo = "";
                            base_antenna = "";
                            base_antenna_ichi = "";
                            base_antenna_H = "";
                            X = Average_zahyou_X - b_x;
                            Y = Average_zahyou_Y - b_y;
                            Z = Average_zahyou_Z - b_z;
                            BL = Math.Sqrt(Math.Pow(X, 2) + Math.Pow(Y, 2) + Math.Pow(Z, 2));

                        }
                    }
                }
                string A17, A18, A19, A20, A21, A22, A23;
                               
                // A17 to A23 carry the spread values in the order X, Y, Z, XY, XZ, YZ, then the
                // mean 3-D distance.
                A17 = RMS_zahyou_X.ToString();
                A18 = RMS_zahyou_Y.ToString();
                A19 = RMS_zahyou_Z.ToString();
                A20 = RMS_zahyou_XY.ToString();
                A21 = RMS_zahyou_XZ.ToString();
                A22 = RMS_zahyou_YZ.ToString();
                A23 = RMS_zahyou_XYZ.ToString();

                string hanpu;
                hanpu = "";
                // Header fields are joined with commas and none is quoted, so a comma inside a
                // name, session or label shifts every later field. The constants "アンテナ位相中心", "0",
                // "1" and "5" sit at fixed positions, and the last field, A4, ends the line.
                hanpu += hyousikiVer;
                hanpu += ",";
                hanpu += c1_No;
                hanpu += ",";
                hanpu += c2_Name;
                hanpu += ",";
                hanpu += c3_sessyon;
                hanpu += ",";
                hanpu += open;
                hanpu += ",";
                hanpu += close;
                hanpu += ",";
                hanpu += lat2;
                hanpu += ",";
                hanpu += lon2;
                hanpu += ",";
                hanpu += h2;
                hanpu += ",";
                hanpu += geoid2;
                hanpu += ",";
                hanpu += ohtyuu;
                hanpu += ",";                               
                hanpu += sokuji;
                hanpu += ",";
                hanpu += A5;
                hanpu += ",";
                hanpu += visibleNg;
                hanpu += ",";
                hanpu += visibleNr;
                hanpu += ",";
                hanpu += visibleNe;
                hanpu += ",";
                hanpu += visibleNl;
                hanpu += ",";
                hanpu += visibleNq;
                hanpu += ",";
                hanpu += visibleG;
                hanpu += ",";
                hanpu += visibleR;
                hanpu += ",";
                hanpu += visibleE;
                hanpu += ",";
                hanpu += visibleL;
                hanpu += ",";
                hanpu += visibleQ;
                hanpu += ",";
                hanpu += A8;
                hanpu += ",";
                hanpu += A9;
                hanpu += ",";
                hanpu += set_antenna;
                hanpu += ",";
                hanpu += set_antennaNo;
                hanpu += ",";
                hanpu += "アンテナ位相中心";
                hanpu += ",";
                hanpu += konkyoku;
                hanpu += ",";
                hanpu += interval;
                hanpu += ",";
                hanpu += arc;
                hanpu += ",";
                hanpu += set_zahyoukei.ToString();
                hanpu += ",";
                hanpu += hoi;
                hanpu += ",";
                hanpu += hoi2;
                hanpu += ",";
                hanpu += hoi3;
                hanpu += ",";
                hanpu += A10;
                hanpu += ",";
                hanpu += A11;
                hanpu += ",";
                hanpu += A12;
                hanpu += ",";
                hanpu += A13;
                hanpu += ",";
                hanpu += A14;
                hanpu += ",";
                hanpu += "0";
                hanpu += ",";
                hanpu += A15;
                hanpu += ",";
                hanpu += A16;
                hanpu += ",";
                hanpu += base_jyushinki;
                hanpu += ",";
                hanpu += base_jyushinkiNo;
                hanpu += ",";
                hanpu += base_antenna;
                hanpu += ",";
                hanpu += base_antennaNo;
                hanpu += ",";
                hanpu += base_antenna_ichi;
                hanpu += ",";
                hanpu += base_antenna_H;
                hanpu += ",";
                hanpu += "1";
                hanpu += ",";
                hanpu += "5";
                hanpu += ",";
                hanpu += A17;
                hanpu += ",";
                hanpu += A18;
                hanpu += ",";
                hanpu += A19;
                hanpu += ",";
                hanpu += A20;
                hanpu += ",";
                hanpu += A21;
                hanpu += ",";
                hanpu += A22;
                hanpu += ",";
                hanpu += A23;
                hanpu += ",";
                hanpu = hanpu + A4;

                string string0;
                
                // 'REALTIME_DATA_START on its own line opens the per-epoch block.
                string0 = hanpu + "'REALTIME_DATA_START" + "\r\n";

                //ここに実データを挿入して、最後にendを追加して保存。
                for (int i = 1; i <= set_epochCount; i++)
                {
                    string a2, a3, a4, a5;
                    double b1, b2;
                    a2 = rec_list[i, 0];//日付
                    a3 = rec_list[i, 1];//時刻
                    a4 = rec_list[i, 3];//Lat
                    a5 = rec_list[i, 4];//Lon
                    // Each epoch line is "date time,lat,lon,h+geoid,h". It uses the raw height
                    // from column 5, without the ANT_isou correction applied to the averages.
                    // Heights get ten decimals, and latitude and longitude stay as received text.
                    b1 = double.Parse(rec_list[i, 5]);
                    b2 = double.Parse(rec_list[i, 6]);
                    string0 = string0 + a2 + " " + a3;                    
                    string0 = string0 + "," + a4;
                    string0 = string0 + ",";
                    string0 = string0 + a5;
                    string0 = string0 + ",";
                    string0 = string0 + (b1 + b2).ToString("#0.0000000000");
                    string0 = string0 + ",";
                    string0 = string0 + b1.ToString("#0.0000000000");
                    string0 = string0 + "\r\n";
                }
                // After the end marker come fourteen lines: plane X and Y, average height and
                // geoid, averaged geocentric X/Y/Z, base X/Y/Z, baseline X/Y/Z and BL. The last
                // line has no line break.
                string0 = string0 + "'REALTIME_DATA_END" + "\r\n";

                //ここから平面直角座標系保管。
                //ここで座標計算して
                double zahyou_X = BLXY("X", Average_Lat, Average_Lon, set_zahyoukei);
                double zahyou_Y = BLXY("Y", Average_Lat, Average_Lon, set_zahyoukei);
                string0 = string0 + zahyou_X.ToString("#0.0000");
                string0 = string0 + "\r\n";
                string0 = string0 + zahyou_Y.ToString("#0.0000");
                string0 = string0 + "\r\n";
                string0 = string0 + Average_h.ToString("#0.0000");
                string0 = string0 + "\r\n";
                string0 = string0 + Average_geoid.ToString("#0.0000");
                string0 = string0 + "\r\n";
                string0 = string0 + Average_zahyou_X.ToString("#0.000");
                string0 = string0 + "\r\n";
                string0 = string0 + Average_zahyou_Y.ToString("#0.000");
                string0 = string0 + "\r\n";
                string0 = string0 + Average_zahyou_Z.ToString("#0.000");
                string0 = string0 + "\r\n";
                string0 = string0 + b_x.ToString("#0.000");
                string0 = string0 + "\r\n";
                string0 = string0 + b_y.ToString("#0.000");
                string0 = string0 + "\r\n";
                string0 = string0 + b_z.ToString("#0.000");
                string0 = string0 + "\r\n";
                string0 = string0 + X.ToString("#0.000");
                string0 = string0 + "\r\n";
                string0 = string0 + Y.ToString("#0.000");
                string0 = string0 + "\r\n";
                string0 = string0 + Z.ToString("#0.000");
                string0 = string0 + "\r\n";
                string0 = string0 + BL.ToString("#0.000");

                // Only Yes saves. No and Cancel discard the session, but the reset after this
                // block still runs.
                if (DialogResult.Yes == MessageBox.Show("解の種類=" + kiroku_hinshitsu + "\r\nセッション名=" + c3_sessyon + "\r\nNo=" + c1_No + "\r\n名称=" + c2_Name + "\r\nアンテナ高=" + ANT_isou.ToString("#0.0000") + " (位相中心変換)" + "\r\n衛星数=" + A5 + "\r\nDOP=" + sokuji + "\r\nRMS=" + RMS_zahyou_XYZ.ToString("#0.0000") + "\r\nX=" + zahyou_X.ToString("#0.0000") + "\r\nY=" + zahyou_Y.ToString("#0.0000") + "\r\nH=" + Average_h.ToString("#0.0000") + "\r\nG=" + Average_geoid.ToString("#0.0000") + "\r\n保存しますか？\r\n", "登録", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information))
                {
                    if (bool_demo == false)
                    {
                        // Awaited, so the list update and the number change below happen only
                        // after TxtSave finishes.
                        await TxtSave(string0, fileName, false);
                    }
                    else
                    {
                        MessageBox.Show("デモ版の為記録されません。", "デモ版", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Appends the name and plane coordinates to the first row of zahyoulist_rec
                    // whose column 1 is null; when all 1000 rows are used, nothing is added. This
                    // runs in demo mode as well.
                    for (int i = 0; i < 1000; i++)
                    {
                        if (zahyoulist_rec[i, 1] == null)
                        {
                            zahyoulist_rec[i, 0] = c2_Name;
                            zahyoulist_rec[i, 1] = zahyou_X.ToString("#0.0000");
                            zahyoulist_rec[i, 2] = zahyou_Y.ToString("#0.0000");
                            break;
                        }
                    }
                    //ここから設定ファイルを操作。No→CMB1Textを8桁化→Textへ戻す。meisyou
                    if (CMB_countupdw.Text == "カウントアップ")
                    {
                        // Strcountupdw is called with +1 or −1 on both the number and the name.
                        // Any other choice in CMB_countupdw leaves both unchanged.
                        CMB_NO.Text = Strcountupdw(CMB_NO.Text, 1);
                        CMB_meisyou.Text = Strcountupdw(CMB_meisyou.Text, 1);
                    }
                    else if (CMB_countupdw.Text == "カウントダウン")
                    {
                        CMB_NO.Text = Strcountupdw(CMB_NO.Text, -1);
                        CMB_meisyou.Text = Strcountupdw(CMB_meisyou.Text, -1);
                    }
                    SaveSet();//保存する。
                    //ここまで設定ファイル操作
                }

                // Runs for every answer to the save dialog; after Yes, SaveSet therefore runs
                // twice.
                rec_bool = false;
                Response_LAB_yuudou4("");
                BTN_rec.BackColor = SystemColors.ActiveCaption;
                SaveSet();
            }
            else if (rec_bool && keikajikan < 99999999)
            {
                // The time limit ran out before every epoch arrived. A check in NMEAgga that ends
                // the recording sets keikajikan to 99999999 and says so itself.
                rec_bool = false;
                Response_LAB_yuudou4("");
                BTN_rec.BackColor = SystemColors.ActiveCaption;
                MessageBox.Show("時間内に全エポックを受信できなかったため終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Yellow is set only after a successful serial open or TCP connect, so a click while it
        /// shows does nothing.
        /// </summary>
        private void BTN_setsuzoku_gaibu_Click(object sender, EventArgs e)
        {
            //ここから
            if (BTN_setsuzoku_gaibu.BackColor == Color.Yellow)
            {
                return;
            }
            // The form stays disabled until a path below re-enables it. For TCP, Gaibu_TCP does
            // this when it connects or when it gives up after its retries.
            this.Enabled = false;
            ListRead_com_gaibu();//外部出力信号の読み込み
            // Types "1" and "3" open the serial port, and "2" and "3" the TCP link. A serial name
            // must contain both "(" and ")", because Com_setsuzoku_gaibu takes the port from
            // inside the brackets.
            if ((gaibu_type == "1" | gaibu_type == "3") && (gaibu_com_name == "" || gaibu_com_name.IndexOf("(") < 0 || gaibu_com_name.IndexOf(")") < 0))
            {
                MessageBox.Show("外部出力ポートが無効です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Msg_box.Hide();
                this.Enabled = true;
                return;
            }
            // For type "3", a serial failure is reported, but the TCP checks and connect below
            // still run.
            if (gaibu_type == "1" | gaibu_type == "3")
            {
                Com_setsuzoku_gaibu();//受信機に接続

            }                        
            if (gaibu_type == "2" | gaibu_type == "3")
            {
                try_count = 0;
                if (gaibu_tcp_adress == "")
                {
                    MessageBox.Show("アドレスが入力されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Msg_box.Hide();
                    this.Enabled = true;
                    return;
                }
                if (gaibu_tcp_port == "")
                {
                    MessageBox.Show("ポートが入力されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Msg_box.Hide();
                    this.Enabled = true;
                    return;
                }
                
            }
            if (gaibu_type == "2" | gaibu_type == "3")
            {
                Gaibu_TCP();
            }
            // "0" is also what ListRead_com_gaibu leaves when the settings file cannot be opened.
            if (gaibu_type == "0")
            {
                MessageBox.Show("受信機に接続する前に出力設定を行ってください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Enabled = true;
                return;
            }
        }
        
        /// <summary>
        /// Reads the first four lines of conf_com_gaibu_in.ini as Shift_JIS, in the order type, COM
        /// name, TCP address, TCP port. Later lines are read and ignored.
        /// </summary>
        public void ListRead_com_gaibu()
        {
            // Reset first, so a missing or unreadable file leaves output off; the other three
            // fields keep their earlier values in that case.
            gaibu_type = "0";//外部出力切断中
            try
            {                    
                // Errors are swallowed at both levels, so a failure here never reaches the click
                // handler.
                StreamReader st = new StreamReader(storageFolder + "work\\" + genbamei + "\\conf_com_gaibu_in.ini", Encoding.GetEncoding("shift_jis"));
                string line = string.Empty;
                int j = 0;
                while (st.Peek() >= 0)
                {
                    try
                    {
                        line = st.ReadLine();
                        if (j == 0) { gaibu_type = line; }
                        if (j == 1) { gaibu_com_name = line; }//COM名
                        if (j == 2) { gaibu_tcp_adress = line; }//TCP/IPアドレス
                        if (j == 3) { gaibu_tcp_port = line; }//TCP/IPポートNo
                        j++;//行変更
                    }
                    catch
                    {

                    }
                }

                st.Close();
                st.Dispose();
                
            }
            catch
            {

            }

        }
        private void Com_setsuzoku_gaibu()
        {
            try
            {
                //外部に信号を出す。(COM)

                if (gaibu_com_name.Substring(gaibu_com_name.Length - 6, 1)=="(")
                {
                    gaibu_com_name = gaibu_com_name.Substring(gaibu_com_name.Length - 5, 4);
                    Console.WriteLine(gaibu_com_name);
                }
                else if (gaibu_com_name.Substring(gaibu_com_name.Length - 7, 1) == "(")
                {
                    gaibu_com_name = gaibu_com_name.Substring(gaibu_com_name.Length - 6, 5);
                    Console.WriteLine(gaibu_com_name);
                }
                else if (gaibu_com_name.Substring(gaibu_com_name.Length - 8, 1) == "(")
                {
                    gaibu_com_name = gaibu_com_name.Substring(gaibu_com_name.Length - 7, 6);
                    Console.WriteLine(gaibu_com_name);
                }

                bool_serial_out = false;
                // 9600 baud, 8 data bits, no parity, one stop bit and no flow control. The 10 ms
                // timeouts bound how long a single read or write may wait.
                serialPort2.BaudRate = 9600; //ボーレート
                serialPort2.Parity = System.IO.Ports.Parity.None; //パリティビット
                serialPort2.DataBits = 8; //データビット長
                serialPort2.StopBits = System.IO.Ports.StopBits.One; //ストップビットの長さ
                serialPort2.Handshake = System.IO.Ports.Handshake.None; //フロー制御
                serialPort2.PortName = gaibu_com_name; //ポート名
                serialPort2.ReadTimeout = 10;
                serialPort2.WriteTimeout = 10;
                
                serialPort2.Open();//通信オープン           

                // Set only after Open succeeds, so a failed open leaves bool_serial_out false and
                // the buttons unchanged.
                bool_serial_out = true;
                BTN_setsuzoku_gaibu.BackColor = Color.Yellow;
                BTN_setsuzoku_gaibu.Enabled = false;
                BTN_setsudan_gaibu.Enabled = true;
                this.Enabled = true;
                
            }
            catch
            {
                MessageBox.Show("外部ポートの開放に失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Enabled = true;

            }

        }

        //--------------------------------------------------------------
        //ここからTCP
        //TCPのVRSデータを外部へ出力する。

        private async void Gaibu_TCP()
        {
            // Connects a blocking IPv4 TCP socket to gaibu_tcp_adress and gaibu_tcp_port, retrying
            // by calling itself after a one-second delay. bool_tcp_out stays false until a connect
            // succeeds.
            bool_tcp_out = false;
            string hostStr = gaibu_tcp_adress;
            try
            {
                // Any character other than a digit or a dot is treated as a host name. Only the
                // last IPv4 address returned by DNS is kept, as the socket below is IPv4 only. A
                // name that cannot be resolved fails like a refused connect.
                if (Regex.IsMatch(hostStr, "[^0-9.]")) // ホスト名であるか判定
                { // ホスト名→IPアドレスに変換
                    foreach (IPAddress ip in Dns.GetHostEntry(hostStr).AddressList)
                    {
                        if (ip.AddressFamily == AddressFamily.InterNetwork) { hostStr = ip.ToString(); }
                    }
                }

                // Connect is synchronous on a blocking socket and comes before any await, so the
                // UI thread waits on each attempt.
                Socket m_sckt = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                m_sckt.Blocking = true;
                // Each attempt replaces the socket kept in sckt_gaibu.
                sckt_gaibu = m_sckt;
                IPAddress ipAddr = IPAddress.Parse(hostStr);
                // A port text that is not a number throws from int.Parse and is retried like a
                // refused connect.
                sckt_gaibu.Connect(new IPEndPoint(ipAddr, int.Parse(gaibu_tcp_port)));
                BTN_setsuzoku_gaibu.BackColor = Color.Yellow;
                BTN_setsuzoku_gaibu.Enabled = false; 
                
            }
            catch
            {
                // The failed attempt's socket is closed before the next attempt makes a new one.
                if (sckt_gaibu != null) { sckt_gaibu.Close(); }
                // Counting from the 0 set by the click, the eleventh failure takes try_count past
                // 10. That allows up to eleven attempts about a second apart before the message.
                try_count++;
                // If the connect button shows ActiveCaption, the failure ends here with no message
                // and no retry.
                if (BTN_setsuzoku_gaibu.BackColor == SystemColors.ActiveCaption)
                {
                    return;
                }
                else
                {
                    if (try_count > 10)
                    {
                        try_count = 0;
                        MessageBox.Show("外部接続(TCP/IP)できません。\r\n(Address・Port を確認し、受信側のポートが解放されているか確認してください)", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);                                                
                        this.Enabled = true;
                        return;
                    }
                    else
                    {
                        await Task.Delay(1000);
                        // Not awaited: the new call runs on its own and this one returns, with the
                        // attempt count carried in the try_count field.
                        Gaibu_TCP();
                        return;
                    }
                }
            }

            // Reached only after Connect returned without throwing.
            bool_tcp_out = true;               
            BTN_setsudan_gaibu.Enabled = true;
            this.Enabled = true;
            return;
        }

        /// <summary>
        /// Disables the form before Setuzoku_out_gaibu runs, then clears LAB_yuudou4 through
        /// Response_LAB_yuudou4 and clears LAB_coment.
        /// </summary>
        private void BTN_setsudan_gaibu_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Setuzoku_out_gaibu();//外部ポート切断

            Response_LAB_yuudou4("");
            LAB_coment.Text = "";
        }
    }
}
