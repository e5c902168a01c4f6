/*
 * Mails a dropped file as an attachment over SMTP from a small fixed-size window, keeping all
 * configuration, counters and paths in Properties.Settings. On load it restores the window
 * position, lays the hint label over the drop picture and fetches a fixed HTTP address to record
 * the machine's address in MyIP, which later goes into each mail body and the cancel log. A drop
 * stores the path in SendFileName, Err_Check checks the required settings, UserRegist may show a
 * modal Form3, and SendMail_Exec starts an asynchronous send on the shared SmtpClient field sc.
 * sc_SendCompleted runs after success, error or a cancel from btn_Cancel_Click; it restores the
 * drop area, appends a Shift_JIS log line and re-enables the buttons, and only success increments
 * SendCount.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net;
using System.Net.Mail;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DropMail
{
	/// <summary>
	/// Form1 の概略説明です。
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_End;
		private System.Windows.Forms.Button btn_Setting;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lbl_Mess;
		/// <summary>
		/// Check_IP uses this box's Text as a work buffer for the downloaded page and the address
		/// cut out of it.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        //「送信中止」時に取りだせるようにするため
        private System.Net.Mail.SmtpClient sc = null;

		public Form1()
		{
		//必須
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_End = new System.Windows.Forms.Button();
			this.btn_Setting = new System.Windows.Forms.Button();
			this.lbl_Mess = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(0, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 6;
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btn_Cancel.Location = new System.Drawing.Point(-1, -1);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(70, 25);
			this.btn_Cancel.TabIndex = 1;
			this.btn_Cancel.Text = "送信中止";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// btn_End
			// 
			this.btn_End.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btn_End.Location = new System.Drawing.Point(114, -1);
			this.btn_End.Name = "btn_End";
			this.btn_End.Size = new System.Drawing.Size(41, 25);
			this.btn_End.TabIndex = 2;
			this.btn_End.Text = "終了";
			this.btn_End.UseVisualStyleBackColor = true;
			this.btn_End.Click += new System.EventHandler(this.btn_End_Click);
			// 
			// btn_Setting
			// 
			this.btn_Setting.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btn_Setting.Location = new System.Drawing.Point(68, -1);
			this.btn_Setting.Name = "btn_Setting";
			this.btn_Setting.Size = new System.Drawing.Size(46, 25);
			this.btn_Setting.TabIndex = 3;
			this.btn_Setting.Text = "設定";
			this.btn_Setting.UseVisualStyleBackColor = true;
			this.btn_Setting.Click += new System.EventHandler(this.btn_Setting_Click);
			// 
			// lbl_Mess
			// 
			this.lbl_Mess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.lbl_Mess.AutoSize = true;
			this.lbl_Mess.BackColor = System.Drawing.Color.White;
			this.lbl_Mess.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lbl_Mess.Location = new System.Drawing.Point(14, 59);
			this.lbl_Mess.Name = "lbl_Mess";
			this.lbl_Mess.Size = new System.Drawing.Size(138, 24);
			this.lbl_Mess.TabIndex = 5;
			this.lbl_Mess.Text = "ここに送信したいファイルを\r\n入れてください";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(0, 24);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(154, 107);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.WaitOnLoad = true;
			this.pictureBox1.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBox1_DragDrop);
			this.pictureBox1.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBox1_DragEnter);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(52, 100);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 19);
			this.textBox1.TabIndex = 7;
			// 
			// Form1
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(154, 131);
			this.ControlBox = false;
			this.Controls.Add(this.lbl_Mess);
			this.Controls.Add(this.btn_Setting);
			this.Controls.Add(this.btn_End);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.textBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(160, 160);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(160, 160);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DropMail";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Settings are read here and saved right away, so App_Path and MyIP exist before any send
		/// or log write needs them.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e){
			//アイコン
			this.Icon = Properties.Resources.DropMail;
			//表示位置
			this.Top = Properties.Settings.Default.Window_Top;
			this.Left = Properties.Settings.Default.Window_Left;
			pictureBox1.AllowDrop = true;							//ドロップを有効にする
			pictureBox1.Image = Properties.Resources.uzumaki;		//JPEG画像ファイルを読み込む
			//コントロール追加
			pictureBox1.Controls.Add(this.lbl_Mess);				//ラベル
			lbl_Mess.BackColor = Color.Transparent;					//ラベルの背景色を透明に
			lbl_Mess.ForeColor = System.Drawing.Color.Red;			//ラベルを赤で表示
			// Once the label is a child of pictureBox1 its coordinates are relative to the
			// picture, so the picture's offset is subtracted: (14,59) minus (0,24) gives (14,35).
			// Being a child is also what lets the transparent background show the image.
			lbl_Mess.Top = lbl_Mess.Top - pictureBox1.Top;			//ラベルの表示位置調整
			lbl_Mess.Left = lbl_Mess.Left - pictureBox1.Left;		//ラベルの表示位置調整
			//ラベル文字修正
			lbl_Mess.Text = "ここに送信したい画像を" + Environment.NewLine + "　　 入れてください";
			//送信中止 初期非表示
			btn_Cancel.Enabled = false;
			//AppPathの保存
			Properties.Settings.Default.App_Path = AppDomain.CurrentDomain.BaseDirectory;	//AppPath取得
			// sc_SendCompleted builds the log file path from App_Path, so it is stored before any
			// send can finish.
			Properties.Settings.Default.Save();
			//ウインドウ固定表示の判定
			if(Properties.Settings.Default.Window_TopSet == true){
				// TopMost starts false, so toggling it here makes the window stay on top whenever
				// Window_TopSet is true.
				this.TopMost = !this.TopMost;
			}
			//外部アクセス許可確認
			Check_URL();
		}

		/// <summary>
		/// アクセス許可確認
		/// </summary>
		private void Check_URL(){
				string strURL = "http://checkip.dyndns.org/";
				// GetResponse throws a WebException for failure statuses, so the success branch
				// only sees responses the server reported as successful.
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(strURL);
				HttpWebResponse res = null;

				try
				{
					res = (HttpWebResponse)req.GetResponse();
					Console.WriteLine(res.ResponseUri);
					Console.WriteLine("{0}:{1}", res.StatusCode, res.StatusDescription);
					
					//アクセス許可確認出来ない時
					string status01 = res.StatusCode.ToString();
					string status02 = res.StatusDescription;
					// Compares the enum name and the status text; each failing path stores a
					// different marker in MyIP, and that marker appears in the mail body instead
					// of an address.
					if(status01 == "OK"){
						if(status02 == "OK"){
							Check_IP();		//存在IP確認（テキストファイル作成）
						}else{
							Properties.Settings.Default.MyIP = "取得不可2";
							Properties.Settings.Default.Save();
						}
					}else{
						Properties.Settings.Default.MyIP = "取得不可1";
						Properties.Settings.Default.Save();
					}
				}
				catch (WebException we)
				{
					//サーバからエラーが返された場合
					if (we.Status == WebExceptionStatus.ProtocolError)
					{
						HttpWebResponse res1 = (HttpWebResponse)we.Response;
						Console.WriteLine(res1.ResponseUri);
						// For a protocol error the error response is shown and closed; every
						// WebException then stores its message in ErrMsg and a third marker in
						// MyIP.
						MessageBox.Show("IPが確認出来ません！" + Environment.NewLine + res1.StatusCode);
						res1.Close();
					}
					//IP取得関連ERRORINFO保存
					Properties.Settings.Default.ErrMsg = we.Message;
					Properties.Settings.Default.MyIP = "取得不可3";
					Properties.Settings.Default.Save();
				}
				finally
				{
					//後始末
					if (res != null)
						res.Close();
				}
		} //end Check_URL

		//存在IPテキストファイルの読み込み
		private void Check_IP(){
            string temp = AppDomain.CurrentDomain.BaseDirectory + "temp.txt";

            WebClient wc = new WebClient();
            // The page is downloaded again to a temp file in the application folder, read into
            // textBox1, then deleted.
            wc.DownloadFile("http://checkip.dyndns.org/", temp);
            wc.Dispose();

            string stData = "";
			StreamReader srData = new StreamReader(temp, System.Text.Encoding.Default);
			if(File.Exists(temp)){
				stData = srData.ReadToEnd();
				textBox1.Text = stData;
			}
			srData.Close();

			//テキストファイル削除
			FileInfo File1 = new FileInfo(temp);
			File1.Delete();
			
			//存在IP取得
			int temp_int = textBox1.Text.IndexOf(":");
			Console.WriteLine(temp_int);			//文字数
			// Removes everything up to the first colon plus one more character, for example "ab:
			// xyz<q" has the colon at 2, so Remove(0,4) leaves "xyz<q". With no colon, IndexOf
			// gives -1 and only the first character is removed.
			textBox1.Text = textBox1.Text.Remove(0,temp_int + 1 + 1);

			//リモートのIP取得
			temp_int = textBox1.Text.IndexOf("<");
			// Keeps the text before the first "<": in "xyz<q" that index is 3, so Remove(3,2)
			// leaves "xyz". With no "<", Remove gets -1 and throws ArgumentOutOfRangeException.
			Properties.Settings.Default.MyIP = textBox1.Text.Remove(temp_int,textBox1.Text.Length-temp_int);
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// ドラッグ入力
		/// </summary>
		private void pictureBox1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			//ドラッグされてきたのがファイルかどうか調べる
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
			else
                e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// ドロップ入力
		/// </summary>
		private void pictureBox1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			//ドロップされたファイル名配列（1ファイルの場合、長さ1。単一ファイルが表示される。）
			string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
			// Every dropped path overwrites the setting, so when several files are dropped only
			// the last one is sent.
			foreach (string fileName in fileNames)
				Properties.Settings.Default.SendFileName = fileName;
			Properties.Settings.Default.Save();
			Console.WriteLine(Properties.Settings.Default.SendFileName);
			
			//エラーチェック
			Err_Check();
		}

		/// <summary>
		/// ドロップ後エラーチェック
		/// </summary>
		private void Err_Check(){
			//エラーチェック用ファイル名空欄チェック
			if(Properties.Settings.Default.SendFileName != null){
				//自分の基本設定が実施しているか確認
				if(Properties.Settings.Default.MyAddress != ""){
					// The checks run in a fixed order and stop at the first empty setting, which
					// shows Setting_Err and prints that setting's name to the console.
					if(Properties.Settings.Default.SMTP_Name != ""){
						if(Properties.Settings.Default.Port_No != "" ){
							if(Properties.Settings.Default.UserID != ""){
								if(Properties.Settings.Default.Password != ""){
									if(Properties.Settings.Default.Send_Address != ""){
										// UserRegist may block on a modal Form3 before the send
										// starts. Drops are disabled only after SendMail_Exec
										// returns, so if it throws, the title and AllowDrop stay
										// unchanged.
										UserRegist();		//登録ユーザーのチェック
										SendMail_Exec();	//メール送信
										this.Text = "DropMail [送信中]";
										pictureBox1.AllowDrop = false;
									}else{
										Setting_Err();
										Console.WriteLine("Send Address Error"); }
								}else{
									Setting_Err();
									Console.WriteLine("Password Error"); }
							}else{
								Setting_Err();
								Console.WriteLine("UserID Error"); }
						}else{
							Setting_Err();
							Console.WriteLine("Port No Error"); }
					}else{
						Setting_Err();
						Console.WriteLine("SMTP Error"); }
				}else{
					Setting_Err();
					Console.WriteLine("MyAddress Error"); }
			}else{
				Setting_Err();
				Console.WriteLine("Error"); }
		} //end Err_Check

        //設定情報未記入時
        private void Setting_Err()
        {
            MessageBox.Show("初期設定が実施されていません。" + Environment.NewLine + 
                            "設定ボタンを押して基本設定を行ってください。","設定エラー",
                            MessageBoxButtons.OK,MessageBoxIcon.Hand);
        }

        //メール送信
		private void SendMail_Exec(){
			//送信ファイルラベル表示
			pictureBox1.ImageLocation = Properties.Settings.Default.SendFileName;
			//No.取得
			int iSND_CNT = Properties.Settings.Default.SendCount;
			//送信中止表示
			btn_Cancel.Enabled = true;
			// Settings and exit stay disabled until sc_SendCompleted or the cancel button
			// re-enables them.
			btn_Setting.Enabled = false;
			btn_End.Enabled = false;
			
			//差出人を作成
			string sndFrom = Properties.Settings.Default.MyName + " <" + Properties.Settings.Default.MyAddress + ">";

			//宛先を作成
			string sndTo = Properties.Settings.Default.SendName + " <" + Properties.Settings.Default.Send_Address + ">";

			//メール作成
			System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage();
			// MailAddress parses the "name <address>" form built above and throws FormatException
			// if the address part is not valid.
			msg.From = new System.Net.Mail.MailAddress(sndFrom);
			msg.To.Add(new System.Net.Mail.MailAddress(sndTo));
			// SendCount is only incremented after a successful send, so a cancelled or failed
			// attempt leaves the next mail with the same number.
			msg.Subject = Properties.Settings.Default.Title_Txt + " <No." + iSND_CNT + ">";

			//送信メール内容
			msg.Body = Properties.Settings.Default.Contents_Txt + Environment.NewLine + Environment.NewLine + 
                       "送信元IP：" + Properties.Settings.Default.MyIP + Environment.NewLine + Environment.NewLine + 
                       "［このメールはDropMailで送信されました］" + Environment.NewLine +
                       "Copyright(c)2012 Sample Works inc." + Environment.NewLine +
                       "http://www.sampleworks.example/";

			//添付ファイル
			System.Net.Mail.Attachment attached = new System.Net.Mail.Attachment(Properties.Settings.Default.SendFileName);
			msg.Attachments.Add(attached);						//添付ファイルを追加

			//送信（SMTPサーバー情報）
			if(sc == null)
			{
				// The client is created and subscribed once, so repeated sends reuse it without
				// adding duplicate SendCompleted handlers.
				sc = new System.Net.Mail.SmtpClient();
				sc.SendCompleted += new System.Net.Mail.SendCompletedEventHandler(sc_SendCompleted);
			}
			sc.Host      = Properties.Settings.Default.SMTP_Name;			//SMTPサーバー
			// Port_No must parse as an integer; otherwise int.Parse throws here, before SendAsync
			// is called.
			sc.Port      = int.Parse(Properties.Settings.Default.Port_No);	//ポート番号
			sc.Timeout   = 60000;		//タイムアウト
			sc.Credentials = new System.Net.NetworkCredential(Properties.Settings.Default.UserID,Properties.Settings.Default.Password);
            // Type.GetType returns null when not running on Mono; only then are pooled connections
            // allowed a 1 ms idle time.
            if (Type.GetType("Mono.Runtime") == null) sc.ServicePoint.MaxIdleTime = 1;
			sc.EnableSsl = true;		//SSL(STARTTLS)で送信
            
            //注意書き
            lbl_Mess.Text = "メールを送信しています..." + Environment.NewLine; 

			//メール送信(非同期)
			sc.SendAsync(msg,msg);		//非同期
			
		} //end SendMail_Exec


		//送信中止ボタン(送信中止有効化時)
		private void btn_Cancel_Click(object sender, System.EventArgs e){
			// SendAsyncCancel ends in sc_SendCompleted with Cancelled set, and that handler also
			// resets the picture, writes the log and re-enables the buttons.
			if(sc != null)
				sc.SendAsyncCancel();
			pictureBox1.ImageLocation = null;
			pictureBox1.AllowDrop = true;
            lbl_Mess.Text = "ここに送信したい画像を" + Environment.NewLine + "　　 入れてください";
            lbl_Mess.Parent = pictureBox1;
			btn_Cancel.Enabled = false;
			btn_Setting.Enabled = true;
			btn_End.Enabled = true;
		}

		//メール送信後
		private void sc_SendCompleted(object sender, AsyncCompletedEventArgs e){
			// The user state is the MailMessage passed to SendAsync in SendMail_Exec.
			System.Net.Mail.MailMessage msg = (System.Net.Mail.MailMessage)e.UserState;

            // 送信キャンセル？
			if(e.Cancelled){
                MessageBox.Show(msg.Subject + "の送信はキャンセルされました。");
                pictureBox1.Image = Properties.Resources.uzumaki;       //JPEG画像ファイルを読み込む
                pictureBox1.AllowDrop = true;
                lbl_Mess.Text = "ここに送信したい画像を" + Environment.NewLine + "　　 入れてください";
                lbl_Mess.Parent = pictureBox1;
                this.Text = "DropMail [中止:" + Properties.Settings.Default.SendCount + "]";
                //ログ出力
                StreamWriter sw = new StreamWriter(Properties.Settings.Default.App_Path + Properties.Settings.Default.LogFileName, true, System.Text.Encoding.GetEncoding("shift_jis"));
                // Cancel log line: count, time, status, recipient and file, then a second line
                // that starts with a comma and holds MyIP. The file is opened in append mode each
                // time.
                sw.Write(Properties.Settings.Default.SendCount + "," + DateTime.Now + ",送信中止," +
                    Properties.Settings.Default.Send_Address + "," + Properties.Settings.Default.SendFileName + Environment.NewLine +
                    "," + Properties.Settings.Default.MyIP + Environment.NewLine);
                sw.Close();
			}else{
                //送信エラー
				if(e.Error != null){
                    MessageBox.Show(msg.Subject + "の送信でエラーが発生しました。" + Environment.NewLine + e.Error.Message);
					Console.WriteLine(e.Error.Message);
                    pictureBox1.Image = Properties.Resources.uzumaki;       //JPEG画像ファイルを読み込む
                    pictureBox1.AllowDrop = true;
                    lbl_Mess.Text = "ここに送信したい画像を" + Environment.NewLine + "　　 入れてください";
                    lbl_Mess.Parent = pictureBox1;
                    this.Text = "DropMail [エラー:" + Properties.Settings.Default.SendCount + "]";
                    //ログ出力
                    StreamWriter sw = new StreamWriter(Properties.Settings.Default.App_Path + Properties.Settings.Default.LogFileName, true, System.Text.Encoding.GetEncoding("shift_jis"));
                    // Error entries use the same columns as success entries but without the MyIP
                    // line, and SendCount is not advanced.
                    sw.Write(Properties.Settings.Default.SendCount + "," + DateTime.Now + ",送信エラー," +
                        Properties.Settings.Default.Send_Address + "," + Properties.Settings.Default.SendFileName + Environment.NewLine);
                    sw.Close();
                }else{
                    //ユーザーへメッセージ出力
                    Console.WriteLine("[{0}]の送信が完了しました。", msg.Subject);
                    //送信ファイル画像UZUMAKIへ戻す
                    pictureBox1.Image = Properties.Resources.uzumaki;       //JPEG画像ファイルを読み込む
                    pictureBox1.AllowDrop = true;
                    lbl_Mess.Text = "ここに送信したい画像を" + Environment.NewLine + "　　 入れてください";
                    lbl_Mess.Parent = pictureBox1;
                    this.Text = "DropMail [完了:" + Properties.Settings.Default.SendCount + "]";
                    //ログ出力
					Console.WriteLine(Properties.Settings.Default.App_Path + Properties.Settings.Default.LogFileName);
                    StreamWriter sw = new StreamWriter(Properties.Settings.Default.App_Path + Properties.Settings.Default.LogFileName, true, System.Text.Encoding.GetEncoding("shift_jis"));
                    sw.Write(Properties.Settings.Default.SendCount + "," + DateTime.Now + ",正常送信," +
                             Properties.Settings.Default.Send_Address + "," + Properties.Settings.Default.SendFileName + Environment.NewLine);
                    sw.Close();
                    //送信回数＋1する
                    Properties.Settings.Default.SendCount++;
                    Properties.Settings.Default.Save();
                }
			}

			// Disposing the message also releases the attachment's hold on the sent file.
			msg.Dispose();

			btn_Cancel.Enabled = false;
			btn_Setting.Enabled = true;
			btn_End.Enabled = true;
		}

		//終了ボタン
		private void btn_End_Click(object sender, System.EventArgs e)
		{
			//送信ファイル情報のリセット
			Properties.Settings.Default.Window_Top = this.Top;
			// Form1_Load reads these values on the next start to restore the window position.
			Properties.Settings.Default.Window_Left = this.Left;
			// Clears the last dropped path so a later run starts with no pending file.
			Properties.Settings.Default.SendFileName = "";
			Properties.Settings.Default.Save();
			
			Close();
			Application.Exit();

		}

		//設定ボタン
		private void btn_Setting_Click(object sender, System.EventArgs e)
		{
			//設定画面開く
			lbl_Mess.Text = "　　　　［設定中］";
			Form2 f2 = new Form2();										//設定画面
			// ShowDialog blocks until Form2 closes, so the label text is restored only after the
			// settings have been edited.
			f2.ShowDialog(this);										//設定画面を表示(モーダル)
			f2.Dispose();												//オブジェクトの開放
			//ラベル文字もとに戻す
			lbl_Mess.Text = "ここに送信したい画像を" + Environment.NewLine + "　　 入れてください";
		}

		//登録ユーザー枠チェック
		private void UserRegist(){
			//ユーザー登録済みかのチェック
			if(Properties.Settings.Default.Mail == "no"){
				//送信回数チェック
				if(Properties.Settings.Default.SendCount >= 11){
					//登録ユーザー枠送信時の広告枠
					Form3 f3 = new Form3();											//広告枠
					// With SendCount at 11 or more the modal Form3 blocks here, and sending
					// continues only after it closes.
					f3.ShowDialog(this);											//広告枠画面を表示(モーダル)
					f3.Dispose();													//オブジェクトの開放
				}//送信回数
			} //ユーザー登録済み
		}//end UserRegist

	}
}
