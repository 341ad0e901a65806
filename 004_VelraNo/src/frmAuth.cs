/*
 * Fixed-size dialog with a message, a number label and an OK button that only closes it; lblAuthId
 * is public so the code that opens it can set its text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelraNo
{
    /// <summary>
    /// 認証通知画面（認証キーが確認できないときにメインメニューが開く。認証番号を表示するだけ）
    /// </summary>
    public class frmAuth : Form
    {
        public Label lblAuthId;
        private Label lblMessage;
        private Button btnOK;

        public frmAuth()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblAuthId = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(16, 16);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(408, 48);
            this.lblMessage.Text = "認証されていません。個人情報は変換されません。\r\n下記の認証番号で認証キーを申請してください。";
            // 
            // lblAuthId
            // 
            this.lblAuthId.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAuthId.Location = new System.Drawing.Point(16, 72);
            this.lblAuthId.Name = "lblAuthId";
            this.lblAuthId.Size = new System.Drawing.Size(408, 28);
            this.lblAuthId.Text = "認証番号：";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(344, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmAuth
            // 
            this.ClientSize = new System.Drawing.Size(440, 152);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblAuthId);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAuth";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VelraNo 認証";
            this.ResumeLayout(false);
        }
    }
}
