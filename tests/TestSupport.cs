using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one UI thread and one program folder: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TALRENIA.Tests
{
    /// <summary>
    /// What the tests share: the program's own folder (config/ and work/ beside the exe, as the
    /// program reads them through AppDomain.BaseDirectory), private members by reflection, and
    /// the message boxes that the code shows, closed and collected.
    /// </summary>
    public static class TestSupport
    {
        public static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");
        public static readonly string Root = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>The observation settings of a new site, 45 lines at the positions Realmonitor.SetRead reads.</summary>
        public static string[] SettingLines()
        {
            string[] lines = new string[45];
            for (int i = 0; i < lines.Length; i++) lines[i] = "reserved";
            lines[0] = "9:IX"; lines[1] = "BX316"; lines[2] = "R001"; lines[3] = "TRSAX3702"; lines[4] = "A001";
            lines[5] = "なし"; lines[8] = "GSIGEO2011"; lines[10] = "15"; lines[11] = "1"; lines[12] = "3";
            lines[13] = "5"; lines[14] = "5.0"; lines[15] = "Fixのみ"; lines[20] = "しない"; lines[21] = "2";
            lines[22] = "3"; lines[28] = "127.0.0.1"; lines[29] = "2101"; lines[30] = "MOUNT";
            lines[31] = "user"; lines[32] = "pass";
            for (int i = 37; i <= 44; i++) lines[i] = "0";
            return lines;
        }

        /// <summary>Makes the site current, with fresh folders and the given settings.</summary>
        public static string Site(string name, string[] settings = null)
        {
            Directory.CreateDirectory(Root + "config");
            File.WriteAllText(Root + "config/conf_genba.ini", name + "\r\n", Sjis);
            string dir = Root + "work/" + name + "/";
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            File.WriteAllLines(dir + "conf_setting.ini", settings ?? SettingLines(), Sjis);
            return dir;
        }

        public static object Get(object target, string name)
        {
            return Field(target.GetType(), name).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Field(target.GetType(), name).SetValue(target, value);
        }

        static FieldInfo Field(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return f;
            }
            throw new MissingFieldException(type.Name, name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null)
                {
                    try { return m.Invoke(target, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        public static T Control<T>(object form, string name) where T : class
        {
            return (T)Get(form, name);
        }

        /// <summary>
        /// Runs the action on this thread; every message box it shows meanwhile is closed (with
        /// the given answer, if any), and their texts are returned in order.
        /// </summary>
        public static List<string> Dialogs(Action action, DialogResult answer = DialogResult.None)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
            closer.Interval = 50;
            closer.Tick += (s, e) =>
            {
                foreach (Form f in OpenMessageBoxes())
                {
                    texts.Add(MessageText(f));
                    if (answer != DialogResult.None) f.DialogResult = answer;
                    f.Close();
                }
            };
            closer.Start();
            try { action(); }
            finally { closer.Stop(); closer.Dispose(); }
            return texts;
        }

        static List<Form> OpenMessageBoxes()
        {
            List<Form> found = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox")) found.Add(f);
            }
            return found;
        }

        static string MessageText(Form box)
        {
            FieldInfo f = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return f != null ? (string)f.GetValue(box) : box.Text;
        }

        /// <summary>Builds a screen as its button does, closing the demo notice it shows.</summary>
        public static T Open<T>() where T : Form, new()
        {
            T form = null;
            Dialogs(() => form = new T());
            return form;
        }

        /// <summary>The RTK screen, shown, of a fresh site with no points, the given receiver port entry and settings.</summary>
        public static Realmonitor OpenRealmonitor(string site, string comEntry, string[] settings = null)
        {
            string dir = Site(site, settings);
            File.WriteAllText(dir + "data_zahyou.txt", "", Sjis);
            if (comEntry != null) File.WriteAllText(dir + "conf_com.ini", comEntry + "\r\n", Sjis);
            Realmonitor real = Open<Realmonitor>();
            real.Show();
            return real;
        }

        /// <summary>
        /// 接続 for 単点観測 in VRS(自動), as the RTK screen's user does; returns once the receiver
        /// is set up and the screen is usable again. Message boxes are the caller's to close.
        /// </summary>
        public static void Connect(Realmonitor real)
        {
            Control<ComboBox>(real, "CMB_kansoku_houhou").Text = "VRS(自動)";
            Control<ComboBox>(real, "CMB_sagyou").Text = "単点観測";
            Control<Button>(real, "BTN_setsuzoku").PerformClick();
            WaitFor(() => (bool)Get(real, "kekka") && real.Enabled, 30000);
        }

        /// <summary>
        /// Disposes a screen with the timers and forms it holds: its timers go on ticking after
        /// the form itself is disposed.
        /// </summary>
        public static void Discard(Form form)
        {
            foreach (FieldInfo f in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object value = f.GetValue(form);
                if (value is System.Windows.Forms.Timer || value is System.Timers.Timer || value is Form)
                {
                    ((IDisposable)value).Dispose();
                }
            }
            form.Dispose();
        }

        /// <summary>
        /// Runs Program.Main as the program starts; once its first screen is shown, the action runs
        /// on it (message boxes closed), then every form is disposed and the start ends.
        /// </summary>
        public static Form RunMain(Action<Form> whenShown)
        {
            Form started = null;
            System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer { Interval = 200 };
            driver.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Visible && (f is Home || f is Nsever)) started = f;
                }
                if (started == null) return;
                driver.Stop();
                Dialogs(() => whenShown(started));
                foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>())) Discard(f);
                Application.ExitThread();
            };
            driver.Start();
            Dialogs(() => typeof(Home).Assembly.GetType("TALRENIA.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
            driver.Dispose();
            return started;
        }

        /// <summary>Starts stubs/receiver.py with its port link in the program's folder.</summary>
        public static Process StartReceiver(string port, string arguments = "")
        {
            ProcessStartInfo info = new ProcessStartInfo("python3", "receiver.py " + port + " " + arguments);
            info.WorkingDirectory = Root;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process receiver = Process.Start(info);
            receiver.OutputDataReceived += (s, e) => { };
            receiver.BeginOutputReadLine();
            Assert.True(WaitFor(() => File.Exists(Root + port), 5000));
            return receiver;
        }

        public static void StopReceiver(Process receiver, string port)
        {
            receiver.Kill();
            receiver.WaitForExit();
            File.Delete(Root + port);
        }

        /// <summary>Lets queued UI work (BeginInvoke, timers) run for the given time.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                if (condition()) return true;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }
    }
}
