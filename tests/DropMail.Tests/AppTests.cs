/*
 * Drives the DropMail forms in-process with xUnit, checking what they show and what they leave in
 * the persisted user settings. Each test starts from default settings written to disk, shows a
 * Form1, and asserts after Settings.Default.Reload so only saved values count. Form2 is handled by
 * a UI timer that acts on it once it is visible. Network checks point the default web proxy at a
 * local python3 stub or at a closed port. Tests run one at a time because they share
 * Settings.Default, the default proxy and the open-form list.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DropMail.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DropMail.Tests
{
    public class AppTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so every test begins from defaults.
        /// </summary>
        public AppTests()
        {
            ResetSettings();
        }

        //Mono の Reset() は保存済みの値を既定値に戻さないため、既定値を書いて保存する
        internal static void ResetSettings()
        {
            // Each string default goes through the type's converter, e.g. "False" becomes false
            // for Window_TopSet and "1" becomes 1 for SendCount.
            foreach (SettingsProperty property in Settings.Default.Properties)
                Settings.Default[property.Name] = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString((string)property.DefaultValue);
            Settings.Default.Save();
        }

        public void Dispose()
        {
            DisposeForms();
        }

        internal static void DisposeForms()
        {
            // The list is copied first because disposing a form removes it from OpenForms during
            // the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too; with no match, indexing [0] throws instead of
            // returning null.
            return (T)parent.Controls.Find(name, true)[0];
        }

        //モーダル画面が開いたら action を実行する
        internal static Timer WhenShown<T>(Action<T> action) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it still fires while the dialog's
            // own message loop is running.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form is T && form.Visible)
                    {
                        // Stopped and disposed before the action so the action runs once, even if
                        // its click closes the dialog while further ticks are due.
                        timer.Stop();
                        timer.Dispose();
                        action((T)form);
                        return;
                    }
            };
            timer.Start();
            return timer;
        }

        internal static void PumpUntil(Func<bool> done)
        {
            DateTime limit = DateTime.Now.AddSeconds(30);
            // Pumps messages every 10 ms for up to 30 seconds; the assert below fails the test if
            // the condition never became true.
            while (!done() && DateTime.Now < limit)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(done());
        }

        internal static int ClosedPort()
        {
            // Port 0 lets the OS pick a free port; stopping the listener leaves that port closed
            // until a server binds it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        //python3 でサーバーを起動し、port で接続を受けるまで待つ
        internal static Process StartPython(string arguments, int port)
        {
            Process server = Process.Start(new ProcessStartInfo("python3", arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            server.BeginErrorReadLine();
            // Retries a plain TCP connect until the stub accepts, so the test does not race the
            // python3 start-up.
            PumpUntil(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
            return server;
        }

        internal static Form1 ShowForm1()
        {
            Form1 form = new Form1();
            form.Show();
            // Handles pending messages so work queued while showing the form runs before the test
            // checks results.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void Start_SetsIconPictureAndSavesAppPath()
        {
            Form1 form = ShowForm1();

            MemoryStream shown = new MemoryStream(), resource = new MemoryStream();
            form.Icon.Save(shown);
            Resources.DropMail.Save(resource);
            // Compares saved icon bytes, since two Icon objects from separate loads are not equal
            // as references.
            Assert.Equal(resource.ToArray(), shown.ToArray());
            Assert.NotNull(Find<PictureBox>(form, "pictureBox1").Image);
            Settings.Default.Reload();
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.App_Path);
        }

        [Fact]
        public void Start_StoresPublicIPFromCheckIPService()
        {
            int port = ClosedPort();
            // The stub path is relative to the test output directory, five levels up.
            string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/checkip.py");
            Process checkip = StartPython(stub + " " + port, port);
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            try
            {
                ShowForm1();
            }
            finally
            {
                // Restored in finally so a failure cannot leave later tests using the stub proxy
                // or a running stub process.
                WebRequest.DefaultWebProxy = proxy;
                checkip.Kill();
            }

            Settings.Default.Reload();
            Assert.Equal("127.0.0.1", Settings.Default.MyIP);
        }

        [Fact]
        public void Start_CheckIPFailureStoresNotAvailable()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Nothing listens on this port, so any request sent through the proxy fails.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ClosedPort());
            try
            {
                ShowForm1();
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }

            Settings.Default.Reload();
            Assert.Equal("取得不可3", Settings.Default.MyIP);
            Assert.NotEqual("", Settings.Default.ErrMsg);
        }

        /// <summary>
        /// Each name is both a string setting and, prefixed with "txt_", the name of its Form2 text
        /// box.
        /// </summary>
        static readonly string[] SettingNames = { "MyName", "MyAddress", "SMTP_Name", "Port_No", "UserID",
            "Password", "SendName", "Send_Address", "Title_Txt", "Contents_Txt" };

        [Fact]
        public void Setting_ShowsSavedValuesAndSavesWhatIsTyped()
        {
            foreach (string name in SettingNames)
                Settings.Default[name] = name + "-saved";
            Settings.Default.Save();
            Form1 form = ShowForm1();
            string[] shown = null;
            // Starts true so the assert below proves the form showed the default false.
            bool topSetShown = true;
            // Armed before the click, so the timer is already running when the click opens the
            // dialog.
            WhenShown<Form2>(f2 =>
            {
                shown = SettingNames.Select(name => Find<TextBox>(f2, "txt_" + name).Text).ToArray();
                topSetShown = Find<CheckBox>(f2, "chk_Window_TopSet").Checked;
                foreach (string name in SettingNames)
                    Find<TextBox>(f2, "txt_" + name).Text = name + "-typed";
                Find<CheckBox>(f2, "chk_Window_TopSet").Checked = true;
                Find<Button>(f2, "btn_Save").PerformClick();
            });
            Find<Button>(form, "btn_Setting").PerformClick();

            Assert.Equal(SettingNames.Select(name => name + "-saved"), shown);
            Assert.False(topSetShown);
            Settings.Default.Reload();
            Assert.Equal(SettingNames.Select(name => name + "-typed"), SettingNames.Select(name => (string)Settings.Default[name]));
            Assert.True(Settings.Default.Window_TopSet);
        }

        [Fact]
        public void Setting_CancelChangesNothing()
        {
            Settings.Default.MyName = "Taro";
            Settings.Default.Save();
            Form1 form = ShowForm1();
            WhenShown<Form2>(f2 =>
            {
                Find<TextBox>(f2, "txt_MyName").Text = "Jiro";
                Find<Button>(f2, "btn_Cancel").PerformClick();
            });
            Find<Button>(form, "btn_Setting").PerformClick();

            Settings.Default.Reload();
            Assert.Equal("Taro", Settings.Default.MyName);
        }

        [Fact]
        public void End_SavesWindowPositionAndClearsSendFileName()
        {
            // Set in memory only; the End button is expected to clear and save it.
            Settings.Default.SendFileName = "photo.jpg";
            Form1 form = ShowForm1();
            form.Location = new System.Drawing.Point(30, 40);
            // Lets the move take effect before End reads the position.
            Application.DoEvents();

            Find<Button>(form, "btn_End").PerformClick();

            Settings.Default.Reload();
            Assert.Equal(30, Settings.Default.Window_Left);
            Assert.Equal(40, Settings.Default.Window_Top);
            Assert.Equal("", Settings.Default.SendFileName);
            Assert.True(form.IsDisposed);
        }
    }
}
