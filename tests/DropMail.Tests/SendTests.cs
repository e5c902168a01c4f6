/*
 * Runs the DropMail main form end to end against a local SMTP script started for each test. The
 * constructor starts the script, trusts only its certificate, saves fixed settings and writes a
 * small PNG to drop. A UI timer closes stray framework dialogs and records their captions. Tests
 * fire drag events by reflection and pump messages until the title leaves the sending state. They
 * then check the mails parsed from the script's output, the AUTH/message transcript, the Shift-JIS
 * log and the reloaded settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DropMail.Properties;
using MimeKit;
using Xunit;
using static DropMail.Tests.AppTests;

namespace DropMail.Tests
{
    public class SendTests : IDisposable
    {
        //SMTPサーバーは smtp_tls.py: STARTTLS と AUTH を受け、認証とメールを TLS の有無とともに標準出力に出す
        readonly Process smtpd;
        /// <summary>
        /// Filled on the process output thread; both this list and transcript are guarded by
        /// locking on this list.
        /// </summary>
        readonly List<MimeMessage> received = new List<MimeMessage>();
        /// <summary>
        /// Holds only the AUTH and MESSAGE FOLLOWS lines, in arrival order, so a test can compare
        /// them with TlsSession to check that every session used TLS.
        /// </summary>
        readonly List<string> transcript = new List<string>();
        //認証とメールが TLS で届いた1回の送信
        static readonly string[] TlsSession = { "AUTH tls=True taro secret", "---------- MESSAGE FOLLOWS tls=True ----------" };
        /// <summary>
        /// Buffer for the message being captured; it stays null until the first MESSAGE FOLLOWS
        /// line, so earlier output is dropped.
        /// </summary>
        StringBuilder receiving;
        /// <summary>
        /// Deleted in the constructor, so each test reads only the log lines its own sends wrote.
        /// </summary>
        readonly string logFile = AppDomain.CurrentDomain.BaseDirectory + "SendLog.csv";
        readonly string photo = Path.Combine(Path.GetTempPath(), "photo.png");
        readonly List<string> captions = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it can close forms even while a modal
        /// loop is running.
        /// </summary>
        readonly System.Windows.Forms.Timer messageCloser = new System.Windows.Forms.Timer { Interval = 100 };

        public SendTests()
        {
            int port = ClosedPort();
            string cert = Path.Combine(Path.GetTempPath(), "dropmail-test-smtp.pem");
            smtpd = StartPython("-u " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../smtp_tls.py") + " " + port + " " + cert, port);
            // Trust is pinned to the hash of the script's certificate, so the TLS handshake passes
            // without installing the certificate. The callback is process-wide, which is why
            // Dispose clears it.
            string trusted = new X509Certificate(cert).GetCertHashString();
            ServicePointManager.ServerCertificateValidationCallback = (s, certificate, chain, errors) => certificate.GetCertHashString() == trusted;
            // The handler is attached before BeginOutputReadLine, so no line can arrive unhandled.
            smtpd.OutputDataReceived += (s, e) => Receive(e.Data);
            smtpd.BeginOutputReadLine();

            ResetSettings();
            Settings.Default.MyName = "Taro";
            Settings.Default.MyAddress = "taro@example.com";
            Settings.Default.SMTP_Name = "127.0.0.1";
            Settings.Default.Port_No = port.ToString();
            Settings.Default.UserID = "taro";
            Settings.Default.Password = "secret";
            Settings.Default.SendName = "Hanako";
            Settings.Default.Send_Address = "hanako@example.com";
            Settings.Default.Title_Txt = "写真";
            Settings.Default.Contents_Txt = "写真を送ります";
            // Saving lets a later Reload in a test show whether the app itself persisted a new
            // value.
            Settings.Default.Save();
            File.Delete(logFile);
            // A real 2×2 PNG gives a file to drop and bytes to compare with the decoded
            // attachment.
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(2, 2))
                image.Save(photo, System.Drawing.Imaging.ImageFormat.Png);
            //メッセージボックスは表示されたら題名を記録して閉じる
            messageCloser.Tick += (s, e) =>
            {
                // ToArray copies the collection, because Close removes forms from OpenForms while
                // the loop runs. Only visible forms whose type comes from the Windows Forms
                // assembly are closed; the app's own forms are skipped.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    if (form.Visible && form.GetType().Assembly == typeof(Form).Assembly)
                    {
                        captions.Add(form.Text);
                        form.Close();
                    }
            };
            messageCloser.Start();
        }

        public void Dispose()
        {
            // The timer goes first so it cannot act on forms while they are disposed.
            messageCloser.Dispose();
            DisposeForms();
            smtpd.Kill();
            ServicePointManager.ServerCertificateValidationCallback = null;
        }

        void Receive(string line)
        {
            // A null line signals that the output stream has ended.
            if (line == null)
                return;
            if (line.StartsWith("AUTH ") || line.StartsWith("---------- MESSAGE FOLLOWS "))
                lock (received)
                    transcript.Add(line);
            // A MESSAGE FOLLOWS line starts a fresh buffer, and the END line parses it. Other
            // lines after the first start are appended with CRLF, which rebuilds the raw message
            // for MimeKit.
            if (line.StartsWith("---------- MESSAGE FOLLOWS "))
                receiving = new StringBuilder();
            else if (line == "------------ END MESSAGE ------------")
                lock (received)
                    received.Add(MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(receiving.ToString()))));
            else if (receiving != null)
                receiving.Append(line).Append("\r\n");
        }

        MimeMessage[] Received(int count)
        {
            // After count mails arrive, the extra 200 ms lets a late unexpected mail land too, so
            // the Single() checks in tests would catch it.
            PumpUntil(() => { lock (received) return received.Count >= count; });
            Thread.Sleep(200);
            lock (received)
                return received.ToArray();
        }

        static DragEventArgs DragArgs(DataObject data)
        {
            // The effect starts as None, so a DragEnter handler that accepts must change it.
            return new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        }

        static void Raise(Control control, string method, DragEventArgs args)
        {
            // OnDragEnter and OnDragDrop are protected on Control, so reflection calls them to run
            // the form's handlers without a real drag.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        void Drop(Form1 form)
        {
            Raise(Find<PictureBox>(form, "pictureBox1"), "OnDragDrop", DragArgs(new DataObject(DataFormats.FileDrop, new[] { photo })));
        }

        //ドロップして送信の完了（タイトルが [送信中] でなくなる）まで待つ
        void DropAndWait(Form1 form)
        {
            Drop(form);
            PumpUntil(() => form.Text != "DropMail [送信中]");
        }

        string[] LogLines()
        {
            // Decoded as Shift-JIS so the Japanese status words compare equal.
            return File.ReadAllLines(logFile, Encoding.GetEncoding("shift_jis"));
        }

        [Fact]
        public void Send_DroppedFileArrivesAsMailAndIsLogged()
        {
            // A count of 3 must show up as No.3 in the subject, as the first log field and in the
            // title, and be stored as 4 afterwards.
            Settings.Default.SendCount = 3;
            Form1 form = ShowForm1();

            DropAndWait(form);

            MimeMessage mail = Received(1).Single();
            Assert.Equal("\"Taro\" <taro@example.com>", mail.From.ToString());
            Assert.Equal("\"Hanako\" <hanako@example.com>", mail.To.ToString());
            Assert.Equal("写真 <No.3>", mail.Subject);
            Assert.StartsWith("写真を送ります", mail.TextBody);
            Assert.Contains("送信元IP：", mail.TextBody);
            MimePart attached = (MimePart)mail.Attachments.Single();
            Assert.Equal("photo.png", attached.FileName);
            MemoryStream content = new MemoryStream();
            attached.Content.DecodeTo(content);
            Assert.Equal(File.ReadAllBytes(photo), content.ToArray());
            // Exactly one AUTH and one message, both under TLS.
            Assert.Equal(TlsSession, transcript);

            Assert.Equal("DropMail [完了:3]", form.Text);
            string[] log = LogLines();
            Assert.Single(log);
            Assert.StartsWith("3,", log[0]);
            Assert.EndsWith(",正常送信,hanako@example.com," + photo, log[0]);
            // Reload rereads the stored value, which proves the app saved the incremented count.
            Settings.Default.Reload();
            Assert.Equal(4, Settings.Default.SendCount);
            Assert.True(Find<Button>(form, "btn_Setting").Enabled);
            Assert.True(Find<Button>(form, "btn_End").Enabled);
            Assert.False(Find<Button>(form, "btn_Cancel").Enabled);
        }

        [Fact]
        public void DragEnter_AcceptsFilesOnly()
        {
            PictureBox picture = Find<PictureBox>(ShowForm1(), "pictureBox1");
            DragEventArgs file = DragArgs(new DataObject(DataFormats.FileDrop, new[] { photo }));
            DragEventArgs text = DragArgs(new DataObject(DataFormats.Text, "photo"));

            Raise(picture, "OnDragEnter", file);
            Raise(picture, "OnDragEnter", text);

            // Only file-drop data is accepted; text leaves the effect at None.
            Assert.Equal(DragDropEffects.All, file.Effect);
            Assert.Equal(DragDropEffects.None, text.Effect);
        }

        [Fact]
        public void Send_MissingSettingShowsSettingErrorAndSendsNothing()
        {
            // An empty sender address makes the drop end in a settings error dialog, which the
            // timer closes and records.
            Settings.Default.MyAddress = "";
            Form1 form = ShowForm1();

            Drop(form);
            // This path leaves the title unchanged, so there is nothing to poll; the test waits a
            // fixed 500 ms and pumps once.
            Thread.Sleep(500);
            Application.DoEvents();

            Assert.Equal(new[] { "設定エラー" }, captions);
            Assert.Empty(received);
            Assert.Equal("DropMail", form.Text);
        }

        [Fact]
        public void Send_NoServerLogsErrorAndKeepsCount()
        {
            // Another ClosedPort value with no server on it. Per the assertions, the send fails,
            // the title shows the error with count 5, and the count is not advanced.
            Settings.Default.Port_No = ClosedPort().ToString();
            Settings.Default.SendCount = 5;
            Form1 form = ShowForm1();

            DropAndWait(form);

            Assert.Equal("DropMail [エラー:5]", form.Text);
            Assert.EndsWith(",送信エラー,hanako@example.com," + photo, LogLines().Single());
            Settings.Default.Reload();
            Assert.Equal(5, Settings.Default.SendCount);
            Assert.True(Find<Button>(form, "btn_End").Enabled);
        }

        [Fact]
        public void Cancel_DuringSendResetsWindow()
        {
            Form1 form = ShowForm1();
            Drop(form);
            // Drop returns while the send is still running, so Cancel is enabled at this point.
            Assert.True(Find<Button>(form, "btn_Cancel").Enabled);

            Find<Button>(form, "btn_Cancel").PerformClick();

            Assert.False(Find<Button>(form, "btn_Cancel").Enabled);
            Assert.True(Find<Button>(form, "btn_Setting").Enabled);
            Assert.True(Find<Button>(form, "btn_End").Enabled);
            Assert.True(Find<PictureBox>(form, "pictureBox1").AllowDrop);
            Assert.Null(Find<PictureBox>(form, "pictureBox1").ImageLocation);
            // Waits for the aborted send to finish so it cannot spill into the next test.
            PumpUntil(() => form.Text != "DropMail [送信中]");
        }

        [Fact]
        public void Cancel_CancelledCompletionIsLogged()
        {
            // No drop happens here, so the logged file name and number come from these settings.
            Settings.Default.SendFileName = photo;
            Settings.Default.SendCount = 7;
            Form1 form = ShowForm1();
            MailMessage msg = new MailMessage("taro@example.com", "hanako@example.com", "写真 <No.7>", "");

            // The completion handler is called directly with Cancelled set to true, the same as a
            // cancelled send completing.
            typeof(Form1).GetMethod("sc_SendCompleted", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, new AsyncCompletedEventArgs(null, true, msg) });

            Assert.Equal("DropMail [中止:7]", form.Text);
            string cancelled = LogLines()[0];
            Assert.StartsWith("7,", cancelled);
            Assert.EndsWith(",送信中止,hanako@example.com," + photo, cancelled);
        }

        [Fact]
        public void Regist_AfterTenSendsRegistersThenSendsTheFile()
        {
            // At 11 the registration form appears before sending; the next test shows that 10 does
            // not trigger it.
            Settings.Default.SendCount = 11;
            Form1 form = ShowForm1();
            WhenShown<Form3>(f3 => Find<Button>(f3, "btn_Regist").PerformClick());

            DropAndWait(form);

            // The registration mail comes first, then the photo, each in its own TLS session;
            // answering Regist stores Mail as yes.
            MimeMessage[] mails = Received(2);
            Assert.Equal(2, mails.Length);
            MimeMessage regist = mails[0];
            Assert.Equal("register@dropmail.example", regist.To.ToString());
            Assert.Contains("MyAddress : taro@example.com", regist.TextBody);
            Assert.Contains("SMTP_Name : 127.0.0.1", regist.TextBody);
            Assert.Equal("写真 <No.11>", mails[1].Subject);
            Assert.Equal(TlsSession.Concat(TlsSession), transcript);
            Settings.Default.Reload();
            Assert.Equal("yes", Settings.Default.Mail);
        }

        [Fact]
        public void Regist_NotAskedBeforeEleventhSend()
        {
            Settings.Default.SendCount = 10;
            Form1 form = ShowForm1();
            bool asked = false;
            System.Windows.Forms.Timer watch = WhenShown<Form3>(f3 => { asked = true; f3.Close(); });

            DropAndWait(form);
            // The watcher is disposed so it cannot react to forms in later tests.
            watch.Dispose();

            Assert.False(asked);
            Assert.Equal("写真 <No.10>", Received(1).Single().Subject);
        }

        [Fact]
        public void Regist_QuitLeavesMailNo()
        {
            Settings.Default.SendCount = 11;
            Form1 form = ShowForm1();
            // Quitting the form still sends the photo and stores Mail as no.
            WhenShown<Form3>(f3 => Find<Button>(f3, "btn_Quit").PerformClick());

            DropAndWait(form);

            Assert.Equal("写真 <No.11>", Received(1).Single().Subject);
            Settings.Default.Reload();
            Assert.Equal("no", Settings.Default.Mail);
        }
    }
}
