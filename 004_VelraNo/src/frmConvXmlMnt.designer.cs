using FkmCustomCtl;
using System;

namespace VelraNo
{
    partial class frmConvXmlMnt
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConvXmlMnt));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.label26 = new System.Windows.Forms.Label();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.cmbRaldanixSyubetu = new FkmCustomCtl.FkmComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblXmlRecCount = new System.Windows.Forms.Label();
            this.dgViewXml = new System.Windows.Forms.DataGridView();
            this.XML_SECNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_ITEMCHECKFLAG = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.XML_CNVFLAG = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.XML_SECNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_XMLNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_XMLITEMCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_UNITNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_CSVNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_CSVITEMNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_ATTRIBUTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_REPEAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblCsvRecCount = new System.Windows.Forms.Label();
            this.dgViewCsv = new System.Windows.Forms.DataGridView();
            this.CSV_COLNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSV_ITEMNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewXml)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewCsv)).BeginInit();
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
            this.tsbtnF01.Text = "ファイル\r\n(F1)";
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
            this.tsbtnF02.Text = "読込\r\n(F2)";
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
            this.tsbtnF05.Text = "関連付け\r\n(F5)";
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
            this.tsbtnF06.Text = "関連解除\r\n(F6)";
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
            this.tsbtnF08.Text = "必須項目\r\n(F8)";
            this.tsbtnF08.Click += new System.EventHandler(this.tsbtnF08_Click);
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
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label26.ForeColor = System.Drawing.Color.Blue;
            this.label26.Location = new System.Drawing.Point(19, 51);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(111, 24);
            this.label26.TabIndex = 71;
            this.label26.Text = "条件設定";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Panel1
            // 
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.cmbRaldanixSyubetu);
            this.Panel1.Controls.Add(this.label1);
            this.Panel1.Controls.Add(this.label27);
            this.Panel1.Controls.Add(this.lblFilePath);
            this.Panel1.Location = new System.Drawing.Point(12, 61);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(868, 80);
            this.Panel1.TabIndex = 70;
            // 
            // cmbRaldanixSyubetu
            // 
            this.cmbRaldanixSyubetu.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbRaldanixSyubetu.FormattingEnabled = true;
            this.cmbRaldanixSyubetu.Location = new System.Drawing.Point(123, 13);
            this.cmbRaldanixSyubetu.Name = "cmbRaldanixSyubetu";
            this.cmbRaldanixSyubetu.Size = new System.Drawing.Size(182, 24);
            this.cmbRaldanixSyubetu.TabIndex = 107;
            this.cmbRaldanixSyubetu.SelectionChangeCommitted += new System.EventHandler(this.cmbRaldanixSyubetu_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(9, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 24);
            this.label1.TabIndex = 108;
            this.label1.Text = "指導種別：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label27.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(9, 46);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(108, 24);
            this.label27.TabIndex = 70;
            this.label27.Text = "ファイルパス：";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFilePath
            // 
            this.lblFilePath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFilePath.Location = new System.Drawing.Point(123, 46);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(612, 24);
            this.lblFilePath.TabIndex = 69;
            this.lblFilePath.Text = "年度";
            this.lblFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblXmlRecCount);
            this.panel2.Controls.Add(this.dgViewXml);
            this.panel2.Location = new System.Drawing.Point(251, 147);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(629, 515);
            this.panel2.TabIndex = 73;
            // 
            // lblXmlRecCount
            // 
            this.lblXmlRecCount.AutoSize = true;
            this.lblXmlRecCount.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblXmlRecCount.Location = new System.Drawing.Point(3, 13);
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
            this.XML_SECNO,
            this.XML_ITEMCHECKFLAG,
            this.XML_CNVFLAG,
            this.XML_SECNAME,
            this.XML_XMLNAME,
            this.XML_XMLITEMCODE,
            this.XML_UNITNAME,
            this.XML_CSVNO,
            this.XML_CSVITEMNAME,
            this.XML_ATTRIBUTE,
            this.XML_REPEAT});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgViewXml.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgViewXml.Location = new System.Drawing.Point(3, 32);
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
            this.dgViewXml.Size = new System.Drawing.Size(621, 478);
            this.dgViewXml.TabIndex = 73;
            this.dgViewXml.VirtualMode = true;
            this.dgViewXml.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgViewXml_CellFormatting);
            // 
            // XML_SECNO
            // 
            this.XML_SECNO.DataPropertyName = "SECNO";
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            this.XML_SECNO.DefaultCellStyle = dataGridViewCellStyle5;
            this.XML_SECNO.HeaderText = "SECNO";
            this.XML_SECNO.Name = "XML_SECNO";
            this.XML_SECNO.ReadOnly = true;
            this.XML_SECNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.XML_SECNO.Visible = false;
            this.XML_SECNO.Width = 40;
            // 
            // XML_ITEMCHECKFLAG
            // 
            this.XML_ITEMCHECKFLAG.DataPropertyName = "ITEMCHECKFLAG";
            this.XML_ITEMCHECKFLAG.HeaderText = "必須";
            this.XML_ITEMCHECKFLAG.Name = "XML_ITEMCHECKFLAG";
            this.XML_ITEMCHECKFLAG.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.XML_ITEMCHECKFLAG.Width = 46;
            // 
            // XML_CNVFLAG
            // 
            this.XML_CNVFLAG.DataPropertyName = "CNVFLAG";
            this.XML_CNVFLAG.HeaderText = "変換";
            this.XML_CNVFLAG.Name = "XML_CNVFLAG";
            this.XML_CNVFLAG.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.XML_CNVFLAG.Width = 46;
            // 
            // XML_SECNAME
            // 
            this.XML_SECNAME.DataPropertyName = "SECNAME";
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            this.XML_SECNAME.DefaultCellStyle = dataGridViewCellStyle6;
            this.XML_SECNAME.HeaderText = "セクション名称";
            this.XML_SECNAME.Name = "XML_SECNAME";
            this.XML_SECNAME.ReadOnly = true;
            this.XML_SECNAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.XML_SECNAME.Visible = false;
            this.XML_SECNAME.Width = 123;
            // 
            // XML_XMLNAME
            // 
            this.XML_XMLNAME.DataPropertyName = "XMLNAME";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            this.XML_XMLNAME.DefaultCellStyle = dataGridViewCellStyle7;
            this.XML_XMLNAME.HeaderText = "XML名称";
            this.XML_XMLNAME.Name = "XML_XMLNAME";
            this.XML_XMLNAME.ReadOnly = true;
            this.XML_XMLNAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.XML_XMLNAME.Width = 154;
            // 
            // XML_XMLITEMCODE
            // 
            this.XML_XMLITEMCODE.DataPropertyName = "XMLITEMCODE";
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            this.XML_XMLITEMCODE.DefaultCellStyle = dataGridViewCellStyle8;
            this.XML_XMLITEMCODE.HeaderText = "XMLコード";
            this.XML_XMLITEMCODE.Name = "XML_XMLITEMCODE";
            this.XML_XMLITEMCODE.ReadOnly = true;
            this.XML_XMLITEMCODE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.XML_XMLITEMCODE.Width = 154;
            // 
            // XML_UNITNAME
            // 
            this.XML_UNITNAME.DataPropertyName = "UNITNAME";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            this.XML_UNITNAME.DefaultCellStyle = dataGridViewCellStyle9;
            this.XML_UNITNAME.HeaderText = "単位";
            this.XML_UNITNAME.Name = "XML_UNITNAME";
            this.XML_UNITNAME.ReadOnly = true;
            this.XML_UNITNAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.XML_UNITNAME.Visible = false;
            this.XML_UNITNAME.Width = 46;
            // 
            // XML_CSVNO
            // 
            this.XML_CSVNO.DataPropertyName = "CSVNO";
            this.XML_CSVNO.HeaderText = "№";
            this.XML_CSVNO.Name = "XML_CSVNO";
            this.XML_CSVNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.XML_CSVNO.Width = 37;
            // 
            // XML_CSVITEMNAME
            // 
            this.XML_CSVITEMNAME.DataPropertyName = "CSVITEMNAME";
            this.XML_CSVITEMNAME.HeaderText = "CSV項目名";
            this.XML_CSVITEMNAME.Name = "XML_CSVITEMNAME";
            this.XML_CSVITEMNAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.XML_CSVITEMNAME.Width = 135;
            // 
            // XML_ATTRIBUTE
            // 
            this.XML_ATTRIBUTE.DataPropertyName = "ATTRIBUTE";
            this.XML_ATTRIBUTE.HeaderText = "属性";
            this.XML_ATTRIBUTE.Name = "XML_ATTRIBUTE";
            this.XML_ATTRIBUTE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.XML_ATTRIBUTE.Visible = false;
            // 
            // XML_REPEAT
            // 
            this.XML_REPEAT.DataPropertyName = "REPEAT";
            this.XML_REPEAT.HeaderText = "繰返し";
            this.XML_REPEAT.Name = "XML_REPEAT";
            this.XML_REPEAT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.XML_REPEAT.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lblCsvRecCount);
            this.panel3.Controls.Add(this.dgViewCsv);
            this.panel3.Location = new System.Drawing.Point(12, 147);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(233, 515);
            this.panel3.TabIndex = 74;
            // 
            // lblCsvRecCount
            // 
            this.lblCsvRecCount.AutoSize = true;
            this.lblCsvRecCount.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCsvRecCount.Location = new System.Drawing.Point(6, 9);
            this.lblCsvRecCount.Name = "lblCsvRecCount";
            this.lblCsvRecCount.Size = new System.Drawing.Size(94, 16);
            this.lblCsvRecCount.TabIndex = 74;
            this.lblCsvRecCount.Text = "読込み件数：";
            this.lblCsvRecCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgViewCsv
            // 
            this.dgViewCsv.AllowUserToAddRows = false;
            this.dgViewCsv.AllowUserToDeleteRows = false;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgViewCsv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgViewCsv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgViewCsv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgViewCsv.ColumnHeadersHeight = 30;
            this.dgViewCsv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CSV_COLNO,
            this.CSV_ITEMNAME});
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgViewCsv.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgViewCsv.Location = new System.Drawing.Point(3, 28);
            this.dgViewCsv.Name = "dgViewCsv";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgViewCsv.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgViewCsv.RowHeadersWidth = 30;
            this.dgViewCsv.RowTemplate.Height = 30;
            this.dgViewCsv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgViewCsv.Size = new System.Drawing.Size(225, 482);
            this.dgViewCsv.TabIndex = 73;
            this.dgViewCsv.VirtualMode = true;
            // 
            // CSV_COLNO
            // 
            this.CSV_COLNO.DataPropertyName = "COLNO";
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.White;
            this.CSV_COLNO.DefaultCellStyle = dataGridViewCellStyle14;
            this.CSV_COLNO.HeaderText = "№";
            this.CSV_COLNO.Name = "CSV_COLNO";
            this.CSV_COLNO.ReadOnly = true;
            this.CSV_COLNO.Width = 40;
            // 
            // CSV_ITEMNAME
            // 
            this.CSV_ITEMNAME.DataPropertyName = "ITEMNAME";
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.White;
            this.CSV_ITEMNAME.DefaultCellStyle = dataGridViewCellStyle15;
            this.CSV_ITEMNAME.HeaderText = "CSV項目名";
            this.CSV_ITEMNAME.Name = "CSV_ITEMNAME";
            this.CSV_ITEMNAME.ReadOnly = true;
            this.CSV_ITEMNAME.Width = 135;
            // 
            // frmConvXmlMnt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(892, 674);
            this.ControlBox = false;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "frmConvXmlMnt";
            this.Text = "初期設定－XML項目";
            this.Load += new System.EventHandler(this.frmXmlConvMnt_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmXmlConvMnt_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewXml)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewCsv)).EndInit();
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
        private System.Windows.Forms.Label label26;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.DataGridView dgViewCsv;
        private System.Windows.Forms.Label lblXmlRecCount;
        private System.Windows.Forms.Label lblCsvRecCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSV_COLNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSV_ITEMNAME;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        internal System.Windows.Forms.DataGridView dgViewXml;
        private System.Data.DataSet mcsvdSet = new System.Data.DataSet();
        private System.Data.DataSet mxmldSet = new System.Data.DataSet();

        private FkmComboBox cmbRaldanixSyubetu;
        internal System.Windows.Forms.Label label1;

        private bool mblnItemCheck = true;

        private System.Windows.Forms.DataGridViewTextBoxColumn XML_SECNO;
        private System.Windows.Forms.DataGridViewCheckBoxColumn XML_ITEMCHECKFLAG;
        private System.Windows.Forms.DataGridViewCheckBoxColumn XML_CNVFLAG;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_SECNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_XMLNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_XMLITEMCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_UNITNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_CSVNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_CSVITEMNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_ATTRIBUTE;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_REPEAT;
    }
}
