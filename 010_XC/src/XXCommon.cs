/*
 * Sets up the run environment for the XC tools from the command-line arguments and provides shared
 * helpers for setting lookup, report logging and field checks. Init must run first: it records the
 * mode from args[0], resolves and checks the App_Data, XSD and Defs folders relative to the
 * executable, and creates the Log and Temp work folders. Every later method builds file paths from
 * those folder fields and branches on the stored mode. GetDefaultParam and the two
 * GetKikanInfoData overloads pick XC_Setting, KC_Setting or SC_Setting in Defs by that mode and
 * read XML entries; the lookups fill the shared KikanInfo record and validate it with the
 * CheckItem helpers. Report rows go to execReport.txt in Log as Shift-JIS text, either written at
 * once or buffered in ExecReportData and flushed later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace XC
{
    /// <summary>
    /// State lives only in the public path fields, the mode, KikanInfo and the buffered report
    /// list. Each file writer is opened and closed inside a single method, so nothing stays open
    /// between calls.
    /// </summary>
    public class XXCommon:IDisposable
    {
        /// <summary>
        /// These names are joined to DefsFolderPath. Which file a lookup reads depends on the mode,
        /// and the choice differs slightly between GetDefaultParam, the author lookup and the
        /// performer lookup.
        /// </summary>
        const string XC_SettingFileName = "XC_Setting.xml";
        const string KC_SettingFileName = "KC_Setting.xml";
        const string SC_SettingFileName = "SC_Setting.xml";


        /// <summary>
        /// All list and report names are relative to LogFolderPath. DeleteListFile removes every
        /// list file but leaves ExecReportFileName, and every report writer appends, so the
        /// execution report grows across runs.
        /// </summary>
        public string ExecReportFileName = "execReport.txt";
        public string SsuccessListFileName = "SsuccessList.txt";
        public string SerrorListFileName = "SerrorList.txt";
        public string KsuccessListFileName = "KsuccessList.txt";
        public string KerrorListFileName = "KerrorList.txt";
        public string SuccessListFileName = "successList.txt";
        public string ErrorListFileName = "errorList.txt";
        public string HsuccessListFileName1 = "HsuccessListFileName1.txt";
        public string HsuccessListFileName2 = "HsuccessListFileName2.txt";
        public string HerrorListFileName1 = "HerrorListFileName1.txt";
        public string HerrorListFileName2 = "HerrorListFileName2.txt";

        /// <summary>
        /// Each folder path ends with a backslash, so callers append a file name directly, as in
        /// DefsFolderPath + XC_SettingFileName.
        /// </summary>
        public string AppBinFolderPath;
        public string App_DataFolderPath;
        public string XSDFolderPath;
        public string XSDcoreschemasFolderPath;
        public string LogFolderPath;
        public string DefsFolderPath;
        public string DefsSysFolderPath;
        public string TempFolderPath;
        public string Csv_DataFolderPath;
        public string Xml_DataFolderPath;
        public string Zip_DataFolderPath;
        /// <summary>
        /// Init sets this when any argument exactly equals "-DeleteLogFile", args[0] included; the
        /// comparison is case-sensitive.
        /// </summary>
        public bool ログ削除フラグ;
        public string 実行モード;  // XC.exeに渡されたパラメータ値0


        /// <summary>
        /// Because KikanInfo is a struct field, the member assignments below change it in place;
        /// code that copies it into a local gets a separate copy.
        /// </summary>
        public KikanInfoRec KikanInfo;

        /// <summary>
        /// 実行レポート1レコード構造体
        /// </summary>
        private struct ExecReportDataRec
        {
            public string DateTime;
            public string Flag;
            public string Key;
            public string Message;
        }
        /// <summary>
        /// This stays null until InitExecReportData runs. Both SetExecReportData overloads and
        /// WriteExecReportData need it created first.
        /// </summary>
        private List<ExecReportDataRec> ExecReportData;


        public XXCommon()
        {
        }

        /// <summary>
        /// The finalizer and Dispose do no work, since no resource outlives a method call.
        /// </summary>
        ~XXCommon()
        {
            this.Dispose();
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Returns an empty string on success, or the first error text. Checks run in folder order,
        /// so a missing App_Data stops the run before XSD or Defs are examined. args needs at least
        /// one element because args[0] is read unconditionally.
        /// </summary>
        public string Init(string[] args)
        {
            string RetErrMsg = "";

            実行モード = args[0];

            ログ削除フラグ = false;
            foreach (string arg in args)
            {
                if (arg == "-DeleteLogFile")
                {
                    ログ削除フラグ = true;
                    break;
                }
            }

            //フォルダパスの作成
            AppBinFolderPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\";

            // App_Data sits beside the executable's folder. For an executable in <root>\bin, the
            // ..\ segment resolves through GetFullPath to <root>\App_Data\.
            App_DataFolderPath = Path.GetFullPath(AppBinFolderPath + @"..\App_Data\");
            if (Directory.Exists(App_DataFolderPath) == false)
            {
                return "App_Dataフォルダが不正です。";
            }

            XSDFolderPath = Path.GetFullPath(App_DataFolderPath + @"XSD\");
            if (Directory.Exists(XSDFolderPath) == false)
            {
                return "XSDフォルダが不正です。";
            }

            // coreschemas is looked for inside XSD. App_Data, XSD, coreschemas, Defs and Sys are
            // only checked, never created, and any missing one ends Init with its message.
            XSDcoreschemasFolderPath = Path.GetFullPath(XSDFolderPath + @"coreschemas\");
            if (Directory.Exists(XSDcoreschemasFolderPath) == false)
            {
                return "coreschemasフォルダが不正です。";
            }

            // Unlike the required input folders, Log is created when absent. The same holds for
            // Temp and its three subfolders below.
            LogFolderPath = Path.GetFullPath(App_DataFolderPath + @"Log\");
            if (Directory.Exists(LogFolderPath) == false)
            {
                Directory.CreateDirectory(LogFolderPath);
            }

            DefsFolderPath = Path.GetFullPath(App_DataFolderPath + @"Defs\");
            if (Directory.Exists(DefsFolderPath) == false)
            {
                return "Defsフォルダが不正です。";
            }

            DefsSysFolderPath = Path.GetFullPath(DefsFolderPath + @"Sys\");
            if (Directory.Exists(DefsSysFolderPath) == false)
            {
                return "Sysフォルダが不正です。";
            }

            // Temp is a sibling of App_Data under the executable's parent folder, not a folder
            // inside App_Data.
            TempFolderPath = Path.GetFullPath(AppBinFolderPath + @"..\Temp\");
            if (Directory.Exists(TempFolderPath) == false)
            {
                Directory.CreateDirectory(TempFolderPath);
            }

            Csv_DataFolderPath = Path.GetFullPath(TempFolderPath + @"Csv_Data\");
            if (Directory.Exists(Csv_DataFolderPath) == false)
            {
                Directory.CreateDirectory(Csv_DataFolderPath);
            }

            Xml_DataFolderPath = Path.GetFullPath(TempFolderPath + @"Xml_Data\");
            if (Directory.Exists(Xml_DataFolderPath) == false)
            {
                Directory.CreateDirectory(Xml_DataFolderPath);
            }

            Zip_DataFolderPath = Path.GetFullPath(TempFolderPath + @"Zip_Data\");
            if (Directory.Exists(Zip_DataFolderPath) == false)
            {
                Directory.CreateDirectory(Zip_DataFolderPath);
            }

            // XC_Settingの読込み
            if (XC_SettingRead() == false)
            {
                return "XC_Setting処理時エラー。";
            }

            // RetErrMsg is still empty at this point, which tells the caller that Init succeeded.
            return RetErrMsg;
        }

        /// <summary>
        /// Always returns true, so Init never returns the XC_Setting error text.
        /// </summary>
        public bool XC_SettingRead()
        {
            return true;
        }

        // XC_Decompress用
        public string[] GetDefaultParam()
        {
            // The document starts non-null, so the null test below passes for every mode. It is
            // the empty DefaultParamID that sends unknown modes to the fallback result.
            XDocument XMLSettingDocument = new XDocument();
            string DefaultParamID = "";

            // The exact 実績報告 names are tested first because 特定健診_実績報告 and 特定保健指導_実績報告 also start
            // with the prefixes checked below. In this order they read XC_Setting instead of
            // KC_Setting or SC_Setting.
            if (実行モード == "特定健診_実績報告" ||
                実行モード == "特定保健指導_実績報告" ||
                実行モード == "実績報告_アーカイブ")
            {
                // A missing settings file yields a one-element array holding an empty string. That
                // is the same result as an unknown mode, so callers cannot tell the two apart.
                if (!File.Exists(DefsFolderPath + XC_SettingFileName))
                {
                    string[] rtnArray = { "" };
                    return rtnArray;
                }
                // XDocument.Load throws on malformed XML, and nothing in this method catches it.
                XMLSettingDocument = XDocument.Load(DefsFolderPath + XC_SettingFileName);

                if(実行モード == "特定健診_実績報告")
                    DefaultParamID = "KS_DefaultParam";
                else if (実行モード == "特定保健指導_実績報告")
                    DefaultParamID = "SS_DefaultParam";
                else if (実行モード == "実績報告_アーカイブ")
                    DefaultParamID = "DA_DefaultParam";
            }
            else if (実行モード.StartsWith("特定健診"))   // 特定健診
            {
                // A mode with this prefix that matches none of the three names below still loads
                // the file. DefaultParamID then stays empty, and the call falls through to the
                // empty result.
                if (!File.Exists(DefsFolderPath + KC_SettingFileName))
                {
                    string[] rtnArray = { "" };
                    return rtnArray;
                }
                XMLSettingDocument = XDocument.Load(DefsFolderPath + KC_SettingFileName);

                if (実行モード == "特定健診")
                    DefaultParamID = "KS_DefaultParam";
                else if (実行モード == "特定健診_決済")
                    DefaultParamID = "KK_DefaultParam";
                else if (実行モード == "特定健診_アーカイブ")
                    DefaultParamID = "DA_DefaultParam";
            }
            else if (実行モード.StartsWith("特定保健指導"))   // 特定保健指導
            {
                if (!File.Exists(DefsFolderPath + SC_SettingFileName))
                {
                    string[] rtnArray = { "" };
                    return rtnArray;
                }
                XMLSettingDocument = XDocument.Load(DefsFolderPath + SC_SettingFileName);

                if (実行モード == "特定保健指導")
                    DefaultParamID = "SS_DefaultParam";
                else if (実行モード == "特定保健指導_決済")
                    DefaultParamID = "SK_DefaultParam";
                else if (実行モード == "特定保健指導_アーカイブ")
                    DefaultParamID = "DA_DefaultParam";
            }

            // Only a recognised mode with a loaded file reaches the lookup. If the root lacks the
            // element, the method also ends at the empty result.
            if (XMLSettingDocument != null && DefaultParamID != "")
            {
                IEnumerable<XElement> QRW =
                    from e in XMLSettingDocument.Root.Elements(DefaultParamID)
                    select e;

                // Single throws InvalidOperationException when the root holds more than one
                // element with this name, so each default-parameter ID must appear once.
                if (QRW.Count() > 0)
                {
                    List<string> strList = new List<string>();
                    // Splits on single spaces and on double-quoted runs. Because the quoted part
                    // is a capture group, Regex.Split adds its inner text to the result. For the
                    // value -a "b c" d the pieces are "-a", "", "b c", "", "d"; dropping the
                    // empties below gives -a, b c, d, the way a command line splits. Repeated
                    // spaces and an empty "" pair also produce only empties.
                    string[] strs = Regex.Split(QRW.Single().Value, @"""(.*?)""|[ ]");
                    foreach (string str in strs)
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            strList.Add(str);
                        }
                    }

                    // Copies the filtered list into an array of the same length and order.
                    string[] strArray = new string[strList.Count];
                    for (int i = 0; i < strList.Count; i++)
                    {
                        strArray[i] = strList[i];
                    }
                    return strArray;
                }
            }

            //該当なしの場合
            {
                // Reached for an unknown mode, an empty DefaultParamID or a missing element, and
                // returns the same one-element empty array as a missing file.
                string[] rtnArray = { "" };
                return rtnArray;
            }
        }

        /// <summary>
        /// Fills KikanInfo for the performer first, then for the file-creating author, and returns
        /// an empty string or the first error text. The inner call assigns a fresh KikanInfo,
        /// replacing the one created here, so only the performer fields it sets carry into the
        /// author checks below.
        /// </summary>
        public string GetKikanInfoData(string AuthorCode, string PerformerCode)
        {
            KikanInfo = new KikanInfoRec();
            string RetErrMsg = "";

            // 実施機関番号からlistの取得
            RetErrMsg = GetKikanInfoData(PerformerCode);
            if (!string.IsNullOrEmpty(RetErrMsg))
            {
                return RetErrMsg;
            }

            // Resetting the author fields makes them empty rather than null. With no AuthorCode,
            // the method returns after the performer lookup alone.
            KikanInfo.ファイル作成機関番号 = "";
            KikanInfo.ファイル作成機関名称 = "";
            KikanInfo.ファイル作成機関電話番号 = "";
            KikanInfo.ファイル作成機関所在地 = "";
            KikanInfo.ファイル作成機関郵便番号 = "";

            if (string.IsNullOrEmpty(AuthorCode))
            {
                return RetErrMsg;
            }

            // Author data comes from SC_Setting for any 特定保健指導 mode and from KC_Setting otherwise.
            // Unlike the performer lookup, the 実績報告 modes do not switch to XC_Setting here.
            string SettingFileName = KC_SettingFileName;
            if (実行モード.StartsWith("特定保健指導"))
            {
                SettingFileName = SC_SettingFileName;
            }

            if (!File.Exists(DefsFolderPath + SettingFileName))
            {
                return SettingFileName + " ファイルがありません。";
            }
            XDocument XMLSettingDocument = XDocument.Load(DefsFolderPath + SettingFileName);

            // 機関情報取得
            IEnumerable<XElement> QRW =
                from e in XMLSettingDocument.Root.Elements("Author").Elements("AuthorInfo")
                where (string)e.Attribute("Code") == AuthorCode
                select e;


            // Each Elements call re-runs the query. If several AuthorInfo entries share the code,
            // Elements("Name") spans all of them and Single throws, as it also does when Name is
            // missing. Each code therefore needs exactly one entry with exactly one of each child.
            if (QRW.Count() > 0)
            {
                KikanInfo.ファイル作成機関番号 = AuthorCode;
                KikanInfo.ファイル作成機関名称 = QRW.Elements("Name").Single().Value;
                KikanInfo.ファイル作成機関電話番号 = QRW.Elements("TelNo").Single().Value;
                KikanInfo.ファイル作成機関所在地 = QRW.Elements("Address").Single().Value;
                KikanInfo.ファイル作成機関郵便番号 = QRW.Elements("ZipCode").Single().Value;
            }
            else
            {
                return SettingFileName + " 指定されたファイル作成機関(=" + AuthorCode + ")が定義されていません。";
            }

            // Value <decimal primitive type="ST_ContTwoByte"/>
            if (CheckItemDecimal(KikanInfo.ファイル作成機関番号, ref RetErrMsg) == false)
            {
                // Every check below returns at once with the setting file name, a field label and
                // the helper's message, so only the first problem is reported.
                return SettingFileName + " ファイル作成機関番号" + RetErrMsg;
            }
            // Length <restriction base="decimal10"/>
            if (CheckItemLength(KikanInfo.ファイル作成機関番号, 10, 10, ref RetErrMsg) == false)
            {
                // CheckItemDecimal accepts anything decimal.TryParse reads under NumberStyles.Any.
                // This length check then requires exactly 10 characters, so a 9-digit code fails
                // with the 10桁より小さい message.
                return SettingFileName + " ファイル作成機関番号" + RetErrMsg;
            }

            // Value <string primitive type="ST_ContTwoByte"/>
            if (string.IsNullOrEmpty(KikanInfo.ファイル作成機関名称))
            {
                // The name is required, while postal code, address and phone are checked only when
                // present. An empty name must be caught here because IsFullSizeChar accepts an
                // empty string, where 0 bytes equals 0 × 2.
                return SettingFileName + " ファイル作成機関[" + AuthorCode + "] 名称が設定されていません。";
            }
            if (CheckItemFullSizeChar(KikanInfo.ファイル作成機関名称, ref RetErrMsg) == false)
            {
                return SettingFileName + " ファイル作成機関[" + AuthorCode + "] 名称" + RetErrMsg;
            }
            if (CheckItemBlank(KikanInfo.ファイル作成機関名称, ref RetErrMsg) == false)
            {
                return SettingFileName + " ファイル作成機関[" + AuthorCode + "] 名称" + RetErrMsg;
            }
            // Length <restriction base="twobyte20"/>
            if (CheckItemByte(KikanInfo.ファイル作成機関名称, 0, 40, ref RetErrMsg) == false)
            {
                // The limit counts Shift-JIS bytes. 40 bytes allows 20 full-width characters, so a
                // 21-character name measures 42 bytes and fails.
                return SettingFileName + " ファイル作成機関[" + AuthorCode + "] 名称" + RetErrMsg;
            }

            // Value <string primitive type="ST_Address"/>
            if (!string.IsNullOrEmpty(KikanInfo.ファイル作成機関郵便番号) &&
                CheckItemRegexMatch(KikanInfo.ファイル作成機関郵便番号, @"[0-9]{3}-[0-9]{4}", ref RetErrMsg) == false)
            {
                // The pattern has no anchors, so IsMatch succeeds when any part of the value has
                // the form three digits, a hyphen, four digits.
                return SettingFileName + " ファイル作成機関[" + AuthorCode + "] 郵便番号" + RetErrMsg;
            }

            if (!string.IsNullOrEmpty(KikanInfo.ファイル作成機関所在地))
            {
                if (CheckItemFullSizeChar(KikanInfo.ファイル作成機関所在地, ref RetErrMsg) == false)
                {
                    return SettingFileName + " ファイル作成機関[" + AuthorCode + "] 所在地" + RetErrMsg;
                }
                if (CheckItemBlank(KikanInfo.ファイル作成機関所在地, ref RetErrMsg) == false)
                {
                    return SettingFileName + " ファイル作成機関[" + AuthorCode + "] 所在地" + RetErrMsg;
                }
                // Length <restriction base="twobyte40"/>
                if (CheckItemByte(KikanInfo.ファイル作成機関所在地, 0, 80, ref RetErrMsg) == false)
                {
                    // Same rules as the name, but with an 80-byte limit, which is up to 40
                    // full-width characters.
                    return SettingFileName + " ファイル作成機関[" + AuthorCode + "] 所在地" + RetErrMsg;
                }
            }

            // Value <string primitive type="ST_Phone"/>
            if (!string.IsNullOrEmpty(KikanInfo.ファイル作成機関電話番号))
            {
                if (CheckItemDecimal(KikanInfo.ファイル作成機関電話番号, ref RetErrMsg) == false)
                {
                    return SettingFileName + " ファイル作成機関[" + AuthorCode + "] 電話番号" + RetErrMsg;
                }
                // Length <restriction base="decimal11"/>
                if (CheckItemLength(KikanInfo.ファイル作成機関電話番号, 0, 11, ref RetErrMsg) == false)
                {
                    // An empty phone skipped this block, so a present phone must be 1 to 11
                    // characters. A value with hyphens between digit groups fails the decimal
                    // check before its length is tested.
                    return SettingFileName + " ファイル作成機関[" + AuthorCode + "] 電話番号" + RetErrMsg;
                }

            }
            // Reached only after every present field has passed its checks.
            return "";
        }

        /// <summary>
        /// Unlike the author lookup, an unknown PerformerCode is not an error: the fields stay
        /// empty and the result is an empty string. Only a missing settings file produces a
        /// message.
        /// </summary>
        public string GetKikanInfoData(string PerformerCode)
        {
            KikanInfo = new KikanInfoRec();

            KikanInfo.健診機関番号 = "";
            KikanInfo.健診機関名称 = "";
            KikanInfo.健診機関電話番号 = "";
            KikanInfo.健診機関所在地 = "";
            KikanInfo.健診機関郵便番号 = "";

            string ChkSettingFileName;
            // The two 実績報告 modes read XC_Setting. Every other mode, 実績報告_アーカイブ included, reads
            // SC_Setting for a 特定保健指導 prefix and KC_Setting otherwise.
            if (実行モード == "特定健診_実績報告" || 実行モード == "特定保健指導_実績報告")
            {
                ChkSettingFileName = XC_SettingFileName;
            }
            else
            {
                ChkSettingFileName = KC_SettingFileName;
                if (実行モード.StartsWith("特定保健指導"))
                {
                    ChkSettingFileName = SC_SettingFileName;
                }
            }

            if (!File.Exists(DefsFolderPath + ChkSettingFileName))
            {
                return ChkSettingFileName + " ファイルがありません。";
            }
            // A malformed file makes XDocument.Load throw, which this method does not catch.
            XDocument XMLSettingDocument = XDocument.Load(DefsFolderPath + ChkSettingFileName);

            // 機関情報取得
            IEnumerable<XElement> QRW =
                from e in XMLSettingDocument.Root.Elements("Performer").Elements("PerformerInfo")
                where (string)e.Attribute("Code") == PerformerCode
                select e;

            if (QRW.Count() > 0)
            {
                KikanInfo.健診機関番号 = PerformerCode;
                KikanInfo.健診機関名称 = QRW.Elements("Name").Single().Value;
                // In the 実績報告 modes only Name is read, so phone, address and postal code stay
                // empty. In other modes all three must appear exactly once in the matched entry,
                // or Single throws.
                if (実行モード != "特定健診_実績報告" && 実行モード != "特定保健指導_実績報告")
                {
                    KikanInfo.健診機関電話番号 = QRW.Elements("TelNo").Single().Value;
                    KikanInfo.健診機関所在地 = QRW.Elements("Address").Single().Value;
                    KikanInfo.健診機関郵便番号 = QRW.Elements("ZipCode").Single().Value;
                }
            }

            return "";
        }
        
        /// <summary>
        /// ExecReport.txt（DateTime) 
        /// </summary>
        /// <param name="Title"></param>
        public void InitExecReport(string Title)
        {
            // Appends one header line: the title, then the current local time with milliseconds in
            // parentheses. Append mode creates the file if it is absent, and the using block
            // closes it so the other writers can reopen it.
            using (StreamWriter sw = new StreamWriter(LogFolderPath + ExecReportFileName, true, Encoding.GetEncoding("Shift-Jis")))
            {
                sw.Write(Title);
                sw.Write(DateTime.Now.ToString(" (yyyy/MM/dd HH:mm:ss.fff)"));
                sw.Write(Environment.NewLine);
                sw.Flush();
            }
        }


        /// <summary>
        /// ExecReport.txt 出力（実施一括報告用）
        /// </summary>
        public void WriteExecReport(string Flag, string Key, string Message, string Type)
        {
            //初期行書き込み
            if (Type.ToLower() == "start")
            {
                // Type is lowered before comparison, so START and Start also match. A dashed
                // separator goes before the row for start and after it for end; any other Type
                // writes the row alone, which lets a batch be framed by its first and last calls.
                using (StreamWriter sw = new StreamWriter(LogFolderPath + ExecReportFileName, true, Encoding.GetEncoding("Shift-Jis")))
                {
                    sw.Write("----------------------------------------------------------------------------------------------------");
                    sw.Write(Environment.NewLine);
                    sw.Flush();
                }
            }

            //中の行書き込み
            WriteExecReport(Flag, Key, Message);

            //最終行書き込み
            if (Type.ToLower() == "end")
            {
                using (StreamWriter sw = new StreamWriter(LogFolderPath + ExecReportFileName, true, Encoding.GetEncoding("Shift-Jis")))
                {
                    sw.Write("----------------------------------------------------------------------------------------------------");
                    sw.Write(Environment.NewLine);
                    sw.Flush();
                }
            }
        }


        /// <summary>
        /// ExecReport.txt 出力
        /// </summary>
        /// <param name="Flag"></param>
        /// <param name="Key"></param>
        /// <param name="Message"></param>
        public void WriteExecReport(string Flag, string Key, string Message)
        {
            // Writes one comma-separated row: the bracketed timestamp, Flag, Key right-aligned to
            // 12 characters, then the cleaned message. Key "A12" becomes nine spaces plus A12, a
            // longer Key is kept whole, and a null Key or Message throws NullReferenceException.
            using (StreamWriter sw = new StreamWriter(LogFolderPath + ExecReportFileName, true, Encoding.GetEncoding("Shift-Jis")))
            {
                // 日時
                sw.Write(DateTime.Now.ToString("[yyyy/MM/dd HH:mm:ss.fff]") + ",");
                // フラグ
                sw.Write(Flag + ",");
                // キー情報
                sw.Write(Key.PadLeft(12, ' ') + ",");

                // メッセージ はCSVフォーマットの対象外以下の文字は置き換える。
                //         ,  <カンマ>         →   ，<全角カンマ>
                //         "  <ダブルクォーテｉ>→   ”<全角ダブルクォーテｉ>
                //         CR <CR>            →   欠損
                // Tool側でTrimするため、先頭に空白があったら採用する。先頭末尾を意識する場合は他の文字と置き換える対応が必要。
                string msg = Message.Replace(",", "，").Replace("\"", "”").Replace(System.Environment.NewLine, "").Replace("\n", "");
                // Environment.NewLine is removed before a lone \n, so a CRLF pair disappears whole
                // while a lone CR stays in the message.
                sw.Write(msg + Environment.NewLine);
                sw.Flush();
            }
        }

        /// <summary>
        ///  ExecReport テーブル
        /// </summary>
        public void InitExecReportData()
        {
            // Replaces any earlier buffer, discarding rows that were not yet written.
            ExecReportData = new List<ExecReportDataRec>(); 
        }
        /// <summary>
        /// The timestamp is taken when the row is buffered, so WriteExecReportData later shows when
        /// each event happened, not when the file was written.
        /// </summary>
        public void SetExecReportData(string Flag, string Key, string Message)
        {
            ExecReportDataRec oneExecReportData = new ExecReportDataRec();
            oneExecReportData.DateTime = DateTime.Now.ToString("[yyyy/MM/dd HH:mm:ss.fff]");
            oneExecReportData.Flag = Flag;
            oneExecReportData.Key = Key;
            // メッセージ はCSVフォーマットの対象外以下の文字は置き換える。
            //         ,  <カンマ>         →   ，<全角カンマ>
            //         "  <ダブルクォーテｉ>→   ”<全角ダブルクォーテｉ>
            //         CR <CR>            →   欠損
            // Tool側でTrimするため、先頭に空白があったら採用する。先頭末尾を意識する場合は他の文字と置き換える対応が必要。
            oneExecReportData.Message = Message.Replace(",", "，").Replace("\"", "”").Replace(System.Environment.NewLine, "").Replace("\n", "");
            ExecReportData.Add(oneExecReportData);
        }
        /// <summary>
        /// After the same cleaning as the other overload, ERtype picks a prefix. For example,
        /// Message "年齢" with DataAbnormal is stored as 項目異常：年齢, and with
        /// GroupDataNull_Indispensable it gains both the group prefix and the 必須項目グループです suffix.
        /// </summary>
        public void SetExecReportData(string Flag, string Key, string Message, ExecReportType ERtype)
        {
            ExecReportDataRec oneExecReportData = new ExecReportDataRec();
            oneExecReportData.DateTime = DateTime.Now.ToString("[yyyy/MM/dd HH:mm:ss.fff]");
            oneExecReportData.Flag = Flag;
            oneExecReportData.Key = Key;
            // メッセージ はCSVフォーマットの対象外以下の文字は置き換える。
            //         ,  <カンマ>         →   ，<全角カンマ>
            //         "  <ダブルクォーテｉ>→   ”<全角ダブルクォーテｉ>
            //         CR <CR>            →   欠損
            // Tool側でTrimするため、先頭に空白があったら採用する。先頭末尾を意識する場合は他の文字と置き換える対応が必要。
            string msg = Message.Replace(",", "，").Replace("\"", "”").Replace(System.Environment.NewLine, "").Replace("\n", "");
            switch (ERtype)
            {
                case ExecReportType.None:
                    oneExecReportData.Message = msg;
                    break;
                case ExecReportType.DataNull:
                    oneExecReportData.Message = "項目欠落：" + msg;
                    break;
                case ExecReportType.DataNull_Indispensable:
                    oneExecReportData.Message = "項目欠落：" + msg + " 必須項目です。";
                    break;
                case ExecReportType.DataAbnormal:
                    oneExecReportData.Message = "項目異常：" + msg;
                    break;
                case ExecReportType.DataException:
                    oneExecReportData.Message = "例外処理：" + msg;
                    break;
                case ExecReportType.GroupDataNull:
                    oneExecReportData.Message = "項目グループ欠落：" + msg;
                    break;
                case ExecReportType.GroupDataNull_Indispensable:
                    oneExecReportData.Message = "項目グループ欠落：" + msg + " 必須項目グループです。";
                    break;
                case ExecReportType.GroupDataAbnormal:
                    oneExecReportData.Message = "項目グループ異常：" + msg;
                    break;
                // Only an integer cast to ExecReportType outside the defined values lands here.
                // Message stays null, and WriteExecReportData then writes an empty message field.
                default:
                    break;
            }
            ExecReportData.Add(oneExecReportData);
        }
        /// <summary>
        /// Appends every buffered row in insertion order, in the same column layout as
        /// WriteExecReport. The list is not cleared, so a second call writes the same rows again
        /// unless InitExecReportData runs in between.
        /// </summary>
        public void WriteExecReportData()
        {
            using (StreamWriter sw = new StreamWriter( LogFolderPath + ExecReportFileName, true, Encoding.GetEncoding("Shift-Jis") ))
            {
                for (int i = 0; i < ExecReportData.Count; i++)
                {
                    // 日時
                    sw.Write(ExecReportData[i].DateTime + ",");
                    // フラグ
                    sw.Write(ExecReportData[i].Flag + ",");
                    // キー情報
                    sw.Write(ExecReportData[i].Key.PadLeft(12, ' ') + ",");
                    // メッセージ
                    sw.Write(ExecReportData[i].Message + Environment.NewLine);
                    sw.Flush();
                }
            }
        }


        /// <summary>
        /// List系ファイルの削除
        /// </summary>
        public void DeleteListFile()
        {
            // One try covers every deletion, so an exception on one file skips the files after it
            // and is swallowed. Files that are absent are skipped by the Exists checks.
            try
            {
                if (File.Exists(LogFolderPath + SsuccessListFileName) == true)   { File.Delete(LogFolderPath + SsuccessListFileName); }
                if (File.Exists(LogFolderPath + SerrorListFileName) == true)     { File.Delete(LogFolderPath + SerrorListFileName); }
                if (File.Exists(LogFolderPath + KsuccessListFileName) == true)   { File.Delete(LogFolderPath + KsuccessListFileName); }
                if (File.Exists(LogFolderPath + KerrorListFileName) == true)     { File.Delete(LogFolderPath + KerrorListFileName); }
                if (File.Exists(LogFolderPath + HsuccessListFileName1) == true)  { File.Delete(LogFolderPath + HsuccessListFileName1); }
                if (File.Exists(LogFolderPath + HerrorListFileName1) == true)    { File.Delete(LogFolderPath + HerrorListFileName1); }
                if (File.Exists(LogFolderPath + HsuccessListFileName2) == true)  { File.Delete(LogFolderPath + HsuccessListFileName2); }
                if (File.Exists(LogFolderPath + HerrorListFileName2) == true)    { File.Delete(LogFolderPath + HerrorListFileName2); }
                if (File.Exists(LogFolderPath + SuccessListFileName) == true)    { File.Delete(LogFolderPath + SuccessListFileName); }
                if (File.Exists(LogFolderPath + ErrorListFileName) == true)      { File.Delete(LogFolderPath + ErrorListFileName); }
            }
            catch { }
        }


        /// <summary>
        /// 各値チェック汎用クラス系
        /// (引数に設定値とし、判定条件に適合するかの真偽値を返却
        /// </summary>
        ///
        public bool CheckItemDecimal(string Value, ref string Msg)
        {
            if (IsDecimal(Value))
            {
                Msg = "";
                return true;
            }
            else
            {
                Msg = "(=" + Value + ") 半角数字以外が含まれています。";
                return false;
            }
        }
        /// <summary>
        /// Passes only eight-character yyyyMMdd strings that name a real day, through IsDateTime.
        /// </summary>
        public bool CheckItemDateTime(string Value, ref string Msg)
        {
            if (IsDateTime(Value))
            {
                Msg = "";
                return true;
            }
            else
            {
                Msg = "(=" + Value + ") 日付が不正です。";
                return false;
            }
        }
        /// <summary>
        /// A null Value throws. With bounds 10..10, a 9-character value gets the 10桁より小さい message
        /// and an 11-character one gets the 10桁より大きい message.
        /// </summary>
        public bool CheckItemLength(string Value, int MinLength, int MaxLength, ref string Msg)
        {
            if ((Value.Length >= MinLength) && (Value.Length <= MaxLength))
            {
                Msg = "";
                return true;
            }
            else if (Value.Length > MaxLength)
            {
                Msg = "(=" + Value + ") " + MaxLength.ToString() + "桁より大きい文字列が指定されています。";
                return false;
            }
            else
            {
                Msg = "(=" + Value + ") " + MinLength.ToString() + "桁より小さい文字列が指定されています。";
                return false;
            }
        }
        /// <summary>
        /// Counts Shift-JIS bytes, where an ASCII character takes one byte and a full-width kana or
        /// kanji takes two; two kanji measure 4 bytes.
        /// </summary>
        public bool CheckItemByte(string Value, int MinByte, int MaxByte, ref string Msg)
        {
            int byteCount = GetSJisByteCount(Value);
            if ((byteCount >= MinByte) && (byteCount <= MaxByte))
            {
                Msg = "";
                return true;
            }
            else if (byteCount > MaxByte)
            {
                Msg = "(=" + Value + ") " + MaxByte.ToString() + "バイトより大きい文字列が指定されています。";
                return false;
            }
            else
            {
                Msg = "(=" + Value + ") " + MinByte.ToString() + "バイトより小さい文字列が指定されています。";
                return false;
            }
        }
        /// <summary>
        /// Passes when every character encodes to two Shift-JIS bytes. Half-width katakana take one
        /// byte each, so they fail just as ASCII does.
        /// </summary>
        public bool CheckItemFullSizeChar(string Value, ref string Msg)
        {
            if (IsFullSizeChar(Value))
            {
                Msg = "";
                return true;
            }
            else
            {
                Msg = "(=" + Value + ") 半角文字が含まれています。";
                return false;
            }
        }
        /// <summary>
        /// Passes when the value is wholly two-byte or wholly one-byte in Shift-JIS. An empty
        /// string passes both tests.
        /// </summary>
        public bool CheckItemMixCharSize(string Value, ref string Msg)
        {
            if (IsFullSizeChar(Value) || IsHalfSizeChar(Value))
            {
                Msg = "";
                return true;
            }
            else
            {
                Msg = "(=" + Value + ") 全角と半角が混在しています。";
                return false;
            }
        }
        /// <summary>
        /// Rejects both the full-width ideographic space and the ASCII space anywhere in the value;
        /// tabs and other white space are not tested.
        /// </summary>
        public bool CheckItemBlank(string Value, ref string Msg)
        {
            if (Value.Contains("　") == false && Value.Contains(" ") == false)
            {
                Msg = "";
                return true;
            }
            else
            {
                Msg = "(=" + Value + ") 空白が含まれています。";
                return false;
            }
        }
        public bool CheckItemRegexMatch(string Value, string Pattern, ref string Msg)
        {
            // Pattern is used as given, so a caller must add ^ and $ when the whole value has to
            // match.
            if (Regex.IsMatch(Value, Pattern))
            {
                Msg = "";
                return true;
            }
            else
            {
                Msg = "(=" + Value + ") 不正な形式の文字列が指定されています。";
                return false;
            }
        }

        public bool IsDecimal(string stTarget)
        {
            decimal conv;
            // NumberStyles.Any with the current culture accepts signs, thousands separators, a
            // currency symbol, an exponent and surrounding white space, so "1,000" and " -5 " both
            // count as decimal.
            return decimal.TryParse(stTarget, System.Globalization.NumberStyles.Any, null, out conv);
        }
        /// <summary>
        /// True only when the value parses and is at least chkno. "5" with chkno 10 gives false,
        /// and so does text that does not parse.
        /// </summary>
        public bool IsDecimal(string stTarget, decimal chkno)
        {
            if (IsDecimal(stTarget))
            {
                decimal conv;
                decimal.TryParse(stTarget, System.Globalization.NumberStyles.Any, null, out(conv));
                if (conv >= chkno)
                    return true;
                else
                    return false;
            }
            return false;
        }
        /// <summary>
        /// Returns -1 when parsing fails, which is also what a valid "-1" returns, so the result
        /// alone does not tell the two cases apart.
        /// </summary>
        public decimal DecimalConv(string stTarget)
        {
            decimal conv;
            if (decimal.TryParse(stTarget, System.Globalization.NumberStyles.Any, null, out conv))
            {
                return conv;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Uses the exact format and invariant culture, so separators are refused, and eight digits
        /// fail when the month is 13 or the day is past the end of the month.
        /// </summary>
        public bool IsDateTime(string stTarget)
        {
            DateTime conv_dt;
            return DateTime.TryParseExact(stTarget, "yyyyMMdd", System.Globalization.DateTimeFormatInfo.InvariantInfo,
                    System.Globalization.DateTimeStyles.None, out conv_dt);
        }
        /// <summary>
        /// Compares the byte count with twice the character count. An empty string passes because 0
        /// equals 0 × 2, and a three-character value passes only at 6 bytes.
        /// </summary>
        public bool IsFullSizeChar(string stTarget)
        {
            int iCount = System.Text.Encoding.GetEncoding("Shift-Jis").GetByteCount(stTarget);
            return (iCount == (stTarget.Length * 2));
        }
        /// <summary>
        /// Passes when each character encodes to a single Shift-JIS byte, such as ASCII or
        /// half-width katakana.
        /// </summary>
        public bool IsHalfSizeChar(string stTarget)
        {
            int iCount = System.Text.Encoding.GetEncoding("Shift-Jis").GetByteCount(stTarget);
            return (iCount == (stTarget.Length));
        }
        public int GetSJisByteCount(string stTarget)
        {
            return System.Text.Encoding.GetEncoding("Shift-Jis").GetByteCount(stTarget);
        }
        /// <summary>
        /// Subtracts the index of the first dot from the length. For "12.34" the dot sits at index
        /// 2, so the result is 5 − 2 = 3, which counts the dot itself; a value with no dot gives 0.
        /// </summary>
        public int GetDecimalPlace(string stTarget)
        {
            int iRet = 0;
            if (stTarget.IndexOf('.') >= 0)
            {
                iRet = stTarget.Length - stTarget.IndexOf('.');
            }
            return iRet;
        }

        


        /// <summary>
        /// ファイルの削除
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public bool DeleteFilesDirectories(string Path)
        {
            // Empties the folder but keeps the folder itself, removing its files first and then
            // each subfolder recursively. Any exception, a missing folder included, returns false
            // and may leave part of the contents already deleted.
            try
            {
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Path);
                //ファイルを順に処理する
                foreach (System.IO.FileInfo fi in di.GetFiles())
                {
                    //ファイルを削除する
                    fi.Delete();
                }
                //サブディレクトリを順に処理する
                foreach (System.IO.DirectoryInfo sdi in di.GetDirectories())
                {
                    //サブディレクトリごと削除する
                    sdi.Delete(true);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The alias members reuse the numeric values of the base members, so switches such as the
        /// one in SetExecReportData see only the eight base cases.
        /// </summary>
        public enum ExecReportType
        {
            None,
            DataNull,
            DataNull_Indispensable,  // 必須項目の記載なし
            DataAbnormal,
            DataException,
            GroupDataNull,
            GroupDataNull_Indispensable,  // 必須項目グループの記載なし
            GroupDataAbnormal,
            // 各ジョブが使う別名（SetExecReportData で同じメッセージ接頭辞になる）
            BlankError = DataNull_Indispensable,
            BlankWarn = DataNull,
            LengthError = DataAbnormal,
            NoData = DataNull,
            DataErr = DataAbnormal,
            必須項目不足 = DataNull_Indispensable,
            推奨項目不足 = DataNull,
            項目書式エラー = DataAbnormal,
            必須未入力 = DataNull,
            書式不正 = DataAbnormal,
        }

        /// <summary>
        /// A new record has every string null, which is why both lookups assign empty strings
        /// before filling fields.
        /// </summary>
        public struct KikanInfoRec
        {
            public string ファイル作成機関番号;
            public string ファイル作成機関名称;
            public string ファイル作成機関郵便番号;
            public string ファイル作成機関所在地;
            public string ファイル作成機関電話番号;
            public string 健診機関番号;
            public string 健診機関名称;
            public string 健診機関郵便番号;
            public string 健診機関所在地;
            public string 健診機関電話番号;
        }
    }
}
