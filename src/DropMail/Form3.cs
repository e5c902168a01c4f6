/*
 * Shows a fixed-size registration dialog whose only exits are its two buttons, and registers the
 * user by emailing the stored mail settings. Clicking register runs Err_Check, which tests the
 * settings in a fixed order and either reports the first gap through Setting_Err or calls
 * SendMail_Exec. That method configures the shared SmtpClient from the same settings and sends
 * asynchronously. The outcome arrives later in sc_SendCompleted, which reports it, records success
 * in the Mail setting and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using System.Net;

namespace DropMail
{
    public partial class Form3 : Form
    {
         /// <summary>
         /// Created on the first send and kept for the form's lifetime, so a repeated click reuses
         /// it and the SendCompleted handler is attached only once.
         /// </summary>
         SmtpClient sc = null;

        //コンストラクタ 
        public Form3()
        {
            InitializeComponent();
        }


        //ロード時
        private void Form3_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.DropMail;
        }

        //閉じるボタン
        private void btn_Quit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //ユーザー登録ボタン
        private void btn_Regist_Click(object sender, EventArgs e)
        {
            Err_Check();
        }

        //セットアップメール発行
        private void SendMail_Exec()
        {

            //送信元アドレスを作成
            string sndFrom = Properties.Settings.Default.MyName + " <" + Properties.Settings.Default.MyAddress + ">";

            //メッセージ作成
            MailMessage message = new MailMessage();


            //送信元アドレス
            message.From = new MailAddress(sndFrom);


            //宛先
            message.To.Add(new MailAddress("register@dropmail.example"));

            //件名 
            message.Subject = "DropMailユーザー登録";

            //本文
            message.Body = "DropMail ユーザー登録" + Environment.NewLine +
                            "MyName : " + Properties.Settings.Default.MyName + Environment.NewLine +
                            "MyAddress : " + Properties.Settings.Default.MyAddress + Environment.NewLine +
                            "SendName : " + Properties.Settings.Default.SendName + Environment.NewLine +
                            "Send_Address : " + Properties.Settings.Default.Send_Address + Environment.NewLine +
                            "Contents_Txt" + Environment.NewLine +
                            Properties.Settings.Default.Contents_Txt + Environment.NewLine +
                            "SMTP_Name : " + Properties.Settings.Default.SMTP_Name + Environment.NewLine +
                            "Port_No : " + Properties.Settings.Default.Port_No + Environment.NewLine +
                            "MyIP : " + Properties.Settings.Default.MyIP;

            //SMTPサーバーの設定
            if (sc == null)
            {
                sc = new SmtpClient();
                sc.SendCompleted += new SendCompletedEventHandler(sc_SendCompleted);
            }

            // Host, port and credentials are reassigned on every send, so the reused client picks
            // up settings changed between attempts.
            sc.Host = Properties.Settings.Default.SMTP_Name;
            // int.Parse throws FormatException for a non-numeric port such as "25a"; the exception
            // leaves this method before SendAsync and before Err_Check updates the title.
            sc.Port = int.Parse(Properties.Settings.Default.Port_No);
            // The timeout is 60 * 1000 = 60000 ms. The message is passed as the user state so the
            // completion handler can dispose it.
            sc.Timeout = 60 * 1000;
            //接続時の資格情報を渡す
            sc.Credentials = new NetworkCredential(Properties.Settings.Default.UserID, Properties.Settings.Default.Password); //認証パスワード
            //接続の活性状態が続く最大時間を設定
            if (Type.GetType("Mono.Runtime") == null) sc.ServicePoint.MaxIdleTime = 1;
            //SSL(STARTTLS)を使用する
            sc.EnableSsl = true;

            //送信
            sc.SendAsync(message, message);
        }

        //送信完了処理
        private void sc_SendCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // This is the message passed as the user state to SendAsync, returned here for
            // disposal.
            MailMessage msg = (MailMessage)e.UserState;
            // SendCompleted is raised through the synchronization context captured by SendAsync,
            // here the UI thread, so the handler can change the title and show dialogs; exactly
            // one of the three branches runs.
            if (e.Cancelled)
            {
                this.Text = "ユーザー登録エラー";
                MessageBox.Show("ユーザー登録はキャンセルされました。");
            }
            else if (e.Error != null)
            {
                this.Text = "ユーザー登録エラー";
                MessageBox.Show("ユーザー登録でエラーが発生しました。" + Environment.NewLine +
                                "メール設定を確認してください。");
                // The detail goes only to the console; the dialog keeps the generic wording.
                Console.WriteLine(e.Error.Message);
            }
            else
            {
                //送信完了 
                this.Text = "ユーザー登録が完了しました";
                // Only this branch sets Mail to "yes" and saves it at once, so registration is
                // remembered across restarts; the other branches leave the form open for another
                // try.
                MessageBox.Show("ユーザー登録が完了しました。" + Environment.NewLine + "ご登録ありがとうございました！");

                //ユーザー登録した瞬間フラグをたてる
                Properties.Settings.Default.Mail = "yes";
                //すぐに保存
                Properties.Settings.Default.Save();

                //閉じる
                msg.Dispose();
                this.Close();

            }

            msg.Dispose();
        }

        //エラーチェック
        private void Err_Check()
        {

            // Checks run in this order: SendFileName not null, then MyAddress, SMTP_Name, Port_No,
            // UserID, Password and Send_Address not equal to "". The first failing check shows the
            // shared dialog and writes its own tag to the console, and later checks are skipped.
            if (Properties.Settings.Default.SendFileName != null)
            {

                if (Properties.Settings.Default.MyAddress != "")
                {


                    if (Properties.Settings.Default.SMTP_Name != "")
                    {

                        if (Properties.Settings.Default.Port_No != "")
                        {

                            if (Properties.Settings.Default.UserID != "")
                            {
                                if (Properties.Settings.Default.Password != "")
                                {
                                    if (Properties.Settings.Default.Send_Address != "")
                                    {
                                  
                                        SendMail_Exec();
                                        // SendAsync returns before the mail is out, so this title
                                        // stays until sc_SendCompleted replaces it.
                                        this.Text = "ユーザー登録 [送信中]";
                                    } 
                                    else 
                                    {
                                        Setting_Err();
                                        Console.WriteLine("Send Address Error");
                                    }
                                }
                                else
                                {

                                    Setting_Err();
                                    Console.WriteLine("Password Error");
                                }
                            } 
                            else
                            {
                                Setting_Err();
                                Console.WriteLine("UserID Error");
                            }

                        }
                        else
                        {
                            Setting_Err();
                            Console.WriteLine("Port No Error");
                        }

                    }
                    else
                    {
                        Setting_Err();
                        Console.WriteLine("SMTP Error");
                    }
                }
                else
                {
                    Setting_Err();
                    Console.WriteLine("MyAddress Error");
                }

            }
            else
            {
                Setting_Err();
                Console.WriteLine("Error");
            }

        }


        //エラー表示
        private void Setting_Err()
        {
            // One message covers every failed check; which setting is missing appears only on the
            // console.
            MessageBox.Show("初期設定が実施されていません。" + Environment.NewLine + "設定ボタンを押して基本設定を行ってください。", "設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }


    }

}
