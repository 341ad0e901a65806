/*
 * Edits one slice of a value-conversion XML file. Load builds the path from
 * csGlobalUty.gstrAppDataPath, the constructor's folder and prefix and the static type, reads the
 * whole file into a DataSet, and binds the grid to a DataView filtered to the static item code and
 * repeat. F1 adds a row through that view, F8 deletes the current row, and F4 commits edits and
 * writes every row of the DataSet back, not only the shown slice. The static fields must be set
 * before the form loads because Load and the new-row handler read them.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace VelraNo
{
    /// <summary>
    /// 値変換マスタ設定画面（CSV→XML 用）。呼出し側が静的項目を設定して ShowDialog する。
    /// RaldanixXmlDefs\RaldanixXmlValueConvert_種別.xml のうち、項目コードと繰返しが一致する行の
    /// 変換前(FROM)→変換後(TO)を F1 で追加、変更、F8 で削除し、F4 で保存、F12 で閉じる。
    /// </summary>
    public class frmConvXmlMntSub : Form
    {
        private const string mcMODULE_NAME = "frmConvXmlMntSub";

        /// <summary>
        /// Read in Load and in the new-row handler; gintCsvNo is used only for the heading text.
        /// </summary>
        public static string gstrRaldanixSyubetu;
        public static string gstrXmlItemCode;
        public static string gstrXmlName;
        public static int gintCsvNo;
        public static int gintRepeat;

        private readonly string mstrDefsDir;
        private readonly string mstrFilePrefix;
        private readonly bool mblnShowCsvNo;
        /// <summary>
        /// Built in Load and reused by F4, so saving writes to the same file that was read.
        /// </summary>
        private string mstrFilePath;
        /// <summary>
        /// Holds every row of the file; the grid sees only the filtered view over its first table.
        /// </summary>
        private DataSet mValueConvertdSet;

        private ToolStrip toolStrip;
        private ToolStripButton tsbtnF01;
        private ToolStripButton tsbtnF04;
        private ToolStripButton tsbtnF08;
        private ToolStripButton tsbtnF12;
        private Label lblItem;
        private DataGridView dgViewValue;

        public frmConvXmlMntSub() : this("RaldanixXmlDefs", "RaldanixXmlValueConvert_", true)
        {
        }

        /// <summary>
        /// Lets a subclass point at another folder and file prefix; false for vblnShowCsvNo drops
        /// the CSV column part of the heading.
        /// </summary>
        protected frmConvXmlMntSub(string vstrDefsDir, string vstrFilePrefix, bool vblnShowCsvNo)
        {
            mstrDefsDir = vstrDefsDir;
            mstrFilePrefix = vstrFilePrefix;
            mblnShowCsvNo = vblnShowCsvNo;
            InitializeComponent();
        }

        private void frmMntSub_Load(object sender, EventArgs e)
        {
            try
            {
                // Avoids a doubled separator: with gstrAppDataPath "D:\App" or "D:\App\" and type
                // "A1", both branches give D:\App\RaldanixXmlDefs\RaldanixXmlValueConvert_A1.xml.
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                {
                    mstrFilePath = csGlobalUty.gstrAppDataPath + mstrDefsDir + @"\" + mstrFilePrefix + gstrRaldanixSyubetu + ".xml";
                }
                else
                {
                    mstrFilePath = csGlobalUty.gstrAppDataPath + @"\" + mstrDefsDir + @"\" + mstrFilePrefix + gstrRaldanixSyubetu + ".xml";
                }
                mValueConvertdSet = new DataSet();
                // FileMode.Open throws when the file is missing; the catch reports it and the grid
                // is never bound.
                using (FileStream fs = new FileStream(mstrFilePath, FileMode.Open, FileAccess.Read))
                {
                    mValueConvertdSet.ReadXml(fs, XmlReadMode.Auto);
                }
                // Only the first table is edited; the code needs its XMLITEMCODE, REPEAT and FROM
                // columns.
                DataTable dt = mValueConvertdSet.Tables[0];
                // 追加行には対象の項目コードと繰返しを設定する
                dt.TableNewRow += (s, ev) =>
                {
                    // Stamping the key on each new row keeps rows added by F1 inside the view's
                    // filter, so they stay visible in the grid.
                    ev.Row["XMLITEMCODE"] = gstrXmlItemCode;
                    ev.Row["REPEAT"] = gintRepeat;
                };
                // Single quotes in the code are doubled to escape the filter literal, e.g. O'K
                // becomes 'O''K'; REPEAT is compared as a quoted string such as '2'. CurrentRows
                // hides rows deleted with F8.
                DataView dv = new DataView(dt, "XMLITEMCODE = '" + gstrXmlItemCode.Replace("'", "''") + "' AND REPEAT = '" + gintRepeat + "'", "", DataViewRowState.CurrentRows);
                dgViewValue.DataSource = dv;
                // The key columns are read-only so a user cannot edit a row out of the filter.
                dgViewValue.Columns["XMLITEMCODE"].ReadOnly = true;
                dgViewValue.Columns["REPEAT"].ReadOnly = true;

                lblItem.Text = "項目：" + gstrXmlItemCode + " " + gstrXmlName + "　繰返し：" + gintRepeat
                    + (mblnShowCsvNo ? "　CSV列：" + gintCsvNo : "");
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        private void frmMntSub_KeyDown(object sender, KeyEventArgs e)
        {
            // The four keys are handled without checking button state; InitializeComponent enables
            // all four buttons.
            if (e.KeyCode == Keys.F1) { tsbtnF01_Click(tsbtnF01, new EventArgs()); }
            if (e.KeyCode == Keys.F4) { tsbtnF04_Click(tsbtnF04, new EventArgs()); }
            if (e.KeyCode == Keys.F8) { tsbtnF08_Click(tsbtnF08, new EventArgs()); }
            if (e.KeyCode == Keys.F12) { tsbtnF12_Click(tsbtnF12, new EventArgs()); }
        }

        // [F01]追加（グリッドの新規行は使わない。DataView に行を足し、その FROM から入力する）
        private void tsbtnF01_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a pending cell edit first so it is not lost when focus moves to the
                // added row.
                dgViewValue.EndEdit();
                ((DataView)dgViewValue.DataSource).AddNew().EndEdit();
                // Puts the cursor on FROM of the last grid row, where the added row is expected to
                // appear.
                dgViewValue.CurrentCell = dgViewValue.Rows[dgViewValue.Rows.Count - 1].Cells["FROM"];
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        // [F04]保存
        private void tsbtnF04_Click(object sender, EventArgs e)
        {
            try
            {
                dgViewValue.EndEdit();
                // Ends the binding's current row edit so a row still being edited is written into
                // the table before saving.
                this.BindingContext[dgViewValue.DataSource].EndCurrentEdit();
                // AcceptChanges removes deleted rows and marks the rest unchanged, so the file
                // holds only current data.
                mValueConvertdSet.AcceptChanges();
                // Writes the entire DataSet, including rows for other items and repeats, together
                // with its schema so the next read keeps the column types.
                mValueConvertdSet.WriteXml(mstrFilePath, XmlWriteMode.WriteSchema);
                MessageBox.Show("保存しました。", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        // [F08]削除（現在行の元の行を削除する。Mono では Delete キーで行が消えない）
        private void tsbtnF08_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty view there is no current row and nothing to delete.
                if (dgViewValue.CurrentRow == null) { return; }
                // Ends a pending edit before deleting so the bound row is not left mid-edit.
                dgViewValue.EndEdit();
                ((DataRowView)dgViewValue.CurrentRow.DataBoundItem).Delete();
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        // [F12]終了
        private void tsbtnF12_Click(object sender, EventArgs e)
        {
            // Unsaved edits are dropped: the DataSet lives only in this instance, and Load rereads
            // the file for each new one.
            this.Close();
        }

        /// <summary>
        /// Builds twelve buttons in a loop; only F1, F4, F8 and F12 are stored in fields, enabled
        /// and wired to handlers. AllowUserToAddRows is off, so F1 is the only way to add a row.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.lblItem = new System.Windows.Forms.Label();
            this.dgViewValue = new System.Windows.Forms.DataGridView();
            // 
            // toolStrip（F1～F12。使用するのは F1 追加、F4 保存、F8 削除と F12 終了）
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Size = new System.Drawing.Size(892, 50);
            for (int i = 1; i <= 12; i++)
            {
                ToolStripButton btn = new ToolStripButton();
                btn.AutoSize = false;
                btn.DisplayStyle = ToolStripItemDisplayStyle.Text;
                btn.Margin = new Padding(0);
                btn.Name = "tsbtnF" + i.ToString("00");
                btn.Size = new System.Drawing.Size(72, 40);
                btn.Enabled = false;
                this.toolStrip.Items.Add(btn);
                if (i == 1) { this.tsbtnF01 = btn; btn.Text = "追加\r\n(F1)"; btn.Enabled = true; btn.Click += new System.EventHandler(this.tsbtnF01_Click); }
                if (i == 4) { this.tsbtnF04 = btn; btn.Text = "保存\r\n(F4)"; btn.Enabled = true; btn.Click += new System.EventHandler(this.tsbtnF04_Click); }
                if (i == 8) { this.tsbtnF08 = btn; btn.Text = "削除\r\n(F8)"; btn.Enabled = true; btn.Click += new System.EventHandler(this.tsbtnF08_Click); }
                if (i == 12) { this.tsbtnF12 = btn; btn.Text = "終了\r\n(F12)"; btn.Enabled = true; btn.Click += new System.EventHandler(this.tsbtnF12_Click); }
            }
            // 
            // lblItem
            // 
            this.lblItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblItem.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(892, 30);
            this.lblItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgViewValue
            // 
            this.dgViewValue.AllowUserToAddRows = false;
            this.dgViewValue.AllowUserToDeleteRows = true;
            this.dgViewValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgViewValue.Name = "dgViewValue";
            // 
            // frmConvXmlMntSub
            // 
            this.ClientSize = new System.Drawing.Size(892, 480);
            this.Controls.Add(this.dgViewValue);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "frmConvXmlMntSub";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "値変換マスタ設定";
            this.Load += new System.EventHandler(this.frmMntSub_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMntSub_KeyDown);
        }
    }
}
