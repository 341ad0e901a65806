/*
 * Edits the item master for one kind at a time. The kind chosen in cmbRaldanixSyubetu selects one
 * RaldanixCsvItem_NN.xml under the app data folder, and subXmlRead loads it into mxmldSet and
 * binds the first table's default view to dgViewXml. The toolbar and arrow buttons change that
 * table in memory: rows are added from the frmKensakuXmlItem dialog or imported from a BackUp CSV,
 * deleted, or swapped with neighbours, and nothing reaches disk until the register handler
 * rewrites the XML with its schema. Save and restore copy the item file and the matching
 * RaldanixCsvValueConvert_NN.xml to or from a path the user picks, and the value-convert dialog
 * receives the selected row through static fields. The kind combo is locked after each load and
 * unlocked only by the F3 handler, so changing kind always goes through a reload that replaces
 * mxmldSet. Every handler catches its own exceptions and passes the module name, its method name
 * and the message to csGlobalUty.subCmnErrMsgProc.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace VelraNo
{
    public partial class frmConvCsvMnt : Form
    {
        /// <summary>
        /// Passed as the first argument of every csGlobalUty.subCmnErrMsgProc call in this form.
        /// </summary>
        private const string mcMODULE_NAME = "frmConvCsvMnt";
        /// <summary>
        /// Holds the master loaded for the current kind. Tables[0] is what the grid shows and what
        /// every handler reads and edits. subXmlRead replaces the whole DataSet on each load, so
        /// unsaved changes are dropped when the kind changes or the item master is restored.
        /// </summary>
        private DataSet mxmldSet = new DataSet();

        public frmConvCsvMnt()
        {
            // Builds the controls and wires the events; the grid stays unbound until Load calls
            // subFormClear.
            InitializeComponent();
        }

        //------------------------------
        //フォームロード時
        //------------------------------
        private void frmConvCsvMnt_Load(object sender, EventArgs e)
        {
            // Load only delegates to subFormClear, which fills the combo and does the first read.
            try
            {
                //フォーム初期化
                subFormClear();
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "frmConvCsvMnt_Load", ex.Message.ToString());
            }
        }
        //----------------------------------
        //キーイベント
        //----------------------------------
        private void frmConvCsvMnt_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer turns KeyPreview on, so function keys reach this handler even while a
            // grid cell or the combo has focus. Each key runs the same handler as its toolbar
            // button, but only while that button is enabled.
            try
            {
                //F1キー 項目追加
                if (this.tsbtnF01.Enabled == true)
                {
                    if (e.KeyCode == Keys.F1)
                    {
                        // A fresh EventArgs is passed because the click handlers never read their
                        // arguments.
                        tsbtnF01_Click(this.tsbtnF01, new System.EventArgs());
                    }
                }

                //F2キー 項目削除
                if (this.tsbtnF02.Enabled == true)
                {
                    if (e.KeyCode == Keys.F2)
                    {
                        tsbtnF02_Click(this.tsbtnF02, new System.EventArgs());
                    }
                }

                //F4キー 登録
                if (this.tsbtnF04.Enabled == true)
                {
                    if (e.KeyCode == Keys.F4)
                    {
                        tsbtnF04_Click(this.tsbtnF04, new System.EventArgs());
                    }
                }

                //F7キー 値変換
                if (this.tsbtnF07.Enabled == true)
                {
                    if (e.KeyCode == Keys.F7)
                    {
                        tsbtnF07_Click(this.tsbtnF07, new System.EventArgs());
                    }
                }

                //F9キー XMLマスタ保存
                if (this.tsbtnF09.Enabled == true)
                {
                    if (e.KeyCode == Keys.F9)
                    {
                        tsbtnF09_Click(this.tsbtnF09, new System.EventArgs());
                    }
                }

                //F10キー XMLマスタ復元
                if (this.tsbtnF10.Enabled == true)
                {
                    if (e.KeyCode == Keys.F10)
                    {
                        tsbtnF10_Click(this.tsbtnF10, new System.EventArgs());
                    }
                }

                //F12キー 終了
                if (e.KeyCode == Keys.F12)
                {
                    // F12 is not gated on Enabled, so the key closes the form in any state. F3 and
                    // F11 have no key branch and run only when their buttons are clicked.
                    tsbtnF12_Click(this.tsbtnF12, new System.EventArgs());
                }

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "frmConvCsvMnt_KeyDown", ex.Message.ToString());
            }
        }
        //集計設定 F1 項目追加
        private void tsbtnF01_Click(object sender, EventArgs e)
        {
            // Adds one row, chosen in the search dialog, to the end of the in-memory table;
            // nothing is written to disk until register runs.
            try
            {
                frmKensakuXmlItem fKensakuXmlItem = new frmKensakuXmlItem();
                // The dialog reads the kind through a static field, so this must be set before
                // ShowDialog. A null SelectedValue throws here and the catch reports it.
                frmKensakuXmlItem.gstrRaldanixSyubetu = this.cmbRaldanixSyubetu.SelectedValue.ToString();
                fKensakuXmlItem.ShowDialog();

                // gblnResult and the gstr values are also static and are read after the modal
                // dialog closes; only a true result adds a row.
                if (frmKensakuXmlItem.gblnResult == true)
                {
                    DataTable tblDataTable = new DataTable();
                    // The row goes into the shared table itself, so the bound DefaultView and the
                    // grid pick it up without rebinding.
                    tblDataTable = mxmldSet.Tables[0];

                    DataRow tblDataRow = tblDataTable.NewRow();
                    // CNVFLAG is not set, so the new row holds DBNull there, which the F7 handler
                    // reads as an empty flag and rejects.
                    tblDataRow["NO"] = frmKensakuXmlItem.gstrNo.ToString();
                    tblDataRow["XMLSECCODE"] = frmKensakuXmlItem.gstrXmlSecCode.ToString();
                    tblDataRow["XMLITEMCODE"] = frmKensakuXmlItem.gstrXmlItemCode.ToString();
                    tblDataRow["XMLNAME"] = frmKensakuXmlItem.gstrXmlName.ToString();
                    tblDataRow["ATTRIBUTE"] = frmKensakuXmlItem.gstrAttribute.ToString();
                    tblDataRow["ELEMENT"] = frmKensakuXmlItem.gstrElement.ToString();
                    tblDataRow["CSVITEMNAME"] = frmKensakuXmlItem.gstrCsvItemName.ToString();
                    tblDataRow["REPEAT"] = frmKensakuXmlItem.gstrRepeat.ToString();
                    tblDataTable.Rows.Add(tblDataRow);

                    // The row is appended at the end of the unsorted view, so the last grid index
                    // selects it. For example, with 12 rows before the add, RowCount becomes 13
                    // and the current cell moves to row 12, column 0.
                    int dataRowCount = dgViewXml.RowCount - 1;
                    dgViewXml.CurrentCell = dgViewXml[0, dataRowCount];
                }

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF01_Click", ex.Message.ToString());
            }
        }
        //集計設定 F2 項目削除
        private void tsbtnF02_Click(object sender, EventArgs e)
        {
            int currentRow = 0;

            try
            {
                // An empty table returns before the prompt, so CurrentCell is never read when
                // there is nothing to delete.
                if (mxmldSet.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                if (MessageBox.Show("選択項目を削除しますか？",
                              "VelraNo",
                              MessageBoxButtons.OKCancel,
                              MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // Only the row holding the current cell is deleted, not every selected row. A
                    // null CurrentCell throws here and the catch reports it.
                    currentRow = dgViewXml.CurrentCell.RowIndex;

                    // The row is deleted through the DataRowView bound to the grid row, so the
                    // matching DataRow is marked Deleted and the grid drops it.
                    ((DataRowView)dgViewXml.Rows[currentRow].DataBoundItem).Delete();
                    // Commits any edit still open in the grid once the row is gone.
                    dgViewXml.EndEdit();

                    DataTable tblDataTable = new DataTable();
                    tblDataTable = mxmldSet.Tables[0];

                    // Only the first row marked Deleted is committed, then the loop stops.
                    // Committing a row marked Deleted takes it out of the table for good.
                    foreach (DataRow dr in tblDataTable.Rows)
                    {
                        if (dr.RowState == DataRowState.Deleted)
                        {
                            dr.AcceptChanges();
                            break;
                        }
                    }

                }
            }

            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF02_Click", ex.Message.ToString());
            }
        }
        //集計設定 F4 登録
        private void tsbtnF04_Click(object sender, EventArgs e)
        {
            // Writes all of mxmldSet back to the item file of the current kind, replacing what is
            // on disk. This is the only path from the grid to that file, and the F9 handler calls
            // it first.
            string strFilePath = "";
            FileStream fst;

            try
            {
                if (MessageBox.Show("マスタ登録を行いますか？",
                                    "VelraNo",
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // DataGridViewの表示を更新
                    dgViewXml.EndEdit();

                    // カレントディレクトリ
                    strFilePath = "";
                    // The folder name is joined with or without a leading backslash so the path is
                    // valid whether or not gstrAppDataPath ends in one, e.g. "C:\data" and
                    // "C:\data\" both give "C:\data\RaldanixCsvDefs\".
                    if ( csGlobalUty.gstrAppDataPath.EndsWith("\\") == true)
                    {
                        strFilePath = csGlobalUty.gstrAppDataPath + "RaldanixCsvDefs\\";
                    }
                    else
                    {
                        strFilePath = csGlobalUty.gstrAppDataPath + "\\RaldanixCsvDefs\\";
                    }
                    // Only these five kind values add a file name. The same switch appears in
                    // subXmlRead, F9 and F10, so a new kind has to be added to each of them.
                    switch (this.cmbRaldanixSyubetu.SelectedValue.ToString())
                    {
                        case "21":
                            strFilePath = strFilePath + "RaldanixCsvItem_21.xml";
                            break;
                        case "22":
                            strFilePath = strFilePath + "RaldanixCsvItem_22.xml";
                            break;
                        case "23":
                            strFilePath = strFilePath + "RaldanixCsvItem_23.xml";
                            break;
                        case "24":
                            strFilePath = strFilePath + "RaldanixCsvItem_24.xml";
                            break;
                        case "30":
                            strFilePath = strFilePath + "RaldanixCsvItem_30.xml";
                            break;
                    }

                    // ストリームを作成
                    fst = new FileStream(strFilePath, FileMode.Create);

                    // FileMode.Create truncates an existing file. WriteSchema writes the table
                    // schema inline, so subXmlRead, which reads with XmlReadMode.Auto, gets the
                    // column types back instead of inferring them.
                    mxmldSet.WriteXml(fst, XmlWriteMode.WriteSchema);

                    // ストリームを閉じる
                    fst.Close();
                    // The stream is released so the file can be read or copied straight away, as
                    // the F9 handler does next.
                    fst.Dispose();
                }

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF04_Click", ex.Message.ToString());
            }
        }
        //集計設定 F3 再読込
        private void tsbtnF03_Click(object sender, EventArgs e)
        {
            try
            {
                // Only unlocks the kind combo; the file is reread when a new selection is
                // committed, not here.
                this.cmbRaldanixSyubetu.Enabled = true;
                
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF03_Click", ex.Message.ToString());
            }
        }

        //選択項目（手動置換文字設定画面を表示）
        private void tsbtnF07_Click(object sender, EventArgs e)
        {
            int currentRow = 0;
            DataGridViewCell cell;

            try
            {
                // Commits a pending checkbox edit so the flag read below is current.
                dgViewXml.EndEdit();
                currentRow = dgViewXml.CurrentCell.RowIndex;

                cell = dgViewXml["XML_CNVFLAG", currentRow];
                // DBNull.ToString returns an empty string, so a row whose CNVFLAG was never set,
                // such as one added with F1, stops here with the warning. A null Value throws
                // instead and the catch reports it.
                if (String.IsNullOrEmpty(cell.Value.ToString()))
                {
                    MessageBox.Show("値変換フラグがチェックされていません！",
                                       "VelraNo",
                                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // frmConvCsvMntSub takes its input from these static fields, so all four must be
                // set before the instance is created and shown.
                frmConvCsvMntSub.gstrRaldanixSyubetu = this.cmbRaldanixSyubetu.SelectedValue.ToString();

                cell = dgViewXml["XML_XMLITEMCODE", currentRow];
                frmConvCsvMntSub.gstrXmlItemCode = cell.Value.ToString();
                cell = dgViewXml["XML_XMLNAME", currentRow];
                frmConvCsvMntSub.gstrXmlName = cell.Value.ToString();
                cell = dgViewXml["XML_REPEAT", currentRow];
                // REPEAT sits in a hidden column; a blank or non-numeric value makes int.Parse
                // throw FormatException before the dialog opens.
                frmConvCsvMntSub.gintRepeat = int.Parse(cell.Value.ToString());

                frmConvCsvMntSub frmSub = new frmConvCsvMntSub();
                // Nothing is read back from the dialog here.
                frmSub.ShowDialog();
            }

            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF07_Click", ex.Message.ToString());
            }
        }

        //XMLマスタ保存
        private void tsbtnF09_Click(object sender, EventArgs e)
        {
            string tRecFile;
            string tSaveRecFile;
            string tPath;

            try
            {
                // Runs register first, with its own prompt, so the item file on disk matches the
                // grid before it is copied. Cancelling that prompt still lets the copy go ahead
                // with the file as it was.
                tsbtnF04_Click(this.tsbtnF04, new System.EventArgs());

                tRecFile = "";
                // Picks only the file name; the folder is joined after the prompt, in the same way
                // as the other handlers.
                switch (this.cmbRaldanixSyubetu.SelectedValue.ToString())
                {
                    case "21":
                        tRecFile = "RaldanixCsvItem_21.xml";
                        break;
                    case "22":
                        tRecFile = "RaldanixCsvItem_22.xml";
                        break;
                    case "23":
                        tRecFile = "RaldanixCsvItem_23.xml";
                        break;
                    case "24":
                        tRecFile = "RaldanixCsvItem_24.xml";
                        break;
                    case "30":
                        tRecFile = "RaldanixCsvItem_30.xml";
                        break;
                }
                // The item master and the value-convert master are offered in turn, each with its
                // own prompt and save dialog. Answering Cancel here skips straight to the second
                // one.
                if (MessageBox.Show($"CSV変換_項目マスタを保存しますか？",
                                   "VelraNo",
                                   MessageBoxButtons.OKCancel,
                                   MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    tPath = "";
                    if (csGlobalUty.gstrAppDataPath.EndsWith("\\") == true)
                    {
                        tPath = csGlobalUty.gstrAppDataPath + "RaldanixCsvDefs\\" + tRecFile;
                    }
                    else
                    {
                        tPath = csGlobalUty.gstrAppDataPath + "\\RaldanixCsvDefs\\" + tRecFile;
                    }

                    // FileName is cleared so the dialog does not suggest the previous path.
                    // RestoreDirectory puts the process's current directory back after the dialog,
                    // which matters because the F11 handler builds its path from the current
                    // directory.
                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.FileName = "";
                    saveFileDialog.Filter = "XMLファイル（*.xml）|*.xml|すべてのファイル（*.*）|*.*";

                    DialogResult result = saveFileDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // The chosen path is overwritten by the File.Copy below. A missing source
                        // file under RaldanixCsvDefs makes the copy throw, and the catch reports
                        // it.
                        tSaveRecFile = saveFileDialog.FileName;
                        saveFileDialog.Dispose();
                    }
                    else
                    {
                        tSaveRecFile = "";
                        saveFileDialog.Dispose();
                        // Cancelling the save dialog leaves the whole handler, so the
                        // value-convert master is not offered either.
                        return;
                    }
                    // ファイルコピー
                    System.IO.File.Copy(tPath, tSaveRecFile, true);
                }

                // Same switch, with the value-convert file names. This form never loads that file;
                // it only copies it.
                tRecFile = "";
                switch (this.cmbRaldanixSyubetu.SelectedValue.ToString())
                {
                    case "21":
                        tRecFile = "RaldanixCsvValueConvert_21.xml";
                        break;
                    case "22":
                        tRecFile = "RaldanixCsvValueConvert_22.xml";
                        break;
                    case "23":
                        tRecFile = "RaldanixCsvValueConvert_23.xml";
                        break;
                    case "24":
                        tRecFile = "RaldanixCsvValueConvert_24.xml";
                        break;
                    case "30":
                        tRecFile = "RaldanixCsvValueConvert_30.xml";
                        break;
                }
                // Reached whichever way the first prompt was answered, unless its save dialog was
                // cancelled.
                if (MessageBox.Show("CSV変換_値変換マスタを保存しますか？",
                                   "VelraNo",
                                   MessageBoxButtons.OKCancel,
                                   MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    tPath = "";
                    if (csGlobalUty.gstrAppDataPath.EndsWith("\\") == true)
                    {
                        tPath = csGlobalUty.gstrAppDataPath + "RaldanixCsvDefs\\" + tRecFile;
                    }
                    else
                    {
                        tPath = csGlobalUty.gstrAppDataPath + "\\RaldanixCsvDefs\\" + tRecFile;
                    }

                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.FileName = "";
                    saveFileDialog.Filter = "XMLファイル（*.xml）|*.xml|すべてのファイル（*.*）|*.*";

                    DialogResult result = saveFileDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        tSaveRecFile = saveFileDialog.FileName;
                        saveFileDialog.Dispose();
                    }
                    else
                    {
                        tSaveRecFile = "";
                        saveFileDialog.Dispose();
                        // Cancelling here ends the handler with nothing copied for the
                        // value-convert master.
                        return;
                    }
                    // ファイルコピー
                    System.IO.File.Copy(tPath, tSaveRecFile, true);
                }
            }


            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF09_Click", ex.Message.ToString());
            }
        }

        //XMLマスタ復元
        private void tsbtnF10_Click(object sender, EventArgs e)
        {
            string tRecFile;
            string tOpenRecFile;
            string tPath;

            try
            {
                // Restore is the reverse of save: a file the user picks is copied over the
                // app-data file of the current kind, replacing it with no backup.
                tRecFile = "";
                switch (this.cmbRaldanixSyubetu.SelectedValue.ToString())
                {
                    case "21":
                        tRecFile = "RaldanixCsvItem_21.xml";
                        break;
                    case "22":
                        tRecFile = "RaldanixCsvItem_22.xml";
                        break;
                    case "23":
                        tRecFile = "RaldanixCsvItem_23.xml";
                        break;
                    case "24":
                        tRecFile = "RaldanixCsvItem_24.xml";
                        break;
                    case "30":
                        tRecFile = "RaldanixCsvItem_30.xml";
                        break;
                }
                if (MessageBox.Show("CSV変換_項目マスタ設定を復元しますか？",
               "VelraNo",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // カレントディレクトリ
                    tPath = "";
                    if (csGlobalUty.gstrAppDataPath.EndsWith("\\") == true)
                    {
                        tPath = csGlobalUty.gstrAppDataPath + "RaldanixCsvDefs\\" + tRecFile;
                    }
                    else
                    {
                        tPath = csGlobalUty.gstrAppDataPath + "\\RaldanixCsvDefs\\" + tRecFile;
                    }
                    // CheckFileExists makes the dialog refuse a name that does not exist, so
                    // File.Copy below gets a source file that exists.
                    openFileDialog.CheckFileExists = true;
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.FileName = "";
                    openFileDialog.Filter = "XMLファイル（*.xml）|*.xml|すべてのファイル（*.*）|*.*";

                    DialogResult result = openFileDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        tOpenRecFile = openFileDialog.FileName;
                        openFileDialog.Dispose();
                    }
                    else
                    {
                        tOpenRecFile = "";
                        openFileDialog.Dispose();
                        // Cancel ends the handler before the value-convert master is offered and
                        // leaves the grid as it was.
                        return;
                    }
                    // ファイルコピー
                    System.IO.File.Copy(tOpenRecFile, tPath, true);

                    // Reloads the grid from the file just copied in, which replaces mxmldSet and
                    // discards unsaved grid edits.
                    subXmlRead();
                }

                tRecFile = "";
                switch (this.cmbRaldanixSyubetu.SelectedValue.ToString())
                {
                    case "21":
                        tRecFile = "RaldanixCsvValueConvert_21.xml";
                        break;
                    case "22":
                        tRecFile = "RaldanixCsvValueConvert_22.xml";
                        break;
                    case "23":
                        tRecFile = "RaldanixCsvValueConvert_23.xml";
                        break;
                    case "24":
                        tRecFile = "RaldanixCsvValueConvert_24.xml";
                        break;
                    case "30":
                        tRecFile = "RaldanixCsvValueConvert_30.xml";
                        break;
                }
                // The value-convert file is only copied; no reload follows because this form does
                // not show its content.
                if (MessageBox.Show("CSV変換_値変換マスタ設定を復元しますか？",
               "VelraNo",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // カレントディレクトリ
                    tPath = "";
                    if (csGlobalUty.gstrAppDataPath.EndsWith("\\") == true)
                    {
                        tPath = csGlobalUty.gstrAppDataPath + "RaldanixCsvDefs\\" + tRecFile;
                    }
                    else
                    {
                        tPath = csGlobalUty.gstrAppDataPath + "\\RaldanixCsvDefs\\" + tRecFile;
                    }
                    openFileDialog.CheckFileExists = true;
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.FileName = "";
                    openFileDialog.Filter = "XMLファイル（*.xml）|*.xml|すべてのファイル（*.*）|*.*";

                    DialogResult result = openFileDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        tOpenRecFile = openFileDialog.FileName;
                        openFileDialog.Dispose();
                    }
                    else
                    {
                        tOpenRecFile = "";
                        openFileDialog.Dispose();
                        return;
                    }
                    // ファイルコピー
                    System.IO.File.Copy(tOpenRecFile, tPath, true);
                }
            }
            
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF10_Click", ex.Message.ToString());
            }
        }
        //閉じる F12
        private void tsbtnF12_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer turns ControlBox off, so the title bar has no close button; this
                // handler, reached by the button or F12, closes the form.
                Close();

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF12_Click", ex.Message.ToString());
            }
        }
        //------------------------------
        //フォーム初期化
        //------------------------------
        private void subFormClear()
        {
            // Runs once from Load. It fills the combo through csGlobalUty, locks it, and loads the
            // master for whatever value the combo then selects.
            try
            {
                //コンボボックス初期化
                csGlobalUty.subInitComboRaldanixSyubetu(this.cmbRaldanixSyubetu);
                // The combo starts locked; F3 unlocks it, and each committed selection locks it
                // again.
                this.cmbRaldanixSyubetu.Enabled = false;

                // Reading depends on the combo already having a selected value from
                // subInitComboRaldanixSyubetu; without one, SelectedValue.ToString throws and the
                // catch reports it.
                subXmlRead();
                
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subFromClear", ex.Message.ToString());
            }
        }
        //-------------------------------
        //指導種別コンボボックスイベント 
        //-------------------------------
        private void cmbRaldanixSyubetu_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            try
            {
                // SelectionChangeCommitted fires for user choices only, not when the value is set
                // in code, so the initial fill in subFormClear does not cause a second read here.
                this.cmbRaldanixSyubetu.Enabled = false;
                // The newly chosen kind is read at once, dropping any unsaved edits to the
                // previous kind's table.
                subXmlRead();
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "cmbRaldanixSyubetu_SelectedValueChanged", ex.Message.ToString());
            }
        }
        //------------------------------
        //XML読込
        //------------------------------
        private void subXmlRead()
        {
            string strFilePath;
            FileStream FileStream;

            // Loads the item master of the selected kind from the RaldanixCsvDefs folder and binds
            // its first table to the grid. subFormClear, the combo event and restore all call it.
            try
            {
                // カレントディレクトリ
                strFilePath = "";
                if (csGlobalUty.gstrAppDataPath.EndsWith("\\") == true)
                {
                    strFilePath = csGlobalUty.gstrAppDataPath + "RaldanixCsvDefs\\";
                }
                else
                {
                    strFilePath = csGlobalUty.gstrAppDataPath + "\\RaldanixCsvDefs\\";
                }

                switch (this.cmbRaldanixSyubetu.SelectedValue.ToString())
                {
                    case "21":
                        strFilePath = strFilePath + "RaldanixCsvItem_21.xml";
                        break;
                    case "22":
                        strFilePath = strFilePath + "RaldanixCsvItem_22.xml";
                        break;
                    case "23":
                        strFilePath = strFilePath + "RaldanixCsvItem_23.xml";
                        break;
                    case "24":
                        strFilePath = strFilePath + "RaldanixCsvItem_24.xml";
                        break;
                    case "30":
                        strFilePath = strFilePath + "RaldanixCsvItem_30.xml";
                        break;
                }

                // A fresh DataSet is made for each read because ReadXml adds to any tables already
                // present, which would merge the previous file into this one.
                mxmldSet = new DataSet();

                // Read-only access is enough, because saving goes through the separate FileStream
                // in the register handler.
                FileStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);

                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                // Prohibiting DTDs makes a file with a DOCTYPE fail to load, and the null resolver
                // keeps the reader from fetching any external resource.
                xmlSettings.DtdProcessing = DtdProcessing.Prohibit;
                xmlSettings.XmlResolver = null;
                // Auto uses the inline schema that register writes when one is present, and infers
                // the columns otherwise.
                mxmldSet.ReadXml(XmlReader.Create(FileStream, xmlSettings), XmlReadMode.Auto);

                FileStream.Close();
                // Only the stream is closed; the XmlReader wrapping it is not disposed.
                FileStream.Dispose();

                // Binding the DefaultView lets the grid reflect rows added to or deleted from the
                // table directly. Grid columns map to table columns through their
                // DataPropertyName.
                dgViewXml.DataSource = mxmldSet.Tables[0].DefaultView;

                // Counts the rows at load time only; adds, deletes and CSV imports do not update
                // this label.
                lblXmlRecCount.Text = "マスタ件数：" + mxmldSet.Tables[0].Rows.Count + "件";

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subXmlRead", ex.Message.ToString());
            }
        }

        //--------------------------------
        //グリッドフォーマットイベント
        //--------------------------------
        private void dgViewXml_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell;

            // Colours the first four columns of every row by the hidden ATTRIBUTE value: "1" red,
            // "2" blue, "3" black, and any other value leaves the colours as they are. The whole
            // grid is walked on every formatting event, and the grid raises one for each cell it
            // paints, so the cost grows with rows times visible cells.
            try
            {
                //　 属性により項目列の文字色付け
                for (int i = 0; i < dgViewXml.RowCount; i++)
                {
                    cell = dgViewXml["XML_ATTRIBUTE", i];
                    // Rows whose ATTRIBUTE cell is null are skipped and keep their previous
                    // colours.
                    if (cell.Value != null)
                    {
                        switch (cell.Value.ToString())
                        {
                            case "1":
                                cell = dgViewXml["XML_NO", i];
                                cell.Style.ForeColor = Color.Red;
                                cell = dgViewXml["XML_XMLSECCODE", i];
                                cell.Style.ForeColor = Color.Red;
                                cell = dgViewXml["XML_XMLITEMCODE", i];
                                cell.Style.ForeColor = Color.Red;
                                cell = dgViewXml["XML_XMLNAME", i];
                                cell.Style.ForeColor = Color.Red;
                                break;

                            case "2":
                                cell = dgViewXml["XML_NO", i];
                                cell.Style.ForeColor = Color.Blue;
                                cell = dgViewXml["XML_XMLSECCODE", i];
                                cell.Style.ForeColor = Color.Blue;
                                cell = dgViewXml["XML_XMLITEMCODE", i];
                                cell.Style.ForeColor = Color.Blue;
                                cell = dgViewXml["XML_XMLNAME", i];
                                cell.Style.ForeColor = Color.Blue;
                                break;
                            case "3":
                                cell = dgViewXml["XML_NO", i];
                                cell.Style.ForeColor = Color.Black;
                                cell = dgViewXml["XML_XMLSECCODE", i];
                                cell.Style.ForeColor = Color.Black;
                                cell = dgViewXml["XML_XMLITEMCODE", i];
                                cell.Style.ForeColor = Color.Black;
                                cell = dgViewXml["XML_XMLNAME", i];
                                cell.Style.ForeColor = Color.Black;
                                break;
                        }
                    }
                   
                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subXmlRead", ex.Message.ToString());
            }
        }

        //------------------------------
        //順序変更（行移動）
        //------------------------------
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Moves the current row up one place by swapping the field values of two DataRows
            // rather than moving the rows, so each DataRow stays at its index and only its
            // contents change.
            try
            {
                if (dgViewXml.CurrentCell == null) return;
                // Row 0 cannot move up, and with no current cell nothing happens.
                if (dgViewXml.CurrentCell.RowIndex == 0) return;

                object[] e1;
                // The grid row index is used as the table row index, which matches while the
                // default view is unsorted and unfiltered. ItemArray returns a new array, so e1
                // and e2 keep the old values while the two rows are overwritten.
                e1 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray;
                object[] e2;
                e2 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex - 1].ItemArray;

                // For example, with the current row at 5, row 5 takes row 4's values and row 4
                // takes row 5's. The current cell then moves to row 4, so the highlight follows
                // the data.
                mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray = e2;
                mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex - 1].ItemArray = e1;

                // カレント行を行移動したセルに移す。
                dgViewXml.CurrentCell = dgViewXml.Rows[dgViewXml.CurrentCell.RowIndex - 1].Cells[0];
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "btnUp_Click", ex.Message.ToString());
            }
        }
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgViewXml.CurrentCell == null) return;
                // Mirrors the upward move; the last grid row cannot move down, so with 8 rows
                // index 7 returns here.
                if (dgViewXml.CurrentCell.RowIndex == dgViewXml.Rows.Count - 1) return;

                object[] e1;
                e1 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray;
                object[] e2;
                e2 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex + 1].ItemArray;

                mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray = e2;
                mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex + 1].ItemArray = e1;

                // カレント行を行移動したセルに移す。
                dgViewXml.CurrentCell = dgViewXml.Rows[dgViewXml.CurrentCell.RowIndex + 1].Cells[0];
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "btnDown_Click", ex.Message.ToString());
            }
        }

        private void btnUp10_Click(object sender, EventArgs e)
        {
            try
            {
                // Repeats the single-step swap up to ten times and stops at row 0, so the row
                // slides up and each row it passes shifts down by one. From row 3 it moves three
                // times and ends at row 0.
                for (int i = 0; i < 10; i++)
                {
                    if (dgViewXml.CurrentCell == null) return;
                    if (dgViewXml.CurrentCell.RowIndex == 0) return;

                    object[] e1;
                    e1 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray;
                    object[] e2;
                    e2 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex - 1].ItemArray;

                    mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray = e2;
                    mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex - 1].ItemArray = e1;

                    // カレント行を行移動したセルに移す。
                    dgViewXml.CurrentCell = dgViewXml.Rows[dgViewXml.CurrentCell.RowIndex - 1].Cells[0];
                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "btnUp10_Click", ex.Message.ToString());
            }
        }
        private void btnDown10_Click(object sender, EventArgs e)
        {
            try
            {
                // The same ten-step loop downward. With 8 rows and the current row at 5, two swaps
                // bring it to row 7 and the next pass returns.
                for (int i = 0; i < 10; i++)
                {
                    if (dgViewXml.CurrentCell == null) return;
                    if (dgViewXml.CurrentCell.RowIndex == dgViewXml.Rows.Count - 1) return;

                    object[] e1;
                    e1 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray;
                    object[] e2;
                    e2 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex + 1].ItemArray;

                    mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray = e2;
                    mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex + 1].ItemArray = e1;

                    // カレント行を行移動したセルに移す。
                    dgViewXml.CurrentCell = dgViewXml.Rows[dgViewXml.CurrentCell.RowIndex + 1].Cells[0];
                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "btnDown10_Click", ex.Message.ToString());
            }
        }
        /// <summary>
        /// Moves by a single swap with the row ten places up instead of ten steps, so only those
        /// two rows trade places. Row 12 swaps with row 2, and the rows between keep their places.
        /// </summary>
        private void btnUp10_Click_(object sender, EventArgs e)
        {
            try
            {
                int prevrow = 0;
                prevrow = dgViewXml.CurrentCell.RowIndex;
                prevrow -= 10;
                // With fewer than ten rows above, the row swaps with row 0 instead; row 6 gives -4
                // and is exchanged with row 0. Row 10 gives 0 and lands here too, which is the
                // same target as index minus ten.
                if (prevrow > 0)
                {
                    // カレント行を行移動したセルに移す。
                    object[] e1;
                    e1 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray;
                    object[] e2;
                    e2 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex - 10].ItemArray;

                    mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray = e2;
                    mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex - 10].ItemArray = e1;

                    dgViewXml.CurrentCell = dgViewXml.Rows[dgViewXml.CurrentCell.RowIndex - 10].Cells[0];
                }
                else
                {
                    // カレント行を行移動したセルに移す。
                    object[] e1;
                    e1 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray;
                    object[] e2;
                    e2 = mxmldSet.Tables[0].Rows[0].ItemArray;

                    mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray = e2;
                    mxmldSet.Tables[0].Rows[0].ItemArray = e1;
                    dgViewXml.CurrentCell = dgViewXml.Rows[0].Cells[0];
                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "btnUp10_Click", ex.Message.ToString());
            }
        }
        /// <summary>
        /// The downward counterpart: swaps with the row ten places below, or with the last row when
        /// fewer than ten follow. With 15 rows, row 3 swaps with row 13 and row 8 swaps with row
        /// 14.
        /// </summary>
        private void btnDown10_Click_(object sender, EventArgs e)
        {
            try
            {
                int nextrow = 0;
                nextrow = dgViewXml.CurrentCell.RowIndex;
                nextrow += 10;
                // nextrow below RowCount means the target index exists; 8 + 10 = 18 is not below
                // 15, so the else branch uses k = 14.
                if (nextrow < dgViewXml.RowCount)
                {
                    // カレント行を行移動したセルに移す。
                    object[] e1;
                    e1 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray;
                    object[] e2;
                    e2 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex + 10].ItemArray;

                    mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray = e2;
                    mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex + 10].ItemArray = e1;

                    dgViewXml.CurrentCell = dgViewXml.Rows[dgViewXml.CurrentCell.RowIndex + 10].Cells[0];
                }
                else
                {
                    int k = dgViewXml.RowCount - 1;
                    // カレント行を行移動したセルに移す。
                    object[] e1;
                    e1 = mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray;
                    object[] e2;
                    e2 = mxmldSet.Tables[0].Rows[k].ItemArray;

                    mxmldSet.Tables[0].Rows[dgViewXml.CurrentCell.RowIndex].ItemArray = e2;
                    mxmldSet.Tables[0].Rows[k].ItemArray = e1;

                    dgViewXml.CurrentCell = dgViewXml.Rows[k].Cells[0];
                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "btnDown10_Click", ex.Message.ToString());
            }
        }
        //項目設定読み込み
        private void tsbtnF11_Click(object sender, EventArgs e)
        {
            FileStream fileSteam;
            StreamReader sr;

            try
            {
                // Imports item rows from a CSV in the BackUp folder under the process's current
                // directory, not the app data folder used for the XML files. The rows are appended
                // to the current table rather than replacing it.
                string s = "";
                if (Directory.GetCurrentDirectory().EndsWith("\\") == true)
                {
                    s = Directory.GetCurrentDirectory() + "BackUp\\";
                }
                else
                {
                    s = Directory.GetCurrentDirectory() + "\\BackUp\\";
                }

                // The CSV names (RaldanixItem_NN.csv) differ from the XML ones, but they use the
                // same five kind values.
                switch (cmbRaldanixSyubetu.SelectedValue.ToString())
                {
                    case "21":
                        s = s + "RaldanixItem_21.csv";
                        break;
                    case "22":
                        s = s + "RaldanixItem_22.csv";
                        break;
                    case "23":
                        s = s + "RaldanixItem_23.csv";
                        break;
                    case "24":
                        s = s + "RaldanixItem_24.csv";
                        break;
                    case "30":
                        s = s + "RaldanixItem_30.csv";
                        break;
                }

                DataTable tblDataTable = new DataTable();
                tblDataTable = mxmldSet.Tables[0];

                // FileShare.ReadWrite lets the file open even while another process holds it open
                // for writing.
                fileSteam = new FileStream(s, FileMode.Open, FileAccess.Read, FileShare.ReadWrite );
                // Encoding.Default is the system ANSI code page on .NET Framework, so names read
                // correctly only if the CSV is saved in that code page.
                sr = new StreamReader(fileSteam, System.Text.Encoding.Default);
                string inRec = null;

                // Every line, including any header line, becomes a row.
                while ((inRec = sr.ReadLine()) != null)
                {
                    // A plain split, so a comma inside a quoted field splits that field too. A
                    // line with fewer than eight fields throws at inArrayData[7] and ends the
                    // import, keeping the rows already added.
                    string[] inArrayData = inRec.Split(',');

                    DataRow tblDataRow = tblDataTable.NewRow();
                    tblDataRow["NO"] = inArrayData[0].ToString();              //No
                    tblDataRow["ATTRIBUTE"] = inArrayData[1].ToString();       //属性
                    tblDataRow["ELEMENT"] = inArrayData[2].ToString();         //ノード 
                    tblDataRow["XMLSECCODE"] = inArrayData[3].ToString();       //コード
                    // Field 4 is never read; field 3 fills XMLSECCODE and field 5 fills
                    // XMLITEMCODE.
                    tblDataRow["XMLITEMCODE"] = inArrayData[5].ToString();      //項目コード
                    tblDataRow["XMLNAME"] = inArrayData[6].ToString();         //XML名称
                    // Field 6 fills both XMLNAME and CSVITEMNAME, so each imported row starts with
                    // its CSV name equal to its XML name.
                    tblDataRow["CSVITEMNAME"] = inArrayData[6].ToString();     //CSV項目名称
                    tblDataRow["REPEAT"] = inArrayData[7].ToString();       //繰返し

                    // CNVFLAG is left unset, as with F1, and the rows appear at the end of the
                    // grid through the bound view.
                    tblDataTable.Rows.Add(tblDataRow);
                }
                sr.Close();
                // Closing the StreamReader also closes fileSteam underneath it.
                sr.Dispose();

                // Only the first row that is not Unchanged is accepted before the loop stops, and
                // the rest stay Added. Either way every row keeps its place and values, and
                // register writes them all.
                foreach (DataRow dr in tblDataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Unchanged)
                    {
                        dr.AcceptChanges();
                        break;
                    }
                }

            }

            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF11_Click", ex.Message.ToString());
            }
        }
    }
}
