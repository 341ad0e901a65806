namespace VelraNo
{
    partial class frmMainMenu
    {
        internal System.Windows.Forms.StatusStrip StatusStrip;
        internal System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel;
        internal System.Windows.Forms.ToolStripStatusLabel lblDateNow;
        internal System.Windows.Forms.Timer tmrClock;
        private FkmCustomCtl.FkmPanel pnlSubMenu;
        private System.Windows.Forms.MenuStrip MenuStrip;
        private FkmCustomCtl.FkmButton fkmBtnMntKikan;
        private FkmCustomCtl.FkmButton fkmBtnEnd;
        private FkmCustomCtl.FkmButton fkmBtnCsvConv;
        private FkmCustomCtl.FkmButton fkmBtnXmlConvMnt;
        private FkmCustomCtl.FkmButton fkmBtnCsvConvMnt;
        private System.Windows.Forms.ToolStripStatusLabel lblVersion;
        private System.Windows.Forms.Label lblMenu1;
        private System.Windows.Forms.Label lblMenu2;
        private System.Windows.Forms.Label lblMenu3;
        private FkmCustomCtl.FkmButton fkmBtnMntSettingFile;
        private FkmCustomCtl.FkmButton fkmBtnXmlConv;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainMenu));
            this.StatusStrip = new System.Windows.Forms.StatusStrip();
            this.lblVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDateNow = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrClock = new System.Windows.Forms.Timer(this.components);
            this.pnlSubMenu = new FkmCustomCtl.FkmPanel();
            this.fkmBtnXmlConv = new FkmCustomCtl.FkmButton();
            this.fkmBtnMntSettingFile = new FkmCustomCtl.FkmButton();
            this.lblMenu3 = new System.Windows.Forms.Label();
            this.lblMenu2 = new System.Windows.Forms.Label();
            this.lblMenu1 = new System.Windows.Forms.Label();
            this.fkmBtnCsvConvMnt = new FkmCustomCtl.FkmButton();
            this.fkmBtnXmlConvMnt = new FkmCustomCtl.FkmButton();
            this.fkmBtnCsvConv = new FkmCustomCtl.FkmButton();
            this.fkmBtnEnd = new FkmCustomCtl.FkmButton();
            this.fkmBtnMntKikan = new FkmCustomCtl.FkmButton();
            this.MenuStrip = new System.Windows.Forms.MenuStrip();
            this.StatusStrip.SuspendLayout();
            this.pnlSubMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusStrip
            // 
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblVersion,
            this.ToolStripStatusLabel,
            this.lblDateNow});
            this.StatusStrip.Location = new System.Drawing.Point(0, 676);
            this.StatusStrip.Name = "StatusStrip";
            this.StatusStrip.Size = new System.Drawing.Size(1016, 30);
            this.StatusStrip.SizingGrip = false;
            this.StatusStrip.TabIndex = 20;
            this.StatusStrip.Text = "StatusStrip";
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(107, 25);
            this.lblVersion.Text = "Version：2.0.0.0";
            // 
            // ToolStripStatusLabel
            // 
            this.ToolStripStatusLabel.AutoSize = false;
            this.ToolStripStatusLabel.Name = "ToolStripStatusLabel";
            this.ToolStripStatusLabel.Size = new System.Drawing.Size(705, 25);
            // 
            // lblDateNow
            // 
            this.lblDateNow.AutoSize = false;
            this.lblDateNow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblDateNow.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDateNow.Name = "lblDateNow";
            this.lblDateNow.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDateNow.Size = new System.Drawing.Size(200, 25);
            this.lblDateNow.Text = "ToolStripStatusLabel2";
            this.lblDateNow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tmrClock
            // 
            this.tmrClock.Tick += new System.EventHandler(this.tmrClock_Tick);
            // 
            // pnlSubMenu
            // 
            this.pnlSubMenu.BackColor = System.Drawing.Color.Silver;
            this.pnlSubMenu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSubMenu.Controls.Add(this.fkmBtnXmlConv);
            this.pnlSubMenu.Controls.Add(this.fkmBtnMntSettingFile);
            this.pnlSubMenu.Controls.Add(this.lblMenu3);
            this.pnlSubMenu.Controls.Add(this.lblMenu2);
            this.pnlSubMenu.Controls.Add(this.lblMenu1);
            this.pnlSubMenu.Controls.Add(this.fkmBtnCsvConvMnt);
            this.pnlSubMenu.Controls.Add(this.fkmBtnXmlConvMnt);
            this.pnlSubMenu.Controls.Add(this.fkmBtnCsvConv);
            this.pnlSubMenu.Controls.Add(this.fkmBtnEnd);
            this.pnlSubMenu.Controls.Add(this.fkmBtnMntKikan);
            this.pnlSubMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSubMenu.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlSubMenu.ForeColor = System.Drawing.Color.Navy;
            this.pnlSubMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlSubMenu.Name = "pnlSubMenu";
            this.pnlSubMenu.Size = new System.Drawing.Size(122, 676);
            this.pnlSubMenu.TabIndex = 38;
            this.pnlSubMenu.TitleText = "保健指導";
            // 
            // fkmBtnXmlConv
            // 
            this.fkmBtnXmlConv.BackColor = System.Drawing.Color.Silver;
            this.fkmBtnXmlConv.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fkmBtnXmlConv.ForeColor = System.Drawing.Color.Black;
            this.fkmBtnXmlConv.Location = new System.Drawing.Point(2, 315);
            this.fkmBtnXmlConv.Name = "fkmBtnXmlConv";
            this.fkmBtnXmlConv.Size = new System.Drawing.Size(114, 60);
            this.fkmBtnXmlConv.TabIndex = 16;
            this.fkmBtnXmlConv.TabStop = false;
            this.fkmBtnXmlConv.Text = "変換する";
            this.fkmBtnXmlConv.UseVisualStyleBackColor = false;
            this.fkmBtnXmlConv.Click += new System.EventHandler(this.fkmBtnXmlConv_Click);
            // 
            // fkmBtnMntSettingFile
            // 
            this.fkmBtnMntSettingFile.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fkmBtnMntSettingFile.ForeColor = System.Drawing.Color.Black;
            this.fkmBtnMntSettingFile.Location = new System.Drawing.Point(2, 486);
            this.fkmBtnMntSettingFile.Name = "fkmBtnMntSettingFile";
            this.fkmBtnMntSettingFile.Size = new System.Drawing.Size(114, 60);
            this.fkmBtnMntSettingFile.TabIndex = 14;
            this.fkmBtnMntSettingFile.TabStop = false;
            this.fkmBtnMntSettingFile.Text = "設定ファイルメンテナンス";
            this.fkmBtnMntSettingFile.Click += new System.EventHandler(this.fkmBtnMntSettingFile_Click);
            // 
            // lblMenu3
            // 
            this.lblMenu3.BackColor = System.Drawing.Color.Silver;
            this.lblMenu3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMenu3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblMenu3.Location = new System.Drawing.Point(2, 390);
            this.lblMenu3.Name = "lblMenu3";
            this.lblMenu3.Size = new System.Drawing.Size(114, 36);
            this.lblMenu3.TabIndex = 13;
            this.lblMenu3.Text = "●設定";
            this.lblMenu3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMenu2
            // 
            this.lblMenu2.BackColor = System.Drawing.Color.Silver;
            this.lblMenu2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMenu2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblMenu2.Location = new System.Drawing.Point(2, 219);
            this.lblMenu2.Name = "lblMenu2";
            this.lblMenu2.Size = new System.Drawing.Size(114, 36);
            this.lblMenu2.TabIndex = 12;
            this.lblMenu2.Text = "●CSVをXML\r\n\u3000 に変換する";
            this.lblMenu2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMenu1
            // 
            this.lblMenu1.BackColor = System.Drawing.Color.Silver;
            this.lblMenu1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMenu1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblMenu1.Location = new System.Drawing.Point(2, 48);
            this.lblMenu1.Name = "lblMenu1";
            this.lblMenu1.Size = new System.Drawing.Size(114, 36);
            this.lblMenu1.TabIndex = 11;
            this.lblMenu1.Text = "●XMLをCSV\r\n\u3000 に変換する";
            this.lblMenu1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fkmBtnCsvConvMnt
            // 
            this.fkmBtnCsvConvMnt.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fkmBtnCsvConvMnt.ForeColor = System.Drawing.Color.Black;
            this.fkmBtnCsvConvMnt.Location = new System.Drawing.Point(2, 84);
            this.fkmBtnCsvConvMnt.Name = "fkmBtnCsvConvMnt";
            this.fkmBtnCsvConvMnt.Size = new System.Drawing.Size(114, 60);
            this.fkmBtnCsvConvMnt.TabIndex = 10;
            this.fkmBtnCsvConvMnt.TabStop = false;
            this.fkmBtnCsvConvMnt.Text = "準備する";
            this.fkmBtnCsvConvMnt.Click += new System.EventHandler(this.fkmBtnCsvConvMnt_Click);
            // 
            // fkmBtnXmlConvMnt
            // 
            this.fkmBtnXmlConvMnt.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fkmBtnXmlConvMnt.ForeColor = System.Drawing.Color.Black;
            this.fkmBtnXmlConvMnt.Location = new System.Drawing.Point(2, 255);
            this.fkmBtnXmlConvMnt.Name = "fkmBtnXmlConvMnt";
            this.fkmBtnXmlConvMnt.Size = new System.Drawing.Size(114, 60);
            this.fkmBtnXmlConvMnt.TabIndex = 8;
            this.fkmBtnXmlConvMnt.TabStop = false;
            this.fkmBtnXmlConvMnt.Text = "準備する";
            this.fkmBtnXmlConvMnt.Click += new System.EventHandler(this.fkmBtnXmlConvMnt_Click);
            // 
            // fkmBtnCsvConv
            // 
            this.fkmBtnCsvConv.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fkmBtnCsvConv.ForeColor = System.Drawing.Color.Black;
            this.fkmBtnCsvConv.Location = new System.Drawing.Point(2, 144);
            this.fkmBtnCsvConv.Name = "fkmBtnCsvConv";
            this.fkmBtnCsvConv.Size = new System.Drawing.Size(114, 60);
            this.fkmBtnCsvConv.TabIndex = 5;
            this.fkmBtnCsvConv.TabStop = false;
            this.fkmBtnCsvConv.Text = "変換する";
            this.fkmBtnCsvConv.Click += new System.EventHandler(this.fkmBtnCsvConv_Click);
            // 
            // fkmBtnEnd
            // 
            this.fkmBtnEnd.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fkmBtnEnd.ForeColor = System.Drawing.Color.Red;
            this.fkmBtnEnd.Location = new System.Drawing.Point(2, 600);
            this.fkmBtnEnd.Name = "fkmBtnEnd";
            this.fkmBtnEnd.Size = new System.Drawing.Size(114, 61);
            this.fkmBtnEnd.TabIndex = 3;
            this.fkmBtnEnd.TabStop = false;
            this.fkmBtnEnd.Text = "終  了";
            this.fkmBtnEnd.Click += new System.EventHandler(this.fkmBtnEnd_Click);
            // 
            // fkmBtnMntKikan
            // 
            this.fkmBtnMntKikan.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fkmBtnMntKikan.ForeColor = System.Drawing.Color.Black;
            this.fkmBtnMntKikan.Location = new System.Drawing.Point(2, 426);
            this.fkmBtnMntKikan.Name = "fkmBtnMntKikan";
            this.fkmBtnMntKikan.Size = new System.Drawing.Size(114, 60);
            this.fkmBtnMntKikan.TabIndex = 2;
            this.fkmBtnMntKikan.TabStop = false;
            this.fkmBtnMntKikan.Text = "機関マスタ\r\n登録";
            this.fkmBtnMntKikan.Click += new System.EventHandler(this.fkmBtnMntKikan_Click);
            // 
            // MenuStrip
            // 
            this.MenuStrip.AutoSize = false;
            this.MenuStrip.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip.Name = "MenuStrip";
            this.MenuStrip.Size = new System.Drawing.Size(1016, 0);
            this.MenuStrip.TabIndex = 42;
            this.MenuStrip.Text = "menuStrip1";
            // 
            // frmMainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1016, 706);
            this.Controls.Add(this.pnlSubMenu);
            this.Controls.Add(this.MenuStrip);
            this.Controls.Add(this.StatusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.MenuStrip;
            this.Name = "frmMainMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "frmMainMenu";
            this.Text = "XMLコンバーター（保健指導）";
            this.Load += new System.EventHandler(this.frmMainMenu_Load);
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.pnlSubMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
