/*
 * Maps the fields of a CSV header line onto the rows of a per-type XML item definition, and saves,
 * backs up or restores that definition under csGlobalUty.gstrAppDataPath\RaldanixXmlDefs. On load,
 * subFormClear fills cmbRaldanixSyubetu and subXmlRead loads RaldanixXmlItem_<type>.xml into
 * mxmldSet, which is bound to dgViewXml. F1 stores a CSV path in lblFilePath, and F2 turns that
 * file's first line into the InputCsvTbl table of mcsvdSet, which is bound to dgViewCsv. F5 moves
 * a CSV field into the current XML row and F6 moves it back. F4 writes mxmldSet back to disk.
 * Every handler sends exceptions to csGlobalUty.subCmnErrMsgProc instead of letting them
 * propagate.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace VelraNo
{
    public partial class frmConvXmlMnt : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creates the form. subFormClear does the data setup later, in the Load handler.
        /// </summary>
        public frmConvXmlMnt()
        {
            // Builds the controls and wires their events, so it must run before any handler
            // touches dgViewXml, dgViewCsv or the combo.
            InitializeComponent();
        }

        /// <summary>
        /// Module name passed as the first argument of every csGlobalUty.subCmnErrMsgProc call in
        /// this class, so error messages can be traced back to this screen.
        /// </summary>
        private const string mcMODULE_NAME = "frmXmlConvMnt";

        //　フォームロード
        private void frmXmlConvMnt_Load(object sender, System.EventArgs e)
        {
            // Any exception during the initial combo fill or XML read is reported here, and the
            // form still opens.
            try
            {
                subFormClear();
            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "frmXmlConvMnt_Load", excep.Message.ToString());
            }
        }

        //ファンクションキー押下
        private void frmXmlConvMnt_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Because the form has KeyPreview set, it sees function keys before the focused
            // control does. Each key calls its button handler only while that button is enabled,
            // so disabling a button also disables its key. F3 and F11 have no key binding here and
            // can only be clicked.
            try
            {
                //ファイル
                if (tsbtnF01.Enabled == true)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.F1)
                    {
                        tsbtnF01_Click(tsbtnF01, new System.EventArgs());
                    }
                }
                //読込
                if (tsbtnF02.Enabled == true)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.F2)
                    {
                        tsbtnF02_Click(tsbtnF02, new System.EventArgs());
                    }
                }
                //登録
                if (tsbtnF04.Enabled == true)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.F4)
                    {
                        tsbtnF04_Click(tsbtnF04, new System.EventArgs());
                    }
                }
                //関連付け
                if (tsbtnF05.Enabled == true)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.F5)
                    {
                        tsbtnF05_Click(tsbtnF05, new System.EventArgs());
                    }
                }
                //関連付け解除
                if (tsbtnF06.Enabled == true)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.F6)
                    {
                        tsbtnF06_Click(tsbtnF06, new System.EventArgs());
                    }
                }
                //値変換
                if (tsbtnF07.Enabled == true)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.F7)
                    {
                        tsbtnF07_Click(tsbtnF07, new System.EventArgs());
                    }
                }
                //必須項目
                if (tsbtnF08.Enabled == true)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.F8)
                    {
                        tsbtnF08_Click(tsbtnF08, new System.EventArgs());
                    }
                }
                //設定保存
                if (tsbtnF09.Enabled == true)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.F9)
                    {
                        tsbtnF09_Click(tsbtnF09, new System.EventArgs());
                    }
                }
                //設定復元
                if (tsbtnF10.Enabled == true)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.F10)
                    {
                        tsbtnF10_Click(tsbtnF10, new System.EventArgs());
                    }
                }
                //閉じる
                if (e.KeyCode == System.Windows.Forms.Keys.F12)
                {
                    // Unlike the other keys, F12 is not gated on an Enabled check, so it always
                    // closes the form.
                    tsbtnF12_Click(tsbtnF12, new System.EventArgs());
                }
            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "frmXmlConvMnt_KeyDown", excep.Message.ToString());
            }
        }

        //ファイルボタン押下
        private void tsbtnF01_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With CheckFileExists set, the dialog itself refuses a name that does not exist,
                // so lblFilePath only receives paths that existed when chosen.
                openFileDialog.CheckFileExists = true;
                openFileDialog.RestoreDirectory = true;
                // Clearing FileName keeps the previous selection from being offered again as the
                // default.
                openFileDialog.FileName = "";
                openFileDialog.Filter = "CSVファイル（*.csv）|*.csv|すべてのファイル（*.*）|*.*";                

                // The filter offers CSV first and all files second. Only the chosen path is
                // recorded here; nothing is read until F2.
                DialogResult dr = openFileDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    lblFilePath.Text = openFileDialog.FileName;
                }
                else
                {
                    // Cancelling clears the stored path, so a following F2 stops with the warning
                    // that no file is specified.
                    lblFilePath.Text = "";
                }
            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF01_Click", excep.Message.ToString());
            }
        }

        //読込ボタン押下
        private void tsbtnF02_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The path comes only from lblFilePath, which subFormClear empties and F1 fills,
                // so F1 must run before F2.
                String wFileName = lblFilePath.Text;

                //ファイル名が記録されているか
                if (wFileName == "")
                {
                    MessageBox.Show("読込みファイルが指定されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //ファイルが存在しているか
                if (File.Exists(wFileName) == false)
                {
                    MessageBox.Show("読込みファイルが存在しません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A fresh DataSet replaces any earlier read. Every CSV field reappears, including
                // ones already linked to XML rows, and previous removals are forgotten.
                mcsvdSet = new DataSet();
                DataTable wTable = new DataTable();

                //CSVファイル定義
                wTable = mcsvdSet.Tables.Add("InputCsvTbl");
                // COLNO is typed Int32, so string values assigned later in F6 are converted, and
                // the F6 sort orders numerically, e.g. 10 after 9 rather than after 1.
                wTable.Columns.Add("COLNO", System.Type.GetType("System.Int32"));
                wTable.Columns.Add("ITEMNAME", System.Type.GetType("System.String"));

                // FileShare.ReadWrite lets the file be opened while another program still has it
                // open for writing. The platform's default text encoding decodes it.
                FileStream wFs = new FileStream(wFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader wSr = new StreamReader(wFs, System.Text.Encoding.Default);
                string wStrLine = null;

                //CSVファイル取込み
                while ((wStrLine = wSr.ReadLine()) != null)
                {
                    // Fields are split on every comma with no handling of quotes. For example, the
                    // header ID,Name,Age becomes the rows (0, ID), (1, Name), (2, Age), and a
                    // quoted field containing a comma yields two rows.
                    String[] wArrWork = wStrLine.Split(',');
                    for (int i = 0; i < wArrWork.Length; i++)
                    {
                        DataRow wDrow = wTable.NewRow();
                        wDrow["COLNO"] = i;
                        wDrow["ITEMNAME"] = wArrWork[i].ToString();
                        wTable.Rows.Add(wDrow);
                    }
                    // The loop stops after the first line, so only the header line is read. An
                    // empty file leaves the table with zero rows and shows a count of 0.
                    break;
                }
                wSr.Dispose();
                wSr.Close();

                dgViewCsv.DataSource = mcsvdSet.Tables["InputCsvTbl"];

                // The count shown is the number of header fields, not the number of data lines in
                // the file.
                lblCsvRecCount.Text = "読込み件数：" + mcsvdSet.Tables["InputCsvTbl"].Rows.Count + "件";
            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF02_Click", excep.Message.ToString());
            }
        }

        //再設定ボタン押下
        private void tsbtnF03_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Re-enables the type combo, which is disabled on load and after every selection.
                // This step is required before another type can be chosen.
                cmbRaldanixSyubetu.Enabled = true;
            }

            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF03_Click", excep.Message.ToString());
            }
        }

        //登録ボタン押下
        private void tsbtnF04_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Everything below runs only after OK. Cancel leaves the definition file
                // untouched, and F9 continues even after a cancel here.
                if (MessageBox.Show("マスタ登録を行いますか？", "VelraNo", MessageBoxButtons.OKCancel, MessageBoxIcon.Information)
                == DialogResult.OK)
                {

                    // Commits a pending grid edit, such as a just-clicked checkbox, into the bound
                    // row, so both the required-field check and WriteXml see the latest values.
                    dgViewXml.EndEdit();

                    DataGridViewCell wDgvCell;

                    //必須項目チェック
                    if (mblnItemCheck == true)
                    {
                        // The required-field check runs only while mblnItemCheck is true. It
                        // starts true and is flipped by F8 together with the visibility of the
                        // required column.
                        for (int i = 0; i < dgViewXml.RowCount; i++)
                        {
                            wDgvCell = dgViewXml["XML_ITEMCHECKFLAG", i];
                            // The checkbox column is bound to ITEMCHECKFLAG, and its value's text
                            // is compared with True. Rows whose flag is unset render as an empty
                            // string and are skipped.
                            if (wDgvCell.Value.ToString() == "True")
                            {
                                wDgvCell = dgViewXml["XML_CSVNO", i];
                                // An unlinked row has CSVNO as DBNull, whose text is empty. The
                                // first such required row stops the save and names its SECNAME.
                                if (string.IsNullOrEmpty(wDgvCell.Value.ToString()))
                                {
                                    wDgvCell = dgViewXml["XML_SECNAME", i];
                                    MessageBox.Show("必須項目:" + wDgvCell.Value + "の設定が行われていません！", "VelraNo",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                        }
                    }

                    string xmlname = "";
                    // The path is joined with or without a separator, so both C:\App and C:\App\
                    // give C:\App\RaldanixXmlDefs\.
                    if (csGlobalUty.gstrAppDataPath.EndsWith("\\"))
                    {
                        xmlname = csGlobalUty.gstrAppDataPath + "RaldanixXmlDefs\\";
                    }
                    else
                    {
                        xmlname = csGlobalUty.gstrAppDataPath + "\\RaldanixXmlDefs\\";
                    }

                    // The type codes 21, 22, 23, 24 and 30 each select RaldanixXmlItem_<code>.xml,
                    // e.g. 23 gives RaldanixXmlItem_23.xml.
                    switch (cmbRaldanixSyubetu.SelectedValue.ToString())
                    {
                        case "21":
                            xmlname = xmlname + "RaldanixXmlItem_21.xml";
                            break;
                        case "22":
                            xmlname = xmlname + "RaldanixXmlItem_22.xml";
                            break;
                        case "23":
                            xmlname = xmlname + "RaldanixXmlItem_23.xml";
                            break;
                        case "24":
                            xmlname = xmlname + "RaldanixXmlItem_24.xml";
                            break;
                        case "30":
                            xmlname = xmlname + "RaldanixXmlItem_30.xml";
                            break;
                    }
                    // FileMode.Create truncates an existing file, so the whole definition is
                    // rewritten from mxmldSet.
                    FileStream xmlwork = new FileStream(xmlname, FileMode.Create);
                    // Writing the schema inline lets subXmlRead's ReadXml restore the same tables
                    // and column types, including the Item table the grid binds to.
                    mxmldSet.WriteXml(xmlwork, XmlWriteMode.WriteSchema);
                    xmlwork.Close();
                    xmlwork.Dispose();
                }
            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF04_Click", excep.Message.ToString());
            }
        }

        //関連付けボタン押下
        private void tsbtnF05_Click(object sender, System.EventArgs e)
        {
            int wDgvRowcnt = 0;

            try
            {
                // Linking needs at least one CSV field left, so nothing happens before F2 or after
                // every field has been taken.
                if (dgViewCsv.Rows.Count == 0)
                {
                    return;
                }

                // The target is the XML row holding the current cell, whether or not other rows
                // are selected.
                wDgvRowcnt = dgViewXml.CurrentCell.RowIndex;
                DataGridViewCell wDgvCell = dgViewXml["XML_CSVNO", wDgvRowcnt];

                //関連付け未解除エラー
                if (string.IsNullOrEmpty(wDgvCell.Value.ToString()) == false)
                {
                    // A row can hold only one CSV field. Linking again first requires F6, which
                    // returns the old field to the CSV list.
                    MessageBox.Show("関連付け解除を行ってから関連付けをして下さい！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                wDgvRowcnt = dgViewCsv.CurrentCell.RowIndex;
                wDgvCell = dgViewCsv["CSV_COLNO", wDgvRowcnt];
                // The CSV field number is parsed back from the cell text and stored as an int in
                // the XML row.
                int wCsvNo = int.Parse(wDgvCell.Value.ToString());
                wDgvCell = dgViewCsv["CSV_ITEMNAME", wDgvRowcnt];
                string wCsvItemName = wDgvCell.Value.ToString();

                wDgvRowcnt = dgViewXml.CurrentCell.RowIndex;
                wDgvCell = dgViewXml["XML_CSVNO", wDgvRowcnt];
                // Writing through the grid cells updates CSVNO and CSVITEMNAME of the bound Item
                // row, which F4 later saves.
                wDgvCell.Value = wCsvNo;
                wDgvCell = dgViewXml["XML_CSVITEMNAME", wDgvRowcnt];
                wDgvCell.Value = wCsvItemName;

                //受診者ユニークキーはＣＳＶ項目削除しない
                wDgvRowcnt = dgViewXml.CurrentCell.RowIndex;
                wDgvCell = dgViewXml["XML_SECNAME", wDgvRowcnt];
                // Because this return comes before the removal, the field linked to this row stays
                // in the CSV list and can be linked to another row as well.
                if (wDgvCell.Value.ToString() == "受診者ユニークキー")
                {
                    return;
                }

                // The CSV source row is read again from the current cell, which is still the row
                // whose values were copied above.
                wDgvRowcnt = dgViewCsv.CurrentCell.RowIndex;
                // Deleting through the DataRowView bound to the grid row marks the underlying
                // DataRow as Deleted, and it stays in the table until accepted below. A row never
                // accepted leaves the table at once.
                ((DataRowView)dgViewCsv.Rows[wDgvRowcnt].DataBoundItem).Delete();
                // Ends any pending edit in the CSV grid after the bound row has been deleted.
                dgViewCsv.EndEdit();

                DataTable tabCSV = new DataTable();
                tabCSV = mcsvdSet.Tables["InputCsvTbl"];

                // AcceptChanges is applied only to the first row, in table order, whose state is
                // not Unchanged, and the loop then stops.
                foreach (DataRow row in tabCSV.Rows)
                {
                    if (row.RowState != DataRowState.Unchanged)
                    {
                        row.AcceptChanges();
                        break;
                    }
                }

                // Rows.Count includes any row still in the Deleted state, so the count reflects
                // the table as it stands after the step above.
                lblCsvRecCount.Text = "読込み件数：" + mcsvdSet.Tables["InputCsvTbl"].Rows.Count + "件";
            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF05_Click", excep.Message.ToString());
            }
        }

        //関連付け解除ボタン押下
        private void tsbtnF06_Click(object sender, System.EventArgs e)
        {
            int wDgvRowcnt = 0;

            try
            {
                // Nothing happens when the loaded definition has no rows.
                if (mxmldSet.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                // Because the grid uses full-row selection, every selected XML row is unlinked,
                // not just the current cell's row.
                foreach (DataGridViewRow wDgvR in dgViewXml.SelectedRows)
                {
                    wDgvRowcnt = wDgvR.Index;

                    // mcsvdSet starts with no tables and gains InputCsvTbl only in F2, so fields
                    // are returned to the CSV list only after a CSV has been read.
                    if (mcsvdSet.Tables.Count != 0)
                    {
                        DataGridViewCell wDgvCell = dgViewXml["XML_CSVNO", wDgvRowcnt];

                        // Only a linked row has a field to give back. Unlinked rows fall through
                        // and just get their cells cleared again.
                        if (string.IsNullOrEmpty(wDgvCell.Value.ToString()) == false)
                        {
                            DataTable wCsvTable = new DataTable();
                            wCsvTable = mcsvdSet.Tables[0];

                            DataRow drRow = wCsvTable.NewRow();

                            wDgvCell = dgViewXml["XML_CSVNO", wDgvRowcnt];
                            // CSVNO text goes into the Int32 COLNO column, where it is converted.
                            // For example, 2 comes back as the number 2.
                            drRow["COLNO"] = wDgvCell.Value.ToString();
                            wDgvCell = dgViewXml["XML_CSVITEMNAME", wDgvRowcnt];
                            drRow["ITEMNAME"] = wDgvCell.Value.ToString();

                            // The returned field is appended at the end of the table. The sort set
                            // just below puts it back in place on screen.
                            wCsvTable.Rows.Add(drRow);

                            DataTable table = (DataTable)dgViewCsv.DataSource;
                            DataView view = table.DefaultView;

                            // Sorting the bound view by COLNO makes a returned field 2 appear
                            // between 1 and 3, e.g. 0,1,3 plus 2 shows as 0,1,2,3.
                            view.Sort = "COLNO ASC";

                            //デフォルトデータソートの表示
                            dgViewCsv.Columns["CSV_COLNO"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                        }
                    }
                    //XMLマスタの関連ＣＳＶ項目番号を消去
                    DataGridViewCell wXmlDgvCell = dgViewXml["XML_CSVNO", wDgvRowcnt];
                    // Clearing the link happens for every selected row, including when no CSV has
                    // been read, so unlinking always empties CSVNO and CSVITEMNAME.
                    wXmlDgvCell.Value = null;
                    wXmlDgvCell = dgViewXml["XML_CSVITEMNAME", wDgvRowcnt];
                    wXmlDgvCell.Value = null;
                }
            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF06_Click", excep.Message.ToString());
            }
        }

        //値変換ボタン押下
        private void tsbtnF07_Click(object sender, System.EventArgs e)
        {
            int wDgvRowcnt = 0;

            try
            {
                // Commits a just-toggled conversion checkbox before its value is read.
                dgViewXml.EndEdit();

                wDgvRowcnt = dgViewXml.CurrentCell.RowIndex;
                DataGridViewCell wDgvCell = dgViewXml["XML_CNVFLAG", wDgvRowcnt];
                // The flag's text is tested only for emptiness, so a row whose conversion flag was
                // never set stops here.
                if (string.IsNullOrEmpty(wDgvCell.Value.ToString()))
                {
                    MessageBox.Show("値変換フラグがチェックされていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Passes the current row to the sub form through static fields of
                // frmConvXmlMntSub. These fields are assigned before the dialog is created and
                // opened.
                frmConvXmlMntSub.gstrRaldanixSyubetu = cmbRaldanixSyubetu.SelectedValue.ToString();

                wDgvCell = dgViewXml["XML_XMLITEMCODE", wDgvRowcnt];
                frmConvXmlMntSub.gstrXmlItemCode = wDgvCell.Value.ToString();

                wDgvCell = dgViewXml["XML_XMLNAME", wDgvRowcnt];
                frmConvXmlMntSub.gstrXmlName = wDgvCell.Value.ToString();

                wDgvCell = dgViewXml["XML_CSVNO", wDgvRowcnt];
                if (string.IsNullOrEmpty(wDgvCell.Value.ToString()))
                {
                    MessageBox.Show("CSVNOが設定されていません！", "VelraNo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A value-conversion entry requires a linked CSV field. The number is parsed from
                // the cell text, e.g. 5 becomes 5.
                frmConvXmlMntSub.gintCsvNo = int.Parse(wDgvCell.Value.ToString());

                wDgvCell = dgViewXml["XML_REPEAT", wDgvRowcnt];
                // REPEAT must hold an integer. Empty or non-numeric text makes int.Parse throw,
                // and the catch below reports it without opening the dialog.
                frmConvXmlMntSub.gintRepeat = int.Parse(wDgvCell.Value.ToString());

                //変換マスタ設定.show()
                frmConvXmlMntSub wFrmMntSub = new frmConvXmlMntSub();
                // The dialog is modal, so this form waits until it closes.
                wFrmMntSub.ShowDialog();

            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF07_Click", excep.Message.ToString());
            }
        }

        //必須項目ボタン押下
        private void tsbtnF08_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Hides the required column and turns off the F4 check together, or shows and
                // turns on both, so the check only runs while the column is visible.
                if (mblnItemCheck == true)
                {
                    dgViewXml.Columns["XML_ITEMCHECKFLAG"].Visible = false;
                    mblnItemCheck = false;
                }
                else
                {
                    dgViewXml.Columns["XML_ITEMCHECKFLAG"].Visible = true;
                    mblnItemCheck = true;
                }
            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF08_Click", excep.Message.ToString());
            }
        }

        //設定保存ボタン押下
        private void tsbtnF09_Click(object sender, System.EventArgs e)
        {
            string xmlfilename = "";
            string fname = "";
            string bakfilename = "";

            // F9 runs F4 first, with its own confirmation and required-field check. F9 then goes
            // on to the backups even if F4 was cancelled or stopped on a required field.
            try
            {
                //登録処理を行う
                tsbtnF04_Click(tsbtnF04, new System.EventArgs());


                #region// 指導種別

                //XML_項目マスタ保存
                xmlfilename = "";

                // The item definition file name follows the same type-code mapping as F4 and
                // subXmlRead.
                switch (cmbRaldanixSyubetu.SelectedValue.ToString())
                {
                    case "21":
                        xmlfilename = "RaldanixXmlItem_21.xml";
                        break;
                    case "22":
                        xmlfilename = "RaldanixXmlItem_22.xml";
                        break;
                    case "23":
                        xmlfilename = "RaldanixXmlItem_23.xml";
                        break;
                    case "24":
                        xmlfilename = "RaldanixXmlItem_24.xml";
                        break;
                    case "30":
                        xmlfilename = "RaldanixXmlItem_30.xml";
                        break;
                }


                if (MessageBox.Show("XML変換_項目マスタを保存しますか？", "VelraNo", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Information) == DialogResult.OK)
                {
                    fname = "";
                    //ファイルフルパス
                    if (csGlobalUty.gstrAppDataPath.EndsWith("\\"))
                    {
                        fname = csGlobalUty.gstrAppDataPath + "RaldanixXmlDefs\\" + xmlfilename;
                    }
                    else
                    {
                        fname = csGlobalUty.gstrAppDataPath + "\\RaldanixXmlDefs\\" + xmlfilename;
                    }

                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.FileName = "";
                    saveFileDialog.Filter = "XMLファイル（*.xml）|*.xml|すべてのファイル（*.*）|*.*";

                    // Cancelling the backup dialog returns from the whole method, so the
                    // value-conversion backup question is not asked either.
                    DialogResult dr = saveFileDialog.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        bakfilename = saveFileDialog.FileName;
                        saveFileDialog.Dispose();
                    }
                    else
                    {
                        bakfilename = "";
                        saveFileDialog.Dispose();
                        return;
                    }

                    // Copies the current definition from RaldanixXmlDefs to the chosen file,
                    // overwriting a file of that name.
                    File.Copy(fname, bakfilename, true);
                }
                #endregion

                //XML値変換保存
                xmlfilename = "";

                // The value-conversion file uses the same codes with the RaldanixXmlValueConvert_
                // prefix, e.g. 22 gives RaldanixXmlValueConvert_22.xml.
                switch (cmbRaldanixSyubetu.SelectedValue.ToString())
                {
                    case "21":
                        xmlfilename = "RaldanixXmlValueConvert_21.xml";
                        break;
                    case "22":
                        xmlfilename = "RaldanixXmlValueConvert_22.xml";
                        break;
                    case "23":
                        xmlfilename = "RaldanixXmlValueConvert_23.xml";
                        break;
                    case "24":
                        xmlfilename = "RaldanixXmlValueConvert_24.xml";
                        break;
                    case "30":
                        xmlfilename = "RaldanixXmlValueConvert_30.xml";
                        break;
                }

                if (MessageBox.Show("XML変換_値変換マスタを保存しますか？", "VelraNo", MessageBoxButtons.OKCancel, MessageBoxIcon.Information)
                    == DialogResult.OK)
                {
                    fname = "";

                    //ファイルフルパス
                    if (csGlobalUty.gstrAppDataPath.EndsWith("\\"))
                    {
                        fname = csGlobalUty.gstrAppDataPath + "RaldanixXmlDefs\\" + xmlfilename;
                    }
                    else
                    {
                        fname = csGlobalUty.gstrAppDataPath + "\\RaldanixXmlDefs\\" + xmlfilename;
                    }

                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.FileName = "";
                    saveFileDialog.Filter = "XMLファイル（*.xml）|*.xml|すべてのファイル（*.*）|*.*";

                    DialogResult dr = saveFileDialog.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        bakfilename = saveFileDialog.FileName;
                        saveFileDialog.Dispose();
                    }
                    else
                    {
                        bakfilename = "";
                        saveFileDialog.Dispose();
                        return;
                    }

                    // Copies the value-conversion file to the chosen location, overwriting an
                    // existing file there.
                    File.Copy(fname, bakfilename, true);
                }
            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF09_Click", excep.Message.ToString());
            }
        }

        //設定復元ボタン押下
        private void tsbtnF10_Click(object sender, System.EventArgs e)
        {
            string xmlfilename = "";
            string fname = "";

            // Restoring first handles the item definition and then the value-conversion file, each
            // with its own confirmation.
            try
            {
                // Restoring copies the chosen file over the selected type's file in RaldanixXmlDefs
                // and replaces it entirely.
                if (MessageBox.Show("XML変換_項目マスタ設定を復元しますか？", "VelraNo", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {

                    //項目ファイルのfullpathセット
                    xmlfilename = "";
                    if (csGlobalUty.gstrAppDataPath.EndsWith("\\"))
                    {
                        // The file name is built from the selected code directly instead of
                        // through a switch, e.g. 24 gives RaldanixXmlDefs\RaldanixXmlItem_24.xml.
                        xmlfilename = csGlobalUty.gstrAppDataPath + "RaldanixXmlDefs\\RaldanixXmlItem_" + cmbRaldanixSyubetu.SelectedValue.ToString() + ".xml";
                    }
                    else
                    {
                        xmlfilename = csGlobalUty.gstrAppDataPath + "\\RaldanixXmlDefs\\RaldanixXmlItem_" + cmbRaldanixSyubetu.SelectedValue.ToString() + ".xml";
                    }

                    //ファイル取込み
                    openFileDialog.CheckFileExists = true;
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.FileName = "";
                    openFileDialog.Filter = "XMLファイル（*.xml）|*.xml|すべてのファイル（*.*）|*.*";

                    // Cancelling the open dialog returns at once, so the value-conversion restore
                    // question is skipped.
                    DialogResult dr = openFileDialog.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        fname = openFileDialog.FileName;
                        openFileDialog.Dispose();
                    }
                    else
                    {
                        fname = "";
                        openFileDialog.Dispose();
                        return;
                    }

                    // Overwrites the type's definition file with the chosen file.
                    File.Copy(fname, xmlfilename, true);      //OverWrite:True

                    // Reloads the grid from the restored file, discarding any links shown but not
                    // yet saved.
                    subXmlRead(); //XMLマスタを読込む

                }

                // The value-conversion restore only replaces the file. No grid on this form shows
                // that file, so nothing is reloaded.
                if (MessageBox.Show("XML変換_値変換マスタ設定を復元しますか？", "VelraNo", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Information) == DialogResult.OK)
                {
                    //値変換ファイルのfullpathセット
                    xmlfilename = "";
                    if (csGlobalUty.gstrAppDataPath.EndsWith("\\"))
                    {
                        xmlfilename = csGlobalUty.gstrAppDataPath + "RaldanixXmlDefs\\RaldanixXmlValueConvert_" + cmbRaldanixSyubetu.SelectedValue.ToString() + ".xml";
                    }
                    else
                    {
                        xmlfilename = csGlobalUty.gstrAppDataPath + "\\RaldanixXmlDefs\\RaldanixXmlValueConvert_" + cmbRaldanixSyubetu.SelectedValue.ToString() + ".xml";
                    }

                    openFileDialog.CheckFileExists = true;
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.FileName = "";
                    openFileDialog.Filter = "XMLファイル（*.xml）|*.xml|すべてのファイル（*.*）|*.*";

                    DialogResult dr = openFileDialog.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        fname = openFileDialog.FileName;
                        openFileDialog.Dispose();
                    }
                    else
                    {
                        fname = "";
                        openFileDialog.Dispose();
                        return;
                    }

                    // Overwrites the type's value-conversion file with the chosen file.
                    File.Copy(fname, xmlfilename, true);      //OverWrite:True
                }
            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF10_Click", excep.Message.ToString());
            }

        }

        //閉じるボタン押下
        private void tsbtnF12_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Closes the form without saving. Links made since the last F4 are lost.
                this.Close();
            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF12_Click", excep.Message.ToString());
            }
        }

        //画面初期化
        private void subFormClear()
        {
            try
            {
                //指導種別コンボボックス初期化
                csGlobalUty.subInitComboRaldanixSyubetu(cmbRaldanixSyubetu);
                // subXmlRead reads cmbRaldanixSyubetu.SelectedValue, so the combo is filled on the
                // line above before the XML read below. The combo stays disabled until F3.
                cmbRaldanixSyubetu.Enabled = false;

                //ＸＭＬマスタを読込んで表示
                subXmlRead();

                // The combo is disabled again after the read, so it is locked even if subXmlRead
                // changed its state.
                cmbRaldanixSyubetu.Enabled = false;

                // Clears the text the designer placed in the label, so F2 warns until F1 selects a
                // file.
                lblFilePath.Text = "";

            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subFromClear", excep.Message.ToString());
            }
        }

        //指導種別 コンボボックス
        private void cmbRaldanixSyubetu_SelectionChangeCommitted(Object sender, EventArgs e)
        {
            try
            {
                // SelectionChangeCommitted fires only for a user choice, not for programmatic
                // changes. The combo is locked again until F3 unlocks it.
                cmbRaldanixSyubetu.Enabled = false;

                // Loads the newly chosen type's definition into a new DataSet, so links not yet
                // saved for the previous type are dropped.
                subXmlRead();
            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "cmbRaldanixSyubetu_SelectedValueChanged", excep.Message.ToString());
            }
        }

        #region//共通関数

        //XML項目定義を読込み表示する
        private void subXmlRead()
        {
            try
            {
                string xmlname = "";
                // The same separator handling as F4 puts the file under
                // gstrAppDataPath\RaldanixXmlDefs.
                if (csGlobalUty.gstrAppDataPath.EndsWith("\\"))
                {
                    xmlname = csGlobalUty.gstrAppDataPath + "RaldanixXmlDefs\\";
                }
                else
                {
                    xmlname = csGlobalUty.gstrAppDataPath + "\\RaldanixXmlDefs\\";
                }

                // Codes 21, 22, 23, 24 and 30 select RaldanixXmlItem_<code>.xml, matching the file
                // F4 writes.
                switch (cmbRaldanixSyubetu.SelectedValue.ToString())
                {
                    case "21":
                        xmlname = xmlname + "RaldanixXmlItem_21.xml";
                        break;
                    case "22":
                        xmlname = xmlname + "RaldanixXmlItem_22.xml";
                        break;
                    case "23":
                        xmlname = xmlname + "RaldanixXmlItem_23.xml";
                        break;
                    case "24":
                        xmlname = xmlname + "RaldanixXmlItem_24.xml";
                        break;
                    case "30":
                        xmlname = xmlname + "RaldanixXmlItem_30.xml";
                        break;
                }

                // Replacing the DataSet discards the previous grid data. Other handlers reach the
                // new one through mxmldSet.
                mxmldSet = new DataSet();
                FileStream xmlwork = new FileStream(xmlname, FileMode.Open, FileAccess.Read);
                // XmlReadMode.Auto uses the inline schema that F4 writes, so columns keep their
                // types and names.
                mxmldSet.ReadXml(xmlwork, XmlReadMode.Auto);
                xmlwork.Close();
                xmlwork.Dispose();

                // The grid binds to the Item table's default view. Its columns are matched by
                // DataPropertyName, e.g. XML_CSVNO to CSVNO.
                dgViewXml.DataSource = mxmldSet.Tables["Item"].DefaultView;

                // The count comes from the first table of the DataSet. F6 and F11 also use the
                // first table.
                lblXmlRecCount.Text = "マスタ件数：" + mxmldSet.Tables[0].Rows.Count + "件";

            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subXmlRead", excep.Message.ToString());
            }
        }

        //属性で変更フォント変更罫線設定
        private void dgViewXml_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Each call of this per-cell event walks every row and restyles three cells in
                // each, not only the cell in e.
                for (int i = 0; i < dgViewXml.RowCount; i++)
                {
                    DataGridViewCell wDgvCell;

                    wDgvCell = dgViewXml["XML_ATTRIBUTE", i];
                    // A row with an empty ATTRIBUTE keeps its current colors.
                    if (string.IsNullOrEmpty(wDgvCell.Value.ToString()) == false)
                    {
                        switch (wDgvCell.Value.ToString())
                        {
                            // ATTRIBUTE 1 colors SECNAME, XMLITEMCODE and XMLNAME red.
                            case "1":
                                wDgvCell = dgViewXml["XML_SECNAME", i];
                                wDgvCell.Style.ForeColor = Color.Red;
                                wDgvCell = dgViewXml["XML_XMLITEMCODE", i];
                                wDgvCell.Style.ForeColor = Color.Red;
                                wDgvCell = dgViewXml["XML_XMLNAME", i];
                                wDgvCell.Style.ForeColor = Color.Red;
                                break;
                            // ATTRIBUTE 2 colors the same three cells blue.
                            case "2":
                                wDgvCell = dgViewXml["XML_SECNAME", i];
                                wDgvCell.Style.ForeColor = Color.Blue;
                                wDgvCell = dgViewXml["XML_XMLITEMCODE", i];
                                wDgvCell.Style.ForeColor = Color.Blue;
                                wDgvCell = dgViewXml["XML_XMLNAME", i];
                                wDgvCell.Style.ForeColor = Color.Blue;
                                break;
                            // ATTRIBUTE 3 sets them to black. Any other value leaves the style
                            // unchanged.
                            case "3":
                                wDgvCell = dgViewXml["XML_SECNAME", i];
                                wDgvCell.Style.ForeColor = Color.Black;
                                wDgvCell = dgViewXml["XML_XMLITEMCODE", i];
                                wDgvCell.Style.ForeColor = Color.Black;
                                wDgvCell = dgViewXml["XML_XMLNAME", i];
                                wDgvCell.Style.ForeColor = Color.Black;
                                break;
                        }
                    }
                }
            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subXmlRead", excep.Message.ToString());
            }
        }

        // 項目ファイルを読込む
        private void tsbtnF11_Click(object sender, EventArgs e)
        {
            try
            {
                // The source lives in a BackUp folder under the process's current directory, not
                // under gstrAppDataPath.
                string filFile = "";
                if (Directory.GetCurrentDirectory().EndsWith("\\"))
                {
                    filFile = Directory.GetCurrentDirectory() + "BackUp\\";
                }
                else
                {
                    filFile = Directory.GetCurrentDirectory() + "\\BackUp\\";
                }

                // Code 21 selects BackUp\RaldanixItem_21.csv, and likewise for 22, 23, 24 and 30.
                switch (cmbRaldanixSyubetu.SelectedValue.ToString())
                {
                    case "21":
                        filFile = filFile + "RaldanixItem_21.csv";
                        break;
                    case "22":
                        filFile = filFile + "RaldanixItem_22.csv";
                        break;
                    case "23":
                        filFile = filFile + "RaldanixItem_23.csv";
                        break;
                    case "24":
                        filFile = filFile + "RaldanixItem_24.csv";
                        break;
                    case "30":
                        filFile = filFile + "RaldanixItem_30.csv";
                        break;
                }

                DataTable dt = new DataTable();
                // Rows are appended to the loaded definition table, so they add to the rows
                // already read by subXmlRead instead of replacing them.
                dt = mxmldSet.Tables[0];

                // The same sharing and encoding settings as the F2 read apply.
                FileStream wFs = new FileStream(filFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader wSr = new StreamReader(wFs, System.Text.Encoding.Default);
                string wStrLine = null;

                //CSVファイル取込み
                while ((wStrLine = wSr.ReadLine()) != null)
                {
                    // Every line, the first included, becomes a row. Fields are split on each
                    // comma.
                    String[] wArrWork = wStrLine.Split(',');
                    DataRow wDrow = dt.NewRow();

                    // Fields 3 to 7 and field 1 are used, while fields 0 and 2 are ignored. For
                    // example, x,1,y,10,Name,C01,Label,0 gives SECNO 10, SECNAME Name, XMLITEMCODE
                    // C01, XMLNAME Label, ATTRIBUTE 1 and REPEAT 0.
                    wDrow["SECNO"] = wArrWork[3].ToString();
                    wDrow["SECNAME"] = wArrWork[4].ToString();
                    wDrow["XMLITEMCODE"] = wArrWork[5].ToString();
                    wDrow["XMLNAME"] = wArrWork[6].ToString();
                    wDrow["ATTRIBUTE"] = wArrWork[1].ToString();
                    wDrow["REPEAT"] = wArrWork[7].ToString();

                    dt.Rows.Add(wDrow);

                }
                // A line with fewer than eight fields throws before this point. Rows added from
                // earlier lines stay in the table, and the catch reports the error.
                wSr.Dispose();
                wSr.Close();

                // As in F5, only the first row whose state is not Unchanged is accepted before the
                // loop stops.
                foreach (DataRow row in dt.Rows)
                {
                    if (row.RowState != DataRowState.Unchanged)
                    {
                        row.AcceptChanges();
                        break;
                    }
                }

            }
            catch (System.Exception excep)
            {
                //復帰メッセージ
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "tsbtnF11_Click", excep.Message.ToString());
            }
        }

        #endregion



    }
}
