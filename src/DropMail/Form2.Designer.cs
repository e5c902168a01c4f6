namespace DropMail
{
    partial class Form2
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txt_MyName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_MyAddress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_SMTP_Name = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Port_No = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_UserID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_SendName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_Send_Address = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_Title_Txt = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_Contents_Txt = new System.Windows.Forms.TextBox();
            this.chk_Window_TopSet = new System.Windows.Forms.CheckBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "お名前";
            // 
            // txt_MyName
            // 
            this.txt_MyName.Location = new System.Drawing.Point(110, 12);
            this.txt_MyName.Name = "txt_MyName";
            this.txt_MyName.Size = new System.Drawing.Size(200, 19);
            this.txt_MyName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "メールアドレス";
            // 
            // txt_MyAddress
            // 
            this.txt_MyAddress.Location = new System.Drawing.Point(110, 37);
            this.txt_MyAddress.Name = "txt_MyAddress";
            this.txt_MyAddress.Size = new System.Drawing.Size(200, 19);
            this.txt_MyAddress.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "SMTPサーバー";
            // 
            // txt_SMTP_Name
            // 
            this.txt_SMTP_Name.Location = new System.Drawing.Point(110, 62);
            this.txt_SMTP_Name.Name = "txt_SMTP_Name";
            this.txt_SMTP_Name.Size = new System.Drawing.Size(200, 19);
            this.txt_SMTP_Name.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "ポート番号";
            // 
            // txt_Port_No
            // 
            this.txt_Port_No.Location = new System.Drawing.Point(110, 87);
            this.txt_Port_No.Name = "txt_Port_No";
            this.txt_Port_No.Size = new System.Drawing.Size(200, 19);
            this.txt_Port_No.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "ユーザーID";
            // 
            // txt_UserID
            // 
            this.txt_UserID.Location = new System.Drawing.Point(110, 112);
            this.txt_UserID.Name = "txt_UserID";
            this.txt_UserID.Size = new System.Drawing.Size(200, 19);
            this.txt_UserID.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "パスワード";
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(110, 137);
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.Size = new System.Drawing.Size(200, 19);
            this.txt_Password.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "送信先の名前";
            // 
            // txt_SendName
            // 
            this.txt_SendName.Location = new System.Drawing.Point(110, 162);
            this.txt_SendName.Name = "txt_SendName";
            this.txt_SendName.Size = new System.Drawing.Size(200, 19);
            this.txt_SendName.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 190);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "送信先アドレス";
            // 
            // txt_Send_Address
            // 
            this.txt_Send_Address.Location = new System.Drawing.Point(110, 187);
            this.txt_Send_Address.Name = "txt_Send_Address";
            this.txt_Send_Address.Size = new System.Drawing.Size(200, 19);
            this.txt_Send_Address.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 215);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "件名";
            // 
            // txt_Title_Txt
            // 
            this.txt_Title_Txt.Location = new System.Drawing.Point(110, 212);
            this.txt_Title_Txt.Name = "txt_Title_Txt";
            this.txt_Title_Txt.Size = new System.Drawing.Size(200, 19);
            this.txt_Title_Txt.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 240);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "本文";
            // 
            // txt_Contents_Txt
            // 
            this.txt_Contents_Txt.Location = new System.Drawing.Point(110, 237);
            this.txt_Contents_Txt.Multiline = true;
            this.txt_Contents_Txt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Contents_Txt.Name = "txt_Contents_Txt";
            this.txt_Contents_Txt.Size = new System.Drawing.Size(200, 80);
            this.txt_Contents_Txt.TabIndex = 19;
            // 
            // chk_Window_TopSet
            // 
            this.chk_Window_TopSet.AutoSize = true;
            this.chk_Window_TopSet.Location = new System.Drawing.Point(110, 323);
            this.chk_Window_TopSet.Name = "chk_Window_TopSet";
            this.chk_Window_TopSet.Size = new System.Drawing.Size(150, 16);
            this.chk_Window_TopSet.TabIndex = 20;
            this.chk_Window_TopSet.Text = "ウインドウを常に手前に表示";
            this.chk_Window_TopSet.UseVisualStyleBackColor = true;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(110, 351);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(95, 30);
            this.btn_Save.TabIndex = 21;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(215, 351);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(95, 30);
            this.btn_Cancel.TabIndex = 22;
            this.btn_Cancel.Text = "キャンセル";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 423);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.chk_Window_TopSet);
            this.Controls.Add(this.txt_Contents_Txt);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txt_Title_Txt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_Send_Address);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_SendName);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_Password);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_UserID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_Port_No);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_SMTP_Name);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_MyAddress);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_MyName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_MyName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_MyAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_SMTP_Name;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Port_No;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_UserID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_Password;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_SendName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_Send_Address;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_Title_Txt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_Contents_Txt;
        private System.Windows.Forms.CheckBox chk_Window_TopSet;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
