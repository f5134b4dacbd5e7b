/*
 * Handles two form buttons and parses NMEA sentences from the receiver into fields shared across
 * the partial Realmonitor class. NMEAgga turns each GGA sentence into the current position and
 * height. It then runs the RTK-fix check sequence, appends rows to rec_list while recording,
 * builds the GGA string kept for VRS, and updates the guidance labels. NMEAgsv buffers GSV
 * sentences and passes each finished cycle to the sky-plot form. NMEAgsa marks satellites in use
 * and counts them per ID range. NMEAgga copies those counts into each recorded row, so they
 * describe the GSA data received before that GGA.
 */
using System;
using System.Windows.Forms;

namespace TALRENIA
{
    public partial class Realmonitor : Form
    {
        #region //フォームclick_event
        /// <summary>
        /// Opens a new sky-plot form only when the current one is not visible, which replaces the
        /// old instance rather than re-showing it.
        /// </summary>
        private void BTN_skyplot_Click(object sender, EventArgs e)
        {
            //天空図グラフ
            if (Zahyouhyouji_form.Visible == false)
            {
                Zahyouhyouji_form = new Zahyouhyouji();
                Zahyouhyouji_form.Show();
            }
        }
        private void BTN_rec_Click(object sender, EventArgs e)
        {
            // A yellow button means recording has already started, so a second click does nothing.
            if (BTN_rec.BackColor == System.Drawing.Color.Yellow)
            {
                return;
            }
            // Each required field is checked in turn; only the first empty one is reported, and
            // nothing starts until all five have text.
            if (CMB_NO.Text == "")
            {
                MessageBox.Show("NOを入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (CMB_sessyon.Text == "")
            {
                MessageBox.Show("セッション名を選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (CMB_meisyou.Text == "")
            {
                MessageBox.Show("名称を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (TBX_Antenna_H.Text == "")
            {
                MessageBox.Show("アンテナ高を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (CMB_antenna_ichi.Text == "")
            {
                MessageBox.Show("アンテナ計測位置を選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The button turns yellow before Rec() is called, which also blocks repeated clicks.
            BTN_rec.BackColor = System.Drawing.Color.Yellow;
            Rec();
        }
        #endregion フォームclick_event

        #region //NMEA解析
        /// <summary>
        /// Parses one GGA sentence split on commas, using the time (1), latitude (2), longitude
        /// (4), fix quality (6), satellite count (7), DOP (8), altitude (9) and geoid separation
        /// (11). Any exception, such as an empty latitude on a no-fix sentence, is swallowed by the
        /// catch at the end. Fields assigned before the failing parse keep their new values, and
        /// the later steps are skipped for that sentence.
        /// </summary>
        private void NMEAgga(string txt)
        {
            try
            {
                NMEA_GGA_txt = txt;
                // StringSplitOptions.None keeps empty fields, so the indexes stay aligned with the
                // sentence layout even when values are blank.
                string[] txtdul = txt.Split(new string[] { "," }, StringSplitOptions.None);

                NMEA_gnsstime = NMEA_utcp(txtdul[1]);
                NMEA_gnsstime_utc = NMEA_utcToutc(txtdul[1]);
                double lat = Double.Parse(txtdul[2]);
                double lon = Double.Parse(txtdul[4]);
                NMEA_status = NMEA_state_to_txt(uint.Parse(txtdul[6]));
                NMEA_satellite = uint.Parse(txtdul[7]);
                NMEA_dop = double.Parse(txtdul[8]);

                double lattodd = DDmmmmTodd(lat);
                double lontodd = DDmmmmTodd(lon);
                double Z = double.Parse(txtdul[9]);
                double I = double.Parse(txtdul[11]);

                double G = GeoidZ(lattodd, lontodd);
                // Altitude plus the receiver's geoid separation gives the ellipsoidal height, and
                // subtracting the height G from GeoidZ refers it to that model instead. Example:
                // Z=50.000, I=36.700, G=36.650 gives 50.050.
                double geoheight = Z + I - G;

                NMEAGGA_x = BLXY("X", DDmmmmTodd(lat), DDmmmmTodd(lon), set_zahyoukei);
                NMEAGGA_y = BLXY("Y", DDmmmmTodd(lat), DDmmmmTodd(lon), set_zahyoukei);
                NMEAGGA_h = geoheight;

                //FIX音声
                if (NMEA_status == "RTKFix" && bool_fix == false)
                {
                    // bool_fix makes the sound play once on entering RTKFix; it is cleared
                    // whenever the status leaves RTKFix, so the next fix plays it again.
                    bool_fix = true;
                    System.Media.SystemSounds.Asterisk.Play();
                }
                else if (NMEA_status != "RTKFix")
                {
                    bool_fix = false;
                }

                // Check sequence, active only when set_tenken is "する": store a first fixed
                // position and send a reset command to the receiver, wait for a non-fix status
                // (tenken_syokika), then compare the next fixed position with the first.
                if (NMEA_status == "RTKFix" && tenken1 == false && tenken2 == false && set_tenken == "する")
                {//点検開始した最初
                    tenken_1_x = NMEAGGA_x;
                    tenken_1_y = NMEAGGA_y;
                    tenken_1_h = NMEAGGA_h;
                    tenken1 = true;
                    Response_LAB_yuudou4("点検中");
                    // WriteLine also appends the port's NewLine after the explicit CR/LF in the
                    // string.
                    serialPort1.WriteLine("rtkcommand reset\r\n");
                }
                else if (tenken_syokika == false && tenken1 == true && tenken2 == false && NMEA_status != "RTKFix" && set_tenken == "する")
                {//FIXでなくなったりしたように初期以外になったらスキップ可能
                    tenken_syokika = true;
                }
                else if (NMEA_status == "RTKFix" && tenken_syokika == true && tenken1 == true && tenken2 == false && set_tenken == "する")
                {
                    //点検の判定
                    Response_LAB_coment(NMEA_gnsstime + " " + NMEA_status + " 衛星数=" + NMEA_satellite.ToString() + " DOP=" + NMEA_dop.ToString("#0.0"));
                    tenken_2_x = NMEAGGA_x;
                    tenken_2_y = NMEAGGA_y;
                    tenken_2_h = NMEAGGA_h;
                    tenken2 = true;
                    // Tolerances are divided by 100 before comparison with the coordinate
                    // differences. With set_tenken_XY = 2, a first X of 100.012 and a second of
                    // 100.000 differ by 0.012, which is below 0.02 and passes.
                    if (Math.Abs(tenken_1_x - tenken_2_x) < set_tenken_XY / 100.0 &&
                        Math.Abs(tenken_1_y - tenken_2_y) < set_tenken_XY / 100.0 &&
                        Math.Abs(tenken_1_h - tenken_2_h) < set_tenken_H / 100.0)
                    {
                        //点検OK
                        MessageBox.Show(
                             "Dx=" + ((tenken_1_x - tenken_2_x).ToString("#0.000")) + "\r\n" +
                             "Dy=" + ((tenken_1_y - tenken_2_y).ToString("#0.000")) + "\r\n" +
                             "Dh=" + ((tenken_1_h - tenken_2_h).ToString("#0.000")) + "\r\n",
                        "点検結果", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // bool_RecBTN is set only on a passing check and is cleared again if the
                        // fix is later lost.
                        bool_RecBTN = true;
                        Response_LAB_yuudou4("点検OK");
                    }
                    else
                    {
                        //点検NG
                        MessageBox.Show(
                            "Dx=" + ((tenken_1_x - tenken_2_x).ToString("#0.000")) + "\r\n" +
                            "Dy=" + ((tenken_1_y - tenken_2_y).ToString("#0.000")) + "\r\n" +
                            "Dh=" + ((tenken_1_h - tenken_2_h).ToString("#0.000")) + "\r\n" +
                            "点検結果が設定範囲を超えています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        //点検終了
                        BTN_rec.BackColor = System.Drawing.SystemColors.ActiveCaption;
                        Response_LAB_yuudou4("点検NG");
                        // A failed check returns before recording and display updates. The flags
                        // stay set until the next non-fix sentence, when the next branch resets
                        // them and the sequence can restart.
                        return;
                    }
                }
                else if (NMEA_status != "RTKFix" && tenken_syokika == true && tenken1 == true && tenken2 == true && set_tenken == "する")
                {//点検中にFIXでなくなった
                    Response_LAB_yuudou4("Fixが途切れました");
                    tenken_syokika = false;
                    tenken1 = false;
                    tenken2 = false;
                    bool_NTRIP_BTN = false;
                    bool_RecBTN = false;
                }

                if (rec_bool == true)
                {
                    // Each of the three stop conditions ends recording, shows a message, restores
                    // the button colour and returns before anything is stored for this sentence.
                    if (set_rec_kai == "Fixのみ" && NMEA_status != "RTKFix")
                    {
                        keikajikan = 99999999;
                        MessageBox.Show("観測解がRTKFixでなかったので終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        rec_bool = false;
                        BTN_rec.BackColor = System.Drawing.SystemColors.ActiveCaption;
                        return;
                    }

                    #region //許容DOP判定
                    // The value compared with set_pdop is field 8 of the GGA sentence.
                    if (set_pdop < NMEA_dop)
                    {
                        keikajikan = 99999999;
                        MessageBox.Show("DOPが設定外のため終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        rec_bool = false;
                        BTN_rec.BackColor = System.Drawing.SystemColors.ActiveCaption;
                        return;
                    }
                    #endregion 許容DOP判定

                    #region //衛星数判定
                    if (set_saisyou > NMEA_satellite)
                    {
                        keikajikan = 99999999;
                        MessageBox.Show("衛星数が設定外のため終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        rec_bool = false;
                        BTN_rec.BackColor = System.Drawing.SystemColors.ActiveCaption;
                        return;
                    }
                    #endregion 衛星数判定

                    // The date comes from the PC clock in UTC, while the time comes from the GNSS
                    // sentence, so the two come from different clocks.
                    rec_list[rec_kaisuu, 0] = string.Format("{0:yyyy/MM/dd}", DateTime.UtcNow);
                    rec_list[rec_kaisuu, 1] = NMEA_gnsstime_utc;
                    rec_list[rec_kaisuu, 2] = NMEA_status;
                    rec_list[rec_kaisuu, 3] = lattodd.ToString("#0.0000000000");
                    rec_list[rec_kaisuu, 4] = lontodd.ToString("#0.0000000000");
                    rec_list[rec_kaisuu, 5] = geoheight.ToString("#0.0000000000");
                    rec_list[rec_kaisuu, 6] = G.ToString("#0.0000000000");
                    rec_list[rec_kaisuu, 7] = NMEA_dop.ToString();

                    // Columns 8 to 14 take the per-range satellite counts left by the most recent
                    // NMEAgsa pass.
                    rec_list[rec_kaisuu, 8] = NMEA_GSA_count_gps.ToString();
                    rec_list[rec_kaisuu, 9] = NMEA_GSA_count_sbs.ToString();
                    rec_list[rec_kaisuu, 10] = NMEA_GSA_count_glo.ToString();
                    rec_list[rec_kaisuu, 11] = NMEA_GSA_count_bds.ToString();
                    rec_list[rec_kaisuu, 12] = NMEA_GSA_count_gal.ToString();
                    rec_list[rec_kaisuu, 13] = NMEA_GSA_count_qzs.ToString();
                    rec_list[rec_kaisuu, 14] = NMEA_GSA_count_other.ToString();
                    // rec_kaisuu is the next free row of rec_list and advances by one for each
                    // accepted sentence.
                    rec_kaisuu++;
                }
                //------------------------------------VRS固定出力関連---------------------------------
                //高さを固定点の高さにしているのでNTRIP送信文字列を作成する
                if (kansokuhouhou == "VRS(固定座標指定)" && NMEA_GGA_to_VRS_syutoku == false)
                {
                    NMEA_GGA_to_VRS_syutoku = true;
                    kotei_Lat = double.Parse(Zahyou_kensaku(kotei_name, "Lat", "LatLon"));
                    kotei_Lon = double.Parse(Zahyou_kensaku(kotei_name, "Lon", "LatLon"));
                    string setlat = DDTo("dDDmm.mm", kotei_Lat).ToString("#0.0000000000");
                    string setlon = DDTo("dDDmm.mm", kotei_Lon).ToString("#0.0000000000");
                    string kakyouz = Zahyou_kensaku(kotei_name, "H", "LatLon");
                    string hougankyo = GeoidZ(kotei_Lat, kotei_Lon).ToString("#0.000");
                    kotei_sealevel = double.Parse(kakyouz);
                    kotei_geoid = double.Parse(hougankyo);
                    NMEA_GGA_to_VRS =
                    txtdul[0] + "," + txtdul[1] + "," + setlat + "," + txtdul[3] + "," + setlon + "," + txtdul[5] + "," + txtdul[6] + "," + txtdul[7] + "," + txtdul[8] + "," + kakyouz + "," + txtdul[10] + "," + hougankyo + "," + txtdul[12] + "," + txtdul[13] + "," + txtdul[14];
                }
                else if ((kansokuhouhou == "VRS(固定自動)" | kansokuhouhou == "VRS(自動)") && NMEA_GGA_to_VRS_syutoku == false && NMEA_status != "None")
                {
                    NMEA_GGA_to_VRS_syutoku = true;
                    kotei_Lat = DDmmmmTodd(lat);
                    kotei_Lon = DDmmmmTodd(lon);
                    kotei_geoid = G;
                    kotei_sealevel = geoheight;
                    NMEA_GGA_to_VRS = txtdul[0] + "," + txtdul[1] + "," + txtdul[2] + "," + txtdul[3] + "," + txtdul[4] + "," + txtdul[5] + "," + txtdul[6] + "," + txtdul[7] + "," + txtdul[8] + "," + kotei_sealevel.ToString() + "," + txtdul[10] + "," + kotei_geoid.ToString() + "," + txtdul[12] + "," + txtdul[13] + "," + txtdul[14];
                }
                // Runs on every sentence. It removes any line ending carried in by the last copied
                // field, so the stored string holds no CR or LF.
                NMEA_GGA_to_VRS = NMEA_GGA_to_VRS.Replace("\r", "");
                NMEA_GGA_to_VRS = NMEA_GGA_to_VRS.Replace("\n", "");
                //--------------------------------------------------------------------------------------
                if (jikanhyouji == true)
                {
                    Zahyouhyouji_form.realgga_hour = NMEA_gnsstime;
                    Zahyouhyouji_form.realgga_kai = NMEA_status;
                    Zahyouhyouji_form.realgga_x = NMEAGGA_x.ToString("#0.000");
                    Zahyouhyouji_form.realgga_y = NMEAGGA_y.ToString("#0.000");
                    // The displayed height subtracts ANT_isou from the computed height; the same
                    // offset is applied in both guidance modes below.
                    Zahyouhyouji_form.realgga_h = (NMEAGGA_h - ANT_isou).ToString("#0.000");
                    Zahyouhyouji_form.realgga_hdop = NMEA_dop.ToString("#0.0");
                    Zahyouhyouji_form.realgga_sat = NMEA_satellite.ToString();
                    Response_LAB_coment(NMEA_gnsstime + " " + NMEA_status + " 衛星数=" + NMEA_satellite.ToString() + " DOP=" + NMEA_dop.ToString("#0.0"));
                }
                plot_jyujimark = true;

                // Point guidance reports current minus target for each axis and names the
                // direction that reduces it. Example: current X 10.500 and target X 10.000 give a
                // = 0.5 and the label "南↓ 0.500(m)". A negative difference is negated so the label
                // always shows a positive distance.
                if (yuudou_kitenn == true)
                {//誘導基点からの位置ずれ
                    double a = NMEAGGA_x - houkouyuudou_kiten_x;
                    double b = NMEAGGA_y - houkouyuudou_kiten_y;
                    double c = NMEAGGA_h - houkouyuudou_kiten_h - ANT_isou;
                    if (a > 0)
                    {
                        // onsei_x, onsei_y and onsei_h receive the same direction and distance as
                        // the labels, without arrows.
                        onsei_x = "南" + a.ToString("#0.000");
                        Response_LAB_yuudou1("南↓ " + a.ToString("#0.000") + "(m)");
                    }
                    else
                    {
                        double d = 0 - a;
                        onsei_x = "北 " + d.ToString("#0.000");
                        Response_LAB_yuudou1("北↑ " + d.ToString("#0.000") + "(m)");
                    }
                    if (b > 0)
                    {
                        onsei_y = "西" + b.ToString("#0.000");
                        Response_LAB_yuudou2("西← " + b.ToString("#0.000") + "(m)");
                    }
                    else
                    {
                        double d = 0 - b;
                        onsei_y = "東" + d.ToString("#0.000");
                        Response_LAB_yuudou2("東→ " + d.ToString("#0.000") + "(m)");
                    }
                    if (c > 0)
                    {
                        onsei_h = "下" + c.ToString("#0.000");
                        Response_LAB_yuudou3("下↓ " + c.ToString("#0.000") + "(m)");
                    }
                    else
                    {
                        double d = 0 - c;
                        onsei_h = "上" + d.ToString("#0.000");
                        Response_LAB_yuudou3("上↑ " + d.ToString("#0.000") + "(m)");
                    }
                }
                else if (yuudou_houkou == true)
                {//誘導方向指定時バーの表示
                    double c = NMEAGGA_h - houkouyuudou_kiten_h - ANT_isou;

                    string ryouhu = Cal_sayuu(houkouyuudou_kiten_y, houkouyuudou_kiten_x, houkouyuudou_houkou_y, houkouyuudou_houkou_x, NMEAGGA_y, NMEAGGA_x);
                    double hanare = Cal_hanare(houkouyuudou_kiten_y, houkouyuudou_kiten_x, houkouyuudou_houkou_y, houkouyuudou_houkou_x, NMEAGGA_y, NMEAGGA_x);
                    double ato = Cal_hanareL(houkouyuudou_kiten_y, houkouyuudou_kiten_x, houkouyuudou_houkou_y, houkouyuudou_houkou_x, NMEAGGA_y, NMEAGGA_x);
                    //左右の判定
                    if (ryouhu == "L")
                    {
                        onsei_x = "左" + hanare.ToString("#0.000");
                        Response_LAB_yuudou1(" " + hanare.ToString("#0.000") + "(m)<線上まで 左← >");
                    }
                    else
                    {
                        onsei_x = "右" + hanare.ToString("#0.000");
                        Response_LAB_yuudou1(" " + hanare.ToString("#0.000") + "(m)<線上まで 右→ >");
                    }
                    //前後の判定
                    if (ato > 0)
                    {
                        onsei_y = "後" + ato.ToString("#0.000");
                        Response_LAB_yuudou2(" " + ato.ToString("#0.000") + "(m)<基点←目標>");
                    }
                    else
                    {
                        onsei_y = "前" + ato.ToString("#0.000");
                        Response_LAB_yuudou2(ato.ToString("#0.000") + "(m)<基点→目標>");
                    }
                    //上下
                    if (c > 0)
                    {
                        onsei_h = "下" + c.ToString("#0.000");
                        Response_LAB_yuudou3(" " + c.ToString("#0.000") + "(m)<  下↓  >");
                    }
                    else
                    {
                        double d = 0 - c;
                        onsei_h = "上" + d.ToString("#0.000");
                        Response_LAB_yuudou3(" " + d.ToString("#0.000") + "(m)<  上↑  >");
                    }
                }
                else
                {
                    // With neither guidance mode active, all three labels are blanked on every
                    // sentence.
                    Response_LAB_yuudou1("");
                    Response_LAB_yuudou2("");
                    Response_LAB_yuudou3("");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sentences accumulate in all_nmea_gsv until a "$GPGSV" sentence with message number 1
        /// arrives; the previous buffer is then parsed and drawn. The sky plot therefore shows the
        /// cycle before the one now arriving. Only that talker ID starts a new cycle, so other GSV
        /// sentences are appended to the current buffer.
        /// </summary>
        private void NMEAgsv(string txt)
        {
            string[] txtdul = txt.Split(new string[] { "," }, StringSplitOptions.None);
            if (txtdul[0] == "$GPGSV" && txtdul[2] == "1" && all_nmea_gsv != "")
            {//１行目で新しい文字列
                // The table is rebuilt each cycle and indexed by satellite number, so satellites
                // missing from the latest cycle disappear from the plot.
                List_NMEA_GSV = new int[200, 4];
                //前の文字列を画面化
                string[] nmea_gsv_dul = all_nmea_gsv.Split(new string[] { "\r" }, StringSplitOptions.None);
                // The buffer is split on CR and its last piece is skipped, so each sentence must
                // end with CR to be parsed.
                for (int a = 0; a < nmea_gsv_dul.Length - 1; a++)
                {
                    // Replacing '*' makes the checksum a separate field, keeping the final
                    // satellite value separate from it.
                    string gsvin = nmea_gsv_dul[a].Replace("*", ",");
                    string[] gsv_dul = gsvin.Split(new string[] { "," }, StringSplitOptions.None);
                    // Satellite blocks of four values start at index 4. With four satellites the
                    // line has 21 fields, 21/4 = 5, so b runs 1 to 4. With three satellites it has
                    // 17 fields, 17/4 = 4, so b runs 1 to 3.
                    for (int b = 1; b < gsv_dul.Length / 4; b++)
                    {
                        try
                        {
                            string satstr = gsv_dul[(b - 1) * 4 + 4 + 0];
                            string gsvsatnum = gsv_dul[(b - 1) * 4 + 4 + 3];
                            // Blocks with an empty satellite number or an empty fourth value are
                            // skipped. A satellite number of 200 or more throws out of range, and
                            // only that block is dropped.
                            if (satstr != "" && gsvsatnum != "")
                            {
                                int _satstr = int.Parse(satstr);
                                int _gsvsatnum = int.Parse(gsvsatnum);
                                int _elev = int.Parse(gsv_dul[(b - 1) * 4 + 4 + 1]);
                                int _azimuth = int.Parse(gsv_dul[(b - 1) * 4 + 4 + 2]);
                                List_NMEA_GSV[_satstr, 0] = _satstr;
                                List_NMEA_GSV[_satstr, 1] = _gsvsatnum;
                                List_NMEA_GSV[_satstr, 2] = _elev;
                                List_NMEA_GSV[_satstr, 3] = _azimuth;
                            }
                        }
                        catch { }
                    }
                }
                Zahyouhyouji_form.List_NMEA_GSV = List_NMEA_GSV;
                Zahyouhyouji_form.Nmea_RealToZahyou = true;
                // The first sentence of the new cycle starts the buffer. On the first call the
                // buffer is empty, so the else branch simply stores it.
                all_nmea_gsv = txt;
            }
            else
            {
                all_nmea_gsv += txt;
            }
        }

        /// <summary>
        /// NMEA_GSA_hed, set outside this method, marks the first GSA sentence of a new epoch. On
        /// that call the previous in-use array goes to the sky-plot form and the counts restart.
        /// Later GSA sentences keep adding to the same array and counts.
        /// </summary>
        private void NMEAgsa(string txt)
        {
            string[] txtdul = txt.Split(new string[] { "," }, StringSplitOptions.None);
            int satno = 0;
            if (NMEA_GSA_hed == true)
            {//gsa変数の初期化処理
                NMEA_GSA_hed = false;
                Zahyouhyouji_form.NMEA_GSA = NMEA_GSA;
                NMEA_GSA = new bool[200];
                NMEA_GSA_count_all = 0;
                NMEA_GSA_count_gps = 0;
                NMEA_GSA_count_sbs = 0;
                NMEA_GSA_count_glo = 0;
                NMEA_GSA_count_gal = 0;
                NMEA_GSA_count_bds = 0;
                NMEA_GSA_count_qzs = 0;
                NMEA_GSA_count_other = 0;
            }
            // Fields from index 3 up to the last three hold the satellite IDs in use; empty or
            // non-integer fields are ignored.
            for (int i = 3; i < txtdul.Length - 3; i++)
            {
                var res = int.TryParse(txtdul[i], out _);
                if (txtdul[i] != "")
                {
                    if (res == true)
                    {
                        //int値に変換されるか確認
                        //Int32と同じ
                        satno = int.Parse(txtdul[i]);
                        //true時利用中
                        if (satno >= 0 && satno < NMEA_GSA.Length)
                        {
                            // Only IDs 0 to 199 are marked in the 200-element array, but every
                            // parsed ID is counted.
                            NMEA_GSA[satno] = true;
                        }
                        NMEA_GSA_count_all++;
                        // Counts are assigned by ID range: up to 32 gps, 33–64 sbs, 65–96 glo,
                        // 97–136 gal, 137–192 bds, 193–202 qzs, anything higher other. For
                        // example, ID 70 counts as glo, and 0 or a negative ID counts as gps.
                        if (satno <= 32)
                        {
                            NMEA_GSA_count_gps++;
                        }
                        else if (satno <= 64)
                        {
                            NMEA_GSA_count_sbs++;
                        }
                        else if (satno <= 96)
                        {
                            NMEA_GSA_count_glo++;
                        }
                        else if (satno <= 136)
                        {
                            NMEA_GSA_count_gal++;
                        }
                        else if (satno <= 192)
                        {
                            NMEA_GSA_count_bds++;
                        }
                        else if (satno <= 202)
                        {
                            NMEA_GSA_count_qzs++;
                        }
                        else
                        {
                            NMEA_GSA_count_other++;
                        }
                    }
                }
            }
        }
        #endregion NMEA解析
    }
}
