/*
 * Sets up a per-user data folder and loads shared lookup data, with CSV and date helpers for the
 * rest of the program. subReMoveDefsDir fills gstrAppDataPath and, if the folder is missing,
 * copies a BackUp\VelraNoDefs tree from the working directory into the roaming application data
 * folder. Every reader below builds its path from that field, so it must run first; otherwise the
 * null path makes EndsWith throw and the error dialog appears. The CSV readers each add one table
 * to gRaldanixItemDSet, while the XML readers fill gIryouDSet or bind ComboBoxes. Most methods
 * catch their own exceptions and report them through subCmnErrMsgProc as a modal dialog instead of
 * rethrowing, so callers see failure only through return values where those exist.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;

namespace VelraNo
{
    /// <summary>
    /// Holds only static members, so its fields act as process-wide state shared by every caller.
    /// </summary>
    class csGlobalUty
    {

        /// <summary>
        /// Passed as the module argument to subCmnErrMsgProc, so the error dialog names this class.
        /// </summary>
        private const string mcMODULE_NAME = "csGlobalUty";

        /// <summary>
        /// Receives the RaldanixItemTbl_21 to RaldanixItemTbl_24 tables added by the
        /// subReadRaldanixItem_ methods. subInitRaldanixItemDSet swaps in an empty set, which is
        /// needed before a table is read again, because adding a second table with the same name
        /// throws.
        /// </summary>
        public static DataSet gRaldanixItemDSet = new DataSet();

        /// <summary>
        /// subReadIryou replaces the whole object on each call, so code holding the earlier
        /// reference keeps the earlier data.
        /// </summary>
        public static DataSet gIryouDSet = new DataSet();

        //アプリケーションデータフォルダパス
        public static string gstrAppDataPath = null;

        /// <summary>
        /// フォルダのコピー
        /// </summary>
        /// <param name="stSourcePath">コピー元のディレクトリ</param>
        /// <param name="stDestPath">コピー先のディレクトリ</param>
        /// <param name="bOverwrite">上書きするかどうか</param>
        public static void CopyDirectory(string stSourcePath, string stDestPath, bool bOverwrite)
        {

            //事前処理
            if (!Directory.Exists(stDestPath))
            {
                // Recursively copies files and subdirectories of stSourcePath into stDestPath. A
                // missing destination is created, given the source folder's attributes, and
                // overwrite is forced on because nothing there can be clobbered; that forced value
                // is then passed down the recursion. Nothing is caught here, so a missing source
                // or a locked file aborts the copy part way and the exception reaches the caller.
                Directory.CreateDirectory(stDestPath);
                File.SetAttributes(stDestPath, File.GetAttributes(stSourcePath));
                bOverwrite = true;
            }

            //本処理
            if (bOverwrite == true)
            {
                // With overwrite on, each file directly in the source replaces any same-named file
                // in the destination.
                foreach (string fileName in Directory.GetFiles(stSourcePath))
                {
                    string destFileName = System.IO.Path.Combine(stDestPath, System.IO.Path.GetFileName(fileName));
                    File.Copy(fileName, destFileName, true);
                }
            }
            else
            {
                // With overwrite off, existing destination files are left untouched and only
                // missing ones are copied. For example, if the source has a.csv and b.csv and the
                // destination already has a.csv, only b.csv is copied.
                foreach (string fileName in Directory.GetFiles(stSourcePath))
                {
                    string destFileName = System.IO.Path.Combine(stDestPath, System.IO.Path.GetFileName(fileName));
                    if (File.Exists(destFileName) == false)
                    {
                        File.Copy(fileName, destFileName, false);
                    }
                }

            }

            // ディレクトリのコピー（再帰を使用）
            foreach (string directoryName in Directory.GetDirectories(stSourcePath))
            {
                // GetFileName on a directory path returns its last segment, so a subfolder Sub of
                // the source is copied to stDestPath\Sub.
                string dest = Path.Combine(stDestPath, System.IO.Path.GetFileName(directoryName));
                CopyDirectory(directoryName, dest, bOverwrite);
            }

        }

        /// <summary>
        /// AppData\Roaming\VelraNoDefsディレクトリ設定（存在しない場合はBackUpからコピー）
        /// </summary>
        public static void subReMoveDefsDir()
        {
            // Resolves gstrAppDataPath and seeds it from the backup copy when it does not exist.
            // The field is assigned before any copying, so it stays set even if seeding fails, and
            // later readers still use it.
            try
            {
                // The trailing-backslash check keeps exactly one separator between the application
                // data folder and VelraNoDefs.
                if (Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).EndsWith(@"\"))
                {
                    gstrAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "VelraNoDefs";
                }
                else
                {
                    gstrAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\VelraNoDefs";
                }

                // Only a missing folder triggers the copy. An existing folder is used as it is,
                // even if files inside it are absent.
                if (Directory.Exists(gstrAppDataPath) == false)
                {
                    string stSourcePath = "";
                    // The source path is built from the current working directory, so the copy
                    // finds BackUp\VelraNoDefs only when the process was started in the folder
                    // that contains it.
                    if (Directory.GetCurrentDirectory().EndsWith(@"\"))
                    {
                        stSourcePath = Directory.GetCurrentDirectory() + @"BackUp\VelraNoDefs";
                    }
                    else
                    {
                        stSourcePath = Directory.GetCurrentDirectory() + @"\BackUp\VelraNoDefs";
                    }

                    string stDestPath = gstrAppDataPath;
                    try
                    {
                        // The destination does not exist at this point, so CopyDirectory would
                        // force overwrite on anyway.
                        CopyDirectory(stSourcePath, stDestPath, true);
                    }
                    catch
                    {
                        // Deleting the partly filled folder means the next run sees it as missing
                        // and repeats the full copy. Otherwise the existence check above would
                        // accept a half-seeded folder.
                        if (Directory.Exists(stDestPath))
                        {
                            Directory.Delete(stDestPath, true);
                        }
                        // The bare throw passes the original exception to the outer catch, which
                        // shows it in the error dialog.
                        throw;
                    }
                }

            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }


        /// <summary>
        /// サイドウ項目グローバル変数初期化を行う
        /// </summary>
        public static void subInitRaldanixItemDSet()
        {
            try
            {
                // Drops every table loaded by the subReadRaldanixItem_ methods, so their fixed
                // table names can be added again on the next read.
                gRaldanixItemDSet = new DataSet();
            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        /// <summary>
        /// サイドウ項目をCSVから読み込む【技術CALRec固定長用】
        /// </summary>
        public static void subReadRaldanixItem_21()
        {
            // Reads Common\RaldanixItem_21.csv under gstrAppDataPath into a new table
            // RaldanixItemTbl_21 inside gRaldanixItemDSet, one row per line with no header
            // handling. If a table of that name is already present, Tables.Add throws before any
            // line is read.
            try
            {
                /*******************  サイドウ項目[RaldanixItem_21.csv]読込  ******************/
                DataTable RaldanixItemDT = new DataTable();
                // The table is registered in the DataSet here, so it stays reachable from
                // gRaldanixItemDSet after the Dispose below.
                RaldanixItemDT = gRaldanixItemDSet.Tables.Add("RaldanixItemTbl_21");
                // NO is typed Int32, so the text from cell 0 is converted on assignment. A
                // non-numeric first cell, such as a header line, throws and ends the read at that
                // line.
                RaldanixItemDT.Columns.Add("NO", Type.GetType("System.Int32"));
                RaldanixItemDT.Columns.Add("ATTRIBUTE", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("ELEMENT", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("XMLSECCODE", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("XMLITEMCODE", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("XMLNAME", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("REPEAT", Type.GetType("System.String"));

                //CSVファイルから読込
                string stFilePath = "";
                // The file lives in the Common subfolder of the data folder seeded by
                // subReMoveDefsDir.
                if (gstrAppDataPath.EndsWith(@"\"))
                {
                    stFilePath = gstrAppDataPath + @"Common\RaldanixItem_21.csv";
                }
                else
                {
                    stFilePath = gstrAppDataPath + @"\Common\RaldanixItem_21.csv";
                }

                // FileShare.ReadWrite allows opening the file while another process has it open
                // for writing. Encoding.Default decodes with the platform's default code page, so
                // the file must be saved in that encoding.
                FileStream fsTmp = new FileStream(stFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader strReader = new StreamReader(fsTmp, Encoding.Default);
                string line = null;
                //１行ずつ読み込む
                while ((line = strReader.ReadLine()) != null)
                {
                    // カンマ区切りで分割する
                    string[] cells = line.Split(new Char[] { ',' });

                    //データ表にレコードを追加
                    DataRow TableRow = RaldanixItemDT.NewRow();

                    // The split ignores double quotes, so a quoted cell containing a comma shifts
                    // every later cell. A line with fewer than eight cells throws
                    // IndexOutOfRangeException; rows added before it stay in the table and later
                    // lines are not read.
                    TableRow["NO"] = (cells[0]).ToString();
                    TableRow["ATTRIBUTE"] = (cells[1]).ToString();
                    TableRow["ELEMENT"] = (cells[2]).ToString();
                    TableRow["XMLSECCODE"] = (cells[3]).ToString();
                    TableRow["XMLITEMCODE"] = (cells[5]).ToString();
                    TableRow["XMLNAME"] = (cells[6]).ToString();
                    TableRow["REPEAT"] = (cells[7]).ToString();

                    // Rows.Add attaches the row to the table held by gRaldanixItemDSet, which is
                    // where callers read it.
                    RaldanixItemDT.Rows.Add(TableRow);
                }

                RaldanixItemDT.Dispose();
                // Closing the StreamReader also closes fsTmp underneath it.
                strReader.Close();
                strReader.Dispose();

            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        /// <summary>
        /// サイドウ項目をCSVから読み込む【技術CSVrev1】
        /// </summary>
        public static void subReadRaldanixItem_22()
        {
            // Follows the same steps as subReadRaldanixItem_21, but reads RaldanixItem_22.csv into
            // RaldanixItemTbl_22. A second call without subInitRaldanixItemDSet throws at
            // Tables.Add and shows the dialog.
            try
            {
                /*******************  サイドウ項目[RaldanixItem_22.csv]読込  ******************/
                DataTable RaldanixItemDT = new DataTable();
                RaldanixItemDT = gRaldanixItemDSet.Tables.Add("RaldanixItemTbl_22");
                RaldanixItemDT.Columns.Add("NO", Type.GetType("System.Int32"));
                RaldanixItemDT.Columns.Add("ATTRIBUTE", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("ELEMENT", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("XMLSECCODE", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("XMLITEMCODE", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("XMLNAME", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("REPEAT", Type.GetType("System.String"));

                //CSVファイルから読込
                string stFilePath = "";
                if (gstrAppDataPath.EndsWith(@"\"))
                {
                    stFilePath = gstrAppDataPath + @"Common\RaldanixItem_22.csv";
                }
                else
                {
                    stFilePath = gstrAppDataPath + @"\Common\RaldanixItem_22.csv";
                }

                // Opened with the same share mode and encoding as the other item CSV readers, so
                // all four files must use the same code page.
                FileStream fsTmp = new FileStream(stFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader strReader = new StreamReader(fsTmp, Encoding.Default);
                string line = null;
                //１行ずつ読み込む
                while ((line = strReader.ReadLine()) != null)
                {
                    // カンマ区切りで分割する
                    string[] cells = line.Split(new Char[] { ',' });

                    //データ表にレコードを追加
                    DataRow TableRow = RaldanixItemDT.NewRow();

                    TableRow["NO"] = (cells[0]).ToString();
                    TableRow["ATTRIBUTE"] = (cells[1]).ToString();
                    TableRow["ELEMENT"] = (cells[2]).ToString();
                    TableRow["XMLSECCODE"] = (cells[3]).ToString();
                    // As in the other readers, cell 4 is skipped and cells 5 to 7 fill the last
                    // three columns.
                    TableRow["XMLITEMCODE"] = (cells[5]).ToString();
                    TableRow["XMLNAME"] = (cells[6]).ToString();
                    TableRow["REPEAT"] = (cells[7]).ToString();

                    RaldanixItemDT.Rows.Add(TableRow);
                }

                RaldanixItemDT.Dispose();
                strReader.Close();
                strReader.Dispose();

            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        /// <summary>
        /// サイドウ項目をCSVから読み込む【技術ﾃﾞｰﾀ中間CSV】
        /// </summary>
        public static void subReadRaldanixItem_23()
        {
            // Reads RaldanixItem_23.csv into RaldanixItemTbl_23 with the same column layout and
            // cell mapping as the _21 reader.
            try
            {
                /*******************  サイドウ項目[RaldanixItem_23.csv]読込  ******************/
                DataTable RaldanixItemDT = new DataTable();
                RaldanixItemDT = gRaldanixItemDSet.Tables.Add("RaldanixItemTbl_23");
                RaldanixItemDT.Columns.Add("NO", Type.GetType("System.Int32"));
                RaldanixItemDT.Columns.Add("ATTRIBUTE", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("ELEMENT", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("XMLSECCODE", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("XMLITEMCODE", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("XMLNAME", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("REPEAT", Type.GetType("System.String"));

                //CSVファイルから読込
                string stFilePath = "";
                if (gstrAppDataPath.EndsWith(@"\"))
                {
                    stFilePath = gstrAppDataPath + @"Common\RaldanixItem_23.csv";
                }
                else
                {
                    stFilePath = gstrAppDataPath + @"\Common\RaldanixItem_23.csv";
                }

                FileStream fsTmp = new FileStream(stFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader strReader = new StreamReader(fsTmp, Encoding.Default);
                string line = null;
                //１行ずつ読み込む
                while ((line = strReader.ReadLine()) != null)
                {
                    // カンマ区切りで分割する
                    string[] cells = line.Split(new Char[] { ',' });

                    //データ表にレコードを追加
                    DataRow TableRow = RaldanixItemDT.NewRow();

                    // The same Int32 conversion rule applies to NO, so every line including the
                    // first must start with a number.
                    TableRow["NO"] = (cells[0]).ToString();
                    TableRow["ATTRIBUTE"] = (cells[1]).ToString();
                    TableRow["ELEMENT"] = (cells[2]).ToString();
                    TableRow["XMLSECCODE"] = (cells[3]).ToString();
                    TableRow["XMLITEMCODE"] = (cells[5]).ToString();
                    TableRow["XMLNAME"] = (cells[6]).ToString();
                    TableRow["REPEAT"] = (cells[7]).ToString();

                    RaldanixItemDT.Rows.Add(TableRow);
                }

                RaldanixItemDT.Dispose();
                strReader.Close();
                strReader.Dispose();

            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        /// <summary>
        /// サイドウ項目をCSVから読み込む【技術ﾃﾞｰﾀ中間CSV】
        /// </summary>
        public static void subReadRaldanixItem_24()
        {
            // Reads RaldanixItem_24.csv into RaldanixItemTbl_24. The steps and cell mapping match
            // the other three readers, so a change to the column layout has to be made in all
            // four.
            try
            {
                /*******************  サイドウ項目[RaldanixItem_24.csv]読込  ******************/
                DataTable RaldanixItemDT = new DataTable();
                RaldanixItemDT = gRaldanixItemDSet.Tables.Add("RaldanixItemTbl_24");
                RaldanixItemDT.Columns.Add("NO", Type.GetType("System.Int32"));
                RaldanixItemDT.Columns.Add("ATTRIBUTE", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("ELEMENT", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("XMLSECCODE", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("XMLITEMCODE", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("XMLNAME", Type.GetType("System.String"));
                RaldanixItemDT.Columns.Add("REPEAT", Type.GetType("System.String"));

                //CSVファイルから読込
                string stFilePath = "";
                if (gstrAppDataPath.EndsWith(@"\"))
                {
                    stFilePath = gstrAppDataPath + @"Common\RaldanixItem_24.csv";
                }
                else
                {
                    stFilePath = gstrAppDataPath + @"\Common\RaldanixItem_24.csv";
                }

                FileStream fsTmp = new FileStream(stFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader strReader = new StreamReader(fsTmp, Encoding.Default);
                string line = null;
                //１行ずつ読み込む
                while ((line = strReader.ReadLine()) != null)
                {
                    // カンマ区切りで分割する
                    string[] cells = line.Split(new Char[] { ',' });

                    //データ表にレコードを追加
                    DataRow TableRow = RaldanixItemDT.NewRow();

                    TableRow["NO"] = (cells[0]).ToString();
                    TableRow["ATTRIBUTE"] = (cells[1]).ToString();
                    TableRow["ELEMENT"] = (cells[2]).ToString();
                    TableRow["XMLSECCODE"] = (cells[3]).ToString();
                    TableRow["XMLITEMCODE"] = (cells[5]).ToString();
                    TableRow["XMLNAME"] = (cells[6]).ToString();
                    TableRow["REPEAT"] = (cells[7]).ToString();

                    RaldanixItemDT.Rows.Add(TableRow);
                }

                RaldanixItemDT.Dispose();
                strReader.Close();
                strReader.Dispose();

            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        public static void subReadIryou()
        {
            // Loads Common\Iryou.xml into a fresh gIryouDSet. XmlReadMode.Auto uses an inline
            // schema when the file has one and otherwise infers tables and columns from the
            // elements, so table and column names follow the file's contents.
            try
            {
                string stFilePath = "";
                if (gstrAppDataPath.EndsWith(@"\"))
                {
                    stFilePath = gstrAppDataPath + @"Common\Iryou.xml";

                }
                else
                {
                    stFilePath = gstrAppDataPath + @"\Common\Iryou.xml";
                }

                // The set is replaced before the file is opened. A missing file therefore leaves
                // gIryouDSet empty rather than keeping data from an earlier call.
                gIryouDSet = new DataSet();
                System.IO.FileStream fs = new System.IO.FileStream(stFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                gIryouDSet.ReadXml(fs, XmlReadMode.Auto);
                fs.Close();
                fs.Dispose();

            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        /// <summary>
        /// エンドプロシージャ
        /// </summary>
        public static void subEndProc()
        {

            // Application.Exit asks the message loops to end and closes the forms; it returns to
            // the caller, so any code after a call to subEndProc still runs.
            Application.Exit();

        }

        /// <summary>
        /// エラーメッセージ処理
        /// </summary>
        /// <param name="vstrModuleName">モジュール名</param>
        /// <param name="vstrProcName">プロシージャ名</param>
        /// <param name="vstrExMsg">エクセプションメッセージ</param>
        public static void subCmnErrMsgProc(string vstrModuleName, string vstrProcName, string vstrExMsg)
        {

            try
            {
                // Builds a message of a fixed heading followed by three lines, one each for
                // module, procedure and exception message. For example, a call from subReadIryou
                // with a file-not-found message shows csGlobalUty, subReadIryou and that message
                // under the heading.
                string stMessage = "エラーが発生しました。" +
                                "\r\nModule_Name：" + vstrModuleName +
                                "\r\nProcedure_Name：" + vstrProcName +
                                "\r\nError_Message：" + vstrExMsg + "";

                // The dialog is modal, so the failing method resumes only after the user closes
                // it. OK is the only button, so the method returns either way.
                if (MessageBox.Show(stMessage, "CsvConverter",
                    MessageBoxButtons.OK, MessageBoxIcon.Error)
                    == System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, "subEndProc", ex.Message.ToString());
            }

        }

        /// <summary>
        /// 設定ファイル項目追加
        /// </summary>
        /// <param name="rstrLine"></param>
        /// <param name="rstrItem"></param>
        public static void subAddCsvItem(ref string rstrLine, string rstrItem, bool vblnQuote)
        {

            // Appends one field to a line built up in place through the ref parameter. With
            // vblnQuote the item is always wrapped in double quotes; otherwise only items
            // containing a comma or ○ are wrapped. Double quotes already inside the item are
            // copied unchanged. For example, starting from an empty line and adding A, then B,C
            // unquoted, gives A,"B,C".
            try
            {
                // An empty line is treated as having no field yet, so the first item gets no
                // leading comma.
                if (rstrLine != "")
                {
                    rstrLine += ",";
                }

                if (vblnQuote)
                {
                    rstrLine += "\"" + rstrItem + "\"";
                }
                else
                {
                    // A null item throws here and is reported through the error dialog, leaving
                    // rstrLine with only the comma added above.
                    if (rstrItem.Contains(",") || rstrItem.Contains("○"))
                    {
                        rstrLine += "\"" + rstrItem + "\"";
                    }
                    else
                    {
                        rstrLine += rstrItem;
                    }
                }

            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        public static string[] SplitCSVString(string str)
        {
            // Splits one CSV line on commas that lie outside double quotes, removing one pair of
            // enclosing quotes from each field. Tracing a,"b,c", gives three fields: a, b,c and an
            // empty string. A null input throws ArgumentNullException; an empty input returns an
            // empty array.
            if (str == null) throw new ArgumentNullException("str");

            var res = new System.Collections.ArrayList();

            int i = 0, len = str.Length, start = 0;
            var last = '\0';
            // flag is true while inside a quoted section. Every quote toggles it, so a doubled
            // quote inside a field toggles it twice and both characters stay, e.g. "a""b" yields
            // a""b.
            var flag = false;
            for (; i < len; i++)
            {
                last = str[i];

                if (flag == false && last == ',')
                {
                    // The field runs from start up to the comma, with the comma excluded.
                    string buf = str.Substring(start, i - start);
                    if (buf.StartsWith("\"") && buf.EndsWith("\""))
                    {
                        buf = buf.Substring(1, buf.Length - 2);
                    }
                    res.Add(buf);

                    // The next field starts just after the comma. The continue skips the quote
                    // check, which cannot matter since the character is a comma.
                    start = i + 1;
                    continue;
                }

                if (last == '"') flag = !flag;
            }
            // After the loop, last holds the final character. A trailing comma adds one empty
            // field, e.g. x, gives x and an empty string. With an empty input, len is 0 and last
            // stays '\0', so nothing is added.
            if (last == ',') res.Add("");
            else if (len > 0)
            {
                string buf = str.Substring(start);
                // The length check stops a lone quote character from counting as both the opening
                // and the closing quote.
                if (buf.Length >= 2 && buf.StartsWith("\"") && buf.EndsWith("\""))
                {
                    buf = buf.Substring(1, buf.Length - 2);
                }
                res.Add(buf);
            }

            // The ArrayList holds only strings, so the typed ToArray call gives a string array in
            // field order.
            return (string[])res.ToArray(typeof(string));
        }

        public static string funFormatDate(string vstrDate, int vintFormat)
        {

            // Normalizes a date string to yyyy/MM/dd for format 1 or yyyyMMdd for format 2. It
            // returns an empty string when the input cannot be read, and also for any other format
            // value. The input is first tried as it is; otherwise its length selects a fixed-digit
            // layout, which is turned into a slash-separated string and parsed again.
            string stRtn = "";
            string stDate = "";
            try
            {
                DateTime dtDate;

                // Input that already parses, such as text with separators, is passed through
                // unchanged to the second parse.
                if (DateTime.TryParse(vstrDate, out dtDate))
                {
                    stDate = vstrDate;
                }
                else
                {
                    switch (vstrDate.Length)
                    {
                        case 6:
                            // Two-digit years 21 to 99 become 19xx and 00 to 20 become 20xx. For
                            // example, 990131 becomes 1999/01/31 and 200131 becomes 2020/01/31.
                            // Non-digit leading characters make int.Parse throw, which lands in
                            // the catch.
                            if (int.Parse(vstrDate.Substring(0, 2)) >= 21 && int.Parse(vstrDate.Substring(0, 2)) <= 99)
                            {
                                stDate = "19" + vstrDate.Substring(0, 2) + @"/" + vstrDate.Substring(2, 2) + @"/" + vstrDate.Substring(4, 2);
                            }
                            else
                            {
                                stDate = "20" + vstrDate.Substring(0, 2) + @"/" + vstrDate.Substring(2, 2) + @"/" + vstrDate.Substring(4, 2);
                            }
                            break;
                        case 7:
                            // A seven-character input is an era letter followed by YYMMDD. The
                            // letter is replaced by the era name and the digits are joined with
                            // slashes, e.g. H010108 becomes 平成01/01/08. The second TryParse
                            // decides whether that text is accepted. An unknown letter leaves
                            // stDate empty, so the result is an empty string.
                            switch (vstrDate.Substring(0, 1))
                            {
                                case "M":
                                    stDate = "明治" + vstrDate.Substring(1, 2) + @"/" + vstrDate.Substring(3, 2) + @"/" + vstrDate.Substring(5, 2);
                                    break;
                                case "T":
                                    stDate = "大正" + vstrDate.Substring(1, 2) + @"/" + vstrDate.Substring(3, 2) + @"/" + vstrDate.Substring(5, 2);
                                    break;
                                case "S":
                                    stDate = "昭和" + vstrDate.Substring(1, 2) + @"/" + vstrDate.Substring(3, 2) + @"/" + vstrDate.Substring(5, 2);
                                    break;
                                case "H":
                                    stDate = "平成" + vstrDate.Substring(1, 2) + @"/" + vstrDate.Substring(3, 2) + @"/" + vstrDate.Substring(5, 2);
                                    break;
                            }
                            break;
                        case 8:
                            // Eight characters are read as YYYYMMDD, e.g. 20240131 becomes
                            // 2024/01/31. Any other length leaves stDate empty, and the second
                            // parse then fails.
                            stDate = vstrDate.Substring(0, 4) + @"/" + vstrDate.Substring(4, 2) + @"/" + vstrDate.Substring(6, 2);
                            break;
                    }

                }

                DateTime dtDate2;
                if (DateTime.TryParse(stDate, out dtDate2))
                {
                    switch (vintFormat)
                    {
                        case 1:
                            // In a custom format string, / stands for the current culture's date
                            // separator, so the output uses that separator, not necessarily a
                            // slash.
                            stRtn = dtDate2.ToString("yyyy/MM/dd");
                            break;
                        case 2:
                            stRtn = dtDate2.ToString("yyyyMMdd");
                            break;
                    }
                }
                else
                {
                    stRtn = "";
                }

                return stRtn;
            }
            catch (Exception ex)
            {
                // On an exception the dialog is shown and the input is returned unchanged instead
                // of an empty string. For example, a null input fails TryParse, then Length throws
                // NullReferenceException, and null is returned.
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
                return vstrDate;
            }

        }

        /// <summary>
        /// 届出区分マスタ情報設定
        /// </summary>
        /// <param name="vCmb"></param>
        public static void subInitComboKoukanSyubetu(ComboBox vCmb)
        {
            // Loads Common\KoukanSyubetu.xml into a local DataSet and binds its Syubetu table to
            // the combo, showing NAME and exposing CODE as the selected value. If the file has no
            // Syubetu table, the indexer returns null and the combo is left unbound.
            try
            {
                string stFilePath = "";
                if (gstrAppDataPath.EndsWith(@"\"))
                {
                    stFilePath = gstrAppDataPath + @"Common\KoukanSyubetu.xml";

                }
                else
                {
                    stFilePath = gstrAppDataPath + @"\Common\KoukanSyubetu.xml";
                }

                // The DataSet is local; the combo keeps the bound table reachable through
                // DataSource, and a later call replaces that binding.
                DataSet OneSet = new DataSet();
                System.IO.FileStream fs = new System.IO.FileStream(stFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                OneSet.ReadXml(fs, XmlReadMode.Auto);
                fs.Close();
                fs.Dispose();

                //コンボに表示
                vCmb.DataSource = OneSet.Tables["Syubetu"];
                // 表示のインデックス設定
                vCmb.DisplayMember = "NAME";
                // 実体のインデックス設定
                vCmb.ValueMember = "CODE";

            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        /// <summary>
        /// 実施区分マスタ情報設定
        /// </summary>
        /// <param name="vCmb"></param>
        public static void subInitComboJissiSyubetu(ComboBox vCmb)
        {
            // Follows the same steps with Common\JissiSyubetu.xml. It also reads the table named
            // Syubetu, so this file must use that element name for its rows.
            try
            {
                string stFilePath = "";
                if (gstrAppDataPath.EndsWith(@"\"))
                {
                    stFilePath = gstrAppDataPath + @"Common\JissiSyubetu.xml";

                }
                else
                {
                    stFilePath = gstrAppDataPath + @"\Common\JissiSyubetu.xml";
                }

                // Each call parses the file again; nothing is cached between calls.
                DataSet OneSet = new DataSet();
                System.IO.FileStream fs = new System.IO.FileStream(stFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                OneSet.ReadXml(fs, XmlReadMode.Auto);
                fs.Close();
                fs.Dispose();

                //コンボに表示
                vCmb.DataSource = OneSet.Tables["Syubetu"];
                // 表示のインデックス設定
                vCmb.DisplayMember = "NAME";
                // 実体のインデックス設定
                vCmb.ValueMember = "CODE";

            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        /// <summary>
        /// 報告対象期間情報設定 (開始）
        /// </summary>
        /// <param name="vCmb"></param>
        public static void subInitComboFromKikan(ComboBox vCmb)
        {
            // Binds the Kikan table of Common\FromKikan.xml to the combo, with NAME displayed and
            // CODE as the value.
            try
            {
                string stFilePath = "";
                if (gstrAppDataPath.EndsWith(@"\"))
                {
                    stFilePath = gstrAppDataPath + @"Common\FromKikan.xml";

                }
                else
                {
                    stFilePath = gstrAppDataPath + @"\Common\FromKikan.xml";
                }

                DataSet OneSet = new DataSet();
                System.IO.FileStream fs = new System.IO.FileStream(stFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                OneSet.ReadXml(fs, XmlReadMode.Auto);
                fs.Close();
                fs.Dispose();

                //コンボに表示
                vCmb.DataSource = OneSet.Tables["Kikan"];
                // 表示のインデックス設定
                vCmb.DisplayMember = "NAME";
                // 実体のインデックス設定
                vCmb.ValueMember = "CODE";

            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        /// <summary>
        /// 報告対象期間情報設定 (終了）
        /// </summary>
        /// <param name="vCmb"></param>
        public static void subInitComboToKikan(ComboBox vCmb)
        {
            // Binds the Kikan table of Common\ToKikan.xml in the same way as
            // subInitComboFromKikan, so the two combos can list different entries.
            try
            {
                string stFilePath = "";
                if (gstrAppDataPath.EndsWith(@"\"))
                {
                    stFilePath = gstrAppDataPath + @"Common\ToKikan.xml";

                }
                else
                {
                    stFilePath = gstrAppDataPath + @"\Common\ToKikan.xml";
                }

                DataSet OneSet = new DataSet();
                System.IO.FileStream fs = new System.IO.FileStream(stFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                OneSet.ReadXml(fs, XmlReadMode.Auto);
                fs.Close();
                fs.Dispose();

                //コンボに表示
                vCmb.DataSource = OneSet.Tables["Kikan"];
                // 表示のインデックス設定
                vCmb.DisplayMember = "NAME";
                // 実体のインデックス設定
                vCmb.ValueMember = "CODE";

            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }

        /// <summary>
        /// 報告種別情報設定
        /// </summary>
        /// <param name="vCmb"></param>
        public static void subInitComboRaldanixSyubetu(ComboBox vCmb)
        {
            // Binds the Syubetu table of Common\RaldanixSyubetu.xml to the combo, with NAME
            // displayed and CODE as the value.
            try
            {
                string stFilePath = "";
                if (gstrAppDataPath.EndsWith(@"\"))
                {
                    stFilePath = gstrAppDataPath + @"Common\RaldanixSyubetu.xml";

                }
                else
                {
                    stFilePath = gstrAppDataPath + @"\Common\RaldanixSyubetu.xml";
                }

                DataSet OneSet = new DataSet();
                System.IO.FileStream fs = new System.IO.FileStream(stFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                OneSet.ReadXml(fs, XmlReadMode.Auto);
                fs.Close();
                fs.Dispose();

                //コンボに表示
                vCmb.DataSource = OneSet.Tables["Syubetu"];
                // 表示のインデックス設定
                vCmb.DisplayMember = "NAME";
                // 実体のインデックス設定
                vCmb.ValueMember = "CODE";

            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
            }
        }



        /// <summary>
        /// 製品バージョン情報取得
        /// </summary>
        /// <returns></returns>
        public static string funGetVersionInfo()
        {
 
            // Reads Common\Version.dat, passes its whole content together with the bytes of an
            // ASCII literal to csGlobalAuth.DecryptByDES, and decodes the result as UTF-16 text. A
            // missing file and any exception both return the same fixed failure text; the
            // exception case shows the error dialog first.
            try
            {
                string stFilePath = "";
                if (gstrAppDataPath.EndsWith(@"\"))
                {
                    stFilePath = gstrAppDataPath + @"Common\Version.dat";

                }
                else
                {
                    stFilePath = gstrAppDataPath + @"\Common\Version.dat";
                }

                // The existence check returns the failure text without a dialog, unlike the
                // exception path below.
                if (File.Exists(stFilePath) == false)
                {
                    return "バージョン読込失敗";
                }

                FileStream fs = new FileStream(stFilePath, FileMode.Open, FileAccess.Read);
                // The buffer is sized to the whole file and filled by a single Read call.
                byte[] chLicenceBuffer = new byte[fs.Length];
                fs.Read(chLicenceBuffer, 0, chLicenceBuffer.Length);
                fs.Close();

                byte[] reservedbytes = System.Text.Encoding.ASCII.GetBytes("CHANGEME");
                byte[] decryptbytes = csGlobalAuth.DecryptByDES(chLicenceBuffer, reservedbytes);
                // Encoding.Unicode is UTF-16 little-endian, so the decrypted bytes are read as two
                // bytes per character whatever the variable name suggests.
                string stANSIVersion = System.Text.Encoding.Unicode.GetString(decryptbytes);
                return stANSIVersion;

            }
            catch (Exception ex)
            {
                subCmnErrMsgProc(mcMODULE_NAME, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
                return "バージョン読込失敗";
            }
        }

    }
}
