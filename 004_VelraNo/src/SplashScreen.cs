/*
 * Borderless, always-on-top 400×160 form centred on screen; progBar is public so code outside the
 * class can set its value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelraNo
{
    /// <summary>
    /// スプラッシュ画面（メインメニューの読込中に最前面へ表示し、進捗をプログレスバーで示す）
    /// </summary>
    public class SplashScreen : Form
    {
        public ProgressBar progBar;
        private Label lblTitle;

        public SplashScreen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "VelraNo\r\n起動しています…";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progBar
            // 
            this.progBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progBar.Name = "progBar";
            this.progBar.Size = new System.Drawing.Size(400, 24);
            // 
            // SplashScreen
            // 
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(400, 160);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.progBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
