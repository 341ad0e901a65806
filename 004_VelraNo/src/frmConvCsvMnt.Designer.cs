namespace VelraNo
{
    partial class frmConvCsvMnt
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConvCsvMnt));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbRaldanixSyubetu = new FkmCustomCtl.FkmComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.btnDown10 = new System.Windows.Forms.Button();
            this.btnUp10 = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.lblXmlRecCount = new System.Windows.Forms.Label();
            this.dgViewXml = new System.Windows.Forms.DataGridView();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.XML_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_XMLSECCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_XMLITEMCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_XMLNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_ITEMNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_CNVFLAG = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.XML_ATTRIBUTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_ELEMENT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_REPEAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewXml)).BeginInit();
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
            this.tsbtnF01.Text = "項目追加\r\n(F1)";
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
            this.tsbtnF02.Text = "項目削除\r\n(F2)";
            this.tsbtnF02.Click += new System.EventHandler(this.tsbtnF02_Click);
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
            this.tsbtnF03.Text = "再設定\r\n(F3)";
            this.tsbtnF03.Click += new System.EventHandler(this.tsbtnF03_Click);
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
            this.tsbtnF04.Text = "登録\r\n(F4)";
            this.tsbtnF04.Click += new System.EventHandler(this.tsbtnF04_Click);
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
            this.tsbtnF06.Text = "\r\n(F6)";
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
            this.tsbtnF07.Text = "値変換\r\n(F7)";
            this.tsbtnF07.Click += new System.EventHandler(this.tsbtnF07_Click);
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
            this.tsbtnF09.Text = "設定保存\r\n(F9)";
            this.tsbtnF09.Click += new System.EventHandler(this.tsbtnF09_Click);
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
            this.tsbtnF10.Text = "設定復元\r\n(F10)";
            this.tsbtnF10.Click += new System.EventHandler(this.tsbtnF10_Click);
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
            this.tsbtnF11.Click += new System.EventHandler(this.tsbtnF11_Click);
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
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cmbRaldanixSyubetu);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.btnDown10);
            this.panel2.Controls.Add(this.btnUp10);
            this.panel2.Controls.Add(this.btnDown);
            this.panel2.Controls.Add(this.btnUp);
            this.panel2.Controls.Add(this.lblXmlRecCount);
            this.panel2.Controls.Add(this.dgViewXml);
            this.panel2.Location = new System.Drawing.Point(12, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(868, 609);
            this.panel2.TabIndex = 73;
            // 
            // cmbRaldanixSyubetu
            // 
            this.cmbRaldanixSyubetu.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbRaldanixSyubetu.FormattingEnabled = true;
            this.cmbRaldanixSyubetu.Location = new System.Drawing.Point(117, 3);
            this.cmbRaldanixSyubetu.Name = "cmbRaldanixSyubetu";
            this.cmbRaldanixSyubetu.Size = new System.Drawing.Size(182, 24);
            this.cmbRaldanixSyubetu.TabIndex = 105;
            this.cmbRaldanixSyubetu.SelectionChangeCommitted += new System.EventHandler(this.cmbRaldanixSyubetu_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 24);
            this.label1.TabIndex = 106;
            this.label1.Text = "指導種別：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label27.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(6, 61);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(114, 24);
            this.label27.TabIndex = 81;
            this.label27.Text = "出力順序変更：";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDown10
            // 
            this.btnDown10.Location = new System.Drawing.Point(445, 61);
            this.btnDown10.Name = "btnDown10";
            this.btnDown10.Size = new System.Drawing.Size(85, 24);
            this.btnDown10.TabIndex = 80;
            this.btnDown10.Text = "▼▼";
            this.btnDown10.UseVisualStyleBackColor = true;
            this.btnDown10.Click += new System.EventHandler(this.btnDown10_Click);
            // 
            // btnUp10
            // 
            this.btnUp10.Location = new System.Drawing.Point(354, 61);
            this.btnUp10.Name = "btnUp10";
            this.btnUp10.Size = new System.Drawing.Size(85, 24);
            this.btnUp10.TabIndex = 79;
            this.btnUp10.Text = "▲▲";
            this.btnUp10.UseVisualStyleBackColor = true;
            this.btnUp10.Click += new System.EventHandler(this.btnUp10_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(217, 61);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(85, 24);
            this.btnDown.TabIndex = 78;
            this.btnDown.Text = "▼";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(126, 61);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(85, 24);
            this.btnUp.TabIndex = 77;
            this.btnUp.Text = "▲";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // lblXmlRecCount
            // 
            this.lblXmlRecCount.AutoSize = true;
            this.lblXmlRecCount.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblXmlRecCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblXmlRecCount.Location = new System.Drawing.Point(3, 36);
            this.lblXmlRecCount.Name = "lblXmlRecCount";
            this.lblXmlRecCount.Size = new System.Drawing.Size(83, 16);
            this.lblXmlRecCount.TabIndex = 75;
            this.lblXmlRecCount.Text = "マスタ件数：";
            this.lblXmlRecCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgViewXml
            // 
            this.dgViewXml.AllowUserToAddRows = false;
            this.dgViewXml.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgViewXml.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgViewXml.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgViewXml.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgViewXml.ColumnHeadersHeight = 30;
            this.dgViewXml.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.XML_NO,
            this.XML_XMLSECCODE,
            this.XML_XMLITEMCODE,
            this.XML_XMLNAME,
            this.XML_ITEMNAME,
            this.XML_CNVFLAG,
            this.XML_ATTRIBUTE,
            this.XML_ELEMENT,
            this.XML_REPEAT});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgViewXml.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgViewXml.Location = new System.Drawing.Point(3, 88);
            this.dgViewXml.Name = "dgViewXml";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgViewXml.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgViewXml.RowHeadersWidth = 30;
            this.dgViewXml.RowTemplate.Height = 30;
            this.dgViewXml.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgViewXml.Size = new System.Drawing.Size(860, 515);
            this.dgViewXml.TabIndex = 73;
            this.dgViewXml.VirtualMode = true;
            this.dgViewXml.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgViewXml_CellFormatting);
            // 
            // XML_NO
            // 
            this.XML_NO.DataPropertyName = "NO";
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.XML_NO.DefaultCellStyle = dataGridViewCellStyle5;
            this.XML_NO.Frozen = true;
            this.XML_NO.HeaderText = "№";
            this.XML_NO.Name = "XML_NO";
            this.XML_NO.ReadOnly = true;
            this.XML_NO.Width = 40;
            // 
            // XML_XMLSECCODE
            // 
            this.XML_XMLSECCODE.DataPropertyName = "XMLSECCODE";
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            this.XML_XMLSECCODE.DefaultCellStyle = dataGridViewCellStyle6;
            this.XML_XMLSECCODE.Frozen = true;
            this.XML_XMLSECCODE.HeaderText = "SEC";
            this.XML_XMLSECCODE.Name = "XML_XMLSECCODE";
            this.XML_XMLSECCODE.ReadOnly = true;
            this.XML_XMLSECCODE.Width = 50;
            // 
            // XML_XMLITEMCODE
            // 
            this.XML_XMLITEMCODE.DataPropertyName = "XMLITEMCODE";
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            this.XML_XMLITEMCODE.DefaultCellStyle = dataGridViewCellStyle7;
            this.XML_XMLITEMCODE.Frozen = true;
            this.XML_XMLITEMCODE.HeaderText = "XMLコード";
            this.XML_XMLITEMCODE.Name = "XML_XMLITEMCODE";
            this.XML_XMLITEMCODE.ReadOnly = true;
            this.XML_XMLITEMCODE.Width = 105;
            // 
            // XML_XMLNAME
            // 
            this.XML_XMLNAME.DataPropertyName = "XMLNAME";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            this.XML_XMLNAME.DefaultCellStyle = dataGridViewCellStyle8;
            this.XML_XMLNAME.Frozen = true;
            this.XML_XMLNAME.HeaderText = "XML名称";
            this.XML_XMLNAME.Name = "XML_XMLNAME";
            this.XML_XMLNAME.ReadOnly = true;
            this.XML_XMLNAME.Width = 283;
            // 
            // XML_ITEMNAME
            // 
            this.XML_ITEMNAME.DataPropertyName = "CSVITEMNAME";
            this.XML_ITEMNAME.HeaderText = "CSV項目名";
            this.XML_ITEMNAME.Name = "XML_ITEMNAME";
            this.XML_ITEMNAME.Width = 283;
            // 
            // XML_CNVFLAG
            // 
            this.XML_CNVFLAG.DataPropertyName = "CNVFLAG";
            this.XML_CNVFLAG.HeaderText = "変換";
            this.XML_CNVFLAG.Name = "XML_CNVFLAG";
            this.XML_CNVFLAG.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.XML_CNVFLAG.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.XML_CNVFLAG.Width = 50;
            // 
            // XML_ATTRIBUTE
            // 
            this.XML_ATTRIBUTE.DataPropertyName = "ATTRIBUTE";
            this.XML_ATTRIBUTE.HeaderText = "属性";
            this.XML_ATTRIBUTE.Name = "XML_ATTRIBUTE";
            this.XML_ATTRIBUTE.Visible = false;
            // 
            // XML_ELEMENT
            // 
            this.XML_ELEMENT.DataPropertyName = "ELEMENT";
            this.XML_ELEMENT.HeaderText = "ノード";
            this.XML_ELEMENT.Name = "XML_ELEMENT";
            this.XML_ELEMENT.Visible = false;
            // 
            // XML_REPEAT
            // 
            this.XML_REPEAT.DataPropertyName = "REPEAT";
            this.XML_REPEAT.HeaderText = "繰返し";
            this.XML_REPEAT.Name = "XML_REPEAT";
            this.XML_REPEAT.Visible = false;
            // 
            // frmConvCsvMnt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(892, 674);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "frmConvCsvMnt";
            this.Text = "初期設定－CSV項目";
            this.Load += new System.EventHandler(this.frmConvCsvMnt_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConvCsvMnt_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewXml)).EndInit();
            this.ResumeLayout(false);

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
        internal System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.DataGridView dgViewXml;
        private System.Windows.Forms.Label lblXmlRecCount;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button btnDown10;
        private System.Windows.Forms.Button btnUp10;
        internal System.Windows.Forms.Label label27;
        private FkmCustomCtl.FkmComboBox cmbRaldanixSyubetu;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_XMLSECCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_XMLITEMCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_XMLNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_ITEMNAME;
        private System.Windows.Forms.DataGridViewCheckBoxColumn XML_CNVFLAG;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_ATTRIBUTE;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_ELEMENT;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_REPEAT;
    }
}
