namespace VelraNo {
    partial class frmKensakuXmlItem {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKensakuXmlItem));
            this.dgView = new System.Windows.Forms.DataGridView();
            this.CSV_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSV_XMLSECCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSV_XMLITEMCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSV_XMLNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSV_ATTRIBUTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSV_ELEMENT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSV_REPEAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCount = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnF01 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF02 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF03 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF04 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnF09 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF10 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF11 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnF12 = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgView
            // 
            this.dgView.AllowUserToAddRows = false;
            this.dgView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgView.ColumnHeadersHeight = 30;
            this.dgView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CSV_NO,
            this.CSV_XMLSECCODE,
            this.CSV_XMLITEMCODE,
            this.CSV_XMLNAME,
            this.CSV_ATTRIBUTE,
            this.CSV_ELEMENT,
            this.CSV_REPEAT});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgView.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgView.Location = new System.Drawing.Point(12, 97);
            this.dgView.Name = "dgView";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgView.RowHeadersWidth = 30;
            this.dgView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgView.RowTemplate.Height = 30;
            this.dgView.Size = new System.Drawing.Size(650, 357);
            this.dgView.TabIndex = 17;
            this.dgView.DoubleClick += new System.EventHandler(this.dgView_DoubleClick);
            this.dgView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgView_CellFormatting);
            // 
            // CSV_NO
            // 
            this.CSV_NO.DataPropertyName = "NO";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            this.CSV_NO.DefaultCellStyle = dataGridViewCellStyle5;
            this.CSV_NO.HeaderText = "№";
            this.CSV_NO.Name = "CSV_NO";
            this.CSV_NO.ReadOnly = true;
            this.CSV_NO.Width = 40;
            // 
            // CSV_XMLSECCODE
            // 
            this.CSV_XMLSECCODE.DataPropertyName = "XMLSECCODE";
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            this.CSV_XMLSECCODE.DefaultCellStyle = dataGridViewCellStyle6;
            this.CSV_XMLSECCODE.HeaderText = "セクションコード";
            this.CSV_XMLSECCODE.Name = "CSV_XMLSECCODE";
            this.CSV_XMLSECCODE.ReadOnly = true;
            this.CSV_XMLSECCODE.Width = 160;
            // 
            // CSV_XMLITEMCODE
            // 
            this.CSV_XMLITEMCODE.DataPropertyName = "XMLITEMCODE";
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            this.CSV_XMLITEMCODE.DefaultCellStyle = dataGridViewCellStyle7;
            this.CSV_XMLITEMCODE.HeaderText = "XMLコード";
            this.CSV_XMLITEMCODE.Name = "CSV_XMLITEMCODE";
            this.CSV_XMLITEMCODE.ReadOnly = true;
            this.CSV_XMLITEMCODE.Width = 160;
            // 
            // CSV_XMLNAME
            // 
            this.CSV_XMLNAME.DataPropertyName = "XMLNAME";
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            this.CSV_XMLNAME.DefaultCellStyle = dataGridViewCellStyle8;
            this.CSV_XMLNAME.HeaderText = "XML名称";
            this.CSV_XMLNAME.Name = "CSV_XMLNAME";
            this.CSV_XMLNAME.ReadOnly = true;
            this.CSV_XMLNAME.Width = 160;
            // 
            // CSV_ATTRIBUTE
            // 
            this.CSV_ATTRIBUTE.DataPropertyName = "ATTRIBUTE";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CSV_ATTRIBUTE.DefaultCellStyle = dataGridViewCellStyle9;
            this.CSV_ATTRIBUTE.HeaderText = "属性";
            this.CSV_ATTRIBUTE.Name = "CSV_ATTRIBUTE";
            this.CSV_ATTRIBUTE.Visible = false;
            this.CSV_ATTRIBUTE.Width = 50;
            // 
            // CSV_ELEMENT
            // 
            this.CSV_ELEMENT.DataPropertyName = "ELEMENT";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CSV_ELEMENT.DefaultCellStyle = dataGridViewCellStyle10;
            this.CSV_ELEMENT.HeaderText = "ノード";
            this.CSV_ELEMENT.Name = "CSV_ELEMENT";
            this.CSV_ELEMENT.Visible = false;
            this.CSV_ELEMENT.Width = 50;
            // 
            // CSV_REPEAT
            // 
            this.CSV_REPEAT.DataPropertyName = "REPEAT";
            this.CSV_REPEAT.HeaderText = "繰返し";
            this.CSV_REPEAT.Name = "CSV_REPEAT";
            this.CSV_REPEAT.Visible = false;
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCount.Location = new System.Drawing.Point(479, 60);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(183, 23);
            this.lblCount.TabIndex = 18;
            this.lblCount.Text = "抽出件数：";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnF01,
            this.tsbtnF02,
            this.tsbtnF03,
            this.tsbtnF04,
            this.toolStripSeparator3,
            this.tsbtnF09,
            this.tsbtnF10,
            this.tsbtnF11,
            this.tsbtnF12});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(674, 50);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip2";
            // 
            // tsbtnF01
            // 
            this.tsbtnF01.AutoSize = false;
            this.tsbtnF01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF01.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tsbtnF01.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF01.MergeIndex = 0;
            this.tsbtnF01.Name = "tsbtnF01";
            this.tsbtnF01.Size = new System.Drawing.Size(83, 40);
            this.tsbtnF01.Text = "\r\n(F1)";
            // 
            // tsbtnF02
            // 
            this.tsbtnF02.AutoSize = false;
            this.tsbtnF02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF02.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF02.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF02.MergeIndex = 0;
            this.tsbtnF02.Name = "tsbtnF02";
            this.tsbtnF02.Size = new System.Drawing.Size(83, 40);
            this.tsbtnF02.Text = "\r\n(F2)";
            // 
            // tsbtnF03
            // 
            this.tsbtnF03.AutoSize = false;
            this.tsbtnF03.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF03.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF03.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF03.MergeIndex = 0;
            this.tsbtnF03.Name = "tsbtnF03";
            this.tsbtnF03.Size = new System.Drawing.Size(83, 40);
            this.tsbtnF03.Text = "\r\n(F3)";
            // 
            // tsbtnF04
            // 
            this.tsbtnF04.AutoSize = false;
            this.tsbtnF04.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF04.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF04.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF04.MergeIndex = 0;
            this.tsbtnF04.Name = "tsbtnF04";
            this.tsbtnF04.Size = new System.Drawing.Size(83, 40);
            this.tsbtnF04.Text = "\r\n(F4)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // tsbtnF09
            // 
            this.tsbtnF09.AutoSize = false;
            this.tsbtnF09.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF09.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF09.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF09.MergeIndex = 0;
            this.tsbtnF09.Name = "tsbtnF09";
            this.tsbtnF09.Size = new System.Drawing.Size(83, 40);
            this.tsbtnF09.Text = "確定\r\n(F9)";
            this.tsbtnF09.Click += new System.EventHandler(this.tsbtnF09_Click);
            // 
            // tsbtnF10
            // 
            this.tsbtnF10.AutoSize = false;
            this.tsbtnF10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF10.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF10.MergeIndex = 0;
            this.tsbtnF10.Name = "tsbtnF10";
            this.tsbtnF10.Size = new System.Drawing.Size(83, 40);
            this.tsbtnF10.Text = "\r\n(F10)";
            // 
            // tsbtnF11
            // 
            this.tsbtnF11.AutoSize = false;
            this.tsbtnF11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF11.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF11.MergeIndex = 0;
            this.tsbtnF11.Name = "tsbtnF11";
            this.tsbtnF11.Size = new System.Drawing.Size(83, 40);
            this.tsbtnF11.Text = "\r\n(F11)";
            // 
            // tsbtnF12
            // 
            this.tsbtnF12.AutoSize = false;
            this.tsbtnF12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnF12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnF12.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnF12.MergeIndex = 0;
            this.tsbtnF12.Name = "tsbtnF12";
            this.tsbtnF12.Size = new System.Drawing.Size(83, 40);
            this.tsbtnF12.Text = "閉じる\r\n(F12)";
            this.tsbtnF12.Click += new System.EventHandler(this.tsbtnF12_Click);
            // 
            // frmKensakuXmlItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(674, 466);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.dgView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = mcMODULE_NAME;
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "";
            this.Text = "XML項目検索";
            this.Load += new System.EventHandler(this.frmKensakuXmlItem_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmKensakuXmlItem_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgView;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSV_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSV_XMLSECCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSV_XMLITEMCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSV_XMLNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSV_ATTRIBUTE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSV_ELEMENT;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSV_REPEAT;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStripButton tsbtnF01;
        internal System.Windows.Forms.ToolStripButton tsbtnF02;
        internal System.Windows.Forms.ToolStripButton tsbtnF03;
        internal System.Windows.Forms.ToolStripButton tsbtnF04;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripButton tsbtnF09;
        internal System.Windows.Forms.ToolStripButton tsbtnF10;
        internal System.Windows.Forms.ToolStripButton tsbtnF11;
        internal System.Windows.Forms.ToolStripButton tsbtnF12;

    }
}
