/*
 * Starts the program only when no other instance is detected, first by a named mutex and then by
 * scanning open window titles, and shows a message and exits otherwise. It then reads the last
 * line of conf_genba.ini as genbaname and uses that to find a flag file under work, which decides
 * whether Home or Nsever is run.
 */
namespace TALRENIA
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using System.IO;
    using System.Diagnostics;

    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
           
            Encoding sjisEnc = System.Text.Encoding.GetEncoding("shift_jis");
            System.Threading.Mutex myMutex = null;

            myMutex = new System.Threading.Mutex(false, "MYSOFTWARE_001");
            // A zero timeout makes WaitOne return at once; false means another process already
            // holds this named mutex.
            if (!myMutex.WaitOne(0, false))
            {
                MessageBox.Show("このアプリケーションは複数起動できません。");
                return;
            }

            //開いているウィンドウのタイトルを確認
            foreach (Process p in Process.GetProcesses())
            {
                if (p.MainWindowHandle != System.IntPtr.Zero)
                {
                    // The non-short-circuit | still evaluates every comparison; a match on any
                    // listed title counts as a running instance, and that title is added to the
                    // message.
                    if (
                    p.MainWindowTitle == "基 準 局 設 定" |
                    p.MainWindowTitle == "COMポート" |
                    p.MainWindowTitle == "外部出力ポート選択" |
                    p.MainWindowTitle == "観測データ表示" |
                    p.MainWindowTitle == "ホーム" |
                    p.MainWindowTitle == "License" |
                    p.MainWindowTitle == "NTRIP Sever"|
                    p.MainWindowTitle == "設定確認"|
                    p.MainWindowTitle == "リアルタイム観測"|
                    p.MainWindowTitle == "現場選択・観測条件設定"|
                    p.MainWindowTitle == "スタティック（静止観測)"|
                    p.MainWindowTitle == "座標入力")

                    {
                        MessageBox.Show("このアプリケーションは複数起動できません。\r\n"+p.MainWindowTitle);
                        return;
                    }
                }
            }


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //プログラムの起動
            string genbaname = "";
            string path = AppDomain.CurrentDomain.BaseDirectory;
            bool serveringflag = false;

            try
            {

                StreamReader sr_s = new StreamReader(path + "\\config\\conf_genba.ini", sjisEnc);

                // Only the last line read is kept; an empty file leaves genbaname as "", and a
                // missing file is swallowed by the catch.
                while (sr_s.Peek() >= 0)
                {
                    genbaname = sr_s.ReadLine();
                }

                sr_s.Close();
            }
            catch
            {

            }
            try
            {

                // For example, genbaname "A" gives path + "work\A\conf_home_ntrip_sever_auto.ini".
                StreamReader sr_s = new StreamReader(path + "work\\" + genbaname + "\\conf_home_ntrip_sever_auto.ini", sjisEnc);

                while (sr_s.Peek() >= 0)
                {
                    // Each line overwrites the flag, so only the last line counts: lines "0","1"
                    // give true and "1","0" give false; a missing file leaves false.
                    if (sr_s.ReadLine() == "1")
                    {
                        serveringflag = true;
                    }
                    else
                    {
                        serveringflag = false;
                    }
                }

                sr_s.Close();
                sr_s.Dispose();
            }
            catch
            {

            }
            if (!serveringflag)
            {
                Application.Run(new Home());
            }
            else
            {
                Application.Run(new Nsever());
            }
            // Reached only after the form's message loop ends.
            myMutex.ReleaseMutex();
        }

       
    }
}
