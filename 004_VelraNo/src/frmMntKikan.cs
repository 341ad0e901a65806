/*
 * Maintains the institution master table "IryouMstTbl", which lives in the shared data set
 * csGlobalUty.gIryouDSet. On load the form clears its inputs and binds the grid to the table's
 * default view. On one tab, rows are added or overwritten one at a time from text boxes; on the
 * other, they are imported in bulk from a CSV file, and the current grid row can be deleted from
 * either tab. Each confirmed add, overwrite or delete rewrites the whole data set with its schema
 * to Common\Iryou.xml under csGlobalUty.gstrAppDataPath, then clears the inputs and rebinds the
 * grid. The selected tab decides which add routine F4 runs and whether the file button is enabled,
 * and each handler passes its errors to csGlobalUty.subCmnErrMsgProc with its module and method
 * name.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FkmCustomCtl;

namespace VelraNo
{
	/// <summary>
	/// frmMntKikan の概要の説明です。
	/// </summary>
	public class frmMntKikan : System.Windows.Forms.Form
	{
		/// <summary>モジュール名称</summary>
		private const string mcMODULE_NAME = "frmMntKikan";
        /// <summary>
        /// Only tsbtnF01, tsbtnF04, tsbtnF08 and tsbtnF12 get Click handlers in
        /// InitializeComponent; the other buttons carry only a key caption.
        /// </summary>
        private ToolStrip toolStrip;
        internal ToolStripButton tsbtnF01;
        internal ToolStripButton tsbtnF02;
        internal ToolStripButton tsbtnF03;
        internal ToolStripButton tsbtnF04;
        internal ToolStripButton tsbtnF05;
        internal ToolStripButton tsbtnF06;
        internal ToolStripButton tsbtnF07;
        internal ToolStripButton tsbtnF10;
        internal ToolStripButton tsbtnF09;
        internal ToolStripButton tsbtnF08;
        internal ToolStripButton tsbtnF11;
        internal ToolStripButton tsbtnF12;
        private OpenFileDialog openFileDialog;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator1;
        internal Panel panel2;
        internal DataGridView dgViewXml;
        private Label lblXmlRecCount;
        /// <summary>
        /// These columns bind to the table through DataPropertyName (CODE, NAME, KANANAME, MAILNO,
        /// ADDRESS, TELNO), and dgViewXml_DoubleClick reads cells by these column names, so
        /// renaming a column must be matched there.
        /// </summary>
        private DataGridViewTextBoxColumn IRYOU_CODE;
        private DataGridViewTextBoxColumn IRYOU_NAME;
        private DataGridViewTextBoxColumn IRYOU_KANANAME;
        private DataGridViewTextBoxColumn IRYOU_MAILNO;
        private DataGridViewTextBoxColumn IRYOU_ADDRESS;
        private DataGridViewTextBoxColumn IRYOU_TELNO;
        private TabControl tabKikanInfo;
        private TabPage tabKobetu;
        private TabPage tabIkkatu;
        internal Panel panel4;
        private FkmTextBox txtTelNo;
        internal Label label6;
        private FkmTextBox txtAddress;
        internal Label label5;
        private FkmTextBox txtName;
        private FkmTextBox txtCode;
        private FkmTextBox txtMailNo;
        private FkmTextBox txtKanaName;
        internal Label label3;
        internal Label label2;
        internal Label label1;
        internal Label label4;
        internal Panel Panel1;
        internal Label label27;
        /// <summary>
        /// Holds the CSV path that subAddIkkatu imports from. It is cleared when the dialog is
        /// cancelled; until a file is chosen it shows the designer caption, which fails that
        /// method's File.Exists check.
        /// </summary>
        private Label lblFilePath;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// frmMntKikan コンストラクタです。
		/// </summary>
		public frmMntKikan()
		{
			// Creates every control and wires the Load, KeyDown and Click handlers, so it must run
			// before any other member touches a control.
			InitializeComponent();
		}

        #region 画面関連の処理

        /// <summary>
        /// frmMntKikan_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMntKikan_Load(object sender, System.EventArgs e)
        {
            // Clearing runs before binding; subFormClear also syncs the F1 button with the
            // selected tab, so the key handler sees the right Enabled state from the start.
            try
            {
                //--------------------
                // 画面クリア
                //--------------------
                subFormClear();

                //--------------------
                // グリッド初期化
                //--------------------
                subInitdgViewXml();
            }
            catch (Exception ex)
            {
                //非同期メッセージ表示
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "frmMntKikan_Load", ex.Message.ToString());
            }
        }

        /// <summary>
        /// frmMntKikan_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMntKikan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Receives function keys from any focused control because the form sets KeyPreview.
            // F1, F4 and F8 act only while their button is enabled, so F1 is ignored on the
            // individual-entry tab.
            try
            {
                //------------------
                // ファイル選択
                //------------------
                if (tsbtnF01.Enabled == true)
                {
                    if (e.KeyCode == Keys.F1)
                    {
                        tsbtnF01_Click(tsbtnF01, new System.EventArgs());
                    }
                }

                //------------------
                //登録
                //------------------
                if (tsbtnF04.Enabled == true)
                {
                    if (e.KeyCode == Keys.F4)
                    {
                        tsbtnF04_Click(tsbtnF04, new System.EventArgs());
                    }
                }

                //------------------
                // 削除
                //------------------
                if (tsbtnF08.Enabled == true)
                {
                    if (e.KeyCode == Keys.F8)
                    {
                        tsbtnF08_Click(tsbtnF08, new System.EventArgs());
                    }
                }

                //------------------
                // Ｆ１２：戻る
                //------------------
                if (e.KeyCode == Keys.F12)
                {
                    // F12 is not gated on tsbtnF12.Enabled, so it always closes the form.
                    tsbtnF12_Click(tsbtnF12, new System.EventArgs());
                }
            }
            catch (Exception ex)
            {
                //非同期メッセージ表示
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "frmMntKikan_KeyDown", ex.Message.ToString());
            }
        }

        /// <summary>
        /// tsbtnF01_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnF01_Click(object sender, System.EventArgs e)
        {

            // The dialog settings are reset on every press, and the previous file name is cleared
            // so it is not offered again.
            try
            {
                // ダイアログを表示するときに、存在しないファイルが入力されていたら警告する
                openFileDialog.CheckFileExists = true;
                // ダイアログを表示するとき、現在のディレクトリを復元する
                openFileDialog.RestoreDirectory = true;
                // FileNameプロパティをクリアする
                openFileDialog.FileName = "";
                // フィルタをCSVに設定する
                openFileDialog.Filter = "CSVファイル（*.csv）|*.csv|すべてのファイル（*.*）|*.*";

                // ダイアログを表示する
                DialogResult dr = openFileDialog.ShowDialog();

                // OKボタン押下
                if (dr == DialogResult.OK)
                {
                    lblFilePath.Text = openFileDialog.FileName;
                }
                else
                {
                    // A cancel empties the path, so a later F4 on the bulk tab stops at the "no
                    // file specified" message instead of reusing an old file.
                    lblFilePath.Text = "";
                }
            }
            catch (Exception ex)
            {
                //非同期メッセージ表示
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF01_Click", ex.Message.ToString());
            }
        }

        /// <summary>
        /// tsbtnF04_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnF04_Click(object sender, System.EventArgs e)
        {

            // The visible tab picks the source: text boxes when the individual tab is selected,
            // otherwise the CSV file.
            try
            {
                //------------------
                // 個別登録
                //------------------
                if (tabKikanInfo.SelectedTab == tabKobetu)
                {
                    //------------------
                    // 画面入力データをマスタに登録
                    //------------------
                    subAddKobetu();
                }
                else
                {
                    //------------------
                    // ファイルデータをマスタに登録
                    //------------------
                    subAddIkkatu();
                }
            }
            catch (Exception ex)
            {
                //非同期メッセージ表示
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF04_Click", ex.Message.ToString());
            }
        }

        /// <summary>
        /// tsbtnF08_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnF08_Click(object sender, System.EventArgs e)
        {

            try
            {
                //---------------
                // チェック
                //---------------
                if (csGlobalUty.gIryouDSet.Tables["IryouMstTbl"].Rows.Count == 0)
                {
                    return;
                }

                DialogResult dr = MessageBox.Show(
                    "マスタ削除を行いますか？",
                    "VelraNo",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk);

                // The grid row is mapped back to its DataRow through DataRowView because the grid
                // shows DefaultView, whose order can differ from the table's Rows order. EndEdit
                // first commits any pending cell edit.
                if (dr == DialogResult.OK)
                {
                    //--------------------------------------
                    // 削除行取得
                    //--------------------------------------
                    int lIndex = this.dgViewXml.CurrentCell.RowIndex;
                    //--------------------------------------
                    //行削除（グリッドの元の行を削除する）
                    //--------------------------------------
                    this.dgViewXml.EndEdit();
                    ((DataRowView)this.dgViewXml.Rows[lIndex].DataBoundItem).Row.Delete();

                    // The table's changes are accepted once, so the deleted row leaves the table
                    // before it is written.
                    DataTable dt = csGlobalUty.gIryouDSet.Tables["IryouMstTbl"];
                    dt.AcceptChanges();
                    string sIryouPath = "";

                    // パスの終端区切り文字チェック
                    if (csGlobalUty.gstrAppDataPath.EndsWith("\\"))
                    {
                        // Examples: "C:\Data\" becomes "C:\Data\Common\Iryou.xml", and "C:\Data"
                        // gets the separator inserted, which gives the same path.
                        sIryouPath = csGlobalUty.gstrAppDataPath + "Common\\Iryou.xml";
                    }
                    else
                    {
                        sIryouPath = csGlobalUty.gstrAppDataPath + "\\Common\\Iryou.xml";
                    }

                    // FileMode.Create truncates an existing file or creates a new one. If the
                    // Common folder is missing the constructor throws, and the catch below reports
                    // the error.
                    FileStream fs = new FileStream(
                        sIryouPath,
                        FileMode.Create);
                    // WriteSchema stores the table structure alongside the rows, so the file
                    // describes its columns and constraints and not just values.
                    csGlobalUty.gIryouDSet.WriteXml(fs, System.Data.XmlWriteMode.WriteSchema);
                    fs.Close();
                    fs.Dispose();

                    // Clearing and rebinding refresh both the grid and the record-count label
                    // after the change.
                    subFormClear();
                    subInitdgViewXml();
                }
            }
            catch (Exception ex)
            {
                //非同期メッセージ表示
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF08_Click", ex.Message.ToString());
            }
        }

        /// <summary>
        /// tsbtnF12_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnF12_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only closes the form. Edits not yet confirmed in the text boxes are discarded;
                // confirmed ones were already written to the file.
                this.Close();
            }
            catch (Exception ex)
            {
                //非同期メッセージ表示
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF12_Click", ex.Message.ToString());
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// subFormClear 画面クリア
        /// </summary>
        private void subFormClear()
        {
            try
            {
                // All six entry boxes are emptied, which also empties the key field the next F4
                // will look up.
                this.txtCode.Text = "";
                this.txtName.Text = "";
                this.txtKanaName.Text = "";
                this.txtMailNo.Text = "";
                this.txtAddress.Text = "";
                this.txtTelNo.Text = "";

                // Focus returns to the code box because the code is the first required field.
                this.txtCode.Focus();

                // The tab handler is called directly so that the F1 button's Enabled state matches
                // the tab currently selected.
                tabKikanInfo_SelectedIndexChanged(tabKikanInfo, new EventArgs());
            }
            catch (Exception ex)
            {
                //非同期メッセージ表示
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subFromClear", ex.Message.ToString());
            }
        }

        /// <summary>
        /// subInitdgViewXml 機関情報グリッド初期化
        /// </summary>
        private void subInitdgViewXml()
        {
            try
            {
                // Binding to DefaultView lets the grid reflect adds and deletes made later through
                // the table. The count comes from Rows.Count; for example, 25 rows shows
                // "マスタ件数：25件".
                this.dgViewXml.DataSource = csGlobalUty.gIryouDSet.Tables["IryouMstTbl"].DefaultView;
                this.lblXmlRecCount.Text = "マスタ件数：" + csGlobalUty.gIryouDSet.Tables["IryouMstTbl"].Rows.Count + "件";

            }
            catch (Exception ex)
            {
                //非同期メッセージ表示
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subInitdgViewXml", ex.Message.ToString());
            }
        }

        /// <summary>
        /// subAddKobetu 個別登録
        /// </summary>
        private void subAddKobetu()
        {
            try
            {
                // Required fields are checked in the order code, name, postal code, address,
                // phone. The first empty one shows a message, gets focus and ends the method. The
                // kana name is the only optional field.
                if (this.txtCode.Text == "")
                {
                    MessageBox.Show("機関コードが入力されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtCode.Focus();
                    return;
                }
                if (this.txtName.Text == "")
                {
                    MessageBox.Show("名称が入力されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtName.Focus();
                    return;
                }
                if (this.txtMailNo.Text == "")
                {
                    MessageBox.Show("郵便番号が入力されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtMailNo.Focus();
                    return;
                }
                if (this.txtAddress.Text == "")
                {
                    MessageBox.Show("住所が入力されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtAddress.Focus();
                    return;
                }
                if (this.txtTelNo.Text == "")
                {
                    MessageBox.Show("電話番号が入力されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtTelNo.Focus();
                    return;
                }

                DialogResult dr = MessageBox.Show(
                    "マスタ登録を行いますか？",
                    "VelraNo",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {

                    // The entered code is the lookup key. Rows.Find needs a primary key on the
                    // table; a hit leads to overwriting that row, and a miss leads to adding a new
                    // one.
                    string sKey = this.txtCode.Text;

                    DataRow drt = csGlobalUty.gIryouDSet.Tables["IryouMstTbl"].Rows.Find(sKey);

                    if (drt != null)
                    {
                        // Single quotes are doubled for the Select filter; for example, the code
                        // A'1 becomes CODE = 'A''1'.
                        DataRow[] drs = csGlobalUty.gIryouDSet.Tables["IryouMstTbl"].Select("CODE = '" + this.txtCode.Text.Replace("'", "''") + "'");

                        // CODE is rewritten with the same text it was found by, so the row's key
                        // does not change.
                        drs[0]["CODE"] = this.txtCode.Text;
                        drs[0]["NAME"] = this.txtName.Text;
                        drs[0]["KANANAME"] = this.txtKanaName.Text;
                        drs[0]["MAILNO"] = this.txtMailNo.Text;
                        drs[0]["ADDRESS"] = this.txtAddress.Text;
                        drs[0]["TELNO"] = this.txtTelNo.Text;
                    }
                    else
                    {
                        // The new DataTable is replaced at once by the shared table, so NewRow
                        // below produces a row with that table's columns.
                        DataTable dt = new DataTable();
                        dt = csGlobalUty.gIryouDSet.Tables["IryouMstTbl"];

                        DataRow dr1 = dt.NewRow();
                        dr1["CODE"] = this.txtCode.Text;
                        dr1["NAME"] = this.txtName.Text;
                        dr1["KANANAME"] = this.txtKanaName.Text;
                        dr1["MAILNO"] = this.txtMailNo.Text;
                        dr1["ADDRESS"] = this.txtAddress.Text;
                        dr1["TELNO"] = this.txtTelNo.Text;

                        dt.Rows.Add(dr1);
                    }

                    // The target path is built exactly as in the delete handler, so add and delete
                    // always write to the same file.
                    string sIryouPath = "";

                    // パスの終端区切り文字チェック
                    if (csGlobalUty.gstrAppDataPath.EndsWith("\\"))
                    {
                        sIryouPath = csGlobalUty.gstrAppDataPath + "Common\\Iryou.xml";
                    }
                    else
                    {
                        sIryouPath = csGlobalUty.gstrAppDataPath + "\\Common\\Iryou.xml";
                    }

                    FileStream fs = new FileStream(
                        sIryouPath,
                        FileMode.Create);
                    csGlobalUty.gIryouDSet.WriteXml(fs, System.Data.XmlWriteMode.WriteSchema);
                    fs.Close();
                    fs.Dispose();

                    subFormClear();
                    subInitdgViewXml();
                }
            }
            catch (Exception ex)
            {
                //非同期メッセージ表示
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subAddKobetu", ex.Message.ToString());
            }
        }

        /// <summary>
        /// subAddIkkatu 一括登録
        /// </summary>
        private void subAddIkkatu()
        {
            try
            {
                string sFilePath = "";
                sFilePath = this.lblFilePath.Text;

                // An empty path means no file was chosen. A non-empty path that no longer exists
                // gets its own message below.
                if (sFilePath == "")
                {
                    MessageBox.Show("読込みファイルが指定されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else
                {
                    if (!System.IO.File.Exists(sFilePath))
                    {
                        MessageBox.Show("読込みファイルが存在しません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                DialogResult dr = MessageBox.Show(
                    "マスタ登録を行いますか？",
                    "VelraNo",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    //---------------
                    // 読み込み処理
                    //---------------
                    FileStream fs = new FileStream(sFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                    // The reader decodes with Encoding.Default, the system default code page on
                    // .NET Framework. The stream above opens with FileShare.ReadWrite, so a file
                    // still open in another program can be read.
                    StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);

                    string strStreamW = null;

                    // Lines are read one at a time until ReadLine returns null at the end of the
                    // file, and each line is treated as one CSV record.
                    while ((strStreamW = sr.ReadLine()) != null)
                    {

                        //*****CSVファイル分解
                        string[] strs = csGlobalUty.SplitCSVString(strStreamW);

                        //*****コード重複チェック
                        long num;
                        // A line is imported only if its first field parses as a long, which skips
                        // a text header such as a column-title row. The key stored is the raw
                        // text, so "0012" stays "0012" and is not turned into 12.
                        if (!long.TryParse(strs[0].ToString(), out  num))
                        {
                            //（ヘッダー行）
                            continue;
                        }

                        // The raw first field is the key for both the Find lookup and the CODE
                        // column.
                        string sKey = strs[0].ToString();

                        DataRow drt = csGlobalUty.gIryouDSet.Tables["IryouMstTbl"].Rows.Find(sKey);
                        if (drt != null)
                        {
                            // Field mapping: 0 goes to CODE, 2 to NAME, 3 to MAILNO, 4 to TELNO
                            // and 5 to ADDRESS; field 1 is not read. A line with fewer than six
                            // fields throws, and the catch below reports it.
                            DataRow[] drs = csGlobalUty.gIryouDSet.Tables["IryouMstTbl"].Select("CODE = '" + strs[0].ToString().Replace("'", "''") + "'");

                            drs[0]["CODE"] = strs[0].ToString();
                            drs[0]["NAME"] = strs[2].ToString();
                            // An overwrite leaves the existing KANANAME as it was, because the CSV
                            // supplies no kana field.
                            drs[0]["MAILNO"] = strs[3].ToString();
                            drs[0]["ADDRESS"] = strs[5].ToString();
                            drs[0]["TELNO"] = strs[4].ToString();
                        }
                        else
                        {
                            DataTable dt = new DataTable();
                            dt = csGlobalUty.gIryouDSet.Tables["IryouMstTbl"];

                            DataRow dr1 = dt.NewRow();

                            dr1["CODE"] = strs[0].ToString();
                            dr1["NAME"] = strs[2].ToString();
                            // New rows from the file get an empty kana name, since no CSV field
                            // maps to it.
                            dr1["KANANAME"] = "";
                            dr1["MAILNO"] = strs[3].ToString();
                            dr1["ADDRESS"] = strs[5].ToString();
                            dr1["TELNO"] = strs[4].ToString();

                            dt.Rows.Add(dr1);

                        }
                    }

                    //-------------
                    // 終了処理 
                    //-------------
                    sr.Close();
                    // Rows are applied to the in-memory table while reading and are saved only
                    // after the loop. If a later line throws, earlier rows stay in memory but the
                    // file is not rewritten.
                    sr.Dispose();

                    string sIryouPath = "";

                    // パスの終端区切り文字チェック
                    if (csGlobalUty.gstrAppDataPath.EndsWith("\\"))
                    {
                        // The target path is built the same way as in the delete and
                        // individual-add routines.
                        sIryouPath = csGlobalUty.gstrAppDataPath + "Common\\Iryou.xml";
                    }
                    else
                    {
                        sIryouPath = csGlobalUty.gstrAppDataPath + "\\Common\\Iryou.xml";
                    }

                    FileStream fs1 = new FileStream(
                        sIryouPath,
                        FileMode.Create);
                    csGlobalUty.gIryouDSet.WriteXml(fs1, System.Data.XmlWriteMode.WriteSchema);
                    fs1.Close();
                    fs1.Dispose();

                    // After the write, the inputs are cleared and the grid is rebound so the count
                    // label includes the imported rows.
                    subFormClear();
                    subInitdgViewXml();
                }


            }
            catch (Exception ex)
            {
                //非同期メッセージ表示
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subAddIkkatu", ex.Message.ToString());
            }
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// tabKikanInfo_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabKikanInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The file button is enabled only on the bulk tab, because only subAddIkkatu reads
                // the chosen path.
                if (tabKikanInfo.SelectedTab == tabIkkatu)
                {
                    tsbtnF01.Enabled = true;
                }
                else
                {
                    tsbtnF01.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                //非同期メッセージ表示
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tabKikanInfo_SelectedIndexChanged", ex.Message.ToString());
            }
        }

        private void dgViewXml_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Only the individual tab copies the row into the text boxes, ready for editing
                // and re-registering with F4 under the same code.
                if (tabKikanInfo.SelectedTab == tabKobetu)
                {
                    // The row comes from the current cell, not the clicked point, so the row the
                    // user last selected is loaded.
                    int ddd = this.dgViewXml.CurrentCell.RowIndex;
                    DataGridViewCell mKoumoku;

                    mKoumoku = this.dgViewXml["IRYOU_CODE", ddd];
                    // Value.ToString turns a DBNull cell into an empty string, so a missing kana
                    // name loads as an empty box.
                    this.txtCode.Text = mKoumoku.Value.ToString();

                    mKoumoku = this.dgViewXml["IRYOU_NAME", ddd];
                    this.txtName.Text = mKoumoku.Value.ToString();

                    mKoumoku = this.dgViewXml["IRYOU_KANANAME", ddd];
                    this.txtKanaName.Text = mKoumoku.Value.ToString();

                    mKoumoku = this.dgViewXml["IRYOU_MAILNO", ddd];
                    this.txtMailNo.Text = mKoumoku.Value.ToString();

                    mKoumoku = this.dgViewXml["IRYOU_ADDRESS", ddd];
                    this.txtAddress.Text = mKoumoku.Value.ToString();

                    mKoumoku = this.dgViewXml["IRYOU_TELNO", ddd];
                    this.txtTelNo.Text = mKoumoku.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                //非同期メッセージ表示
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "dgViewXml_DoubleClick", ex.Message.ToString());
            }
        }

        #endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer-managed components container is disposed only on an explicit Dispose
			// call, and only if it was created.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMntKikan));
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
            this.lblXmlRecCount = new System.Windows.Forms.Label();
            this.dgViewXml = new System.Windows.Forms.DataGridView();
            this.IRYOU_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IRYOU_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IRYOU_KANANAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IRYOU_MAILNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IRYOU_ADDRESS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IRYOU_TELNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabKikanInfo = new System.Windows.Forms.TabControl();
            this.tabKobetu = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtTelNo = new FkmCustomCtl.FkmTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAddress = new FkmCustomCtl.FkmTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtName = new FkmCustomCtl.FkmTextBox();
            this.txtCode = new FkmCustomCtl.FkmTextBox();
            this.txtMailNo = new FkmCustomCtl.FkmTextBox();
            this.txtKanaName = new FkmCustomCtl.FkmTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabIkkatu = new System.Windows.Forms.TabPage();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.toolStrip.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewXml)).BeginInit();
            this.tabKikanInfo.SuspendLayout();
            this.tabKobetu.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabIkkatu.SuspendLayout();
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
            this.tsbtnF08.Text = "削除\r\n(F8)";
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
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblXmlRecCount);
            this.panel2.Controls.Add(this.dgViewXml);
            this.panel2.Location = new System.Drawing.Point(12, 303);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(868, 365);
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
            this.dgViewXml.AllowDrop = true;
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
            this.IRYOU_CODE,
            this.IRYOU_NAME,
            this.IRYOU_KANANAME,
            this.IRYOU_MAILNO,
            this.IRYOU_ADDRESS,
            this.IRYOU_TELNO});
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
            this.dgViewXml.Size = new System.Drawing.Size(860, 320);
            this.dgViewXml.TabIndex = 73;
            this.dgViewXml.VirtualMode = true;
            this.dgViewXml.DoubleClick += new System.EventHandler(this.dgViewXml_DoubleClick);
            // 
            // IRYOU_CODE
            // 
            this.IRYOU_CODE.DataPropertyName = "CODE";
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.IRYOU_CODE.DefaultCellStyle = dataGridViewCellStyle5;
            this.IRYOU_CODE.HeaderText = "機関番号";
            this.IRYOU_CODE.Name = "IRYOU_CODE";
            this.IRYOU_CODE.ReadOnly = true;
            // 
            // IRYOU_NAME
            // 
            this.IRYOU_NAME.DataPropertyName = "NAME";
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.IRYOU_NAME.DefaultCellStyle = dataGridViewCellStyle6;
            this.IRYOU_NAME.HeaderText = "名称";
            this.IRYOU_NAME.Name = "IRYOU_NAME";
            this.IRYOU_NAME.ReadOnly = true;
            this.IRYOU_NAME.Width = 200;
            // 
            // IRYOU_KANANAME
            // 
            this.IRYOU_KANANAME.DataPropertyName = "KANANAME";
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            this.IRYOU_KANANAME.DefaultCellStyle = dataGridViewCellStyle7;
            this.IRYOU_KANANAME.HeaderText = "カナ名称";
            this.IRYOU_KANANAME.Name = "IRYOU_KANANAME";
            this.IRYOU_KANANAME.ReadOnly = true;
            this.IRYOU_KANANAME.Width = 115;
            // 
            // IRYOU_MAILNO
            // 
            this.IRYOU_MAILNO.DataPropertyName = "MAILNO";
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            this.IRYOU_MAILNO.DefaultCellStyle = dataGridViewCellStyle8;
            this.IRYOU_MAILNO.HeaderText = "郵便番号";
            this.IRYOU_MAILNO.Name = "IRYOU_MAILNO";
            this.IRYOU_MAILNO.ReadOnly = true;
            // 
            // IRYOU_ADDRESS
            // 
            this.IRYOU_ADDRESS.DataPropertyName = "ADDRESS";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            this.IRYOU_ADDRESS.DefaultCellStyle = dataGridViewCellStyle9;
            this.IRYOU_ADDRESS.HeaderText = "住所";
            this.IRYOU_ADDRESS.Name = "IRYOU_ADDRESS";
            this.IRYOU_ADDRESS.ReadOnly = true;
            this.IRYOU_ADDRESS.Width = 200;
            // 
            // IRYOU_TELNO
            // 
            this.IRYOU_TELNO.DataPropertyName = "TELNO";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            this.IRYOU_TELNO.DefaultCellStyle = dataGridViewCellStyle10;
            this.IRYOU_TELNO.HeaderText = "電話番号";
            this.IRYOU_TELNO.Name = "IRYOU_TELNO";
            this.IRYOU_TELNO.ReadOnly = true;
            // 
            // tabKikanInfo
            // 
            this.tabKikanInfo.Controls.Add(this.tabKobetu);
            this.tabKikanInfo.Controls.Add(this.tabIkkatu);
            this.tabKikanInfo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabKikanInfo.Location = new System.Drawing.Point(12, 53);
            this.tabKikanInfo.Name = "tabKikanInfo";
            this.tabKikanInfo.SelectedIndex = 0;
            this.tabKikanInfo.Size = new System.Drawing.Size(868, 244);
            this.tabKikanInfo.TabIndex = 78;
            this.tabKikanInfo.SelectedIndexChanged += new System.EventHandler(this.tabKikanInfo_SelectedIndexChanged);
            // 
            // tabKobetu
            // 
            this.tabKobetu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabKobetu.Controls.Add(this.panel4);
            this.tabKobetu.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabKobetu.Location = new System.Drawing.Point(4, 25);
            this.tabKobetu.Name = "tabKobetu";
            this.tabKobetu.Padding = new System.Windows.Forms.Padding(3);
            this.tabKobetu.Size = new System.Drawing.Size(860, 215);
            this.tabKobetu.TabIndex = 0;
            this.tabKobetu.Text = "個別入力";
            this.tabKobetu.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.txtTelNo);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.txtAddress);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.txtName);
            this.panel4.Controls.Add(this.txtCode);
            this.panel4.Controls.Add(this.txtMailNo);
            this.panel4.Controls.Add(this.txtKanaName);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(860, 215);
            this.panel4.TabIndex = 80;
            // 
            // txtTelNo
            // 
            this.txtTelNo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTelNo.Location = new System.Drawing.Point(123, 179);
            this.txtTelNo.MaxLength = 20;
            this.txtTelNo.Name = "txtTelNo";
            this.txtTelNo.NumberOnly = false;
            this.txtTelNo.Size = new System.Drawing.Size(150, 23);
            this.txtTelNo.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(9, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 24);
            this.label6.TabIndex = 84;
            this.label6.Text = "電話番号：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAddress
            // 
            this.txtAddress.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtAddress.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAddress.Location = new System.Drawing.Point(123, 146);
            this.txtAddress.MaxLength = 80;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.NumberOnly = false;
            this.txtAddress.Size = new System.Drawing.Size(400, 23);
            this.txtAddress.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(9, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 24);
            this.label5.TabIndex = 79;
            this.label5.Text = "住所：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtName.Location = new System.Drawing.Point(123, 45);
            this.txtName.MaxLength = 120;
            this.txtName.Name = "txtName";
            this.txtName.NumberOnly = false;
            this.txtName.Size = new System.Drawing.Size(250, 23);
            this.txtName.TabIndex = 1;
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtCode.Location = new System.Drawing.Point(123, 12);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.NumberOnly = false;
            this.txtCode.Size = new System.Drawing.Size(92, 23);
            this.txtCode.TabIndex = 0;
            // 
            // txtMailNo
            // 
            this.txtMailNo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMailNo.Location = new System.Drawing.Point(123, 113);
            this.txtMailNo.MaxLength = 8;
            this.txtMailNo.Name = "txtMailNo";
            this.txtMailNo.NumberOnly = false;
            this.txtMailNo.Size = new System.Drawing.Size(92, 23);
            this.txtMailNo.TabIndex = 3;
            // 
            // txtKanaName
            // 
            this.txtKanaName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKanaName.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.txtKanaName.Location = new System.Drawing.Point(123, 79);
            this.txtKanaName.MaxLength = 90;
            this.txtKanaName.Name = "txtKanaName";
            this.txtKanaName.NumberOnly = false;
            this.txtKanaName.Size = new System.Drawing.Size(250, 23);
            this.txtKanaName.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(9, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 24);
            this.label3.TabIndex = 76;
            this.label3.Text = "名称：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(9, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 24);
            this.label2.TabIndex = 72;
            this.label2.Text = "カナ名称：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(9, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 24);
            this.label1.TabIndex = 71;
            this.label1.Text = "郵便番号：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(9, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 24);
            this.label4.TabIndex = 70;
            this.label4.Text = "機関コード：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabIkkatu
            // 
            this.tabIkkatu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabIkkatu.Controls.Add(this.Panel1);
            this.tabIkkatu.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabIkkatu.Location = new System.Drawing.Point(4, 25);
            this.tabIkkatu.Name = "tabIkkatu";
            this.tabIkkatu.Padding = new System.Windows.Forms.Padding(3);
            this.tabIkkatu.Size = new System.Drawing.Size(860, 215);
            this.tabIkkatu.TabIndex = 1;
            this.tabIkkatu.Text = "一括入力";
            this.tabIkkatu.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.label27);
            this.Panel1.Controls.Add(this.lblFilePath);
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(860, 215);
            this.Panel1.TabIndex = 78;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(141)))), ((int)(((byte)(161)))));
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label27.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(9, 13);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(108, 24);
            this.label27.TabIndex = 70;
            this.label27.Text = "ファイルパス：";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFilePath
            // 
            this.lblFilePath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFilePath.Location = new System.Drawing.Point(123, 13);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(612, 24);
            this.lblFilePath.TabIndex = 69;
            this.lblFilePath.Text = "ファイルパス";
            this.lblFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmMntKikan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(892, 674);
            this.ControlBox = false;
            this.Controls.Add(this.tabKikanInfo);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "frmMntKikan";
            this.Text = "初期設定－機関情報";
            this.Load += new System.EventHandler(this.frmMntKikan_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMntKikan_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewXml)).EndInit();
            this.tabKikanInfo.ResumeLayout(false);
            this.tabKobetu.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabIkkatu.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
