namespace VelraNo
{
    partial class frmConvXml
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
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbtnF01 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF02 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF03 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF04 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF05 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF06 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF07 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF08 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF09 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF10 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF11 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.cmbRaldanixSyubetu = new FkmCustomCtl.FkmComboBox();
            this.cmbKoukanSyubetu = new System.Windows.Forms.ComboBox();
            this.cmbToKikan = new System.Windows.Forms.ComboBox();
            this.cmbFromKikan = new System.Windows.Forms.ComboBox();
            this.cmbSousinCount = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblInFilePath = new System.Windows.Forms.Label();
            this.lblOutFilePath = new System.Windows.Forms.Label();
            this.chkIryou = new System.Windows.Forms.CheckBox();
            this.chkHoken = new System.Windows.Forms.CheckBox();
            this.chkDaikou = new System.Windows.Forms.CheckBox();
            this.chkItemCheck = new System.Windows.Forms.CheckBox();
            this.chkKessaiOpt = new System.Windows.Forms.CheckBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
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
            this.toolStripSeparator1,
            this.tsbtnF05,
            this.tsbtnF06,
            this.tsbtnF07,
            this.tsbtnF08,
            this.toolStripSeparator2,
            this.tsbtnF09,
            this.tsbtnF10,
            this.tsbtnF11,
            this.tsbtnF12});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(892, 50);
            this.toolStrip.TabIndex = 14;
            // 
            // tsbtnF01
            // 
            this.tsbtnF01.AutoSize = false;
            this.tsbtnF01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF01.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF01.Name = "tsbtnF01";
            this.tsbtnF01.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF01.Text = "読込先\r\n(F1)";
            this.tsbtnF01.Click += new System.EventHandler(this.tsbtnF01_Click);
            // 
            // tsbtnF02
            // 
            this.tsbtnF02.AutoSize = false;
            this.tsbtnF02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF02.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF02.Name = "tsbtnF02";
            this.tsbtnF02.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF02.Enabled = false;
            // 
            // tsbtnF03
            // 
            this.tsbtnF03.AutoSize = false;
            this.tsbtnF03.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF03.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF03.Name = "tsbtnF03";
            this.tsbtnF03.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF03.Enabled = false;
            // 
            // tsbtnF04
            // 
            this.tsbtnF04.AutoSize = false;
            this.tsbtnF04.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF04.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF04.Name = "tsbtnF04";
            this.tsbtnF04.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF04.Enabled = false;
            // 
            // tsbtnF05
            // 
            this.tsbtnF05.AutoSize = false;
            this.tsbtnF05.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF05.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF05.Name = "tsbtnF05";
            this.tsbtnF05.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF05.Text = "出力先\r\n(F5)";
            this.tsbtnF05.Click += new System.EventHandler(this.tsbtnF05_Click);
            // 
            // tsbtnF06
            // 
            this.tsbtnF06.AutoSize = false;
            this.tsbtnF06.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF06.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF06.Name = "tsbtnF06";
            this.tsbtnF06.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF06.Text = "実行\r\n(F6)";
            this.tsbtnF06.Click += new System.EventHandler(this.tsbtnF06_Click);
            // 
            // tsbtnF07
            // 
            this.tsbtnF07.AutoSize = false;
            this.tsbtnF07.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF07.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF07.Name = "tsbtnF07";
            this.tsbtnF07.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF07.Enabled = false;
            // 
            // tsbtnF08
            // 
            this.tsbtnF08.AutoSize = false;
            this.tsbtnF08.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF08.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF08.Name = "tsbtnF08";
            this.tsbtnF08.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF08.Enabled = false;
            // 
            // tsbtnF09
            // 
            this.tsbtnF09.AutoSize = false;
            this.tsbtnF09.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF09.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF09.Name = "tsbtnF09";
            this.tsbtnF09.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF09.Enabled = false;
            // 
            // tsbtnF10
            // 
            this.tsbtnF10.AutoSize = false;
            this.tsbtnF10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF10.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF10.Name = "tsbtnF10";
            this.tsbtnF10.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF10.Enabled = false;
            // 
            // tsbtnF11
            // 
            this.tsbtnF11.AutoSize = false;
            this.tsbtnF11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF11.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF11.Name = "tsbtnF11";
            this.tsbtnF11.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF11.Enabled = false;
            // 
            // tsbtnF12
            // 
            this.tsbtnF12.AutoSize = false;
            this.tsbtnF12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF12.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF12.Name = "tsbtnF12";
            this.tsbtnF12.Size = new System.Drawing.Size(72, 40);
            this.tsbtnF12.Text = "終了\r\n(F12)";
            this.tsbtnF12.Click += new System.EventHandler(this.tsbtnF12_Click);
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.label1);
            this.Panel1.Controls.Add(this.label2);
            this.Panel1.Controls.Add(this.label3);
            this.Panel1.Controls.Add(this.label4);
            this.Panel1.Controls.Add(this.label5);
            this.Panel1.Controls.Add(this.label6);
            this.Panel1.Controls.Add(this.label7);
            this.Panel1.Controls.Add(this.lblInFilePath);
            this.Panel1.Controls.Add(this.lblOutFilePath);
            this.Panel1.Controls.Add(this.cmbRaldanixSyubetu);
            this.Panel1.Controls.Add(this.cmbKoukanSyubetu);
            this.Panel1.Controls.Add(this.cmbToKikan);
            this.Panel1.Controls.Add(this.cmbFromKikan);
            this.Panel1.Controls.Add(this.cmbSousinCount);
            this.Panel1.Controls.Add(this.chkIryou);
            this.Panel1.Controls.Add(this.chkHoken);
            this.Panel1.Controls.Add(this.chkDaikou);
            this.Panel1.Controls.Add(this.chkItemCheck);
            this.Panel1.Controls.Add(this.chkKessaiOpt);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Panel1.Name = "Panel1";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 20);
            this.label1.Text = "種別";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 20);
            this.label2.Text = "変換元CSV";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 20);
            this.label3.Text = "出力先フォルダ";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 20);
            this.label4.Text = "交換種別";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(20, 184);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 20);
            this.label5.Text = "提出先";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(20, 224);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 20);
            this.label6.Text = "提出元";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(20, 264);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 20);
            this.label7.Text = "送信回数";
            // 
            // lblInFilePath
            // 
            this.lblInFilePath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInFilePath.Location = new System.Drawing.Point(160, 60);
            this.lblInFilePath.Name = "lblInFilePath";
            this.lblInFilePath.Size = new System.Drawing.Size(600, 26);
            // 
            // lblOutFilePath
            // 
            this.lblOutFilePath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutFilePath.Location = new System.Drawing.Point(160, 100);
            this.lblOutFilePath.Name = "lblOutFilePath";
            this.lblOutFilePath.Size = new System.Drawing.Size(600, 26);
            // 
            // cmbRaldanixSyubetu
            // 
            this.cmbRaldanixSyubetu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRaldanixSyubetu.Location = new System.Drawing.Point(160, 20);
            this.cmbRaldanixSyubetu.Name = "cmbRaldanixSyubetu";
            this.cmbRaldanixSyubetu.Size = new System.Drawing.Size(400, 24);
            // 
            // cmbKoukanSyubetu
            // 
            this.cmbKoukanSyubetu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKoukanSyubetu.Location = new System.Drawing.Point(160, 140);
            this.cmbKoukanSyubetu.Name = "cmbKoukanSyubetu";
            this.cmbKoukanSyubetu.Size = new System.Drawing.Size(400, 24);
            // 
            // cmbToKikan
            // 
            this.cmbToKikan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToKikan.Location = new System.Drawing.Point(160, 180);
            this.cmbToKikan.Name = "cmbToKikan";
            this.cmbToKikan.Size = new System.Drawing.Size(400, 24);
            // 
            // cmbFromKikan
            // 
            this.cmbFromKikan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromKikan.Location = new System.Drawing.Point(160, 220);
            this.cmbFromKikan.Name = "cmbFromKikan";
            this.cmbFromKikan.Size = new System.Drawing.Size(400, 24);
            // 
            // cmbSousinCount
            // 
            this.cmbSousinCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSousinCount.Location = new System.Drawing.Point(160, 260);
            this.cmbSousinCount.Name = "cmbSousinCount";
            this.cmbSousinCount.Size = new System.Drawing.Size(80, 24);
            // 
            // chkIryou
            // 
            this.chkIryou.Location = new System.Drawing.Point(20, 310);
            this.chkIryou.Name = "chkIryou";
            this.chkIryou.Size = new System.Drawing.Size(155, 24);
            this.chkIryou.Text = "実施機関単位";
            // 
            // chkHoken
            // 
            this.chkHoken.Location = new System.Drawing.Point(180, 310);
            this.chkHoken.Name = "chkHoken";
            this.chkHoken.Size = new System.Drawing.Size(155, 24);
            this.chkHoken.Text = "保険者単位";
            // 
            // chkDaikou
            // 
            this.chkDaikou.Location = new System.Drawing.Point(340, 310);
            this.chkDaikou.Name = "chkDaikou";
            this.chkDaikou.Size = new System.Drawing.Size(155, 24);
            this.chkDaikou.Text = "代行";
            // 
            // chkItemCheck
            // 
            this.chkItemCheck.Location = new System.Drawing.Point(500, 310);
            this.chkItemCheck.Name = "chkItemCheck";
            this.chkItemCheck.Size = new System.Drawing.Size(155, 24);
            this.chkItemCheck.Text = "必須項目チェック";
            // 
            // chkKessaiOpt
            // 
            this.chkKessaiOpt.Location = new System.Drawing.Point(660, 310);
            this.chkKessaiOpt.Name = "chkKessaiOpt";
            this.chkKessaiOpt.Size = new System.Drawing.Size(155, 24);
            this.chkKessaiOpt.Text = "決済";
            this.chkKessaiOpt.Checked = true;
            this.chkKessaiOpt.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // frmConvXml
            // 
            this.ClientSize = new System.Drawing.Size(892, 420);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "frmConvXml";
            this.Text = "CSVをXMLに変換する";
            this.Load += new System.EventHandler(this.frmConvXml_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConvXml_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbtnF01;
        private System.Windows.Forms.ToolStripButton tsbtnF02;
        private System.Windows.Forms.ToolStripButton tsbtnF03;
        private System.Windows.Forms.ToolStripButton tsbtnF04;
        private System.Windows.Forms.ToolStripButton tsbtnF05;
        private System.Windows.Forms.ToolStripButton tsbtnF06;
        private System.Windows.Forms.ToolStripButton tsbtnF07;
        private System.Windows.Forms.ToolStripButton tsbtnF08;
        private System.Windows.Forms.ToolStripButton tsbtnF09;
        private System.Windows.Forms.ToolStripButton tsbtnF10;
        private System.Windows.Forms.ToolStripButton tsbtnF11;
        private System.Windows.Forms.ToolStripButton tsbtnF12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Panel Panel1;
        private FkmCustomCtl.FkmComboBox cmbRaldanixSyubetu;
        private System.Windows.Forms.ComboBox cmbKoukanSyubetu;
        private System.Windows.Forms.ComboBox cmbToKikan;
        private System.Windows.Forms.ComboBox cmbFromKikan;
        private System.Windows.Forms.ComboBox cmbSousinCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblInFilePath;
        private System.Windows.Forms.Label lblOutFilePath;
        private System.Windows.Forms.CheckBox chkIryou;
        private System.Windows.Forms.CheckBox chkHoken;
        private System.Windows.Forms.CheckBox chkDaikou;
        private System.Windows.Forms.CheckBox chkItemCheck;
        private System.Windows.Forms.CheckBox chkKessaiOpt;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
