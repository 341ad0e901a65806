/*
 * Converts the XML files of a DATA folder, optionally unpacked from a zip first, into one
 * Shift_JIS CSV with a row per file. Load arms a 100 ms timer whose single tick does all the work
 * on the UI thread: subPreProc1 loads the item definitions and value conversion table for
 * gstrRaldanixSyubetu, subPreProc2 builds the output columns, subOutData and, with gblnKessaiOpt,
 * subOutClaims fill a DataRow per file, and subOutCsv writes the table. The public static paths
 * and options must be set before the form is shown. The mstr fields hold the current file's values
 * and are reset per file. Most methods report their own exceptions and return normally.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Microsoft.VisualBasic.FileIO;

namespace VelraNo
{
    public partial class frmConvCsvExec : Form
    {
        /// <summary>
        /// Only InitializeComponent runs here. It hooks Load, the timer tick and both button
        /// clicks, so nothing is converted until frmConvCsvExec_Load enables the timer.
        /// </summary>
        public frmConvCsvExec()
        {
            InitializeComponent();
        }

        # region 中断ボタン押下時

        /// <summary>
        /// Asks for confirmation and, on OK, raises the shared cancel flag and closes the form. The
        /// flag is static, so every instance of this form shares it; frmConvCsvExec_Load clears it
        /// again at the start of the next run.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //***************************************************************
            // 処理名　　 ： 中断ボタン押下
            // 処理説明　 ： 処理を中断する
            // 返り値     ： なし
            // 引き数　　 ： なし
            //***************************************************************
            try
            {
                // Choosing Cancel in the dialog returns without touching the flag, so a conversion
                // that is running simply carries on with its next file.
                if (MessageBox.Show("処理を中断しますか？",
                    "CsvConverter",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                {
                    return;
                }
                // The flag is set before Close. When the click arrives during the file loop, this
                // handler runs inside the loop's DoEvents call, and on return the loop sees the
                // flag, stops, and also skips subOutCsv and the completion message.
                mblnResult = true;
                Close();
            }
            catch (Exception ex)
            {
                // An exception here is only reported; the flag may already be set even if Close
                // failed.
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "btnCancel_Click", ex.Message.ToString());
            }
        }

        #endregion

        #region 閉じるボタン押下時

        /// <summary>
        /// The close button is shown only after a run that was not cancelled, in the place of the
        /// cancel button. Closing here needs no confirmation and leaves the cancel flag false.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //***************************************************************
            // 処理名　　 ： 閉じるボタン押下
            // 処理説明　 ： 処理を閉じる
            // 返り値     ： なし
            // 引き数　　 ： なし
            //***************************************************************
            try
            {
                // Close is the only step; no files or state are touched here, because the
                // conversion has already finished by the time this button is visible.
                Close();
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "btnCancel_Close", ex.Message.ToString());
            }
        }

        #endregion

        #region 画面ロード時

        /// <summary>
        /// Prepares the buttons and starts the timer instead of converting directly, so the form
        /// can appear and paint before the long-running tick blocks the UI thread.
        /// </summary>
        private void frmConvCsvExec_Load(object sender, EventArgs e)
        {
            //***************************************************************
            // 処理名　　 ： 画面ロード時
            // 処理説明　 ： 待ち時間100ms後タイマ処理実行
            // 返り値     ： なし
            // 引き数　　 ： なし
            //***************************************************************
            try
            {
                // Clears the designer's placeholder text so the label stays blank until timer_Tick
                // writes its progress.
                lblState.Text = "";
                // Moving the close button onto the cancel button's position lets the two swap in
                // one place: cancel while running, close after a successful run.
                btnClose.Top = btnCancel.Top;
                btnClose.Left = btnCancel.Left;
                btnCancel.Visible = true;
                btnClose.Visible = false;
                // The 100 ms interval is only a delay before the first tick. timer_Tick disables
                // the timer on entry, so it fires once per Load.
                timer.Interval = 100;
                timer.Enabled = true;
                // Needed because mblnResult is static: a cancel in an earlier instance of this
                // form would otherwise make the next run stop at its first file.
                mblnResult = false;
            }
            catch (Exception ex)
            {
                // A failure here is reported, and the timer may not be enabled, in which case no
                // conversion starts.
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "frmConvCsvExec_Load", ex.Message.ToString());
            }
        }

        #endregion

        #region タイマー

        /// <summary>
        /// Runs the whole conversion in one pass. The order matters: definitions and columns are
        /// prepared before any file is read, a zip is extracted before the DATA and CLAIMS paths
        /// are built because funDecompress rewrites gstrInDirPath, and the Temp folder is emptied
        /// only after the loop has read the files. The early returns for a failed extraction or a
        /// missing folder leave the cancel button showing and write no CSV.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            //***************************************************************
            // 処理名　　 ： タイマー
            // 処理説明　 ： データファイルをCSVファイルに変換する
            // 返り値     ： なし
            // 引き数　　 ： なし
            //***************************************************************
            long iCount = 0;
            string strInDirPath = "";
            // Path of the DATA folder under gstrInDirPath; every file directly inside it becomes
            // one output row.
            string strInDirPath1 = "";
            // Path of the CLAIMS folder under gstrInDirPath. It is checked and searched only when
            // gblnKessaiOpt is set.
            string strInDirPath2 = "";

            try
            {
                // Disabled first so the timer cannot fire again while this handler is still
                // running. DoEvents in the file loop pumps messages, and a still-enabled timer
                // would re-enter this method in the middle of a run.
                timer.Enabled = false;
                lblState.Text = "変換中";
                // Refresh paints the label at once, because the thread stays busy until the tick
                // ends and an ordinary repaint would otherwise wait.
                lblState.Refresh();

                //preprocessing1
                subPreProc1();

                //preprocessing2
                subPreProc2();

                //一時フォルダ初期化
                string strTempPath = csGlobalUty.gstrAppDataPath + @"\Temp" + @"\";
                // The Temp folder under the application data path is the extraction root that
                // funDecompress uses. Creating it up front lets the cleanup below enumerate it
                // even on a first run.
                if (!Directory.Exists(strTempPath))
                    Directory.CreateDirectory(strTempPath);

                string strDelFile, strDelDir, strInFile;
                // Re-pointed at CsvOutTbl for every file inside the loop before a new row is made
                // from it.
                DataTable mdt;
                DataRow mdRow;

                // ZIPあり
                if (gblnZip)
                {
                    //一時フォルダ初期化
                    string[] fileEntries = Directory.GetFiles(strTempPath);
                    // Files and folders left in Temp are removed before extracting, so an earlier
                    // extraction of an archive with the same name cannot add stale files to the
                    // DATA or CLAIMS folders read below.
                    foreach (string s in fileEntries)
                    {
                        strDelFile = s;
                        File.Delete(strDelFile);
                    }
                    string[] dirEntries = Directory.GetDirectories(strTempPath);
                    foreach (string s in dirEntries)
                    {
                        strDelDir = s;
                        // DeletePermanently removes the folder tree without the recycle bin, and
                        // OnlyErrorDialogs shows UI only when a delete fails. With
                        // UICancelOption.ThrowException a cancelled delete throws, which ends the
                        // tick through the outer catch.
                        FileSystem.DeleteDirectory(strDelDir, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently, UICancelOption.ThrowException);

                    }

                    // Besides extracting gstrInFilePath into Temp, funDecompress repoints
                    // gstrInDirPath at the extracted folder, so the DATA and CLAIMS paths built
                    // next refer to the extracted copy.
                    if (!funDecompress())
                    {
                        MessageBox.Show("zipファイルが解凍できませんでした！", "VelraNo",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Returning here leaves the label at its in-progress text and the cancel
                        // button showing; no row is read and no CSV is written.
                        return;
                    }

                }

                //処理ファイル検索
                if (gstrInDirPath.EndsWith(@"\"))
                    strInDirPath1 = gstrInDirPath + "DATA";
                else
                    strInDirPath1 = gstrInDirPath + @"\" + "DATA";

                // Both paths accept gstrInDirPath with or without a trailing backslash: "C:\in"
                // and "C:\in\" each give "C:\in\CLAIMS", and likewise for DATA above.
                if (gstrInDirPath.EndsWith(@"\"))
                    strInDirPath2 = gstrInDirPath + "CLAIMS";
                else
                    strInDirPath2 = gstrInDirPath + @"\" + "CLAIMS";

                // A missing DATA folder stops the run before any file is read or written. After a
                // zip extraction the extracted files then stay in Temp until the next zip run
                // clears them at its start.
                if (!(Directory.Exists(strInDirPath1)))
                {
                    MessageBox.Show("読込みDATAフォルダが存在しません！", "VelraNo",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The CLAIMS folder is required only with the claims option; without it the folder
                // is never looked at and no claims columns exist.
                if (gblnKessaiOpt)
                {
                    if (!(Directory.Exists(strInDirPath2)))
                    {
                        MessageBox.Show("読込みCLAIMSフォルダが存在しません！", "VelraNo",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // Every file directly in DATA is taken, whatever its extension, and each is later
                // loaded as XML by the readers; subfolders are not searched. Rows follow the order
                // GetFiles returns them in.
                string[] fileEntries2 = Directory.GetFiles(strInDirPath1);
                foreach (string s in fileEntries2)
                {
                    strInFile = s;
                    // The count starts at 1 for the first file and only feeds the progress text.
                    iCount += 1;
                    // Progress text such as "データ変換中 ( 3 )" while the third file is being read.
                    lblState.Text = "データ変換中" + " ( " + iCount.ToString() + " )";
                    // DoEvents repaints the label and lets a pending click on the cancel button be
                    // handled here, which is the only point where the cancel flag can change
                    // during the loop.
                    System.Windows.Forms.Application.DoEvents();

                    // The cancel flag is read only after DoEvents has let a pending click on the
                    // cancel button run. The file counted in this pass is then skipped, not
                    // converted. After the break no CSV is written, and the zip temp cleanup
                    // still runs.
                    if (mblnResult)
                        break;

                    // The table is looked up by name in mCsvOutdSet, which subPreProc2 built.
                    // NewRow gives a row with that schema whose cells stay DBNull until set, and a
                    // DBNull cell later prints as an empty CSV field.
                    mdt = mCsvOutdSet.Tables["CsvOutTbl"];
                    mdRow = mdt.NewRow();

                    //データ変換
                    subOutData(strInFile, mdRow);

                    //請求対応
                    if (gblnKessaiOpt)
                    {
                        string strSearchName = "";
                        string[] strSearchFile1;
                        string strSearchFile2;

                        // The claims file is found by the data file's name minus its first
                        // character. For a data file "h0001.xml" the pattern is "*0001.xml", which
                        // matches "c0001.xml" but also "0001.xml" or "xx0001.xml"; a one-character
                        // name gives "*", which matches any file.
                        strSearchName = "*" + Path.GetFileName(strInFile).Substring(1);
                        strSearchFile1 = Directory.GetFiles(strInDirPath2, strSearchName);
                        // Only the first match GetFiles returns is used. With no match the test
                        // below fails, subOutClaims is not called and the claims columns of this
                        // row stay DBNull, so no values from the previous file's claims can appear
                        // in it.
                        strSearchFile2 = strSearchFile1.Length > 0 ? strSearchFile1[0] : "";

                        // subOutClaims writes into the same row that subOutData has just filled,
                        // so the data and claims columns of one CSV line always come from a
                        // matching pair of files.
                        if (File.Exists(strSearchFile2))
                            subOutClaims(strSearchFile2, mdRow);

                    }

                    //一時テーブルに追加
                    mdt.Rows.Add(mdRow);
                    mdt.Dispose();

                }

                //Csv変換
                if (!mblnResult)
                    subOutCsv();

                //ZIPあり
                if (gblnZip)
                {
                    // Removes the extracted files after the loop. It also runs after a cancel, and
                    // on the normal path it follows subOutCsv, so nothing is deleted while it
                    // could still be read.
                    string[] fileEntries = Directory.GetFiles(strTempPath);
                    foreach (string s in fileEntries)
                    {
                        strDelFile = s;
                        File.Delete(strDelFile);
                    }
                    string[] dirEntries = Directory.GetDirectories(strTempPath);
                    foreach (string s in dirEntries)
                    {
                        strDelDir = s;
                        // Same delete options as in the cleanup before extraction; a cancelled or
                        // failed delete throws into the outer catch and skips the completion
                        // state.
                        FileSystem.DeleteDirectory(strDelDir, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently, UICancelOption.ThrowException);

                    }
                }

                // The completion state is shown only when the run was not cancelled. Because
                // subOutData, subOutClaims and subOutCsv report their own exceptions and return,
                // this point is also reached after such errors, once they have been reported.
                if (!mblnResult)
                {
                    lblState.Text = "変換処理が終了しました。";
                    btnCancel.Visible = false;
                    btnClose.Visible = true;

                }

            }
            catch (Exception ex)
            {
                // Exceptions that reach here come from the folder work in this method, such as
                // enumerating or deleting in Temp. The timer stays disabled, so the conversion is
                // not retried and the cancel button keeps showing.
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "timer_Tick", ex.Message.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Fills one output row from one data file. The basic patient, ticket and organisation
        /// fields are gathered first, from the file when csGlobalAuth.gblnAuthFlag is set and as
        /// fixed placeholder values otherwise. Each data item definition then copies a basic field,
        /// or a value found in the section named by XMLSECCODE, into the column named by
        /// CSVITEMNAME, with an optional FROM-to-TO conversion. Every reader call loads the file
        /// again, so one file is parsed three times for the basic fields and once per section item.
        /// </summary>
        private void subOutData(string vstrDataFileName, DataRow vdRow)
        {
            //***************************************************************
            // 処理名　　 ： データ変換
            // 処理説明　 ： 健診情報CSV
            // 返り値     ： なし
            // 引き数　　 ： vstrDataFileName：データファイル名 vdRow：出力用行
            //***************************************************************
            string strXmlCode = "";
            string strText = "";
            string strTemp = "";
            string sXmlSec = "";
            string sEle = "";
            string strRpt = "";

            try
            {
                //xml基本情報を読込む
                subXmlBasicInfoInit();

                // The three readers walk different parts of the document and each loads the file
                // itself. One can fail and report without stopping the others, and the fields it
                // would have filled stay empty from the reset above.
                if (csGlobalAuth.gblnAuthFlag)
                {
                    subGetXmlBasicInfo1(vstrDataFileName);
                    subGetXmlBasicInfo2(vstrDataFileName);
                    subGetXmlBasicInfo3(vstrDataFileName);
                }
                else
                    subGetXmlBasicInfoNg();

                //csvファイルにセット
                for (int i = 0; i < mCsvItemKensindView.Count; i++)
                {
                    // XMLITEMCODE selects the source: one of the fixed labels handled by the cases
                    // below, or an element code looked up in the section named by XMLSECCODE.
                    // ELEMENT says which part of a matched observation to read, and REPEAT picks
                    // an occurrence in section 90040 and also narrows the value conversion lookup.
                    strXmlCode = mCsvItemKensindView[i]["XMLITEMCODE"].ToString();
                    strText = mCsvItemKensindView[i]["CSVITEMNAME"].ToString();
                    sXmlSec = mCsvItemKensindView[i]["XMLSECCODE"].ToString();
                    sEle = mCsvItemKensindView[i]["ELEMENT"].ToString();
                    strRpt = mCsvItemKensindView[i]["REPEAT"].ToString();

                    // Every case below follows one pattern: take the field, optionally replace it
                    // through the conversion table, and assign it to the row even when it is
                    // empty.
                    switch (strXmlCode)
                    {
                        //保険者番号
                        case "利用者保険者番号":
                            {
                                strTemp = "";
                                strTemp = mstrHknNo;
                                // CNVFLAG is compared as text, so only exactly "True" turns
                                // conversion on and "true" or "1" leaves the value as read. For a
                                // value 1234 and an empty REPEAT the filter reads
                                // XMLITEMCODE='利用者保険者番号' and FROM='1234' and REPEAT=''.
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    // funEscapeFilterValue doubles any single quote in the value
                                    // so it stays one string literal in the filter; the item code
                                    // and REPEAT are inserted as they are.
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    // The first matching row in table order supplies TO. With no
                                    // match the unconverted value is kept, so a conversion table
                                    // needs entries only for values that should change.
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }

                                // Assigns to the column that subPreProc2 created from the same
                                // definition view, so the column exists. If two definitions share
                                // a CSV name, the later one in view order overwrites the earlier
                                // one in this row. Basic fields are assigned even when empty,
                                // unlike section items below.
                                vdRow[strText] = strTemp;

                            }
                            break;

                        //被保険者記号
                        case "利用者被保険者記号":
                            {
                                strTemp = "";
                                // mstrHknKigou comes from the extension of the patientRole id
                                // whose root is the second value listed in subGetXmlBasicInfo1, or
                                // from the placeholder set.
                                strTemp = mstrHknKigou;
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;
                            }
                            break;

                        //被保険者番号
                        case "利用者被保険者番号":
                            {
                                strTemp = "";
                                // mstrHiHknNo comes from the extension of the patientRole id with
                                // the third listed root value.
                                strTemp = mstrHiHknNo;
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;
                            }
                            break;

                        //氏名カナ
                        case "利用者氏名":
                            {
                                strTemp = "";
                                // mstrKanaName is the InnerText of the patient name element, so if
                                // that element has several child parts they arrive joined without
                                // a separator, and conversion must match the joined text.
                                strTemp = mstrKanaName;
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;
                            }
                            break;

                        //生年月日
                        case "利用者生年月日":
                            {
                                strTemp = "";
                                // The date passes through csGlobalUty.funFormatDate before
                                // conversion, so FROM entries for this item must be written in
                                // that formatted form, not as the raw attribute text. An empty
                                // date from a file that had none is passed to it as well.
                                strTemp = csGlobalUty.funFormatDate(mstrBDate, 1);
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;

                            }
                            break;

                        //性別
                        case "利用者性別":
                            {
                                strTemp = "";
                                // mstrSeibetu holds the code attribute of
                                // administrativeGenderCode, not a label, so any text form of it in
                                // the CSV has to come from the conversion table.
                                strTemp = mstrSeibetu;
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;
                            }
                            break;

                        //郵便番号
                        case "利用者郵便番号":
                            {
                                strTemp = "";
                                // mstrMailNo is the text of the last postalCode under the
                                // patient's addr element.
                                strTemp = mstrMailNo;
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;
                            }
                            break;

                        //利用券整理番号
                        case "利用券整理番号":
                            {
                                strTemp = "";
                                // mstrRControlNo is filled only from a participant whose
                                // functionCode is "2", by subGetXmlBasicInfo3.
                                strTemp = mstrRControlNo;
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;
                            }
                            break;

                        //利用票有効期限
                        case "利用券有効期限":
                            {
                                strTemp = "";
                                // Unlike the other dates, an empty expiry stays empty without
                                // calling funFormatDate, so conversion then searches FROM='' and a
                                // table row with an empty FROM can give it a default.
                                if (string.IsNullOrEmpty(mstrRYuukouDate))
                                {
                                    strTemp = "";
                                }
                                else
                                {
                                    strTemp = csGlobalUty.funFormatDate(mstrRYuukouDate, 1);
                                }
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;

                            }
                            break;

                        //受診券整理番号
                        case "受診券整理番号":
                            {
                                strTemp = "";
                                // mstrJControlNo is filled only from a participant whose
                                // functionCode is "1", from the extension of its first
                                // associatedEntity id.
                                strTemp = mstrJControlNo;
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;

                            }
                            break;

                        //保健指導実施年月日
                        case "保健指導実施年月日":
                            {
                                strTemp = "";
                                // Handled like the birth date: formatted first, so conversion rows
                                // must use the formatted text. The source is the value attribute
                                // of serviceEvent's effectiveTime.
                                strTemp = csGlobalUty.funFormatDate(mstrJDate, 1);
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;

                            }
                            break;

                        //保健指導機関番号
                        case "保健指導機関番号":
                            {
                                strTemp = "";
                                // mstrIryouNo is the extension of the last id under
                                // representedOrganization.
                                strTemp = mstrIryouNo;
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;
                            }
                            break;

                        //保健指導機関名称
                        case "保健指導機関名称":
                            {
                                strTemp = "";
                                // mstrIryouName is the InnerText of the organisation's name
                                // element, joined text included.
                                strTemp = mstrIryouName;
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;
                            }
                            break;

                        //保健指導機関郵便番号
                        case "保健指導機関郵便番号":
                            {
                                strTemp = "";
                                // mstrIryouMailNo is the postalCode text under the organisation's
                                // addr, kept apart from the address by subGetXmlBasicInfo2.
                                strTemp = mstrIryouMailNo;
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;

                            }
                            break;

                        //保健指導機関所在地
                        case "保健指導機関所在地":
                            {
                                strTemp = "";
                                // The address has already had CR and LF removed, so it reaches the
                                // CSV as one line.
                                strTemp = mstrIryouAddress;
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;

                            }
                            break;

                        //保健指導機関電話番号
                        case "保健指導機関電話番号":
                            {
                                strTemp = "";
                                // mstrIryouTelNo is the telecom value attribute exactly as written
                                // in the file.
                                strTemp = mstrIryouTelNo;
                                if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "' and REPEAT='" + strRpt + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }
                                vdRow[strText] = strTemp;

                            }
                            break;

                        // Items that are not basic fields are read from the section named by
                        // XMLSECCODE. strTemp is cleared first because the readers assign it only
                        // when they find a value, so an item not found, or a section code with no
                        // reader here, gives an empty result.
                        default:
                            {
                                strTemp = "";

                                switch (sXmlSec)
                                {
                                    // The readers' bool results are not looked at; a reader that
                                    // failed has already reported its error and left strTemp as it
                                    // was.
                                    case "90010":
                                        {
                                            //xml取得
                                            funGetXmlValue_90010(vstrDataFileName, strXmlCode, sEle, ref strTemp);

                                            break;
                                        }
                                    case "90030":
                                        {
                                            //xml取得
                                            funGetXmlValue_90030(vstrDataFileName, strXmlCode, sEle, ref strTemp);

                                            break;
                                        }
                                    case "90050":
                                        {
                                            //xml取得
                                            funGetXmlValue_90050(vstrDataFileName, strXmlCode, sEle, ref strTemp);

                                            break;
                                        }
                                    case "90060":
                                        {
                                            //xml取得
                                            funGetXmlValue_90060(vstrDataFileName, strXmlCode, sEle, ref strTemp);

                                            break;
                                        }
                                    // Section 90040 is the only one whose reader also takes
                                    // REPEAT, which selects the occurrence of the act to read.
                                    case "90040":
                                        {
                                            //xml取得
                                            funGetXmlValue_90040(vstrDataFileName, strXmlCode, sEle, strRpt, ref strTemp);

                                            break;
                                        }
                                    case "90070":
                                        {
                                            //xml取得
                                            funGetXmlValue_90070(vstrDataFileName, strXmlCode, sEle, ref strTemp);

                                            break;
                                        }
                                        

                                }

                                // A section value is written only when non-empty, leaving the cell
                                // DBNull otherwise, and conversion is tried only on non-empty
                                // values, so a FROM='' row cannot supply a default for a missing
                                // section item.
                                if (!string.IsNullOrEmpty(strTemp))
                                {
                                    if (mCsvItemKensindView[i]["CNVFLAG"].ToString() == "True")
                                    {
                                        string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                            + "' and REPEAT='" + strRpt + "'";

                                        DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                            "", DataViewRowState.CurrentRows);
                                        if (dv.Count >= 1)
                                        {
                                            strTemp = dv[0]["TO"].ToString();
                                        }
                                    }
                                    // The converted or raw section value lands in the column
                                    // created for this definition by subPreProc2.
                                    vdRow[strText] = strTemp;

                                }

                                break;

                            }

                    }

                }



            }
            catch (Exception ex)
            {
                // An exception here ends the filling of this row only; timer_Tick still adds the
                // partly filled row to the table and goes on with the next file.
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subOutData", ex.Message.ToString());

            }
        }

        /// <summary>
        /// Resets the 16 basic fields before each file. Needed because the readers assign a field
        /// only when they meet its element, so without the reset a file lacking an element would
        /// inherit the previous file's value.
        /// </summary>
        private void subXmlBasicInfoInit()
        {
            //***************************************************************
            // 処理名　　 ： XMLファイルの基本情報を初始化する
            // 処理説明　 ： 
            // 返り値     ： なし
            // 引き数　　 ： なし
            //***************************************************************
            try
            {
                mstrHknNo = "";
                mstrHknKigou = "";
                mstrHiHknNo = "";
                mstrKanaName = "";
                mstrBDate = "";
                mstrSeibetu = "";
                mstrMailNo = "";
                mstrRControlNo = "";
                mstrRYuukouDate = "";
                mstrJControlNo = "";
                mstrJDate = "";
                mstrIryouNo = "";
                mstrIryouName = "";
                mstrIryouMailNo = "";
                mstrIryouAddress = "";
                mstrIryouTelNo = "";

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subXmlBasicInfoInit", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Reads the insurer, patient and postal fields from
        /// ClinicalDocument/recordTarget/patientRole. Container names are matched
        /// case-insensitively, but leaf names such as id, addr, patient and name must match
        /// exactly, and Name includes any namespace prefix. Where an element repeats, the last one
        /// read wins. A missing attribute throws a NullReferenceException that ends the walk,
        /// keeping the fields already set.
        /// </summary>
        private void subGetXmlBasicInfo1(string vstrDataFileName)
        {
            //***************************************************************
            // 処理名　　 ： XMLファイルの基本情報を取得する1
            // 処理説明　 ： 
            // 返り値     ： なし
            // 引き数　　 ： vstrDataFileName(データファイル名）
            //***************************************************************
            string strTemp = "";

            try
            {
                XmlDocument myxmldoc = new XmlDocument();
                myxmldoc.Load(vstrDataFileName);

                // The document's ChildNodes also holds the XML declaration and any comments; the
                // name test skips them and picks the root element.
                foreach (XmlNode srcNode in myxmldoc.ChildNodes)
                {
                    if (srcNode.Name.ToLower() != "clinicaldocument")
                    {
                        continue;
                    }
                    foreach (XmlNode Rtgt in srcNode.ChildNodes)
                    {
                        if (Rtgt.Name.ToLower() != "recordtarget")
                        {
                            continue;
                        }

                        foreach (XmlNode Ptgt in Rtgt.ChildNodes)
                        {
                            if (Ptgt.Name.ToLower() != "patientrole")
                            {
                                continue;
                            }

                            foreach (XmlNode node in Ptgt.ChildNodes)
                            {
                                if (node.Name.ToString() == "id")
                                {
                                    // The root attribute decides which field the extension fills.
                                    // An id whose root is none of the three listed values is
                                    // ignored, and an id without a root attribute throws and ends
                                    // this reader.
                                    strTemp = node.Attributes["root"].InnerText;
                                    switch (strTemp)
                                    {
                                        //保険者番号
                                        case "1.2.392.200119.6.101":
                                            mstrHknNo = node.Attributes["extension"].InnerText;
                                            break;
                                        //被保険者記号
                                        case "1.2.392.200119.6.204":
                                            mstrHknKigou = node.Attributes["extension"].InnerText;
                                            break;
                                        //被保険者番号
                                        case "1.2.392.200119.6.205":
                                            mstrHiHknNo = node.Attributes["extension"].InnerText;
                                            break;
                                    }

                                }

                                //郵便番号
                                if (node.Name.ToString() == "addr")
                                {
                                    // Only a postalCode child of the patient's addr is used; other
                                    // address parts of the patient are not read.
                                    foreach (XmlNode child in node.ChildNodes)
                                    {
                                        strTemp = child.Name.ToString();
                                        if (strTemp == "postalCode")
                                        {
                                            mstrMailNo = child.InnerText;
                                        }
                                    }
                                }

                                if (node.Name.ToString() == "patient")
                                {
                                    foreach (XmlNode child in node.ChildNodes)
                                    {
                                        strTemp = child.Name.ToString();
                                        switch (strTemp)
                                        {
                                            //氏名
                                            case "name":
                                                // InnerText joins the text of all descendants, so
                                                // <name><family>A</family><given>B</given></name>
                                                // gives "AB".
                                                mstrKanaName = child.InnerText;
                                                break;
                                            //性別
                                            case "administrativeGenderCode":
                                                // Stores the code attribute; an
                                                // administrativeGenderCode without one throws and
                                                // ends this reader with the fields read so far.
                                                mstrSeibetu = child.Attributes["code"].InnerText;
                                                break;
                                            //生年月日
                                            case "birthTime":
                                                // Stores the raw value attribute; formatting happens
                                                // later through funFormatDate in subOutData.
                                                mstrBDate = child.Attributes["value"].InnerText;
                                                break;

                                        }
                                    }
                                }
                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subGetXmlBasicInfo1", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Reads the implementation date and the performing organisation from
        /// ClinicalDocument/documentationOf/serviceEvent. effectiveTime supplies the date, and
        /// performer/assignedEntity/representedOrganization supplies id, name, telecom and addr.
        /// The matching rules of subGetXmlBasicInfo1 apply: containers case-insensitive, leaves
        /// exact, later repeats overwrite earlier ones.
        /// </summary>
        private void subGetXmlBasicInfo2(string vstrDataFileName)
        {
            //***************************************************************
            // 処理名　　 ： XMLファイルの基本情報を取得する2
            // 処理説明　 ： 
            // 返り値     ： なし
            // 引き数　　 ： vstrDataFileName(データファイル名）
            //***************************************************************
            string strTemp = "";

            try
            {
                XmlDocument myxmldoc = new XmlDocument();
                myxmldoc.Load(vstrDataFileName);

                foreach (XmlNode srcNode in myxmldoc.ChildNodes)
                {
                    if (srcNode.Name.ToLower() != "clinicaldocument")
                    {
                        continue;
                    }
                    foreach (XmlNode Dtgt in srcNode.ChildNodes)
                    {
                        if (Dtgt.Name.ToLower() != "documentationof")
                        {
                            continue;
                        }

                        foreach (XmlNode Stgt in Dtgt.ChildNodes)
                        {
                            if (Stgt.Name.ToLower() != "serviceevent")
                            {
                                continue;
                            }

                            foreach (XmlNode node in Stgt.ChildNodes)
                            {
                                //年月日
                                if (node.Name.ToString() == "effectiveTime")
                                {
                                    // Takes the value attribute; an effectiveTime without one
                                    // throws and ends this reader, leaving the organisation fields
                                    // empty if they had not been read yet.
                                    mstrJDate = node.Attributes["value"].InnerText;
                                }

                                //医療機関データ
                                if (node.Name.ToString() == "performer")
                                {
                                    if (node.Name.ToLower() != "performer")
                                    {
                                        continue;
                                    }

                                    foreach (XmlNode Atgt in node.ChildNodes)
                                    {
                                        if (Atgt.Name.ToLower() != "assignedentity")
                                        {
                                            continue;
                                        }

                                        foreach (XmlNode Rtgt in Atgt.ChildNodes)
                                        {
                                            if (Rtgt.Name.ToLower() != "representedorganization")
                                            {
                                                continue;
                                            }
                                            foreach (XmlNode child in Rtgt.ChildNodes)
                                            {
                                                if (child.Name.ToString() == "id")
                                                {
                                                    // With several id elements the last one's extension
                                                    // is kept.
                                                    mstrIryouNo = child.Attributes["extension"].InnerText;
                                                }
                                                if (child.Name.ToString() == "name")
                                                {
                                                    mstrIryouName = child.InnerText;
                                                }
                                                if (child.Name.ToString() == "telecom")
                                                {
                                                    // The telecom value attribute is stored exactly as
                                                    // written.
                                                    mstrIryouTelNo = child.Attributes["value"].InnerText;
                                                }
                                                if (child.Name.ToString() == "addr")
                                                {
                                                    // Inside the organisation addr, postalCode goes to
                                                    // the postal field and every other child overwrites
                                                    // the address, so only the last non-postal child
                                                    // survives: postalCode followed by a line "X" gives
                                                    // the address "X".
                                                    foreach (XmlNode grandchild in child.ChildNodes)
                                                    {
                                                        strTemp = grandchild.Name.ToString();
                                                        if (strTemp == "postalCode")
                                                        {
                                                            mstrIryouMailNo = grandchild.InnerText;
                                                        }
                                                        else
                                                        {
                                                            mstrIryouAddress = grandchild.InnerText;
                                                            // Line breaks are removed so the address stays on
                                                            // one line in the CSV output.
                                                            mstrIryouAddress = mstrIryouAddress.Replace("\r", "").Replace("\n", "");
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }

                            }

                        }
                    }
                }


            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subGetXmlBasicInfo2", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Reads the ticket numbers and expiry from the participant children of ClinicalDocument.
        /// The functionCode code of a participant decides what its following siblings mean: "1"
        /// fills the 受診券 number, "2" fills the 利用券 expiry and number. strTemp is not reset between
        /// participants, so a participant without its own functionCode, or children placed before
        /// it, use the code of the previous participant.
        /// </summary>
        private void subGetXmlBasicInfo3(string vstrDataFileName)
        {
            //***************************************************************
            // 処理名　　 ： XMLファイルの基本情報を取得する
            // 処理説明　 ： 
            // 返り値     ： なし
            // 引き数　　 ： vstrDataFileName(データファイル名）
            //***************************************************************
            string strTemp = "";


            try
            {
                XmlDocument myxmldoc = new XmlDocument();
                myxmldoc.Load(vstrDataFileName);

                foreach (XmlNode srcNode in myxmldoc.ChildNodes)
                {
                    if (srcNode.Name.ToLower() != "clinicaldocument")
                    {
                        continue;
                    }
                    foreach (XmlNode child in srcNode.ChildNodes)
                    {
                        if (child.Name.ToLower() != "participant")
                        {
                            continue;
                        }
                        foreach (XmlNode grandchild in child.ChildNodes)
                        {
                            // functionCode must come before associatedEntity and time within a
                            // participant for its code to apply to them.
                            if (grandchild.Name.ToString() == "functionCode")
                            {
                                strTemp = grandchild.Attributes["code"].InnerText;
                            }

                            // This check runs for every child, including the functionCode element
                            // itself, which matches neither inner branch and is passed over.
                            if (strTemp == "1")
                            {
                                // id
                                if (grandchild.Name.ToString() == "associatedEntity")
                                {
                                    foreach (XmlNode grandgrandchild in grandchild.ChildNodes)
                                    {
                                        if (grandgrandchild.Name.ToString() == "id")
                                        {
                                            mstrJControlNo = grandgrandchild.Attributes["extension"].InnerText;
                                            // break keeps the first id only, unlike the other
                                            // readers where later repeats overwrite.
                                            break;
                                        }

                                    }
                                }


                            }
                            else if (strTemp == "2")
                            {
                                // time
                                if (grandchild.Name.ToString() == "time")
                                {
                                    // The first child's InnerText is a fallback, then replaced by
                                    // the value attribute of the high child when one exists. An
                                    // empty first child such as <low value="A"/> gives "", because
                                    // InnerText excludes attributes. A time element with no
                                    // children throws and ends this reader.
                                    mstrRYuukouDate = grandchild.ChildNodes.Item(0).InnerText;
                                    foreach (XmlNode grandgrandchild in grandchild.ChildNodes)
                                    {
                                        if (grandgrandchild.Name.ToString() == "high")
                                        {
                                            mstrRYuukouDate = grandgrandchild.Attributes["value"].InnerText;
                                            break;
                                        }

                                    }
                                }

                                // id
                                if (grandchild.Name.ToString() == "associatedEntity")
                                {
                                    // Same fallback pattern: the first child's text, replaced by
                                    // the extension of the first id when one exists.
                                    mstrRControlNo = grandchild.ChildNodes.Item(0).InnerText;
                                    foreach (XmlNode grandgrandchild in grandchild.ChildNodes)
                                    {
                                        if (grandgrandchild.Name.ToString() == "id")
                                        {
                                            mstrRControlNo = grandgrandchild.Attributes["extension"].InnerText;
                                            break;
                                        }

                                    }
                                }

                            }

                        }

                    }

                }


            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subGetXmlBasicInfo3", ex.Message.ToString());
            }
        }


        /// <summary>
        /// Fills all 16 basic fields with fixed placeholder values instead of reading the file,
        /// used when csGlobalAuth.gblnAuthFlag is not set. Every row then gets the same basic data
        /// while section items are still read from each file. The dates here still pass through
        /// funFormatDate and value conversion in subOutData.
        /// </summary>
        private void subGetXmlBasicInfoNg()
        {
            //***************************************************************
            // 処理名　　 ： XMLファイルの基本情報にダミー値を設定する
            // 処理説明　 ： 認証されていない場合
            // 返り値     ： なし
            // 引き数　　 ： なし
            //***************************************************************
            try
            {
                mstrHknNo = "99999999";
                mstrHknKigou = "＊＊＊＊＊";
                mstrHiHknNo = "9999999999";
                mstrKanaName = "ミドリタロウ";
                mstrBDate = "1900/01/01";
                mstrSeibetu = "1";
                mstrMailNo = "999-9999";
                mstrRControlNo = "08999999999";
                mstrRYuukouDate = "1900/01/01";
                mstrJControlNo = "08999999999";
                mstrJDate = "1900/01/01";
                mstrIryouNo = "0111111111";
                mstrIryouName = "＊＊＊＊＊＊＊＊＊＊";
                mstrIryouMailNo = "999-9999";
                mstrIryouAddress = "＊＊＊＊＊＊＊＊＊＊";
                mstrIryouTelNo = "99999999999";
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subXmlBasicInfoNg", ex.Message.ToString());
            }

        }

        /// <summary>
        /// Returns one observation value from section 90010. The walk goes
        /// ClinicalDocument/component/structuredBody/component/section; a section's code child sets
        /// sSeccode, and entries of that section are searched for
        /// entry/act/entryRelationship/observation whose code equals vstrXmlCode. Only ELEMENT
        /// "VALUE" is read. The search does not stop at a match, so the last matching observation
        /// in document order wins. It returns true when the walk finishes, found or not, and false
        /// after reporting an exception.
        /// </summary>
        private bool funGetXmlValue_90010(string vstrDataFileName, string vstrXmlCode, string vstrElement, ref string rstrTemp)
        {
            //***************************************************************
            // 処理名　　 ： XMLファイルから該当データを読込
            // 処理説明　 ： 
            // 返り値     ： true：正常　false：異常
            // 引き数　　 ： vstrDataFileName(データファイル名）,vstrXmlCode(データコード),
            //               vstrElement(MEDISの要素）,rstrTemp(取得したデータ戻る)
            //***************************************************************
            string sSeccode = "";
            string sMedcode = "";

            try
            {
                XmlDocument myxmldoc = new XmlDocument();
                myxmldoc.Load(vstrDataFileName);

                foreach (XmlNode srcNode in myxmldoc.ChildNodes)
                {
                    //MEDIS
                    if (srcNode.Name.ToLower() != "clinicaldocument")
                    {
                        continue;
                    }

                    foreach (XmlNode src1tee in srcNode.ChildNodes)
                    {
                        //component
                        if (src1tee.Name.ToLower() != "component")
                        {
                            continue;
                        }

                        foreach (XmlNode src2tee in src1tee.ChildNodes)
                        {
                            //structuredbody
                            if (src2tee.Name.ToLower() != "structuredbody")
                            {
                                continue;
                            }

                            foreach (XmlNode src3tee in src2tee.ChildNodes)
                            {
                                //本文
                                if (src3tee.Name.ToLower() != "component")
                                {
                                    continue;
                                }

                                foreach (XmlNode src4tee in src3tee.ChildNodes)
                                {
                                    //セクション
                                    if (src4tee.Name.ToLower() != "section")
                                    {
                                        continue; ;
                                    }

                                    foreach (XmlNode src5tee in src4tee.ChildNodes)
                                    {
                                        //code
                                        if (src5tee.Name.ToString() == "code")
                                        {
                                            // sSeccode is not reset between sections, so a section
                                            // without a code child is searched under the previous
                                            // section's code, and entries placed before a
                                            // section's code use the earlier value.
                                            sSeccode = src5tee.Attributes["code"].InnerText;
                                        }

                                        //詳細
                                        if (sSeccode == "90010")
                                        {
                                            // Within the wanted section only entry children are
                                            // searched; code, title and text children fall through
                                            // here.
                                            if (src5tee.Name.ToLower() != "entry")
                                            {
                                                continue;
                                            }
                                            foreach (XmlNode att in src5tee.ChildNodes)
                                            {
                                                if (att.Name.ToLower() != "act")
                                                {
                                                    continue;
                                                }
                                                foreach (XmlNode actNode in att.ChildNodes)
                                                {
                                                    if (actNode.Name.ToLower() != "entryrelationship")
                                                    {
                                                        continue;
                                                    }
                                                    foreach (XmlNode eRtp in actNode.ChildNodes)
                                                    {
                                                        if (eRtp.Name.ToLower() != "observation")
                                                        {
                                                            continue;
                                                        }
                                                        foreach (XmlNode child in eRtp.ChildNodes)
                                                        {
                                                            // Cleared per child so only the observation's own
                                                            // code element triggers the value scan; its other
                                                            // children leave it empty and are passed over.
                                                            sMedcode = "";
                                                            if (child.Name.ToString() == "code")
                                                            {
                                                                sMedcode = child.Attributes["code"].InnerText;
                                                            }

                                                            if (sMedcode == vstrXmlCode)
                                                            {

                                                                // With any other ELEMENT text nothing is read in
                                                                // this section, and rstrTemp keeps what it had.
                                                                if (vstrElement == "VALUE")
                                                                {
                                                                    foreach (XmlNode valchild in eRtp.ChildNodes)
                                                                    {

                                                                        if (valchild.Name.ToString() == "value")
                                                                        {
                                                                            // The type attribute is looked up by its qualified
                                                                            // name, so it must be written with the prefix xsi; a
                                                                            // value element without it throws and ends the
                                                                            // search with false.
                                                                            string type = valchild.Attributes["xsi:type"].InnerText;
                                                                            // INT and PQ carry the value attribute, CD and CO
                                                                            // the code attribute, and ST its element text; any
                                                                            // other type leaves rstrTemp unchanged. Example:
                                                                            // <value xsi:type="PQ" value="72.5" unit="kg"/>
                                                                            // gives "72.5" without its unit.
                                                                            switch (type)
                                                                            {
                                                                                case "INT":
                                                                                    rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                    break;
                                                                                case "PQ":
                                                                                    rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                    break;
                                                                                case "CD":
                                                                                    rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                    break;
                                                                                case "CO":
                                                                                    rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                    break;
                                                                                case "ST":
                                                                                    rstrTemp = valchild.InnerText;
                                                                                    break;
                                                                            }
                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }
                                            }
                                        }

                                    }
                                }

                            }

                        }
                    }
                }


                // true only means no exception occurred; whether a value was found shows in
                // rstrTemp.
                return true;


            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "funGetXmlValue_90010", ex.Message.ToString());
                return false;
            }
        }


        /// <summary>
        /// Same walk as funGetXmlValue_90010, restricted to section 90030, with two additions.
        /// Three item codes are read straight from the act instead of from an observation, and for
        /// them the first match returns at once. For observation items the ELEMENT text
        /// "EFFECTIVETIME WIDH VALUE", spelled as it stands, reads the width value of the
        /// observation's effectiveTime.
        /// </summary>
        private bool funGetXmlValue_90030(string vstrDataFileName, string vstrXmlCode, string vstrElement, ref string rstrTemp)
        {
            //***************************************************************
            // 処理名　　 ： XMLファイルから該当データを読込
            // 処理説明　 ： 
            // 返り値     ： true：正常　false：異常
            // 引き数　　 ： vstrDataFileName(データファイル名）,vstrXmlCode(データコード),
            //               vstrElement(MEDISの要素）,rstrTemp(取得したデータ戻る)
            //***************************************************************
            string sSeccode = "";
            string sMedcode = "";

            try
            {
                XmlDocument myxmldoc = new XmlDocument();
                myxmldoc.Load(vstrDataFileName);

                foreach (XmlNode srcNode in myxmldoc.ChildNodes)
                {
                    //MEDIS
                    if (srcNode.Name.ToLower() != "clinicaldocument")
                    {
                        continue;
                    }

                    foreach (XmlNode src1tee in srcNode.ChildNodes)
                    {
                        //component
                        if (src1tee.Name.ToLower() != "component")
                        {
                            continue;
                        }

                        foreach (XmlNode src2tee in src1tee.ChildNodes)
                        {
                            //structuredbody
                            if (src2tee.Name.ToLower() != "structuredbody")
                            {
                                continue;
                            }

                            foreach (XmlNode src3tee in src2tee.ChildNodes)
                            {
                                //本文
                                if (src3tee.Name.ToLower() != "component")
                                {
                                    continue;
                                }

                                foreach (XmlNode src4tee in src3tee.ChildNodes)
                                {
                                    //セクション
                                    if (src4tee.Name.ToLower() != "section")
                                    {
                                        continue;
                                    }

                                    foreach (XmlNode src5tee in src4tee.ChildNodes)
                                    {
                                        //code
                                        if (src5tee.Name.ToString() == "code")
                                        {
                                            sSeccode = src5tee.Attributes["code"].InnerText;
                                        }

                                        //詳細
                                        if (sSeccode == "90030")
                                        {
                                            if (src5tee.Name.ToLower() != "entry")
                                            {
                                                continue;
                                            }
                                            foreach (XmlNode att in src5tee.ChildNodes)
                                            {
                                                if (att.Name.ToLower() != "act")
                                                {
                                                    continue;
                                                }
                                                foreach (XmlNode actNode in att.ChildNodes)
                                                {
                                                    // Each child of the act is first tested against the
                                                    // act-level codes. For 1022000011 and 1022000012 a
                                                    // non-matching child is skipped by continue, so
                                                    // these codes never reach the observation search
                                                    // below.
                                                    switch (vstrXmlCode)
                                                    {
                                                        case "1022000011":
                                                            if (actNode.Name.ToString() == "effectiveTime")
                                                            {
                                                                // Returns on the first act effectiveTime in any
                                                                // 90030 entry; later entries are not looked at.
                                                                rstrTemp = actNode.Attributes["value"].InnerText;
                                                                return true;
                                                            }
                                                            // continue here applies to the enclosing foreach
                                                            // over the act's children, not to the switch.
                                                            continue;
                                                        case "1022000012":
                                                            if (actNode.Name.ToString() == "code")
                                                            {
                                                                rstrTemp = actNode.Attributes["code"].InnerText;
                                                                return true;
                                                            }
                                                            continue;
                                                        // For 1022000015 the code element under
                                                        // performer/assignedEntity is returned; the first
                                                        // performer that has one wins.
                                                        case "1022000015":
                                                            if (actNode.Name.ToLower() != "performer")
                                                            {
                                                                continue;
                                                            }
                                                            foreach (XmlNode grandchild in actNode.ChildNodes)
                                                            {
                                                                if (grandchild.Name.ToLower() != "assignedentity")
                                                                {
                                                                    continue;
                                                                }
                                                                foreach (XmlNode grandgrandchild in grandchild.ChildNodes)
                                                                {
                                                                    if (grandgrandchild.Name.ToString() == "code")
                                                                    {
                                                                        rstrTemp = grandgrandchild.Attributes["code"].InnerText;
                                                                        return true;
                                                                    }
                                                                }
                                                            }
                                                            // After this break the performer child still fails
                                                            // the entryRelationship test below and is skipped,
                                                            // so 1022000015 also never reaches the observation
                                                            // search.
                                                            break;

                                                    }


                                                    // Only entryRelationship children lead to
                                                    // observations; other children of the act are
                                                    // skipped.
                                                    if (actNode.Name.ToLower() != "entryrelationship")
                                                    {
                                                        continue;
                                                    }
                                                    foreach (XmlNode eRtp in actNode.ChildNodes)
                                                    {
                                                        if (eRtp.Name.ToLower() != "observation")
                                                        {
                                                            continue;
                                                        }
                                                        foreach (XmlNode child in eRtp.ChildNodes)
                                                        {
                                                            sMedcode = "";
                                                            if (child.Name.ToString() == "code")
                                                            {
                                                                sMedcode = child.Attributes["code"].InnerText;
                                                            }

                                                            // The code child of the observation must match the
                                                            // item code exactly as text.
                                                            if (sMedcode == vstrXmlCode)
                                                            {

                                                                if (vstrElement == "VALUE")
                                                                {
                                                                    foreach (XmlNode valchild in eRtp.ChildNodes)
                                                                    {

                                                                        if (valchild.Name.ToString() == "value")
                                                                        {
                                                                            string type = valchild.Attributes["xsi:type"].InnerText;
                                                                            switch (type)
                                                                            {
                                                                                case "INT":
                                                                                    rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                    break;
                                                                                case "PQ":
                                                                                    rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                    break;
                                                                                case "CD":
                                                                                    rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                    break;
                                                                                case "CO":
                                                                                    rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                    break;
                                                                                case "ST":
                                                                                    rstrTemp = valchild.InnerText;
                                                                                    break;
                                                                            }
                                                                        }

                                                                    }

                                                                }
                                                                else if (vstrElement == "EFFECTIVETIME WIDH VALUE")
                                                                {
                                                                    // With "EFFECTIVETIME WIDH VALUE" the width child of
                                                                    // the matched observation's effectiveTime supplies
                                                                    // its value attribute, the last one read winning;
                                                                    // ELEMENT must be exactly that text.
                                                                    foreach (XmlNode grandchild in eRtp.ChildNodes)
                                                                    {
                                                                        if (grandchild.Name.ToLower() != "effectivetime")
                                                                        {
                                                                            continue;
                                                                        }
                                                                        foreach (XmlNode grandgrandchild in grandchild.ChildNodes)
                                                                        {
                                                                            if (grandgrandchild.Name.ToString() == "width")
                                                                            {
                                                                                rstrTemp = grandgrandchild.Attributes["value"].InnerText;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }

                                                    }

                                                }
                                            }
                                        }

                                    }
                                }

                            }

                        }
                    }
                }


                return true;


            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "funGetXmlValue_90030", ex.Message.ToString());
                // false is returned after reporting, but subOutData does not look at it; rstrTemp
                // keeps any value found before the failure.
                return false;
            }

        }

        /// <summary>
        /// Identical to funGetXmlValue_90030 except that it searches section 90050, and its
        /// act-level codes are 1032000011, 1032000012 and 1032000015, read from effectiveTime, code
        /// and performer/assignedEntity/code respectively.
        /// </summary>
        private bool funGetXmlValue_90050(string vstrDataFileName, string vstrXmlCode, string vstrElement, ref string rstrTemp)
        {
            //***************************************************************
            // 処理名　　 ： XMLファイルから該当データを読込
            // 処理説明　 ： 
            // 返り値     ： true：正常　false：異常
            // 引き数　　 ： vstrDataFileName(データファイル名）,vstrXmlCode(データコード),
            //               vstrElement(MEDISの要素）,rstrTemp(取得したデータ戻る)
            //***************************************************************
            string sSeccode = "";
            string sMedcode = "";

            try
            {
                XmlDocument myxmldoc = new XmlDocument();
                myxmldoc.Load(vstrDataFileName);

                foreach (XmlNode srcNode in myxmldoc.ChildNodes)
                {
                    //MEDIS
                    if (srcNode.Name.ToLower() != "clinicaldocument")
                    {
                        continue;
                    }

                    foreach (XmlNode src1tee in srcNode.ChildNodes)
                    {
                        //component
                        if (src1tee.Name.ToLower() != "component")
                        {
                            continue;
                        }

                        foreach (XmlNode src2tee in src1tee.ChildNodes)
                        {
                            //structuredbody
                            if (src2tee.Name.ToLower() != "structuredbody")
                            {
                                continue;
                            }

                            foreach (XmlNode src3tee in src2tee.ChildNodes)
                            {
                                //本文
                                if (src3tee.Name.ToLower() != "component")
                                {
                                    continue;
                                }

                                foreach (XmlNode src4tee in src3tee.ChildNodes)
                                {
                                    //セクション
                                    if (src4tee.Name.ToLower() != "section")
                                    {
                                        continue;
                                    }

                                    foreach (XmlNode src5tee in src4tee.ChildNodes)
                                    {
                                        //code
                                        if (src5tee.Name.ToString() == "code")
                                        {
                                            // As in the other section readers, a section's code
                                            // child must precede its entries, and the code carries
                                            // over into sections that have none.
                                            sSeccode = src5tee.Attributes["code"].InnerText;
                                        }

                                        //詳細
                                        if (sSeccode == "90050")
                                        {
                                            if (src5tee.Name.ToLower() != "entry")
                                            {
                                                continue;
                                            }
                                            foreach (XmlNode att in src5tee.ChildNodes)
                                            {
                                                if (att.Name.ToLower() != "act")
                                                {
                                                    continue;
                                                }
                                                foreach (XmlNode actNode in att.ChildNodes)
                                                {
                                                    // Act-level codes return at the first match in
                                                    // document order; every other item code falls
                                                    // through to the observation search.
                                                    switch (vstrXmlCode)
                                                    {
                                                        case "1032000011":
                                                            if (actNode.Name.ToString() == "effectiveTime")
                                                            {
                                                                rstrTemp = actNode.Attributes["value"].InnerText;
                                                                return true;
                                                            }
                                                            continue;
                                                        case "1032000012":
                                                            if (actNode.Name.ToString() == "code")
                                                            {
                                                                rstrTemp = actNode.Attributes["code"].InnerText;
                                                                return true;
                                                            }
                                                            continue;
                                                        case "1032000015":
                                                            if (actNode.Name.ToLower() != "performer")
                                                            {
                                                                continue;
                                                            }
                                                            foreach (XmlNode grandchild in actNode.ChildNodes)
                                                            {
                                                                if (grandchild.Name.ToLower() != "assignedentity")
                                                                {
                                                                    continue;
                                                                }
                                                                foreach (XmlNode grandgrandchild in grandchild.ChildNodes)
                                                                {
                                                                    if (grandgrandchild.Name.ToString() == "code")
                                                                    {
                                                                        rstrTemp = grandgrandchild.Attributes["code"].InnerText;
                                                                        return true;
                                                                    }
                                                                }
                                                            }
                                                            break;

                                                    }

                                                    // Observation search as in funGetXmlValue_90030:
                                                    // match by code, read the typed value or the
                                                    // effectiveTime width, last match wins.
                                                    if (actNode.Name.ToLower() != "entryrelationship")
                                                    {
                                                        continue;
                                                    }
                                                    foreach (XmlNode eRtp in actNode.ChildNodes)
                                                    {
                                                        if (eRtp.Name.ToLower() != "observation")
                                                        {
                                                            continue;
                                                        }
                                                        foreach (XmlNode child in eRtp.ChildNodes)
                                                        {
                                                            sMedcode = "";
                                                            if (child.Name.ToString() == "code")
                                                            {
                                                                sMedcode = child.Attributes["code"].InnerText;
                                                            }

                                                            if (sMedcode == vstrXmlCode)
                                                            {

                                                                if (vstrElement == "VALUE")
                                                                {
                                                                    foreach (XmlNode valchild in eRtp.ChildNodes)
                                                                    {

                                                                        if (valchild.Name.ToString() == "value")
                                                                        {
                                                                            string type = valchild.Attributes["xsi:type"].InnerText;
                                                                            switch (type)
                                                                            {
                                                                                case "INT":
                                                                                    rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                    break;
                                                                                case "PQ":
                                                                                    rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                    break;
                                                                                case "CD":
                                                                                    rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                    break;
                                                                                case "CO":
                                                                                    rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                    break;
                                                                                case "ST":
                                                                                    rstrTemp = valchild.InnerText;
                                                                                    break;
                                                                            }
                                                                        }

                                                                    }

                                                                }
                                                                else if (vstrElement == "EFFECTIVETIME WIDH VALUE")
                                                                {
                                                                    // The width child's value attribute is taken from
                                                                    // every effectiveTime of the matched observation, so
                                                                    // the last one read is kept.
                                                                    foreach (XmlNode grandchild in eRtp.ChildNodes)
                                                                    {
                                                                        if (grandchild.Name.ToLower() != "effectivetime")
                                                                        {
                                                                            continue;
                                                                        }
                                                                        foreach (XmlNode grandgrandchild in grandchild.ChildNodes)
                                                                        {
                                                                            if (grandgrandchild.Name.ToString() == "width")
                                                                            {
                                                                                rstrTemp = grandgrandchild.Attributes["value"].InnerText;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }

                                                    }

                                                }
                                            }
                                        }

                                    }
                                }

                            }

                        }
                    }
                }


                // Reached whether or not the item was found.
                return true;


            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "funGetXmlValue_90050", ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// Identical to funGetXmlValue_90030 except that it searches section 90060, with act-level
        /// codes 1042000011, 1042000012 and 1042000015 read from effectiveTime, code and
        /// performer/assignedEntity/code.
        /// </summary>
        private bool funGetXmlValue_90060(string vstrDataFileName, string vstrXmlCode, string vstrElement, ref string rstrTemp)
        {
            //***************************************************************
            // 処理名　　 ： XMLファイルから該当データを読込
            // 処理説明　 ： 
            // 返り値     ： true：正常　false：異常
            // 引き数　　 ： vstrDataFileName(データファイル名）,vstrXmlCode(データコード),
            //               vstrElement(MEDISの要素）,rstrTemp(取得したデータ戻る)
            //***************************************************************
            string sSeccode = "";
            string sMedcode = "";

            try
            {
                XmlDocument myxmldoc = new XmlDocument();
                myxmldoc.Load(vstrDataFileName);

                foreach (XmlNode srcNode in myxmldoc.ChildNodes)
                {
                    //MEDIS
                    if (srcNode.Name.ToLower() != "clinicaldocument")
                    {
                        continue;
                    }

                    foreach (XmlNode src1tee in srcNode.ChildNodes)
                    {
                        //component
                        if (src1tee.Name.ToLower() != "component")
                        {
                            continue;
                        }

                        foreach (XmlNode src2tee in src1tee.ChildNodes)
                        {
                            //structuredbody
                            if (src2tee.Name.ToLower() != "structuredbody")
                            {
                                continue;
                            }

                            foreach (XmlNode src3tee in src2tee.ChildNodes)
                            {
                                //本文
                                if (src3tee.Name.ToLower() != "component")
                                {
                                    continue;
                                }

                                foreach (XmlNode src4tee in src3tee.ChildNodes)
                                {
                                    //セクション
                                    if (src4tee.Name.ToLower() != "section")
                                    {
                                        continue;
                                    }

                                    foreach (XmlNode src5tee in src4tee.ChildNodes)
                                    {
                                        //code
                                        if (src5tee.Name.ToString() == "code")
                                        {
                                            sSeccode = src5tee.Attributes["code"].InnerText;
                                        }

                                        //詳細
                                        if (sSeccode == "90060")
                                        {
                                            if (src5tee.Name.ToLower() != "entry")
                                            {
                                                continue;
                                            }
                                            foreach (XmlNode att in src5tee.ChildNodes)
                                            {
                                                if (att.Name.ToLower() != "act")
                                                {
                                                    continue;
                                                }
                                                foreach (XmlNode actNode in att.ChildNodes)
                                                {
                                                    // The act-level codes of this section return at
                                                    // their first match; other codes search
                                                    // observations.
                                                    switch (vstrXmlCode)
                                                    {
                                                        case "1042000011":
                                                            if (actNode.Name.ToString() == "effectiveTime")
                                                            {
                                                                rstrTemp = actNode.Attributes["value"].InnerText;
                                                                return true;
                                                            }
                                                            continue;
                                                        case "1042000012":
                                                            if (actNode.Name.ToString() == "code")
                                                            {
                                                                rstrTemp = actNode.Attributes["code"].InnerText;
                                                                return true;
                                                            }
                                                            continue;
                                                        case "1042000015":
                                                            if (actNode.Name.ToLower() != "performer")
                                                            {
                                                                continue;
                                                            }
                                                            foreach (XmlNode grandchild in actNode.ChildNodes)
                                                            {
                                                                if (grandchild.Name.ToLower() != "assignedentity")
                                                                {
                                                                    continue;
                                                                }
                                                                foreach (XmlNode grandgrandchild in grandchild.ChildNodes)
                                                                {
                                                                    if (grandgrandchild.Name.ToString() == "code")
                                                                    {
                                                                        rstrTemp = grandgrandchild.Attributes["code"].InnerText;
                                                                        return true;
                                                                    }
                                                                }
                                                            }
                                                            break;
                                                    }

                                                    if (actNode.Name.ToLower() != "entryrelationship")
                                                    {
                                                        continue;
                                                    }
                                                    foreach (XmlNode eRtp in actNode.ChildNodes)
                                                    {
                                                        if (eRtp.Name.ToLower() != "observation")
                                                        {
                                                            continue;
                                                        }
                                                        foreach (XmlNode child in eRtp.ChildNodes)
                                                        {
                                                            sMedcode = "";
                                                            if (child.Name.ToString() == "code")
                                                            {
                                                                sMedcode = child.Attributes["code"].InnerText;
                                                            }

                                                            // Matching observations keep overwriting rstrTemp,
                                                            // so a code that occurs twice in section 90060
                                                            // yields its later value.
                                                            if (sMedcode == vstrXmlCode)
                                                            {

                                                                if (vstrElement == "VALUE")
                                                                {
                                                                    foreach (XmlNode valchild in eRtp.ChildNodes)
                                                                    {

                                                                        if (valchild.Name.ToString() == "value")
                                                                        {
                                                                            string type = valchild.Attributes["xsi:type"].InnerText;
                                                                            switch (type)
                                                                            {
                                                                                case "INT":
                                                                                    rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                    break;
                                                                                case "PQ":
                                                                                    rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                    break;
                                                                                case "CD":
                                                                                    rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                    break;
                                                                                case "CO":
                                                                                    rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                    break;
                                                                                case "ST":
                                                                                    rstrTemp = valchild.InnerText;
                                                                                    break;
                                                                            }
                                                                        }

                                                                    }

                                                                }
                                                                else if (vstrElement == "EFFECTIVETIME WIDH VALUE")
                                                                {
                                                                    foreach (XmlNode grandchild in eRtp.ChildNodes)
                                                                    {
                                                                        if (grandchild.Name.ToLower() != "effectivetime")
                                                                        {
                                                                            continue;
                                                                        }
                                                                        foreach (XmlNode grandgrandchild in grandchild.ChildNodes)
                                                                        {
                                                                            if (grandgrandchild.Name.ToString() == "width")
                                                                            {
                                                                                rstrTemp = grandgrandchild.Attributes["value"].InnerText;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }

                                                    }

                                                }
                                            }
                                        }

                                    }
                                }

                            }

                        }
                    }
                }


                // Reached whether or not the item was found.
                return true;


            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "funGetXmlValue_90060", ex.Message.ToString());
                return false;

            }
        }

        /// <summary>
        /// Reads one item from a chosen act of section 90040. Acts are counted in two groups by
        /// their code, 1, 3, 4 and 6 in one counter and 2, 5 and 7 in the other, across all 90040
        /// entries of the document. The act whose running count, as text, equals vstrRepeat is
        /// searched for the act-level codes of its group and otherwise for observations. Unlike the
        /// other section readers, act-level codes do not return at once; scanning goes on and the
        /// last match wins.
        /// </summary>
        private bool funGetXmlValue_90040(string vstrDataFileName, string vstrXmlCode, string vstrElement, string vstrRepeat
            , ref string rstrTemp)
        {
            //***************************************************************
            // 処理名　　 ： XMLファイルから該当データを読込
            // 処理説明　 ： 
            // 返り値     ： true：正常　false：異常
            // 引き数　　 ： vstrDataFileName(データファイル名）,vstrXmlCode(データコード),
            //               vstrElement(MEDISの要素）,vstrRepeat（繰り返し回数）,
            //               rstrTemp(取得したデータ戻る)
            //***************************************************************
            string sSeccode = "";
            string sMedcode = "";
            int icount = 0;
            int icount2 = 0;

            try
            {
                XmlDocument myxmldoc = new XmlDocument();
                myxmldoc.Load(vstrDataFileName);

                foreach (XmlNode srcNode in myxmldoc.ChildNodes)
                {
                    //MEDIS
                    if (srcNode.Name.ToLower() != "clinicaldocument")
                    {
                        continue;
                    }

                    foreach (XmlNode src1tee in srcNode.ChildNodes)
                    {
                        //component
                        if (src1tee.Name.ToLower() != "component")
                        {
                            continue;
                        }

                        foreach (XmlNode src2tee in src1tee.ChildNodes)
                        {
                            //structuredbody
                            if (src2tee.Name.ToLower() != "structuredbody")
                            {
                                continue;
                            }

                            foreach (XmlNode src3tee in src2tee.ChildNodes)
                            {
                                //本文
                                if (src3tee.Name.ToLower() != "component")
                                {
                                    continue;
                                }

                                foreach (XmlNode src4tee in src3tee.ChildNodes)
                                {
                                    //セクション
                                    if (src4tee.Name.ToLower() != "section")
                                    {
                                        continue;
                                    }

                                    foreach (XmlNode src5tee in src4tee.ChildNodes)
                                    {
                                        //code
                                        if (src5tee.Name.ToString() == "code")
                                        {
                                            sSeccode = src5tee.Attributes["code"].InnerText;
                                        }

                                        //詳細
                                        if (sSeccode == "90040")
                                        {
                                            if (src5tee.Name.ToLower() != "entry")
                                            {
                                                continue;
                                            }
                                            foreach (XmlNode att in src5tee.ChildNodes)
                                            {
                                                if (att.Name.ToLower() != "act")
                                                {
                                                    continue;
                                                }
                                                foreach (XmlNode actNode in att.ChildNodes)
                                                {
                                                    // Cleared per child of the act so only the act's
                                                    // code element can count the act and start the
                                                    // search.
                                                    sMedcode = "";
                                                    if (actNode.Name.ToString() == "code")
                                                    {
                                                        sMedcode = actNode.Attributes["code"].InnerText;
                                                    }

                                                    // Example: acts coded 1, 2, 3 in that order give
                                                    // first-group counts 1 for the act coded 1 and 2 for
                                                    // the act coded 3, and second-group count 1 for the
                                                    // act coded 2. With REPEAT "2" the act coded 3 is
                                                    // searched and no second-group act matches.
                                                    if (sMedcode == "1" || sMedcode == "3" || sMedcode == "4" || sMedcode == "6")
                                                    {
                                                        icount += 1;
                                                        // The comparison is textual, so REPEAT "02" or an
                                                        // empty REPEAT never matches a count, and an act
                                                        // with two code children is counted twice.
                                                        if (vstrRepeat == icount.ToString())//繰り返し回数判断

                                                        {
                                                            // All children of the matched act are scanned,
                                                            // including those placed before its code element.
                                                            foreach (XmlNode attrNode in att.ChildNodes)
                                                            {

                                                                // The first-group act-level codes are handled here,
                                                                // and continue moves on to the next child, so they
                                                                // never reach the observation search. A second-group
                                                                // code such as 1032200011 is not in this switch and
                                                                // goes on to the observation search instead.
                                                                switch (vstrXmlCode)
                                                                {
                                                                    case "1032100011":
                                                                        if (attrNode.Name.ToString() == "effectiveTime")
                                                                        {
                                                                            rstrTemp = attrNode.Attributes["value"].InnerText;
                                                                        }
                                                                        continue;
                                                                    case "1032100012":
                                                                        if (attrNode.Name.ToString() == "code")
                                                                        {
                                                                            rstrTemp = attrNode.Attributes["code"].InnerText;
                                                                        }
                                                                        continue;
                                                                    case "1032100015":
                                                                        if (attrNode.Name.ToString() == "performer")
                                                                        {
                                                                            foreach (XmlNode grandchild in attrNode.ChildNodes)
                                                                            {
                                                                                if (grandchild.Name.ToLower() != "assignedentity")
                                                                                {
                                                                                    continue;
                                                                                }
                                                                                foreach (XmlNode grandgrandchild in grandchild.ChildNodes)
                                                                                {
                                                                                    if (grandgrandchild.Name.ToLower() != "code")
                                                                                    {
                                                                                        continue;
                                                                                    }
                                                                                    // Every code under assignedEntity overwrites
                                                                                    // rstrTemp, so the last one is kept; here the
                                                                                    // element name is compared case-insensitively.
                                                                                    rstrTemp = grandgrandchild.Attributes["code"].InnerText;
                                                                                }
                                                                            }

                                                                        }
                                                                        continue;

                                                                }


                                                                // Other item codes search the
                                                                // entryRelationship/observation children of the
                                                                // matched act only, not of other acts.
                                                                if (attrNode.Name.ToLower() != "entryrelationship")
                                                                {
                                                                    continue;
                                                                }
                                                                foreach (XmlNode eRtp in attrNode.ChildNodes)
                                                                {
                                                                    if (eRtp.Name.ToLower() != "observation")
                                                                    {
                                                                        continue;
                                                                    }
                                                                    foreach (XmlNode child in eRtp.ChildNodes)
                                                                    {
                                                                        sMedcode = "";
                                                                        if (child.Name.ToString() == "code")
                                                                        {
                                                                            sMedcode = child.Attributes["code"].InnerText;
                                                                        }

                                                                        if (sMedcode == vstrXmlCode)
                                                                        {

                                                                            if (vstrElement == "VALUE")
                                                                            {
                                                                                foreach (XmlNode valchild in eRtp.ChildNodes)
                                                                                {

                                                                                    if (valchild.Name.ToString() == "value")
                                                                                    {
                                                                                        string type = valchild.Attributes["xsi:type"].InnerText;
                                                                                        switch (type)
                                                                                        {
                                                                                            case "INT":
                                                                                                rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                                break;
                                                                                            case "PQ":
                                                                                                rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                                break;
                                                                                            case "CD":
                                                                                                rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                                break;
                                                                                            case "CO":
                                                                                                rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                                break;
                                                                                            case "ST":
                                                                                                rstrTemp = valchild.InnerText;
                                                                                                break;
                                                                                        }
                                                                                    }

                                                                                }

                                                                            }
                                                                            else if (vstrElement == "EFFECTIVETIME WIDH VALUE")
                                                                            {
                                                                                foreach (XmlNode grandchild in eRtp.ChildNodes)
                                                                                {
                                                                                    if (grandchild.Name.ToLower() != "effectivetime")
                                                                                    {
                                                                                        continue;
                                                                                    }
                                                                                    foreach (XmlNode grandgrandchild in grandchild.ChildNodes)
                                                                                    {
                                                                                        if (grandgrandchild.Name.ToString() == "width")
                                                                                        {
                                                                                            rstrTemp = grandgrandchild.Attributes["value"].InnerText;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }
                                                        }
                                                    }
                                                    else if (sMedcode == "2" || sMedcode == "5" || sMedcode == "7")
                                                    {
                                                        // The second group is counted separately. With
                                                        // REPEAT "1" the first act of each group is
                                                        // searched, so an observation code present in both
                                                        // ends with the value from whichever act comes later
                                                        // in the document.
                                                        icount2 += 1;
                                                        if (vstrRepeat == icount2.ToString())//繰り返し回数判断
                                                        {
                                                            foreach (XmlNode attrNode in att.ChildNodes)
                                                            {

                                                                // The second-group act-level codes are read the same
                                                                // way as the first group's, from effectiveTime, code
                                                                // and performer/assignedEntity/code of the matched
                                                                // act.
                                                                switch (vstrXmlCode)
                                                                {
                                                                    case "1032200011":
                                                                        if (attrNode.Name.ToString() == "effectiveTime")
                                                                        {
                                                                            rstrTemp = attrNode.Attributes["value"].InnerText;
                                                                        }
                                                                        continue;
                                                                    case "1032200012":
                                                                        if (attrNode.Name.ToString() == "code")
                                                                        {
                                                                            rstrTemp = attrNode.Attributes["code"].InnerText;
                                                                        }
                                                                        continue;
                                                                    case "1032200015":
                                                                        if (attrNode.Name.ToString() == "performer")
                                                                        {
                                                                            foreach (XmlNode grandchild in attrNode.ChildNodes)
                                                                            {
                                                                                if (grandchild.Name.ToLower() != "assignedentity")
                                                                                {
                                                                                    continue;
                                                                                }
                                                                                foreach (XmlNode grandgrandchild in grandchild.ChildNodes)
                                                                                {
                                                                                    if (grandgrandchild.Name.ToLower() != "code")
                                                                                    {
                                                                                        continue;
                                                                                    }
                                                                                    rstrTemp = grandgrandchild.Attributes["code"].InnerText;
                                                                                }
                                                                            }

                                                                        }
                                                                        continue;
                                                                }


                                                                if (attrNode.Name.ToLower() != "entryrelationship")
                                                                {
                                                                    continue;
                                                                }
                                                                foreach (XmlNode eRtp in attrNode.ChildNodes)
                                                                {
                                                                    if (eRtp.Name.ToLower() != "observation")
                                                                    {
                                                                        continue;
                                                                    }
                                                                    foreach (XmlNode child in eRtp.ChildNodes)
                                                                    {
                                                                        sMedcode = "";
                                                                        if (child.Name.ToString() == "code")
                                                                        {
                                                                            sMedcode = child.Attributes["code"].InnerText;
                                                                        }

                                                                        if (sMedcode == vstrXmlCode)
                                                                        {

                                                                            if (vstrElement == "VALUE")
                                                                            {
                                                                                foreach (XmlNode valchild in eRtp.ChildNodes)
                                                                                {

                                                                                    if (valchild.Name.ToString() == "value")
                                                                                    {
                                                                                        string type = valchild.Attributes["xsi:type"].InnerText;
                                                                                        switch (type)
                                                                                        {
                                                                                            case "INT":
                                                                                                rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                                break;
                                                                                            case "PQ":
                                                                                                rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                                break;
                                                                                            case "CD":
                                                                                                rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                                break;
                                                                                            case "CO":
                                                                                                rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                                break;
                                                                                            case "ST":
                                                                                                rstrTemp = valchild.InnerText;
                                                                                                break;
                                                                                        }
                                                                                    }

                                                                                }

                                                                            }
                                                                            else if (vstrElement == "EFFECTIVETIME WIDH VALUE")
                                                                            {
                                                                                foreach (XmlNode grandchild in eRtp.ChildNodes)
                                                                                {
                                                                                    if (grandchild.Name.ToLower() != "effectivetime")
                                                                                    {
                                                                                        continue;
                                                                                    }
                                                                                    foreach (XmlNode grandgrandchild in grandchild.ChildNodes)
                                                                                    {
                                                                                        if (grandgrandchild.Name.ToString() == "width")
                                                                                        {
                                                                                            rstrTemp = grandgrandchild.Attributes["value"].InnerText;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }
                                                        }
                                                    }


                                                }

                                            }

                                        }

                                    }
                                }
                            }

                        }
                    }
                }


                // true means the walk finished; rstrTemp is unchanged when no act reached the
                // requested count.
                return true;


            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "funGetXmlValue_90040", ex.Message.ToString());
                return false;

            }

        }

        /// <summary>
        /// Reads observation values from section 90070 in the same way as funGetXmlValue_90010: no
        /// act-level codes, only ELEMENT "VALUE", the last match wins, and true is returned unless
        /// an exception was reported.
        /// </summary>
        private bool funGetXmlValue_90070(string vstrDataFileName, string vstrXmlCode, string vstrElement, ref string rstrTemp)
        {
            //***************************************************************
            // 処理名　　 ： XMLファイルから該当データを読込
            // 処理説明　 ： 
            // 返り値     ： true：正常　false：異常
            // 引き数　　 ： vstrDataFileName(データファイル名）,vstrXmlCode(データコード),
            //               vstrElement(MEDISの要素）,rstrTemp(取得したデータ戻る)
            //***************************************************************
            string sSeccode = "";
            string sMedcode = "";

            try
            {
                XmlDocument myxmldoc = new XmlDocument();
                myxmldoc.Load(vstrDataFileName);

                foreach (XmlNode srcNode in myxmldoc.ChildNodes)
                {
                    //MEDIS
                    if (srcNode.Name.ToLower() != "clinicaldocument")
                    {
                        continue;
                    }

                    foreach (XmlNode src1tee in srcNode.ChildNodes)
                    {
                        //component
                        if (src1tee.Name.ToLower() != "component")
                        {
                            continue;
                        }

                        foreach (XmlNode src2tee in src1tee.ChildNodes)
                        {
                            //structuredbody
                            if (src2tee.Name.ToLower() != "structuredbody")
                            {
                                continue;
                            }

                            foreach (XmlNode src3tee in src2tee.ChildNodes)
                            {
                                //本文
                                if (src3tee.Name.ToLower() != "component")
                                {
                                    continue;
                                }

                                foreach (XmlNode src4tee in src3tee.ChildNodes)
                                {
                                    //セクション
                                    if (src4tee.Name.ToLower() != "section")
                                    {
                                        continue;
                                    }

                                    foreach (XmlNode src5tee in src4tee.ChildNodes)
                                    {
                                        //code
                                        if (src5tee.Name.ToString() == "code")
                                        {
                                            sSeccode = src5tee.Attributes["code"].InnerText;
                                        }

                                        //詳細
                                        if (sSeccode == "90070")
                                        {
                                            if (src5tee.Name.ToLower() != "entry")
                                            {
                                                continue;
                                            }
                                            foreach (XmlNode att in src5tee.ChildNodes)
                                            {
                                                if (att.Name.ToLower() != "act")
                                                {
                                                    continue;
                                                }
                                                foreach (XmlNode actNode in att.ChildNodes)
                                                {
                                                    // Every child of the act other than
                                                    // entryRelationship is skipped; there is no
                                                    // act-level item in this section.
                                                    if (actNode.Name.ToLower() != "entryrelationship")
                                                    {
                                                        continue;
                                                    }
                                                    foreach (XmlNode eRtp in actNode.ChildNodes)
                                                    {
                                                        if (eRtp.Name.ToLower() != "observation")
                                                        {
                                                            continue;
                                                        }
                                                        foreach (XmlNode child in eRtp.ChildNodes)
                                                        {
                                                            sMedcode = "";
                                                            if (child.Name.ToString() == "code")
                                                            {
                                                                sMedcode = child.Attributes["code"].InnerText;
                                                            }

                                                            // The code child must match the item code exactly as
                                                            // text before the value children are scanned.
                                                            if (sMedcode == vstrXmlCode)
                                                            {

                                                                if (vstrElement == "VALUE")
                                                                {
                                                                    foreach (XmlNode valchild in eRtp.ChildNodes)
                                                                    {

                                                                        if (valchild.Name.ToString() == "value")
                                                                        {
                                                                            string type = valchild.Attributes["xsi:type"].InnerText;
                                                                            switch (type)
                                                                            {
                                                                                case "INT":
                                                                                    rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                    break;
                                                                                case "PQ":
                                                                                    rstrTemp = valchild.Attributes["value"].InnerText;
                                                                                    break;
                                                                                case "CD":
                                                                                    rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                    break;
                                                                                case "CO":
                                                                                    rstrTemp = valchild.Attributes["code"].InnerText;
                                                                                    break;
                                                                                case "ST":
                                                                                    rstrTemp = valchild.InnerText;
                                                                                    break;
                                                                            }
                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }
                                            }
                                        }

                                    }
                                }

                            }

                        }
                    }
                }


                return true;


            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "funGetXmlValue_90070", ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Fills the claims columns of the row from one CLAIMS file. The claim fields are reset and
        /// read by subGetXmlClaimsInfo1, then each claims item definition (NO 9000 or above) copies
        /// its field into the column named by CSVITEMNAME. The columns exist because subPreProc2
        /// adds them under the same gblnKessaiOpt condition that makes timer_Tick call this method.
        /// Definitions whose XMLITEMCODE matches none of the cases leave their column empty.
        /// </summary>
        private void subOutClaims(string vstrClaimsFileName, DataRow vdRow)
        {
            //***************************************************************
            // 処理説明　 ： データ変換
            // 返り値     ： なし
            // 引き数　　 ： vstrClaimsFileName：請求ファイル名 vdRow：出力用行
            //***************************************************************
            string strXmlCode = "";
            string strText = "";
            string strTemp = "";
            string sEle = "";

            try
            {
                //xmlclaims基本情報を読込む
                subXmlClaimsInfoInit();

                // Unlike subOutData, there is no authorisation check here; claim fields are always
                // read from the file.
                subGetXmlClaimsInfo1(vstrClaimsFileName);

                //csvファイルにセット

                for (int i = 0; i < mCsvItemKessaidView.Count; i++)
                {
                    strXmlCode = mCsvItemKessaidView[i]["XMLITEMCODE"].ToString();
                    strText = mCsvItemKessaidView[i]["CSVITEMNAME"].ToString();
                    sEle = mCsvItemKessaidView[i]["ELEMENT"].ToString();

                    switch (strXmlCode)
                    {
                        //利用者負担区分
                        case "窓口負担区分":
                            {
                                strTemp = "";
                                strTemp = mstrMadoKubun;
                                // The conversion lookup for claims items omits REPEAT, so a row
                                // matches on item code and value alone, whatever its REPEAT column
                                // holds.
                                if (mCsvItemKessaidView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }

                                // The cell is assigned even when empty, so an absent claims
                                // element gives an empty field rather than DBNull.
                                vdRow[strText] = strTemp;

                            }
                            break;

                        //窓口負担額
                        case "窓口負担額":
                            {
                                strTemp = "";
                                // mstrMadoGaku comes from the amount value under copayment in
                                // healthGuidanceCard.
                                strTemp = mstrMadoGaku;
                                if (mCsvItemKessaidView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }

                                vdRow[strText] = strTemp;

                            }
                            break;

                        //窓口負担率
                        case "窓口負担率":
                            {
                                strTemp = "";
                                // mstrMadoRate comes from the rate value under copayment.
                                strTemp = mstrMadoRate;
                                if (mCsvItemKessaidView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }

                                vdRow[strText] = strTemp;
                            }
                            break;

                        //窓口負担上限額
                        case "窓口負担上限額":
                            {
                                strTemp = "";
                                // mstrMadoMaxGaku comes from the amount value under
                                // maxInsuranceLimit.
                                strTemp = mstrMadoMaxGaku;
                                if (mCsvItemKessaidView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }

                                vdRow[strText] = strTemp;

                            }
                            break;

                        //単価
                        case "単価":
                            {
                                strTemp = "";
                                // mstrTanka comes from the amount value under
                                // settlement/unitPrice.
                                strTemp = mstrTanka;
                                if (mCsvItemKessaidView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }

                                vdRow[strText] = strTemp;

                            }
                            break;

                        //支払割合
                        case "支払割合":
                            {
                                strTemp = "";
                                // mstrRate is the value attribute of settlement/paymentRate, as
                                // written.
                                strTemp = mstrRate;
                                if (mCsvItemKessaidView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }

                                vdRow[strText] = strTemp;

                            }
                            break;

                        //実施済ポイント数
                        case "実施済みポイント数":
                            {
                                strTemp = "";
                                // mstrJissiPoint is the value attribute of
                                // settlement/pointCountCompleted.
                                strTemp = mstrJissiPoint;
                                if (mCsvItemKessaidView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }

                                vdRow[strText] = strTemp;

                            }
                            break;

                        //計画上ポイント数
                        case "計画上のポイント数":
                            {
                                strTemp = "";
                                // mstrKeikakuPoint is the value attribute of
                                // settlement/pointCountIntended.
                                strTemp = mstrKeikakuPoint;
                                if (mCsvItemKessaidView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }

                                vdRow[strText] = strTemp;

                            }
                            break;

                        //算定金額
                        case "算定金額":
                            {
                                strTemp = "";
                                // mstrSanteiGaku is the value attribute of
                                // settlement/calculatedAmount.
                                strTemp = mstrSanteiGaku;
                                if (mCsvItemKessaidView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }

                                vdRow[strText] = strTemp;

                            }
                            break;
                        //徴収状況
                        case "窓口負担徴収状況":
                            {
                                strTemp = "";
                                // mstrFutanJyoukyou is the code attribute of the status element
                                // under settlement/payment, so any text form must come from the
                                // conversion table.
                                strTemp = mstrFutanJyoukyou;
                                if (mCsvItemKessaidView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }

                                vdRow[strText] = strTemp;

                            }
                            break;
                        //負担金額
                        case "窓口負担金額":
                            {
                                strTemp = "";
                                // mstrFutanGaku is the amount value under settlement/payment.
                                strTemp = mstrFutanGaku;
                                if (mCsvItemKessaidView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }

                                vdRow[strText] = strTemp;

                            }
                            break;
                        //請求金額
                        case "請求金額":
                            {
                                strTemp = "";
                                // mstrSeikyuGaku is the value attribute of settlement/claimAmount.
                                strTemp = mstrSeikyuGaku;
                                if (mCsvItemKessaidView[i]["CNVFLAG"].ToString() == "True")
                                {
                                    string searchName = "XMLITEMCODE='" + strXmlCode + "' and FROM='" + funEscapeFilterValue(strTemp)
                                        + "'";

                                    DataView dv = new DataView(mCsvValueConvertdSet.Tables[0], searchName,
                                        "", DataViewRowState.CurrentRows);
                                    if (dv.Count >= 1)
                                    {
                                        strTemp = dv[0]["TO"].ToString();
                                    }
                                }

                                vdRow[strText] = strTemp;

                            }
                            break;

                    }

                }

            }
            catch (Exception ex)
            {
                // An error is reported and the row keeps the data columns already filled;
                // timer_Tick still adds it.
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subOutClaims", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Resets the 12 claim fields so a claims file lacking an element does not inherit the
        /// previous file's value; subGetXmlClaimsInfo1 assigns only what it finds.
        /// </summary>
        private void subXmlClaimsInfoInit()
        {
            //***************************************************************
            // 処理名　　 ： XMLファイルの基本情報を初始化する
            // 処理説明　 ： 
            // 返り値     ： なし
            // 引き数　　 ： なし
            //***************************************************************
            try
            {
                mstrMadoKubun = "";
                mstrMadoGaku = "";
                mstrMadoRate = "";
                mstrMadoMaxGaku = "";
                mstrTanka = "";
                mstrRate = "";
                mstrJissiPoint = "";
                mstrKeikakuPoint = "";
                mstrSanteiGaku = "";
                mstrFutanJyoukyou = "";
                mstrFutanGaku = "";
                mstrSeikyuGaku = "";

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subXmlClaimsInfoInit", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Reads the claim fields from the healthGuidanceCard and settlement children of the root
        /// healthGuidanceClaim element. Names at these levels are compared in lower case, but the
        /// amount, rate and status children must match exactly. Repeated elements overwrite, and a
        /// missing attribute throws, ending the read with the fields set so far.
        /// </summary>
        private void subGetXmlClaimsInfo1(string vstrDataFileName)
        {

            //***************************************************************
            // 処理名　　 ： XMLファイルの基本情報を取得する1
            // 処理説明　 ： 
            // 返り値     ： なし
            // 引き数　　 ： vstrDataFileName(請求ファイル名）
            //***************************************************************
            try
            {
                XmlDocument myxmldoc = new XmlDocument();
                myxmldoc.Load(vstrDataFileName);

                foreach (XmlNode srcNode in myxmldoc.ChildNodes)
                {
                    if (srcNode.Name.ToLower() != "healthguidanceclaim")
                    {
                        continue;
                    }
                    foreach (XmlNode Htgt in srcNode.ChildNodes)
                    {

                        //利用者負担
                        if (Htgt.Name.ToLower() == "healthguidancecard")
                        {
                            foreach (XmlNode node in Htgt.ChildNodes)
                            {
                                if (node.Name.ToLower() == "copayment")
                                {
                                    // The copayment code sets the burden category; a later
                                    // maxInsuranceLimit writes its code to the same field, so when
                                    // both are present the one further down in the file decides
                                    // it.
                                    mstrMadoKubun = node.Attributes["code"].InnerText;
                                    foreach (XmlNode child in node.ChildNodes)
                                    {
                                        if (child.Name.ToString() == "amount")
                                            mstrMadoGaku = child.Attributes["value"].InnerText;
                                        if (child.Name.ToString() == "rate")
                                            mstrMadoRate = child.Attributes["value"].InnerText;
                                    }
                                }

                                if (node.Name.ToLower() == "maxinsurancelimit")
                                {
                                    mstrMadoKubun = node.Attributes["code"].InnerText;
                                    foreach (XmlNode child in node.ChildNodes)
                                    {
                                        // Only amount children are read under maxInsuranceLimit;
                                        // the last one wins.
                                        if (child.Name.ToString() == "amount")
                                            mstrMadoMaxGaku = child.Attributes["value"].InnerText;
                                    }
                                }

                            }

                        }

                        //決済情報
                        if (Htgt.Name.ToLower() == "settlement")
                        {
                            foreach (XmlNode node in Htgt.ChildNodes)
                            {
                                if (node.Name.ToLower() == "unitprice")
                                {
                                    foreach (XmlNode child in node.ChildNodes)
                                    {
                                        // unitPrice may hold several amount children; the last one
                                        // wins.
                                        if (child.Name.ToString() == "amount")
                                            mstrTanka = child.Attributes["value"].InnerText;
                                    }
                                }

                                // These settlement values are attributes on the element itself,
                                // not on an amount child.
                                if (node.Name.ToLower() == "paymentrate")
                                    mstrRate = node.Attributes["value"].InnerText;

                                if (node.Name.ToLower() == "pointcountcompleted")
                                    mstrJissiPoint = node.Attributes["value"].InnerText;

                                if (node.Name.ToLower() == "pointcountintended")
                                    mstrKeikakuPoint = node.Attributes["value"].InnerText;

                                if (node.Name.ToLower() == "calculatedamount")
                                    mstrSanteiGaku = node.Attributes["value"].InnerText;

                                if (node.Name.ToLower() == "payment")
                                {
                                    // Under payment, status supplies a code and amount supplies a
                                    // value; other children are ignored.
                                    foreach (XmlNode child in node.ChildNodes)
                                    {
                                        if (child.Name.ToString() == "status")
                                            mstrFutanJyoukyou = child.Attributes["code"].InnerText;

                                        if (child.Name.ToString() == "amount")
                                            mstrFutanGaku = child.Attributes["value"].InnerText;
                                    }
                                }

                                // claimAmount is read from its own value attribute.
                                if (node.Name.ToLower() == "claimamount")
                                    mstrSeikyuGaku = node.Attributes["value"].InnerText;
                            }

                        }

                    }

                }
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subGetXmlClaimsInfo1", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Loads the two definition files for the type in gstrRaldanixSyubetu from RaldanixCsvDefs
        /// under the application data path: the item list, split into data items (NO below 9000)
        /// and claims items (NO 9000 and up), and the value conversion table used by subOutData and
        /// subOutClaims. Only the types 21, 22, 23, 24 and 30 name a file; for any other value the
        /// path stays the folder itself, opening it throws, and the error is reported with the item
        /// views left as they were.
        /// </summary>
        private void subPreProc1()
        {
            //***************************************************************
            // 処理名　　 ： Preprocessing1
            // 処理説明　 ： データ整理
            // 返り値     ： なし
            // 引き数　　 ： なし
            //***************************************************************
            string sDirPath = "";
            string strWhere = "";

            try
            {
                //convert csvitem file pathを決める
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                    sDirPath = csGlobalUty.gstrAppDataPath + "RaldanixCsvDefs" + @"\";
                else
                    sDirPath = csGlobalUty.gstrAppDataPath + @"\" + "RaldanixCsvDefs" + @"\";

                // The type code is appended as a file suffix, so "22" selects
                // RaldanixCsvItem_22.xml.
                switch (gstrRaldanixSyubetu)
                {
                    case "21":
                        sDirPath += "RaldanixCsvItem_21.xml";
                        break;
                    case "22":
                        sDirPath += "RaldanixCsvItem_22.xml";
                        break;
                    case "23":
                        sDirPath += "RaldanixCsvItem_23.xml";
                        break;
                    case "24":
                        sDirPath += "RaldanixCsvItem_24.xml";
                        break;
                    case "30":
                        sDirPath += "RaldanixCsvItem_30.xml";
                        break;
                }

                // A fresh dataset is created on every call so tables from an earlier load cannot
                // mix in.
                mCsvItemdSet = new System.Data.DataSet();

                FileStream sXmlFile = new FileStream(sDirPath, FileMode.Open, FileAccess.Read);
                // ReadXml with Auto infers the tables from the file; only the first table is used
                // for both views.
                mCsvItemdSet.ReadXml(sXmlFile, System.Data.XmlReadMode.Auto);

                sXmlFile.Close();
                sXmlFile.Dispose();

                //健診項目
                strWhere = "CSVITEMNAME<>'' AND NO<9000";
                // Rows with an empty CSV name are left out of both views, so they produce no
                // column and are never read. Example: NO 120 goes to the data view, NO 9001 to the
                // claims view.
                mCsvItemKensindView = new System.Data.DataView(mCsvItemdSet.Tables[0], strWhere,
                    "", DataViewRowState.CurrentRows);

                strWhere = "CSVITEMNAME<>'' AND NO>=9000";
                // The claims view is built even without the claims option; it is used only when
                // gblnKessaiOpt is set.
                mCsvItemKessaidView = new System.Data.DataView(mCsvItemdSet.Tables[0], strWhere, "", DataViewRowState.CurrentRows);

                //convert csvvalue file pathを決める
                if (csGlobalUty.gstrAppDataPath.EndsWith(@"\"))
                    sDirPath = csGlobalUty.gstrAppDataPath + "RaldanixCsvDefs" + @"\";
                else
                    sDirPath = csGlobalUty.gstrAppDataPath + @"\" + "RaldanixCsvDefs" + @"\";

                // The same type code selects the matching conversion file, so item and conversion
                // definitions always come from the same type.
                switch (gstrRaldanixSyubetu)
                {
                    case "21":
                        sDirPath += "RaldanixCsvValueConvert_21.xml";
                        break;
                    case "22":
                        sDirPath += "RaldanixCsvValueConvert_22.xml";
                        break;
                    case "23":
                        sDirPath += "RaldanixCsvValueConvert_23.xml";
                        break;
                    case "24":
                        sDirPath += "RaldanixCsvValueConvert_24.xml";
                        break;
                    case "30":
                        sDirPath += "RaldanixCsvValueConvert_30.xml";
                        break;
                }

                // Its first table is queried by XMLITEMCODE, FROM and REPEAT, and its TO column
                // supplies the replacement.
                mCsvValueConvertdSet = new System.Data.DataSet();

                sXmlFile = new FileStream(sDirPath, FileMode.Open, FileAccess.Read);
                mCsvValueConvertdSet.ReadXml(sXmlFile, System.Data.XmlReadMode.Auto);

                sXmlFile.Close();
                sXmlFile.Dispose();

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subPreProc1", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Builds the output table CsvOutTbl, whose column order is the CSV column order: data
        /// items in view order, then, with gblnKessaiOpt, claims items. A name already present is
        /// not added again, so names A, B, A give columns A and B, and both A definitions write to
        /// the first column. Every column is typed string. The dataset is recreated, so rows from
        /// an earlier run do not remain.
        /// </summary>
        private void subPreProc2()
        {
            //***************************************************************
            // 処理名　　 ： Preprocessing2
            // 処理説明　 ： データ整理
            // 返り値     ： なし
            // 引き数　　 ： なし
            //***************************************************************
            string sItemName = "";

            try
            {
                mCsvOutdSet = new System.Data.DataSet();
                DataTable mdsTable = new DataTable();

                mdsTable = mCsvOutdSet.Tables.Add("CsvOutTbl");

                for (int i = 0; i < mCsvItemKensindView.Count; i++)
                {
                    sItemName = mCsvItemKensindView[i]["CSVITEMNAME"].ToString();

                    //入力データにマッチング
                    DataColumn myDataColumn = mdsTable.Columns[sItemName];
                    // The indexer returns null for an unknown name, which is the test for a new
                    // column.
                    if (myDataColumn == null)
                    {
                        mdsTable.Columns.Add(sItemName, System.Type.GetType("System.String"));
                    }

                }

                //請求対応
                if (gblnKessaiOpt)
                {
                    // Claims columns always follow all data columns, even when a claims definition
                    // has a lower position in the file.
                    for (int i = 0; i < mCsvItemKessaidView.Count; i++)
                    {
                        sItemName = mCsvItemKessaidView[i]["CSVITEMNAME"].ToString();

                        //入力データにマッチング
                        DataColumn myDataColumn = mdsTable.Columns[sItemName];
                        if (myDataColumn == null)
                        {
                            mdsTable.Columns.Add(sItemName, System.Type.GetType("System.String"));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subPreProc2", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Writes CsvOutTbl to gstrOutFilePath in Shift_JIS, replacing any existing file: a header
        /// line of column captions, then one line per row in the order rows were added. Fields are
        /// quoted when they contain a double quote, comma, CR or LF, or begin or end with a space
        /// or tab, and inner quotes are doubled. Every line, the last included, ends in CRLF.
        /// </summary>
        private void subOutCsv()
        {
            string strFileName = "";

            try
            {
                DataTable dt = mCsvOutdSet.Tables["CsvOutTbl"];
                strFileName = gstrOutFilePath;

                // The second argument false means overwrite, so an existing file of that name is
                // replaced rather than appended to.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(strFileName, false, System.Text.Encoding.GetEncoding("Shift_JIS"));

                int iColumnCount = dt.Columns.Count;
                int iLastColumn = iColumnCount - 1;

                //タイトル行の出力
                for (int i = 0; i < iColumnCount; i++)
                {
                    // Caption defaults to the column name, which is the CSVITEMNAME from the
                    // definitions.
                    string field = dt.Columns[i].Caption;
                    if (field.IndexOf('"') > -1 || field.IndexOf(',') > -1 || field.IndexOf('\r') > -1
                        || field.IndexOf('\n') > -1 || field.StartsWith(" ") || field.StartsWith("\t")
                        || field.EndsWith(" ") || field.EndsWith("\t"))
                    {
                        if (field.IndexOf('"') > -1)
                        {
                            // Example: the text a"b becomes "a""b" once doubled and wrapped in
                            // quotes.
                            field = field.Replace("\"", "\"\"");
                        }
                        field = "\"" + field + "\"";
                    }
                    sw.Write(field);
                    // A comma follows every field but the last, so three columns give f1,f2,f3
                    // with no trailing comma.
                    if (iLastColumn > i)
                    {
                        sw.Write(',');
                    }

                }
                // If no file was read, the output is this header line alone.
                sw.Write("\r\n");

                //データの出力
                foreach (DataRow row in dt.Rows)
                {
                    for (int i = 0; i < iColumnCount; i++)
                    {
                        // DBNull.ToString gives an empty string, so columns no reader filled come
                        // out as empty fields.
                        string field = row[i].ToString();
                        if (field.IndexOf('"') > -1 || field.IndexOf(',') > -1 || field.IndexOf('\r') > -1
                            || field.IndexOf('\n') > -1 || field.StartsWith(" ") || field.StartsWith("\t")
                            || field.EndsWith(" ") || field.EndsWith("\t"))
                        {
                            if (field.IndexOf('"') > -1)
                            {
                                field = field.Replace("\"", "\"\"");
                            }
                            // A field with a leading space such as " x" is wrapped as " x" in
                            // quotes so the space survives in readers that trim unquoted fields.
                            field = "\"" + field + "\"";
                        }
                        sw.Write(field);
                        if (iLastColumn > i)
                        {
                            sw.Write(',');
                        }
                    }
                    sw.Write("\r\n");
                }

                sw.Close();

            }
            catch (Exception ex)
            {
                // Reported here; timer_Tick still shows the completion message afterwards.
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subOutCsv", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Extracts the zip named by gstrInFilePath into the Temp folder of the application data
        /// path and redirects gstrInDirPath to the folder named after the archive. Returns true on
        /// success and false after reporting any exception, such as a missing or unreadable
        /// archive, in which case timer_Tick shows a message and stops. Because gstrInDirPath is
        /// static, the redirected path stays set after the form closes.
        /// </summary>
        private bool funDecompress()
        {
            // zip解凍
            try
            {
                string strFilepath = gstrInFilePath;
                // The same Temp path that timer_Tick empties before and after the run, so the
                // cleanup covers everything extracted here.
                string strExtractPath = csGlobalUty.gstrAppDataPath + @"\Temp" + @"\";
                string dummyPassword = "";

                ICSharpCode.SharpZipLib.Zip.FastZip fastZip =
                    new ICSharpCode.SharpZipLib.Zip.FastZip();
                // Restoring attributes and timestamps and creating empty folders keep the
                // extracted tree as it was stored, so an empty DATA or CLAIMS folder still exists
                // for the checks in timer_Tick.
                fastZip.RestoreAttributesOnExtract = true;
                fastZip.RestoreDateTimeOnExtract = true;
                fastZip.CreateEmptyDirectories = true;

                // Extraction goes to the Temp folder under the application data path, given by
                // strExtractPath.
                fastZip.ExtractZip(strFilepath,
                    strExtractPath, dummyPassword);

                // The input folder becomes the extraction root plus the zip name without its
                // extension. For example, "abc.zip" gives "<AppData>\Temp\abc", and DATA and
                // CLAIMS are then looked for beneath it. The archive must therefore hold a top
                // folder named like the zip file.
                if (strExtractPath.EndsWith(@"\"))
                    gstrInDirPath = strExtractPath + Path.GetFileNameWithoutExtension(strFilepath);
                else
                    gstrInDirPath = strExtractPath + @"\" + Path.GetFileNameWithoutExtension(strFilepath);
                 

                return true;
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "funDecompress", ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// Makes a value fit inside a single-quoted DataView filter literal by doubling each single
        /// quote, O'Hara giving O''Hara; null becomes an empty string. It is static and touches no
        /// form state.
        /// </summary>
        private static string funEscapeFilterValue(string vstrValue)
        {
            // 抽出条件用の値をエスケープする
            if (vstrValue == null)
                return "";
            return vstrValue.Replace("'", "''");
        }

    }
}
