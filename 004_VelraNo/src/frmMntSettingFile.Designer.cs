namespace VelraNo
{
    partial class frmMntSettingFile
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMntSettingFile));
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
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip.SuspendLayout();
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
            this.tsbtnF01.Text = "\r\n(F1)";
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
            this.tsbtnF05.Text = "\r\n(F5)";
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
            this.tsbtnF06.Text = "実行\r\n(F6)";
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
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(56, 97);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(257, 16);
            this.label8.TabIndex = 78;
            this.label8.Text = "・XMLをCSVに変換する設定ファイル";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(12, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(363, 16);
            this.label4.TabIndex = 77;
            this.label4.Text = "※全ての設定ファイルをインストール状態に戻します。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(56, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(257, 16);
            this.label1.TabIndex = 80;
            this.label1.Text = "・CSVをXMLに変換する設定ファイル";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(56, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 16);
            this.label2.TabIndex = 81;
            this.label2.Text = "・機関マスタファイル";
            // 
            // frmMntSettingFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(892, 674);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "frmMntSettingFile";
            this.Text = "初期設定－設定ファイル";
            this.Load += new System.EventHandler(this.frmMntSettingFile_Load);
            this.Click += new System.EventHandler(this.frmMntSettingFile_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMntSettingFile_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
