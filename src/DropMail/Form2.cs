/*
 * Shows the saved mail and window settings for editing and writes them back. Load copies each
 * value from the shared Properties.Settings.Default instance into its text box or check box. Save
 * copies them back in the same order, persists them to the user settings store at once and closes
 * the form. Cancel closes without touching the settings, so typed edits are dropped. The designer
 * hides the control box, leaving Save and Cancel as the buttons that close the form.
 */
using System;
using System.Windows.Forms;

namespace DropMail
{
    public partial class Form2 : Form
    {
        //コンストラクタ
        public Form2()
        {
            InitializeComponent();
        }

        //ロード時（保存済みの設定を表示）
        private void Form2_Load(object sender, EventArgs e)
        {
            // The form icon comes from the embedded resource at load time; the designer sets no
            // icon.
            this.Icon = Properties.Resources.DropMail;
            txt_MyName.Text = Properties.Settings.Default.MyName;
            txt_MyAddress.Text = Properties.Settings.Default.MyAddress;
            txt_SMTP_Name.Text = Properties.Settings.Default.SMTP_Name;
            txt_Port_No.Text = Properties.Settings.Default.Port_No;
            txt_UserID.Text = Properties.Settings.Default.UserID;
            txt_Password.Text = Properties.Settings.Default.Password;
            txt_SendName.Text = Properties.Settings.Default.SendName;
            txt_Send_Address.Text = Properties.Settings.Default.Send_Address;
            txt_Title_Txt.Text = Properties.Settings.Default.Title_Txt;
            txt_Contents_Txt.Text = Properties.Settings.Default.Contents_Txt;
            chk_Window_TopSet.Checked = Properties.Settings.Default.Window_TopSet;
        }

        //保存ボタン
        private void btn_Save_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.MyName = txt_MyName.Text;
            Properties.Settings.Default.MyAddress = txt_MyAddress.Text;
            Properties.Settings.Default.SMTP_Name = txt_SMTP_Name.Text;
            Properties.Settings.Default.Port_No = txt_Port_No.Text;
            Properties.Settings.Default.UserID = txt_UserID.Text;
            Properties.Settings.Default.Password = txt_Password.Text;
            Properties.Settings.Default.SendName = txt_SendName.Text;
            Properties.Settings.Default.Send_Address = txt_Send_Address.Text;
            Properties.Settings.Default.Title_Txt = txt_Title_Txt.Text;
            Properties.Settings.Default.Contents_Txt = txt_Contents_Txt.Text;
            Properties.Settings.Default.Window_TopSet = chk_Window_TopSet.Checked;
            //すぐに保存
            Properties.Settings.Default.Save();
            this.Close();
        }

        //キャンセルボタン
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Nothing was written to Settings, so closing alone discards the edits.
            this.Close();
        }
    }
}
