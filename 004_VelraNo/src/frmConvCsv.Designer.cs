namespace VelraNo
{
    partial class frmConvCsv
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConvCsv));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbtnF01 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF02 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF03 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF04 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnF05 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF06 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF07 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF08 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnF09 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF10 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF11 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF12 = new System.Windows.Forms.ToolStripButton();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.cmbRaldanixSyubetu = new FkmCustomCtl.FkmComboBox();
            this.chkFile = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblInFilePath = new System.Windows.Forms.Label();
            this.chkDir = new System.Windows.Forms.CheckBox();
            this.chkKessaiOpt = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblOutFilePath = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblInDirPath = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.label26 = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnF01,
            this.tsbtnF02,
            this.tsbtnF03,
            this.tsbtnF04,
            this.toolStripSeparator3,
            this.tsbtnF05,
            this.tsbtnF06,
            this.tsbtnF07,
            this.tsbtnF08,
            this.toolStripSeparator1,
            this.tsbtnF09,
            this.tsbtnF10,
            this.tsbtnF11,
            this.tsbtnF12});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(892, 50);
            this.toolStrip.TabIndex = 14;
            this.toolStrip.Text = "toolStrip2";
            // 
            // tsbtnF01
            // 
            this.tsbtnF01.AutoSize = false;
            this.tsbtnF01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF01.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tsbtnF01.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF01.MergeIndex = 0;
            this.tsbtnF01.Name = "tsbtnF01";
            this.tsbtnF01.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF01.Text = "読込先\r\n(F1)";
            this.tsbtnF01.Click += new System.EventHandler(this.tsbtnF01_Click);
            // 
            // tsbtnF02
            // 
            this.tsbtnF02.AutoSize = false;
            this.tsbtnF02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF02.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnF02.Image")));
            this.tsbtnF02.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF02.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF02.MergeIndex = 0;
            this.tsbtnF02.Name = "tsbtnF02";
            this.tsbtnF02.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF02.Text = "\r\n(F2)";
            // 
            // tsbtnF03
            // 
            this.tsbtnF03.AutoSize = false;
            this.tsbtnF03.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF03.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnF03.Image")));
            this.tsbtnF03.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF03.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF03.MergeIndex = 0;
            this.tsbtnF03.Name = "tsbtnF03";
            this.tsbtnF03.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF03.Text = "\r\n(F3)";
            // 
            // tsbtnF04
            // 
            this.tsbtnF04.AutoSize = false;
            this.tsbtnF04.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF04.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnF04.Image")));
            this.tsbtnF04.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF04.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF04.MergeIndex = 0;
            this.tsbtnF04.Name = "tsbtnF04";
            this.tsbtnF04.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF04.Text = "\r\n(F4)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // tsbtnF05
            // 
            this.tsbtnF05.AutoSize = false;
            this.tsbtnF05.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF05.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnF05.Image")));
            this.tsbtnF05.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF05.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF05.MergeIndex = 0;
            this.tsbtnF05.Name = "tsbtnF05";
            this.tsbtnF05.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF05.Text = "出力先\r\n(F5)";
            this.tsbtnF05.Click += new System.EventHandler(this.tsbtnF05_Click);
            // 
            // tsbtnF06
            // 
            this.tsbtnF06.AutoSize = false;
            this.tsbtnF06.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF06.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnF06.Image")));
            this.tsbtnF06.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF06.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF06.MergeIndex = 0;
            this.tsbtnF06.Name = "tsbtnF06";
            this.tsbtnF06.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF06.Text = "変換\r\n(F6)";
            this.tsbtnF06.Click += new System.EventHandler(this.tsbtnF06_Click);
            // 
            // tsbtnF07
            // 
            this.tsbtnF07.AutoSize = false;
            this.tsbtnF07.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF07.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnF07.Image")));
            this.tsbtnF07.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF07.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF07.MergeIndex = 0;
            this.tsbtnF07.Name = "tsbtnF07";
            this.tsbtnF07.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF07.Text = "\r\n(F7)";
            // 
            // tsbtnF08
            // 
            this.tsbtnF08.AutoSize = false;
            this.tsbtnF08.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF08.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnF08.Image")));
            this.tsbtnF08.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF08.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF08.MergeIndex = 0;
            this.tsbtnF08.Name = "tsbtnF08";
            this.tsbtnF08.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF08.Text = "\r\n(F8)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // tsbtnF09
            // 
            this.tsbtnF09.AutoSize = false;
            this.tsbtnF09.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF09.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnF09.Image")));
            this.tsbtnF09.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF09.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF09.MergeIndex = 0;
            this.tsbtnF09.Name = "tsbtnF09";
            this.tsbtnF09.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF09.Text = "\r\n(F9)";
            // 
            // tsbtnF10
            // 
            this.tsbtnF10.AutoSize = false;
            this.tsbtnF10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF10.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnF10.Image")));
            this.tsbtnF10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF10.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF10.MergeIndex = 0;
            this.tsbtnF10.Name = "tsbtnF10";
            this.tsbtnF10.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF10.Text = "\r\n(F10)";
            // 
            // tsbtnF11
            // 
            this.tsbtnF11.AutoSize = false;
            this.tsbtnF11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF11.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnF11.Image")));
            this.tsbtnF11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF11.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF11.MergeIndex = 0;
            this.tsbtnF11.Name = "tsbtnF11";
            this.tsbtnF11.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF11.Text = "\r\n(F11)";
            // 
            // tsbtnF12
            // 
            this.tsbtnF12.AutoSize = false;
            this.tsbtnF12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF12.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnF12.Image")));
            this.tsbtnF12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF12.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF12.MergeIndex = 0;
            this.tsbtnF12.Name = "tsbtnF12";
            this.tsbtnF12.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF12.Text = "閉じる\r\n(F12)";
            this.tsbtnF12.Click += new System.EventHandler(this.tsbtnF12_Click);
            // 
            // Panel1
            // 
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.cmbRaldanixSyubetu);
            this.Panel1.Controls.Add(this.chkFile);
            this.Panel1.Controls.Add(this.label4);
            this.Panel1.Controls.Add(this.label1);
            this.Panel1.Controls.Add(this.lblInFilePath);
            this.Panel1.Controls.Add(this.chkDir);
            this.Panel1.Controls.Add(this.chkKessaiOpt);
            this.Panel1.Controls.Add(this.label15);
            this.Panel1.Controls.Add(this.label3);
            this.Panel1.Controls.Add(this.lblOutFilePath);
            this.Panel1.Controls.Add(this.label27);
            this.Panel1.Controls.Add(this.lblInDirPath);
            this.Panel1.Location = new System.Drawing.Point(12, 61);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(868, 189);
            this.Panel1.TabIndex = 71;
            // 
            // cmbRaldanixSyubetu
            // 
            this.cmbRaldanixSyubetu.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbRaldanixSyubetu.FormattingEnabled = true;
            this.cmbRaldanixSyubetu.Location = new System.Drawing.Point(123, 13);
            this.cmbRaldanixSyubetu.Name = "cmbRaldanixSyubetu";
            this.cmbRaldanixSyubetu.Size = new System.Drawing.Size(182, 24);
            this.cmbRaldanixSyubetu.TabIndex = 107;
            // 
            // chkFile
            // 
            this.chkFile.AutoSize = true;
            this.chkFile.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkFile.Location = new System.Drawing.Point(12, 85);
            this.chkFile.Name = "chkFile";
            this.chkFile.Size = new System.Drawing.Size(15, 14);
            this.chkFile.TabIndex = 118;
            this.chkFile.UseVisualStyleBackColor = true;
            this.chkFile.CheckedChanged += new System.EventHandler(this.chkFile_CheckedChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(9, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 24);
            this.label4.TabIndex = 108;
            this.label4.Text = "指導種別：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(33, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 24);
            this.label1.TabIndex = 117;
            this.label1.Text = "ZIPファイル：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInFilePath
            // 
            this.lblInFilePath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblInFilePath.Location = new System.Drawing.Point(126, 79);
            this.lblInFilePath.Name = "lblInFilePath";
            this.lblInFilePath.Size = new System.Drawing.Size(724, 24);
            this.lblInFilePath.TabIndex = 116;
            this.lblInFilePath.Text = "年度";
            this.lblInFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkDir
            // 
            this.chkDir.AutoSize = true;
            this.chkDir.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkDir.Location = new System.Drawing.Point(12, 52);
            this.chkDir.Name = "chkDir";
            this.chkDir.Size = new System.Drawing.Size(15, 14);
            this.chkDir.TabIndex = 115;
            this.chkDir.UseVisualStyleBackColor = true;
            this.chkDir.CheckedChanged += new System.EventHandler(this.chkDir_CheckedChanged);
            // 
            // chkKessaiOpt
            // 
            this.chkKessaiOpt.AutoSize = true;
            this.chkKessaiOpt.Checked = true;
            this.chkKessaiOpt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKessaiOpt.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkKessaiOpt.Location = new System.Drawing.Point(126, 152);
            this.chkKessaiOpt.Name = "chkKessaiOpt";
            this.chkKessaiOpt.Size = new System.Drawing.Size(203, 20);
            this.chkKessaiOpt.TabIndex = 114;
            this.chkKessaiOpt.Text = "決済情報を含めて変換する";
            this.chkKessaiOpt.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(12, 149);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(108, 24);
            this.label15.TabIndex = 113;
            this.label15.Text = "決済オプション：";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(12, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 24);
            this.label3.TabIndex = 76;
            this.label3.Text = "出力ファイル：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOutFilePath
            // 
            this.lblOutFilePath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOutFilePath.Location = new System.Drawing.Point(126, 112);
            this.lblOutFilePath.Name = "lblOutFilePath";
            this.lblOutFilePath.Size = new System.Drawing.Size(724, 24);
            this.lblOutFilePath.TabIndex = 75;
            this.lblOutFilePath.Text = "年度";
            this.lblOutFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label27.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(33, 46);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(84, 24);
            this.label27.TabIndex = 70;
            this.label27.Text = "読込フォルダ：";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInDirPath
            // 
            this.lblInDirPath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblInDirPath.Location = new System.Drawing.Point(126, 46);
            this.lblInDirPath.Name = "lblInDirPath";
            this.lblInDirPath.Size = new System.Drawing.Size(724, 24);
            this.lblInDirPath.TabIndex = 69;
            this.lblInDirPath.Text = "年度";
            this.lblInDirPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label26.ForeColor = System.Drawing.Color.Blue;
            this.label26.Location = new System.Drawing.Point(19, 51);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(111, 24);
            this.label26.TabIndex = 72;
            this.label26.Text = "条件設定";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // frmConvCsv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(892, 674);
            this.ControlBox = false;
            this.Controls.Add(this.label26);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "frmConvCsv";
            this.Text = "CSV変換";
            this.Load += new System.EventHandler(this.frmConvCsv_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConvCsv_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        internal System.Windows.Forms.ToolStripButton tsbtnF01;
        internal System.Windows.Forms.ToolStripButton tsbtnF02;
        internal System.Windows.Forms.ToolStripButton tsbtnF03;
        internal System.Windows.Forms.ToolStripButton tsbtnF04;
        internal System.Windows.Forms.ToolStripButton tsbtnF05;
        internal System.Windows.Forms.ToolStripButton tsbtnF06;
        internal System.Windows.Forms.ToolStripButton tsbtnF07;
        internal System.Windows.Forms.ToolStripButton tsbtnF10;
        internal System.Windows.Forms.ToolStripButton tsbtnF09;
        internal System.Windows.Forms.ToolStripButton tsbtnF08;
        internal System.Windows.Forms.ToolStripButton tsbtnF11;
        internal System.Windows.Forms.ToolStripButton tsbtnF12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblOutFilePath;
        internal System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblInDirPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.CheckBox chkKessaiOpt;
        internal System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox chkDir;
        private System.Windows.Forms.CheckBox chkFile;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblInFilePath;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private FkmCustomCtl.FkmComboBox cmbRaldanixSyubetu;
        internal System.Windows.Forms.Label label4;
    }
}
