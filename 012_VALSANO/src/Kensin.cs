/*
 * Converts rows of one or more Shift_JIS CSV data files into XML documents, one file per row set,
 * by filling in an XML template loaded from the system definitions folder. Exec drives the run: it
 * initialises the two shared helpers, reads parameters (defaults first, then the command line),
 * loads the column, item-info and section/item definition CSVs plus the template, opens every
 * source CSV and then reads one line from each file in step. For each row set, setKensinDataRec
 * splits the columns into header fields and body items, checkKensinHeader and checkKensinBody
 * validate and normalise them, and xmlHeaderMake and xmlBodyMake edit XmlDoc in place before it is
 * saved and reloaded. ExecMode, taken from the first argument, switches the definition file, the
 * template, which header fields are checked and written, and which sections are output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace VALSANO {
	/// <summary>
	/// Keeps all run state in instance fields, so one instance serves one Exec call. The definition
	/// lists stay fixed after KensinDefFileRead, while KensinHeader, KensinData and XmlDoc are
	/// rebuilt for every row set read from the CSV files.
	/// </summary>
	public class Kensin : IDisposable {
		//----------------------------------------------------------
		private const string KensinDefFileName   = "KensinDef.csv";     // 標準項目コード＋ファイル形式定義
		/// <summary>
		/// Read instead of KensinDefFileName when ExecMode is Report. KensinDefFileRead parses both
		/// files with the same 14-column layout, so the two must keep that layout.
		/// </summary>
		private const string HoukokuDefFileName  = "HoukokuKDef.csv";  // 標準項目コード＋ファイル形式定義
		private const string KensinItemInfoFileName = "KensinItemInfo.csv"; // 標準項目情報定義
		/// <summary>
		/// Loaded once by KensinDefFileRead and again after every row set in Exec, because each row
		/// edits the loaded document in place.
		/// </summary>
		private const string KensinTempFileName  = "HCtemplate.xml";   // 特定健診情報ファイルのひな形
		/// <summary>
		/// The Report-mode counterpart of KensinTempFileName. It is reloaded per row set in the
		/// same way.
		/// </summary>
		private const string HoukokuTempFileName = "AHCtemplate.xml";  // 特定健診実績報告ファイルのひな形
		/// <summary>
		/// Required. KensinDefFileRead returns an error when this file is absent, and getXMLhc08xxx
		/// searches these entries before those from XMLhc08extFileName.
		/// </summary>
		private const string XMLhc08tabFileName  = "XMLhc08tab.csv";   // XML健診データのセクション・項目定義
		/// <summary>
		/// Optional. When it is missing, XMLhc08ext is left as empty lists, so lookups fall through
		/// to "not found" instead of failing.
		/// </summary>
		private const string XMLhc08extFileName  = "XMLhc08ext.csv";   // XML健診データのセクション・追加項目定義
		//----------------------------------------------------------

		private XC.XXCommon XXComn;
		/// <summary>
		/// Only initialised in Exec and disposed in Dispose within this class. A non-empty result
		/// from its Init stops the run.
		/// </summary>
		private KC.KensinCommon KensinComn;

		/// <summary>
		/// Filled from -f, first by defaultParamCheck and then by argsCheck. Position i must match
		/// the i-th file block in KensinDef, because setKensinDataRec reads KensinDef[i] columns
		/// from CsvSrcReaderBuf[i].
		/// </summary>
		private List<string> CsvSrcFileNames;
		/// <summary>
		/// One open reader per entry in CsvSrcFileNames, at the same index. They are created by
		/// csvFileReadInit and closed by csvFileClose.
		/// </summary>
		private StreamReader[] CsvSrcReader;
		/// <summary>
		/// Holds the comma-split fields of the line most recently read from each file. The array is
		/// overwritten by every csvFileRead call.
		/// </summary>
		private string[][] CsvSrcReaderBuf;
		/// <summary>
		/// Holds the template currently being filled for the current row set. xmlMake edits it,
		/// xmlFileWrite saves it, and Exec then replaces it with a fresh load.
		/// </summary>
		private XDocument XmlDoc;

		/// <summary>
		/// Every element that is looked up or created in the template is qualified with this
		/// namespace. KSNS_xsi is used only for the xsi:type attributes on value elements.
		/// </summary>
		private	XNamespace KSNS = "urn:hl7-org:v3";
		private XNamespace KSNS_xsi = "http://www.w3.org/2001/XMLSchema-instance";

		private	enum ExecModeType {
			Normal,       // 通常処理モード
			Report,       // 実績報告モード
		};
		/// <summary>
		/// Set by argsCheck from args[0]. Log file choices use the separate XXComn.実行モード string
		/// instead.
		/// </summary>
		private ExecModeType ExecMode;

		/// <summary>
		/// These parameters are kept as strings. They are set by defaultParamCheck, overridden by
		/// argsCheck from the command line, and then defaulted or range-checked at the end of
		/// argsCheck.
		/// </summary>
		private string 変換元ファイル削除;
		private string 実施区分コード;
		private string 報告区分コード;
		private string ファイル作成機関番号;
		private string デフォルト健診機関番号;
		private string データチェックモード;
		/// <summary>
		/// Written into the code attribute of the template's serviceEvent code element in xmlMake.
		/// </summary>
		private string プログラム種別コード;
		private string ファイル作成日;
		private string 文書発行日;
		/// <summary>
		/// Only the value "1" lets xmlMake go on building the XML for a row set whose checks
		/// reported errors. Any other value turns such a row set into an error-list entry.
		/// </summary>
		private string ファイル出力モード;
		private string テンポラリフォルダクリア;

		/// <summary>
		/// One qualifying row of the definition file. ColNo is the 1-based column in the source CSV
		/// line, and JLAC is either a 17-character item code or a header tag name that
		/// setKensinDataRec matches.
		/// </summary>
		private struct KensinDefListRec {	// 健診定義リスト項目行
			public int ColNo;
			public string NegationInd;
			public string SectionCode;
			public string JLAC;
			public string ItemName;
			public string XMLCheckCode;
			public string CheckType;
		}
		/// <summary>
		/// Groups the definition rows that belong to one source CSV file. Blocks are stored in the
		/// order they appear in the definition file, and that order pairs them with CsvSrcFileNames
		/// by index.
		/// </summary>
		private struct KensinDefRec {   // 健診定義
			public int FileNo;
			public List<KensinDefListRec> Item;
		}
		private List<KensinDefRec> KensinDef;

		/// <summary>
		/// Holds four parallel lists that share an index. Key is CheckFlag + "_" + CheckGroup, and
		/// CheckItemCode holds the item codes of that group joined with commas.
		/// </summary>
		private struct KensinCheckDefRec {	// チェック定義（所見の２０１０なし）
			public List<string> Key;
			public List<string> CheckFlag;
			public List<string> CheckGroup;
			public List<string> CheckItemCode;
		}
		private KensinCheckDefRec KensinCheckDef;

		/// <summary>
		/// CheckStandardValue is true only when all four sex-specific limits parsed as numbers.
		/// CheckInputValue is true only when both input limits did. The decimals are converted
		/// either way, so the flags decide whether the limits are used.
		/// </summary>
		private struct KensinItemInfoListRec { // 標準項目情報定義リスト項目行
			public string JLAC10;
			public string Name;
			public bool CheckStandardValue;
			public decimal Mlow;
			public decimal Mhigh;
			public decimal Flow;
			public decimal Fhigh;
			public bool CheckInputValue;
			public decimal InputLow;
			public decimal InputHigh;
			public string Method;
			public string Unit;
		}
		/// <summary>
		/// Kikan is the 17-character first field of a 健診機関番号 header row. getKensinItemInfo compares
		/// it with the institution number left-padded with 'X'.
		/// </summary>
		private struct KensinItemInfoRec { // 標準項目情報定義
			public string Kikan;
			public List<KensinItemInfoListRec> Item;
		}
		private List<KensinItemInfoRec> KensinItemInfo;

		/// <summary>
		/// One section/item definition row. Format already holds the .NET numeric format produced
		/// by CreateFormat, and AuthorJLAC names another item whose value becomes this item's
		/// author.
		/// </summary>
		private struct XMLhc08xxxListRec {	// SectionItem定義リスト項目行
			public string Name;
			public string DataType;
			public int Length;
			public string Format;
			public string UUCMunit;
			public string AuthorJLAC;
			public string GroupIdent;
			public string GroupCode;
			public string MethodCode;
			public string ResultOID;
		}
		/// <summary>
		/// JLAC10 and Item are parallel lists. The lookup methods scan JLAC10 and return the Item
		/// at the same index.
		/// </summary>
		private struct XMLhc08xxxRec {	// SectionItem定義（Author以外）
			public List<string> JLAC10;
			public List<XMLhc08xxxListRec> Item;
		}
		private XMLhc08xxxRec XMLhc08tab;
		private XMLhc08xxxRec XMLhc08ext;
		
		/// <summary>
		/// Every field is reset to "" per row set. Fields not given in the CSV stay empty unless
		/// checkKensinHeader fills them from XXComn.KikanInfo.
		/// </summary>
		private struct KensinHeaderRec {    // 特定健診情報明細レコード（ヘッダ項目）
			public string Key1;             // ファイル名用キー
			public string 受診者保険者番号;
			public string 受診者被保険者記号;
			public string 受診者被保険者番号;
			public string 受診者氏名;
			public string 受診者生年月日;
			public string 受診者性別;
			public string 受診者郵便番号;
			public string 受診者住所;
			public string 受診券整理番号;
			public string 受診券有効期限;
			public string 健診実施年月日;
			public string 健診機関番号;
			public string 健診機関名称;
			public string 健診機関郵便番号;
			public string 健診機関所在地;
			public string 健診機関電話番号;
			public string ファイル作成機関番号;
			public string ファイル作成機関名称;
			public string ファイル作成機関郵便番号;
			public string ファイル作成機関所在地;
			public string ファイル作成機関電話番号;
		}
		private KensinHeaderRec KensinHeader;

		/// <summary>
		/// Three parallel lists, with one entry per 17-character item column of the current row
		/// set. checkKensinBody may rewrite 項目データ entries (rounding, "L"/"H"), and xmlBodyMake
		/// writes the rewritten values.
		/// </summary>
		private struct KensinDataRec {  // 特定健診情報明細レコード（ボディ項目）
			public List<string> セクション;
			public List<string> 項目コード;
			public List<string> 項目データ;
		}
		private KensinDataRec KensinData;

		//------------------------------------------------------------------------------
		// コンストラクタ
		//------------------------------------------------------------------------------
		public Kensin() {
			XXComn = new XC.XXCommon();
			KensinComn = new KC.KensinCommon();
		}

		//------------------------------------------------------------------------------
		// デストラクタ
		//------------------------------------------------------------------------------
		~Kensin() {
			this.Dispose();
		}

		public void Dispose() {
			XXComn.Dispose();
			KensinComn.Dispose();
		}

		//------------------------------------------------------------------------------
		// メイン処理
		//------------------------------------------------------------------------------
		public int Exec(string[] args) {
			// Returns 0 once the row loop ends and -1 on any setup failure or an exception while
			// handling a row. Each failure after the report has been started writes an E line and
			// a 処理中断 end line and calls DeleteListFile before returning.
			int iRet = 0;
			string strRet = "";

			//----------------------------------------------------------
			// 初期処理
			//----------------------------------------------------------
			// ＸＸＣｏｍｍｏｎクラスの初期化
			strRet = XXComn.Init(args);
			// No report line is written here, because the execution report is only started after
			// XXComn.Init succeeds.
			if (!string.IsNullOrEmpty(strRet)) {
				iRet = -1;
				return iRet;
			}

			// When ログ削除フラグ is set, the previous report file and the list files are removed and a
			// new report is started, titled according to 実行モード.
			if (XXComn.ログ削除フラグ) {
				if (File.Exists(XXComn.LogFolderPath + XXComn.ExecReportFileName)) {
					File.Delete(XXComn.LogFolderPath + XXComn.ExecReportFileName);
				}
				XXComn.DeleteListFile();
				if (XXComn.実行モード != "特定健診_実績報告") {
					XXComn.InitExecReport("CC2xx 特定健診ＸＭＬ生成ログ");
				} else {
					XXComn.InitExecReport("CC2xx 実績報告ＸＭＬ生成ログ");
				}
			}
			XXComn.WriteExecReport("R", "", "特定健診情報ファイル作成処理 開始", "start");
			// ＫｅｎｓｉｎＣｏｍｍｏｎクラスの初期化
			strRet = KensinComn.Init(args, XXComn);
			// KensinComn.Init receives the already initialised XXComn.
			if (!string.IsNullOrEmpty(strRet)) {
				iRet = -1;
				XXComn.WriteExecReport("E", "", strRet);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return iRet;
			}
			// 起動パラメータチェック
			strRet = argsCheck(args);
			// argsCheck also sets ExecMode and the parameter defaults. It must therefore run
			// before GetKikanInfoData and KensinDefFileRead, which both branch on ExecMode.
			if (!string.IsNullOrEmpty(strRet)) {
				iRet = -1;
				XXComn.WriteExecReport("E", "", strRet);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return iRet;
			}
			// 機関情報取得
			if (ExecMode == ExecModeType.Normal) {
				// Normal mode passes both the file-creating and the default institution numbers,
				// while Report mode passes only the default one. Either number may still be null
				// if no option supplied it.
				strRet = XXComn.GetKikanInfoData(ファイル作成機関番号, デフォルト健診機関番号);
			} else {
				strRet = XXComn.GetKikanInfoData(デフォルト健診機関番号);
			}
			if (!string.IsNullOrEmpty(strRet)) {
				iRet = -1;
				XXComn.WriteExecReport("E", "", strRet);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return iRet;
			}
			// 健診定義ファイル＋項目定義ファイル読み込み
			strRet = KensinDefFileRead();
			// Besides the definition lists, this call loads the first XmlDoc template, so the row
			// loop cannot start without it.
			if (!string.IsNullOrEmpty(strRet)) {
				iRet = -1;
				XXComn.WriteExecReport("E", "", strRet);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return iRet;
			}
			// パラメータ「テンポラリフォルダクリア」がtrueならば、テンポラリフォルダクリア
			if (テンポラリフォルダクリア.ToLower() == "true") {
				// Clearing runs before any XML is written, so only output from earlier runs is
				// removed, and only when -x or a default parameter asks for it.
				if (!XXComn.DeleteFilesDirectories(XXComn.Xml_DataFolderPath)) {
					iRet = -1;
					XXComn.WriteExecReport("E", "", XXComn.Xml_DataFolderPath + " フォルダ内のクリーンアップに失敗しました。");
					XXComn.WriteExecReport("R", "", "処理中断", "end");
					XXComn.DeleteListFile();
					return iRet;
				}
			}
			// Both arrays are sized from the final file list, so csvFileReadInit can fill reader i
			// and csvFileRead can fill buffer i.
			CsvSrcReader = new StreamReader[CsvSrcFileNames.Count];
			CsvSrcReaderBuf = new string[CsvSrcFileNames.Count][];
			strRet = csvFileReadInit();
			if (!string.IsNullOrEmpty(strRet)) {
				iRet = -1;
				XXComn.WriteExecReport("E", "", strRet);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return iRet;
			}
			// Both list files are created if absent and then appended to, one line per row set.
			InitSsuccessList();
			InitSerrorList();
			// CSVデータファイル読み込み ループ処理
			while (csvFileRead()) {
				// xmlMake returning 0 means the XML is saved and the success list gets a line. Any
				// other result adds only an error-list line and saves nothing. An exception from
				// any step closes the readers and aborts the whole run.
				try {
					int iStatus = xmlMake();
					if (iStatus == 0) {
						xmlFileWrite();
						WriteSsuccessList();
					} else {
						WriteSerrorList();
					}
				} catch (Exception e)  {
					csvFileClose();
					iRet = -1;
					XXComn.WriteExecReport("E", "", e.Message);
					XXComn.WriteExecReport("R", "", "処理中断", "end");
					XXComn.DeleteListFile();
					return iRet;
				}
				// 次回に備えてXMLの雛形を読み込み直し
				if (ExecMode == ExecModeType.Normal) {
					// The reload is needed because the row just handled changed XmlDoc in place.
					// Without it, the next row would inherit the previous row's header values,
					// sections and observations.
					XmlDoc = XDocument.Load(XXComn.DefsSysFolderPath + KensinTempFileName);
				} else {
					XmlDoc = XDocument.Load(XXComn.DefsSysFolderPath + HoukokuTempFileName);
				}
			}
			// The loop ends when any file reaches its end or when the files' first fields stop
			// agreeing. No more row sets are read after that.
			csvFileClose();
			// パラメータ「変換元ファイル削除」がtrueならば、変換元のCSVファイルを削除する。
			if (変換元ファイル削除.ToLower() == "true") {
				// The result of csvFileDelete is not checked here, so a failed delete does not
				// change the return value.
				csvFileDelete();
			}
			XXComn.WriteExecReport("R", "", "特定健診情報ファイル作成処理 終了");
			return iRet;
		}

		//------------------------------------------------------------------------------
		// 特定健診情報ファイル作成
		//------------------------------------------------------------------------------
		private void xmlFileWrite() {
			// Builds the file name from fixed parts and the current row. For example, 健診機関番号
			// 1234567890, 実施区分コード 1, Key1 A01 and 保険者番号 00012345 give "h1234567890" + ファイル作成日 +
			// "01_A01_00012345.xml". Two rows with equal parts write to the same path, and the
			// later save replaces the earlier file.
			string strPrefix = "h";
			string strHcode = KensinHeader.健診機関番号;
			string strDate = ファイル作成日;
			string strDataFileNo = "0";
			string strKijyun = 実施区分コード;
			string strJoge ="_";
			string strKey1 = KensinHeader.Key1;
			string strSep = "_";
			string strHhknjaNo = KensinHeader.受診者保険者番号;
			string strSuffix = ".xml";
			// 特定健診情報ファイル作成
			XmlDoc.Save(XXComn.Xml_DataFolderPath + strPrefix + strHcode + strDate + strDataFileNo + strKijyun + strJoge + strKey1 + strSep + strHhknjaNo + strSuffix);
		}
		
		//------------------------------------------------------------------------------
		// CSVデータファイル前処理（CSVデータファイル Open ＆ バッファ領域初期化）
		//------------------------------------------------------------------------------
		private string csvFileReadInit() {
			// Opens every file from Csv_DataFolderPath as Shift_JIS and returns the first
			// exception message, or "" when all files open.
			string strRet = "";

			try {
				for (int i = 0; i < CsvSrcFileNames.Count; i++){
					CsvSrcReader[i] = new StreamReader(XXComn.Csv_DataFolderPath + CsvSrcFileNames[i], Encoding.GetEncoding("Shift_JIS"));
				}
			} catch (Exception e)  {
				return e.Message;
			}

			return strRet;
		}

		//------------------------------------------------------------------------------
		// CSVデータファイル１レコード分 読み込み
		//------------------------------------------------------------------------------
		private bool csvFileRead() {
			// Reads one line from every file even after an earlier file returned null, so all
			// readers stay in step. It returns false when any file is at its end. Each line is
			// split on every comma.
			bool strRet = true;
			string buf;
			char[] delimiter = new char[] { ',' };

			for (int i = 0; i < CsvSrcFileNames.Count; i++){
				buf = CsvSrcReader[i].ReadLine();
				if (buf != null) {
					CsvSrcReaderBuf[i] = buf.Split(delimiter);
				} else {
					strRet = false;
				}
			}

			// ともに読込めたら
			if (strRet && CsvSrcFileNames.Count > 1) {
				// With more than one file, the first field acts as the row key. For example, if
				// file 0 has "A01" but file 1 has "A02", this returns false and Exec stops the
				// loop rather than skipping that row.
				string record = CsvSrcReaderBuf[0][0];
				for (int i = 1; i < CsvSrcFileNames.Count; i++){
					if (record != CsvSrcReaderBuf[i][0]) {
						strRet = false;
						break;
					}
				}
			}
			return strRet;
		}

		//------------------------------------------------------------------------------
		// CSVデータファイル Close
		//------------------------------------------------------------------------------
		private string csvFileClose() {
			// Always returns "". It expects every reader slot to have been opened by
			// csvFileReadInit.
			string strRet = "";

			for (int i = 0; i < CsvSrcFileNames.Count; i++){
				CsvSrcReader[i].Close();
			}

			return strRet;
		}

		//------------------------------------------------------------------------------
		// CSVデータファイル 削除
		//------------------------------------------------------------------------------
		private string csvFileDelete() {
			// Deletes each listed source file that still exists and returns the first exception
			// message, or "".
			string strRet = "";

			try {
				for (int i = 0; i < CsvSrcFileNames.Count; i++){
					if (File.Exists(XXComn.Csv_DataFolderPath + CsvSrcFileNames[i])) {
						File.Delete(XXComn.Csv_DataFolderPath + CsvSrcFileNames[i]);
					}
				}
			} catch (Exception e)  {
				return e.Message;
			}

			return strRet;
		}

		//------------------------------------------------------------------------------
		// 起動パラメータチェック
		//------------------------------------------------------------------------------
		private string argsCheck(string[] args) {
			// Returns "" on success or the first parameter error message. All parameter fields end
			// up non-empty except ファイル作成機関番号 and デフォルト健診機関番号, which have no default.
			string strRet = "";

			// The list is created before defaultParamCheck runs, so that files named by the
			// default parameters have somewhere to go.
			CsvSrcFileNames = new List<string>();   // CSVデータファイル名リスト

			// デフォルトパラメータを取得
			defaultParamCheck();
			// Options start with "-". The flags -d and -x take no value, -f takes every following
			// argument up to the next dash, and the other options take the next argument. Because
			// the defaults were applied first, a later assignment here wins. For example, default
			// "-e 2" and command line "-e 3" give 実施区分コード "3".
			for (int i = 0; i < args.Length; i++) {
				if (i == 0) {
					// Only args[0] decides the mode, and only an exact match selects Report.
					ExecMode = ExecModeType.Normal;
					if (args[0] == "特定健診_実績報告") {
						ExecMode = ExecModeType.Report;
					}
				}
				if (args[i].IndexOf("-") == 0) {
					if (args[i] == "-f") {
						// Clearing makes a command-line -f replace the file list taken from the
						// default parameters instead of adding to it.
						CsvSrcFileNames.Clear();
						for (int j = i+1; j < args.Length; j++) {
							if (args[j].IndexOf("-") == 0) {
								break;
							} else {
								CsvSrcFileNames.Add(args[j]);
							}
						}
					} else if (args[i] == "-d") {
						変換元ファイル削除 = "true";
					} else if (args[i] == "-x") {
						テンポラリフォルダクリア = "true";
					} else {
						// A value starting with "-" is treated as the next option, so the option
						// is then left unset. An option as the last argument is left unset too.
						if (i + 1 < args.Length && args[i+1].IndexOf("-") != 0){
							switch (args[i]) {
							case "-e":
								実施区分コード = args[i+1];
								break;
							case "-h":
								報告区分コード = args[i+1];
								break;
							case "-k1":
								ファイル作成機関番号 = args[i+1];
								break;
							case "-k2":
								デフォルト健診機関番号 = args[i+1];
								break;
							case "-m":
								データチェックモード = args[i+1];
								break;
							case "-p":
								プログラム種別コード = args[i+1];
								break;
							case "-t":
								ファイル作成日 = args[i+1];
								break;
							case "-T":
								文書発行日 = args[i+1];
								break;
							case "-v":
								ファイル出力モード = args[i+1];
								break;
							}
						}
					}
				}
			}
			// Checked after both sources are parsed, so a default -f alone satisfies this rule.
			if (CsvSrcFileNames.Count == 0) {
				strRet = "パラメータ異常：変換元CSVデータファイルが指定されてません。";
				return strRet;
			}
			foreach (string csvEach in CsvSrcFileNames) {
				// Each name is resolved against Csv_DataFolderPath, the same folder
				// csvFileReadInit and csvFileDelete use.
				if (!File.Exists(XXComn.Csv_DataFolderPath + csvEach)) {
					strRet = "パラメータ異常：変換元(=" + csvEach + ")のCSVデータファイルがありません。";
					return strRet;
				}
			}

			// 指定されていないパラメータ、またはデフォルト値の設定
			if (string.IsNullOrEmpty(変換元ファイル削除)) {
				変換元ファイル削除 = "false";
			}
			// An unset value becomes "1". A value that is given must convert through DecimalConv
			// to a number from 1 to 4 inclusive.
			if (string.IsNullOrEmpty(実施区分コード)) {
				実施区分コード = "1";
			} else {
				if (XXComn.DecimalConv(実施区分コード) < 1 || XXComn.DecimalConv(実施区分コード) > 4) {
					strRet = "パラメータ異常：実施区分コード(=" + 実施区分コード + ")";
					return strRet;
				}
			}
			if (string.IsNullOrEmpty(報告区分コード)) {
				報告区分コード = "10";
			} else {
				// Only the eight listed codes are accepted, as exact strings, so "010" is rejected
				// even though it could be read as 10.
				if (報告区分コード != "10" && 報告区分コード != "21" && 報告区分コード != "22" && 報告区分コード != "23" && 報告区分コード != "24" && 報告区分コード != "30" && 報告区分コード != "40" && 報告区分コード != "90") {
					strRet = "パラメータ異常：報告区分コード(=" + 報告区分コード + ")";
					return strRet;
				}
			}
			if (string.IsNullOrEmpty(データチェックモード)) {
				// The default "e" only reports a format mismatch in checkKensinBody. "r", "c" and
				// "f" round the value half away from zero, round it up or cut it down.
				データチェックモード = "e";
			} else {
				if (データチェックモード != "r" && データチェックモード != "c" && データチェックモード != "f" && データチェックモード != "e") {
					strRet = "パラメータ異常：データチェックモード(=" + データチェックモード + ")";
					return strRet;
				}
			}
			if (string.IsNullOrEmpty(プログラム種別コード)) {
				// Only the nine three-digit codes listed are accepted, as exact strings.
				プログラム種別コード = "010";
			} else {
				if (プログラム種別コード != "000" && プログラム種別コード != "010" && プログラム種別コード != "020" && プログラム種別コード != "030" && プログラム種別コード != "040" && プログラム種別コード != "050" && プログラム種別コード != "060" && プログラム種別コード != "090" && プログラム種別コード != "990") {
					strRet = "パラメータ異常：プログラム種別コード(=" + プログラム種別コード + ")";
					return strRet;
				}
			}
			if (string.IsNullOrEmpty(ファイル作成日)) {
				// An unset date defaults to today in yyyyMMdd form. A given date must pass
				// XXComn.IsDateTime and is used exactly as given.
				ファイル作成日 = DateTime.Now.ToString("yyyyMMdd");
			} else {
				if (!(XXComn.IsDateTime(ファイル作成日))) {
					strRet = "パラメータ異常：ファイル作成日(=" + ファイル作成日 + ")";
					return strRet;
				}
			}
			if (string.IsNullOrEmpty(文書発行日)) {
				文書発行日 = DateTime.Now.ToString("yyyyMMdd");
			} else {
				if (!(XXComn.IsDateTime(文書発行日))) {
					strRet = "パラメータ異常：文書発行日(=" + 文書発行日 + ")";
					return strRet;
				}
			}
			// Any non-empty value is accepted here. Only "1" changes what xmlMake does.
			if (string.IsNullOrEmpty(ファイル出力モード)) {
				ファイル出力モード = "1";
			}
			if (string.IsNullOrEmpty(テンポラリフォルダクリア)) {
				テンポラリフォルダクリア = "false";
			}

			return strRet;
		}

		//------------------------------------------------------------------------------
		// デフォルトパラメータチェック
		//------------------------------------------------------------------------------
		private void defaultParamCheck() {
			// Uses the same option grammar as argsCheck, but without mode detection, and -f adds
			// to the list rather than clearing it. A value option followed by another option or at
			// the end of the list is ignored.
			string[] defaultArgs;
			defaultArgs = XXComn.GetDefaultParam();
			for (int i = 0; i < defaultArgs.Length; i++) {
				if (defaultArgs[i].IndexOf("-") == 0) {
					if (defaultArgs[i] == "-f") {
						for (int j = i+1; j < defaultArgs.Length; j++) {
							if (defaultArgs[j].IndexOf("-") == 0) {
								break;
							} else {
								CsvSrcFileNames.Add(defaultArgs[j]);
							}
						}
					} else if (defaultArgs[i] == "-d") {
						変換元ファイル削除 = "true";
					} else if (defaultArgs[i] == "-x") {
						テンポラリフォルダクリア = "true";
					} else {
						if (i + 1 < defaultArgs.Length && defaultArgs[i+1].IndexOf("-") != 0){
							switch (defaultArgs[i]) {
							case "-e":
								実施区分コード = defaultArgs[i+1];
								break;
							case "-h":
								報告区分コード = defaultArgs[i+1];
								break;
							case "-k1":
								ファイル作成機関番号 = defaultArgs[i+1];
								break;
							case "-k2":
								デフォルト健診機関番号 = defaultArgs[i+1];
								break;
							case "-m":
								データチェックモード = defaultArgs[i+1];
								break;
							case "-p":
								プログラム種別コード = defaultArgs[i+1];
								break;
							case "-t":
								ファイル作成日 = defaultArgs[i+1];
								break;
							case "-T":
								文書発行日 = defaultArgs[i+1];
								break;
							case "-v":
								ファイル出力モード = defaultArgs[i+1];
								break;
							}
						}
					}
				}
			}
		}

		//------------------------------------------------------------------------------
		// 健診定義ファイル＋項目定義ファイル読み込み
		//------------------------------------------------------------------------------
		private string KensinDefFileRead() {
			// Loads, in order, the column definitions, the item info, the required and optional
			// section/item tables, and the template. It returns the first missing-file message and
			// leaves later steps undone.
			string strRet = "";

			StreamReader CsvFile;
			string buf, ikeyKikan, ikeyJLAC;
			string[] buf2;
			int minimunMatchLen;

			// 健診定義ファイル
			string FileName;
			if (ExecMode == ExecModeType.Normal) {
				FileName = KensinDefFileName;    // 通常処理時
			} else {
				FileName = HoukokuDefFileName;   // 実績報告時
			}
			if (!File.Exists(XXComn.DefsFolderPath + FileName)) {
				if (ExecMode == ExecModeType.Normal) {
					strRet = "KensinDef.csvファイルがありません。";
				} else {
					strRet = "HoukokuKDef.csvファイルがありません。";
				}
				return strRet;
			}
			CsvFile = new StreamReader(XXComn.DefsFolderPath + FileName, Encoding.GetEncoding("Shift_JIS"));
			KensinDefListRec defTmp;
			KensinDefRec iKensinDef;
			// Rows with exactly 14 fields whose first field passes IsDecimal(…, 1) are
			// definitions. A row whose column 3 equals 1 starts a new block whose FileNo comes
			// from column 2, after pushing the previous block. Every qualifying row, including
			// that starting row, is appended to the current block. For example, rows (file 1, col
			// 1), (file 1, col 2), (file 2, col 1) give two blocks with 2 and 1 items.
			iKensinDef.FileNo = 0;
			iKensinDef.Item = new List<KensinDefListRec>();
			KensinDef = new List<KensinDefRec>();   // CSVファイル定義
			KensinCheckDef = default(KensinCheckDefRec);
			KensinCheckDef.Key = new List<string>();
			KensinCheckDef.CheckFlag = new List<string>();
			KensinCheckDef.CheckGroup = new List<string>();
			KensinCheckDef.CheckItemCode = new List<string>();
			int FileNoNum = 0;
			bool FileNoNumFlag = false;
			int itemIdx;
			string checkFlag;
			string checkGroup;
			while ((buf = CsvFile.ReadLine()) != null) {
				buf2 = buf.Split(',');
				if (buf2.Length == 14 && XXComn.IsDecimal(buf2[0],1)) {
					//--------------------------------------------------------------------
					// 健診定義
					//--------------------------------------------------------------------
					if (XXComn.IsDecimal(buf2[1],1) && XXComn.IsDecimal(buf2[2]) && XXComn.DecimalConv(buf2[2]) == 1) {
						// The first starting row replaces Item with a new list, so qualifying rows
						// that appear before it are discarded.
						if (FileNoNum == 0) {
							FileNoNum = (int)XXComn.DecimalConv(buf2[1]);
							iKensinDef.FileNo = FileNoNum;
							iKensinDef.Item = new List<KensinDefListRec>();
						} else if (FileNoNum != 0) {
							KensinDef.Add(iKensinDef);
							FileNoNum = (int)XXComn.DecimalConv(buf2[1]);
							iKensinDef.FileNo = FileNoNum;
							iKensinDef.Item = new List<KensinDefListRec>();
							// The flag is cleared after a push and set again when the next row is
							// added. It records whether the current block still holds rows that
							// have not been added to KensinDef.
							FileNoNumFlag = false;
						}
					}

					defTmp.ColNo = (int)XXComn.DecimalConv(buf2[2]);
					defTmp.NegationInd = buf2[8];
					defTmp.SectionCode = buf2[9];
					defTmp.JLAC = buf2[10];
					defTmp.ItemName = buf2[11];
					defTmp.XMLCheckCode = buf2[12];
					defTmp.CheckType = buf2[13];
					iKensinDef.Item.Add(defTmp);
					FileNoNumFlag = true;

					// 項目間チェック定義
					checkFlag = buf2[6];
					checkGroup = buf2[7];
					if (!string.IsNullOrEmpty(checkFlag)) {
						if (string.IsNullOrEmpty(checkGroup)) {
							checkGroup = buf2[10] + " " + buf2[11];
						}
						itemIdx = KensinCheckDef.Key.FindIndex(s => s == checkFlag + "_" + checkGroup);
						if (itemIdx == -1) {
							KensinCheckDef.Key.Add(checkFlag + "_" + checkGroup);
							KensinCheckDef.CheckFlag.Add(checkFlag);
							KensinCheckDef.CheckGroup.Add(checkGroup);
							KensinCheckDef.CheckItemCode.Add(buf2[10]);
						} else {
							KensinCheckDef.CheckItemCode[itemIdx] = KensinCheckDef.CheckItemCode[itemIdx] + "," + buf2[10];
						}
					}
				}
			}
			// Adds the last block, which no later starting row pushed.
			if (FileNoNumFlag) {
				KensinDef.Add(iKensinDef);
			}
			CsvFile.Close();

			// 標準項目情報定義ファイル
			if (!File.Exists(XXComn.DefsFolderPath + KensinItemInfoFileName)) {
				strRet = "KensinItemInfo.csvファイルがありません。";
				return strRet;
			}
			CsvFile = new StreamReader(XXComn.DefsFolderPath + KensinItemInfoFileName, Encoding.GetEncoding("Shift_JIS"));
			KensinItemInfoListRec infoTmp;
			KensinItemInfoRec iKensinItemInfo;
			iKensinItemInfo.Kikan = "";
			iKensinItemInfo.Item = new List<KensinItemInfoListRec>();
			KensinItemInfo = new List<KensinItemInfoRec>();   // CSVファイル定義
			string KikanNum = "";
			bool KikanNumFlag = false;
			while ((buf = CsvFile.ReadLine()) != null) {
				buf2 = buf.Split(',');
				// Item-info rows need 10 fields and a 17-character first field not starting with
				// '#'. A row whose second field is 健診機関番号 starts a new institution block keyed by
				// its first field. Other rows are items of the current block, and item rows before
				// the first header row are dropped when that header replaces Item.
				if (buf2.Length == 10 && buf2[0].Length == 17 && buf2[0].IndexOf('#') != 0) {
					//--------------------------------------------------------------------
					// 標準項目情報定義
					//--------------------------------------------------------------------
					if (buf2[1] == "健診機関番号") {
						if (KikanNum == "") {
							KikanNum = buf2[0];
							iKensinItemInfo.Kikan = KikanNum;
							iKensinItemInfo.Item = new List<KensinItemInfoListRec>();
						} else if (KikanNum != "") {
							KensinItemInfo.Add(iKensinItemInfo);
							KikanNum = buf2[0];
							iKensinItemInfo.Kikan = KikanNum;
							iKensinItemInfo.Item = new List<KensinItemInfoListRec>();
							KikanNumFlag = false;
						}
					} else {
						infoTmp.JLAC10 = buf2[0];
						infoTmp.Name = buf2[1];
						// Columns 3–6 are the male and female low/high limits. Columns 7–8 are the
						// input range used by checkKensinBody to turn values into "L"/"H".
						if (XXComn.IsDecimal(buf2[2]) && XXComn.IsDecimal(buf2[3]) && XXComn.IsDecimal(buf2[4]) && XXComn.IsDecimal(buf2[5])) {
							infoTmp.CheckStandardValue = true;
						} else {
							infoTmp.CheckStandardValue = false;
						}
						infoTmp.Mlow = XXComn.DecimalConv(buf2[2]);
						infoTmp.Mhigh = XXComn.DecimalConv(buf2[3]);
						infoTmp.Flow = XXComn.DecimalConv(buf2[4]);
						infoTmp.Fhigh = XXComn.DecimalConv(buf2[5]);
						if (XXComn.IsDecimal(buf2[6]) && XXComn.IsDecimal(buf2[7])) {
							infoTmp.CheckInputValue = true;
						} else {
							infoTmp.CheckInputValue = false;
						}
						infoTmp.InputLow = XXComn.DecimalConv(buf2[6]);
						infoTmp.InputHigh = XXComn.DecimalConv(buf2[7]);
						infoTmp.Method = buf2[8];
						infoTmp.Unit = buf2[9];
						iKensinItemInfo.Item.Add(infoTmp);
						KikanNumFlag = true;
					}
				}
			}
			// Adds the last institution block if it gained items after the most recent push.
			if (KikanNumFlag) {
				KensinItemInfo.Add(iKensinItemInfo);
			}
			CsvFile.Close();

			// XMLhcdatXX用定義ファイル
			if (!File.Exists(XXComn.DefsSysFolderPath + XMLhc08tabFileName)) {
				strRet = "XMLhc08tab.csvファイルがありません。";
				return strRet;
			}
			CsvFile = new StreamReader(XXComn.DefsSysFolderPath + XMLhc08tabFileName, Encoding.GetEncoding("Shift_JIS"));
			XMLhc08xxxListRec xmlhcTmp;
			XMLhc08tab = default(XMLhc08xxxRec);
			XMLhc08tab.JLAC10 = new List<string>();
			XMLhc08tab.Item = new List<XMLhc08xxxListRec>();
			while ((buf = CsvFile.ReadLine()) != null) {
				buf2 = buf.Split(',');
				// Only rows with exactly 20 fields whose first field is numeric are taken. Column
				// 4 becomes the lookup key in JLAC10.
				if (buf2.Length == 20 && XXComn.IsDecimal(buf2[0])) {
					//--------------------------------------------------------------------
					// SectionItem
					//--------------------------------------------------------------------
					xmlhcTmp.Name = buf2[4];
					xmlhcTmp.DataType = buf2[6];
					xmlhcTmp.Length = (int)XXComn.DecimalConv(buf2[7]);
					// Stores the converted .NET format, so checkKensinBody can pass Format
					// straight to decimal.ToString.
					xmlhcTmp.Format = CreateFormat(buf2[8]);
					xmlhcTmp.UUCMunit = buf2[10];
					xmlhcTmp.AuthorJLAC = buf2[11];
					xmlhcTmp.GroupIdent = buf2[12];
					xmlhcTmp.GroupCode = buf2[13];
					xmlhcTmp.MethodCode = buf2[16];
					xmlhcTmp.ResultOID = buf2[17];
					XMLhc08tab.JLAC10.Add(buf2[3]);
					XMLhc08tab.Item.Add(xmlhcTmp);
				}
			}
			CsvFile.Close();

			// XMLhcextXX用定義ファイル
			XMLhc08ext = default(XMLhc08xxxRec);
			XMLhc08ext.JLAC10 = new List<string>();
			XMLhc08ext.Item = new List<XMLhc08xxxListRec>();
			if (File.Exists(XXComn.DefsSysFolderPath + XMLhc08extFileName)) {
				CsvFile = new StreamReader(XXComn.DefsSysFolderPath + XMLhc08extFileName, Encoding.GetEncoding("Shift_JIS"));
				while ((buf = CsvFile.ReadLine()) != null) {
					buf2 = buf.Split(',');
					if (buf2.Length == 20 && XXComn.IsDecimal(buf2[0])) {
						//--------------------------------------------------------------------
						// SectionItem
						//--------------------------------------------------------------------
						xmlhcTmp.Name = buf2[4];
						xmlhcTmp.DataType = buf2[6];
						xmlhcTmp.Length = (int)XXComn.DecimalConv(buf2[7]);
						xmlhcTmp.Format = CreateFormat(buf2[8]);
						xmlhcTmp.UUCMunit = buf2[10];
						xmlhcTmp.AuthorJLAC = buf2[11];
						xmlhcTmp.GroupIdent = buf2[12];
						xmlhcTmp.GroupCode = buf2[13];
						xmlhcTmp.MethodCode = buf2[16];
						xmlhcTmp.ResultOID = buf2[17];
						XMLhc08ext.JLAC10.Add(buf2[3]);
						XMLhc08ext.Item.Add(xmlhcTmp);
					}
				}
				CsvFile.Close();
			}

			// 特定健診情報XMLひな形ファイル
			if (ExecMode == ExecModeType.Normal) {
				if (!File.Exists(XXComn.DefsSysFolderPath + KensinTempFileName)) {
					strRet = "HCtemplate.xmlファイルがありません。";
					return strRet;
				}
				XmlDoc = XDocument.Load(XXComn.DefsSysFolderPath + KensinTempFileName);   // XMLひな形読み込み
			} else {
				if (!File.Exists(XXComn.DefsSysFolderPath + HoukokuTempFileName)) {
					strRet = "AHCtemplate.xmlファイルがありません。";
					return strRet;
				}
				XmlDoc = XDocument.Load(XXComn.DefsSysFolderPath + HoukokuTempFileName);   // XMLひな形読み込み
			}

			return strRet;
		}

		//------------------------------------------------------------------------------
		// CreateFormat : XMLの項目の値フォーマット作成
		//------------------------------------------------------------------------------
		// 引数 : XML整形式のフォーマット
		// 
		//                         ＸＭＬ整形式    C#整形式
		// 数字有効桁数を数える      0               #
		// 値がなければ'0'を置く      0               0
		// 小数点が入る                .               .
		// 小数点以下の有効桁数を数える 0            0
		//
		// 戻り値 : String － C#の数値書式文字列。
		//                    引数が空の場合は空文字。
		//------------------------------------------------------------------------------
		private string CreateFormat(string Format) {
			// Turns a template such as "000.0" into a .NET format: digits just before the point
			// and all after it become "0", other digits become "#". Tracing "000.0" (point at
			// index 3) gives "##0.0". Without a point, only the last digit is "0", so "000" gives
			// "##0". Characters are treated as digits without being inspected.
			if (string.IsNullOrEmpty(Format)) {
				return "";
			}
			StringBuilder str = new StringBuilder();
			int d = Format.IndexOf('.');
			for (int i = 0; i < Format.Length; i++) {
				if (d == i) {
					str.Append(".");
				} else {
					if (d > -1) {
						if (d < i || d-1 == i) {
							str.Append("0");
							continue;
						}
					}
					if (d == -1 && i+1 == Format.Length) {
						str.Append("0");
					} else {
						str.Append("#");
					}
				}
			}
			return str.ToString();
		}

		//------------------------------------------------------------------------------
		// 作成完了リストファイル初期化
		//------------------------------------------------------------------------------
		private void InitSsuccessList() {
			// Creates an empty list file only if none exists, so an existing file keeps its lines
			// and WriteSsuccessList appends to it.
			if (XXComn.実行モード != "特定健診_実績報告") {
		    	if (!File.Exists(XXComn.LogFolderPath + XXComn.SsuccessListFileName)) {
					File.Create(XXComn.LogFolderPath + XXComn.SsuccessListFileName).Close();
		    	}
			} else {
		    	if (!File.Exists(XXComn.LogFolderPath + XXComn.HsuccessListFileName1)) {
					File.Create(XXComn.LogFolderPath + XXComn.HsuccessListFileName1).Close();
		    	}
			}
		}

		//------------------------------------------------------------------------------
		// 作成完了リストファイル書き込み
		//------------------------------------------------------------------------------
		private void WriteSsuccessList() {
			if (XXComn.実行モード != "特定健診_実績報告") {
				// Writes one line per row set: Key1 left-padded with spaces to 12 characters, a
				// comma, then 受診者氏名. For example, "A01" becomes nine spaces followed by "A01,".
				using (var sw = new StreamWriter(XXComn.LogFolderPath + XXComn.SsuccessListFileName, true, Encoding.GetEncoding("Shift-Jis"))) {
					sw.Write(KensinHeader.Key1.PadLeft(12, ' ') + ",");
					sw.Write(KensinHeader.受診者氏名);
					sw.Write(Environment.NewLine);
					sw.Flush();
				}
			} else {
				using (var sw = new StreamWriter(XXComn.LogFolderPath + XXComn.HsuccessListFileName1, true, Encoding.GetEncoding("Shift-Jis"))) {
					sw.Write(KensinHeader.Key1.PadLeft(12, ' ') + ",");
					sw.Write(KensinHeader.受診者氏名);
					sw.Write(Environment.NewLine);
					sw.Flush();
				}
			}
		}
		
		//------------------------------------------------------------------------------
		// エラーリストファイル初期化
		//------------------------------------------------------------------------------
		private void InitSerrorList() {
			// Mirrors InitSsuccessList for the error list, choosing the file by 実行モード.
			if (XXComn.実行モード != "特定健診_実績報告") {
				if (!File.Exists(XXComn.LogFolderPath + XXComn.SerrorListFileName)) {
					File.Create(XXComn.LogFolderPath + XXComn.SerrorListFileName).Close();
				}
			} else {
				if (!File.Exists(XXComn.LogFolderPath + XXComn.HerrorListFileName1)) {
					File.Create(XXComn.LogFolderPath + XXComn.HerrorListFileName1).Close();
				}
			}
		}

		//------------------------------------------------------------------------------
		// エラーリストファイル書き込み
		//------------------------------------------------------------------------------
		private void WriteSerrorList() {
			if (XXComn.実行モード != "特定健診_実績報告") {
				// Uses the same line format as WriteSsuccessList, written to the error list of the
				// current 実行モード.
				using (var sw = new StreamWriter(XXComn.LogFolderPath + XXComn.SerrorListFileName, true, Encoding.GetEncoding("Shift-Jis"))) {
					sw.Write(KensinHeader.Key1.PadLeft(12, ' ') + ",");
					sw.Write(KensinHeader.受診者氏名);
					sw.Write(Environment.NewLine);
					sw.Flush();
				}
			} else {
				using (var sw = new StreamWriter(XXComn.LogFolderPath + XXComn.HerrorListFileName1, true, Encoding.GetEncoding("Shift-Jis"))) {
					sw.Write(KensinHeader.Key1.PadLeft(12, ' ') + ",");
					sw.Write(KensinHeader.受診者氏名);
					sw.Write(Environment.NewLine);
					sw.Flush();
				}
			}
		}

		//----------------------------------------------------------
		// xmlMake : 特定健診ＸＭＬ作成
		//----------------------------------------------------------
		private int xmlMake() {
			// Returns 0 when XML was built and -1 when the checks found errors and ファイル出力モード is
			// not "1". setKensinDataRec must run first, and the checks must run before the XML
			// steps, because they pad, fill and rewrite the values that xmlHeaderMake and
			// xmlBodyMake write.
			int iRet = 0;

			setKensinDataRec();	// 健診情報レコードにデータ格納

			// Report entries set by the two checks are gathered between InitExecReportData and
			// WriteExecReportData.
			XXComn.InitExecReportData();
			// Both checks are called before the result is tested, so body messages are recorded
			// even when the header already failed.
			bool header = checkKensinHeader();	// ヘッダチェック
			bool body = checkKensinBody();	// ボディチェック(基本チェック)
			XXComn.WriteExecReportData();
			if ((header || body) && (ファイル出力モード != "1")) {
				iRet = -1;
				return iRet;
			}

			// ヘッダ部編集
			xmlHeaderMake();

			// プログラム種別コードの変更
			var procTpCode = from e in XmlDoc.Root.Elements(KSNS + "documentationOf").Elements(KSNS + "serviceEvent").Elements(KSNS + "code") where (string)e.Attribute("codeSystem") == "1.2.392.200119.6.1002" select e;
			// Single throws unless the template has exactly one matching code element. Exec
			// catches that exception and aborts the whole run.
			procTpCode.Single().Attribute("code").Value = プログラム種別コード;

			// ＸＭＬデータ部(optionalな'section'が項目毎に出力される）初期化
			var section = from e in XmlDoc.Root.Elements(KSNS + "component").Elements(KSNS + "structuredBody").Elements(KSNS + "component") select e;
			// Removes the template's placeholder body component, so that xmlSectionMake adds
			// sections only for items that have data. Single throws if the template holds more
			// than one.
			if (section.Count() > 0) {
				section.Single().Remove();
			}

			// ＸＭＬデータ部 編集
			for (int dataIdx = 0; dataIdx < KensinData.項目コード.Count; dataIdx++) {
				xmlBodyMake(dataIdx);
			}
			return iRet;	// 正常終了
		}

		//----------------------------------------------------------
		// setKensinDataRec : 特定健診情報レコードにテータ格納
		//----------------------------------------------------------
		private void setKensinDataRec() {
			// KensinData.KensinHeaderの初期化
			KensinHeader = default(KensinHeaderRec);
			// Every header field is reset to "" so that values from the previous row set never
			// carry over and the checks see empty rather than null strings.
			KensinHeader.Key1 = "";
			KensinHeader.受診者保険者番号 = "";
			KensinHeader.受診者被保険者記号 = "";
			KensinHeader.受診者被保険者番号 = "";
			KensinHeader.受診者氏名 = "";
			KensinHeader.受診者生年月日 = "";
			KensinHeader.受診者性別 = "";
			KensinHeader.受診者郵便番号 ="";
			KensinHeader.受診者住所 = "";
			KensinHeader.受診券整理番号 = "";
			KensinHeader.受診券有効期限 = "";
			KensinHeader.健診実施年月日 = "";
			KensinHeader.健診機関番号 = "";
			KensinHeader.健診機関名称 = "";
			KensinHeader.健診機関郵便番号 = "";
			KensinHeader.健診機関所在地 = "";
			KensinHeader.健診機関電話番号 = "";
			KensinHeader.ファイル作成機関番号 = "";
			KensinHeader.ファイル作成機関名称 = "";
			KensinHeader.ファイル作成機関郵便番号 = "";
			KensinHeader.ファイル作成機関所在地 = "";
			KensinHeader.ファイル作成機関電話番号 = "";

			// KensinData.KensinDataの初期化
			KensinData = default(KensinDataRec);
			// New lists for every row set, so entries from the previous row set never leak into
			// this one.
			KensinData.セクション = new List<string>();
			KensinData.項目コード = new List<string>();
			KensinData.項目データ = new List<string>();

			// CSVバッファーの値を設定
			for (int i = 0; i < KensinDef.Count; i++) {
				for (int j = 0; j < KensinDef[i].Item.Count; j++) {
					// ColNo is 1-based. A line with fewer fields than ColNo, or more definition
					// blocks than source files, throws here, and Exec turns that into a run abort.
					string tmpData = CsvSrcReaderBuf[i][KensinDef[i].Item[j].ColNo - 1];
					string strLength = KensinDef[i].Item[j].JLAC;
					// A definition row is a body item when its code has 17 characters and its name
					// is non-empty. Otherwise the code field is treated as a header tag. Tags not
					// listed below are ignored.
					if (strLength.Length == 17 && KensinDef[i].Item[j].ItemName.Length > 0) {
						KensinData.セクション.Add(KensinDef[i].Item[j].SectionCode);
						KensinData.項目コード.Add(strLength);
						KensinData.項目データ.Add(tmpData);
					} else {
						switch (strLength) {
						case "KEY1":
							KensinHeader.Key1 = tmpData;
							break;
						case "受診者保険者番号": // 受診者保険者番号
							KensinHeader.受診者保険者番号 = tmpData;
							break;
						case "受診者被保険者記号": // 受診者被保険者記号
							KensinHeader.受診者被保険者記号 = tmpData;
							break;
						case "受診者被保険者番号": // 受診者被保険者番号
							KensinHeader.受診者被保険者番号 = tmpData;
							break;
						case "受診者氏名": // 受診者氏名
							KensinHeader.受診者氏名 = tmpData;
							break;
						case "受診者生年月日": // 受診者生年月日
							KensinHeader.受診者生年月日 = tmpData;
							break;
						case "受診者性別": // 受診者性別
							KensinHeader.受診者性別 = tmpData;
							break;
						case "受診者郵便番号": // 受診者郵便番号
							KensinHeader.受診者郵便番号 = tmpData;
							break;
						case "受診者住所": // 受診者住所
							KensinHeader.受診者住所 = tmpData;
							break;
						case "受診券整理番号": // 受診券整理番号
							KensinHeader.受診券整理番号 = tmpData;
							break;
						case "受診券有効期限": // 受診券有効期限
							KensinHeader.受診券有効期限 = tmpData;
							break;
						case "健診実施年月日": // 健診実施年月日
							KensinHeader.健診実施年月日 = tmpData;
							break;
						case "健診機関番号": // 健診機関番号
							KensinHeader.健診機関番号 = tmpData;
							break;
						case "健診機関名称": // 健診機関名称
							KensinHeader.健診機関名称 = tmpData;
							break;
						case "健診機関郵便番号": // 健診機関郵便番号
							KensinHeader.健診機関郵便番号 = tmpData;
							break;
						case "健診機関所在地": // 健診機関所在地
							KensinHeader.健診機関所在地 = tmpData;
							break;
						case "健診機関電話番号": // 健診機関電話番号
							KensinHeader.健診機関電話番号 = tmpData;
							break;
						case "ファイル作成機関番号": // ファイル作成機関番号
							KensinHeader.ファイル作成機関番号 = tmpData;
							break;
						case "ファイル作成機関名称": // ファイル作成機関名称
							KensinHeader.ファイル作成機関名称 = tmpData;
							break;
						case "ファイル作成機関郵便番号": // ファイル作成機関郵便番号
							KensinHeader.ファイル作成機関郵便番号 = tmpData;
							break;
						case "ファイル作成機関所在地": // ファイル作成機関所在地
							KensinHeader.ファイル作成機関所在地 = tmpData;
							break;
						case "ファイル作成機関電話番号": // ファイル作成機関電話番号
							KensinHeader.ファイル作成機関電話番号 = tmpData;
							break;
						}
					}
				}
			}
		}

		//----------------------------------------------------------
		// checkKensinHeader : 特定健診情報ヘッダチェック
		//----------------------------------------------------------
		// 戻り値：bool
		//----------------------------------------------------------
		private bool checkKensinHeader() {
			// Returns true when any error (E) was reported, while warnings (W) leave the result
			// unchanged. It can also change KensinHeader: it pads 受診者保険者番号 and fills blank
			// institution fields from XXComn.KikanInfo.
			bool ret = false;
			string msg = "";
			string key1 = KensinHeader.Key1;

			// 受診者保険者番号
			if (string.IsNullOrEmpty(KensinHeader.受診者保険者番号)) {
				XXComn.SetExecReportData("E", key1, "受診者保険者番号", XC.XXCommon.ExecReportType.BlankError);
				ret = true;
			} else if (!XXComn.CheckItemDecimal(KensinHeader.受診者保険者番号, ref msg)) {
				XXComn.SetExecReportData("E", key1, "受診者保険者番号" + msg, XC.XXCommon.ExecReportType.LengthError);
				ret = true;
			} else if (!XXComn.CheckItemLength(KensinHeader.受診者保険者番号, 0, 8, ref msg)) {
				XXComn.SetExecReportData("E", key1, "受診者保険者番号" + msg, XC.XXCommon.ExecReportType.LengthError);
				ret = true;
			} else if (KensinHeader.受診者保険者番号.Length != 8) {
				// Padding happens only after the value passed the numeric and 8-character checks.
				// For example, "12345" becomes "00012345", which xmlHeaderMake and the file name
				// then use.
				KensinHeader.受診者保険者番号 = KensinHeader.受診者保険者番号.PadLeft(8, '0');	// ８桁で0を左0詰め
			}

			// 受診者被保険者記号（通常ファイルのみ判定あり）
			if (ExecMode == ExecModeType.Normal) {
				// In Report mode these patient fields are neither checked nor written by
				// xmlHeaderMake.
				if (string.IsNullOrEmpty(KensinHeader.受診者被保険者記号)) {
					XXComn.SetExecReportData("W", key1, "受診者被保険者記号", XC.XXCommon.ExecReportType.BlankWarn);
				} else if (!XXComn.CheckItemMixCharSize(KensinHeader.受診者被保険者記号, ref msg)) {
					XXComn.SetExecReportData("E", key1, "受診者被保険者記号" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemBlank(KensinHeader.受診者被保険者記号, ref msg)) {
					XXComn.SetExecReportData("E", key1, "受診者被保険者記号" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemByte(KensinHeader.受診者被保険者記号, 0, 40, ref msg)) {
					XXComn.SetExecReportData("E", key1, "受診者被保険者記号" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				}
			}
			// 受診者被保険者番号（通常ファイルのみ判定あり）
			if (ExecMode == ExecModeType.Normal) {
				if (string.IsNullOrEmpty(KensinHeader.受診者被保険者番号)) {
					XXComn.SetExecReportData("E", key1, "受診者被保険者番号", XC.XXCommon.ExecReportType.BlankError);
					ret = true;
				} else if (!XXComn.CheckItemMixCharSize(KensinHeader.受診者被保険者番号, ref msg)) {
					XXComn.SetExecReportData("E", key1, "受診者被保険者番号" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemBlank(KensinHeader.受診者被保険者番号, ref msg)) {
					XXComn.SetExecReportData("E", key1, "受診者被保険者番号" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemByte(KensinHeader.受診者被保険者番号, 0, 40, ref msg)) {
					XXComn.SetExecReportData("E", key1, "受診者被保険者番号" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				}
			}

			// 受診者氏名（通常ファイルのみ判定あり）
			if (ExecMode == ExecModeType.Normal) {
				if (string.IsNullOrEmpty(KensinHeader.受診者氏名)) {
					XXComn.SetExecReportData("E", key1, "受診者氏名", XC.XXCommon.ExecReportType.BlankError);
					ret = true;
				} else if (!XXComn.CheckItemFullSizeChar(KensinHeader.受診者氏名, ref msg)) {
					XXComn.SetExecReportData("E", key1, "受診者氏名" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemBlank(KensinHeader.受診者氏名, ref msg)) {
					XXComn.SetExecReportData("E", key1, "受診者氏名" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemByte(KensinHeader.受診者氏名, 0, 40, ref msg)) {
					XXComn.SetExecReportData("E", key1, "受診者氏名" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				}
			}

			// 受診者生年月日
			if (string.IsNullOrEmpty(KensinHeader.受診者生年月日)) {
				XXComn.SetExecReportData("E", key1, "受診者生年月日", XC.XXCommon.ExecReportType.BlankError);
				ret = true;
			} else if (!XXComn.CheckItemDateTime(KensinHeader.受診者生年月日, ref msg)) {
				XXComn.SetExecReportData("E", key1, "受診者生年月日" + msg, XC.XXCommon.ExecReportType.LengthError);
				ret = true;
			}

			// 受診者性別
			if (string.IsNullOrEmpty(KensinHeader.受診者性別)) {
				XXComn.SetExecReportData("E", key1, "受診者性別", XC.XXCommon.ExecReportType.BlankError);
				ret = true;
			} else if (KensinHeader.受診者性別 != "1" && KensinHeader.受診者性別 != "2") {
				// Only the exact codes "1" and "2" are accepted. xmlBodyMake uses the same two
				// codes to choose the male or female reference range.
				XXComn.SetExecReportData("E", key1, "受診者性別(=" + KensinHeader.受診者性別 + ") 指定されたコードは不正です。", XC.XXCommon.ExecReportType.LengthError);
				ret = true;
			}

			// 受診者郵便番号
			if (string.IsNullOrEmpty(KensinHeader.受診者郵便番号)) {
				XXComn.SetExecReportData("E", key1, "受診者郵便番号", XC.XXCommon.ExecReportType.BlankError);
				ret = true;
			} else if (!XXComn.CheckItemRegexMatch(KensinHeader.受診者郵便番号, "[0-9]{3}-[0-9]{4}", ref msg)) {
				XXComn.SetExecReportData("E", key1, "受診者郵便番号" + msg, XC.XXCommon.ExecReportType.LengthError);
				ret = true;
			}

			// 受診者住所（通常ファイルのみ判定あり）
			if (ExecMode == ExecModeType.Normal) {
				if (string.IsNullOrEmpty(KensinHeader.受診者住所)) {
					XXComn.SetExecReportData("E", key1, "受診者住所", XC.XXCommon.ExecReportType.BlankError);
					ret = true;
				} else if (!XXComn.CheckItemFullSizeChar(KensinHeader.受診者住所, ref msg)) {
					XXComn.SetExecReportData("E", key1, "受診者住所" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemBlank(KensinHeader.受診者住所, ref msg)) {
					XXComn.SetExecReportData("E", key1, "受診者住所" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemByte(KensinHeader.受診者住所, 0, 80, ref msg)) {
					XXComn.SetExecReportData("E", key1, "受診者住所" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				}
			}

			// 受診券整理番号
			if (string.IsNullOrEmpty(KensinHeader.受診券整理番号)) {
				// A blank voucher number is only a warning, and xmlHeaderMake then removes the
				// participant element.
				XXComn.SetExecReportData("W", key1, "受診券整理番号", XC.XXCommon.ExecReportType.BlankWarn);
			} else if (!XXComn.CheckItemDecimal(KensinHeader.受診券整理番号, ref msg)) {
				XXComn.SetExecReportData("E", key1, "受診券整理番号" + msg, XC.XXCommon.ExecReportType.LengthError);
				ret = true;
			} else if (!XXComn.CheckItemLength(KensinHeader.受診券整理番号, 11, 11, ref msg)) {
				XXComn.SetExecReportData("E", key1, "受診券整理番号" + msg, XC.XXCommon.ExecReportType.LengthError);
				ret = true;
			}

			// 受診券有効期限（通常ファイルのみ判定あり）
			if (ExecMode == ExecModeType.Normal) {
				if (string.IsNullOrEmpty(KensinHeader.受診券有効期限)) {
					XXComn.SetExecReportData("W", key1, "受診券有効期限", XC.XXCommon.ExecReportType.BlankWarn);
				} else if (!XXComn.CheckItemDateTime(KensinHeader.受診券有効期限, ref msg)) {
					XXComn.SetExecReportData("E", key1, "受診券有効期限" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				}
			}

			// 健診実施年月日
			if (string.IsNullOrEmpty(KensinHeader.健診実施年月日)) {
				XXComn.SetExecReportData("E", key1, "健診実施年月日", XC.XXCommon.ExecReportType.BlankError);
				ret = true;
			} else if (!XXComn.CheckItemDateTime(KensinHeader.健診実施年月日, ref msg)) {
				XXComn.SetExecReportData("E", key1, "健診実施年月日" + msg, XC.XXCommon.ExecReportType.LengthError);
				ret = true;
			}

			// 健診機関番号
			if (string.IsNullOrEmpty(KensinHeader.健診機関番号)) {
				// A blank institution number takes the number and name from KikanInfo. Postal
				// code, address and phone are also copied, but only in Normal mode, matching the
				// fields checked below.
				KensinHeader.健診機関番号 = XXComn.KikanInfo.健診機関番号;
				KensinHeader.健診機関名称 = XXComn.KikanInfo.健診機関名称;
				if (ExecMode == ExecModeType.Normal) {
					KensinHeader.健診機関郵便番号 = XXComn.KikanInfo.健診機関郵便番号;
					KensinHeader.健診機関所在地 = XXComn.KikanInfo.健診機関所在地;
					KensinHeader.健診機関電話番号 = XXComn.KikanInfo.健診機関電話番号;
				}
			}
			// Checked after the fill-in, so an error here means neither the CSV nor KikanInfo
			// supplied a number.
			if (string.IsNullOrEmpty(KensinHeader.健診機関番号)) {
				XXComn.SetExecReportData("E", key1, "健診実施機関番号", XC.XXCommon.ExecReportType.BlankError);
				ret = true;
			} else if (!XXComn.CheckItemDecimal(KensinHeader.健診機関番号, ref msg)) {
				XXComn.SetExecReportData("E", key1, "健診実施機関番号" + msg, XC.XXCommon.ExecReportType.LengthError);
				ret = true;
			} else if (!XXComn.CheckItemLength(KensinHeader.健診機関番号, 10, 10, ref msg)) {
				XXComn.SetExecReportData("E", key1, "健診実施機関番号" + msg, XC.XXCommon.ExecReportType.LengthError);
				ret = true;
			}

			// 健診機関名称
			if (string.IsNullOrEmpty(KensinHeader.健診機関名称)) {
				XXComn.SetExecReportData("E", key1, "健診実施機関名称", XC.XXCommon.ExecReportType.BlankError);
				ret = true;
			} else if (!XXComn.CheckItemFullSizeChar(KensinHeader.健診機関名称, ref msg)) {
				XXComn.SetExecReportData("E", key1, "健診実施機関名称" + msg, XC.XXCommon.ExecReportType.LengthError);
				ret = true;
			} else if (!XXComn.CheckItemBlank(KensinHeader.健診機関名称, ref msg)) {
				XXComn.SetExecReportData("E", key1, "健診実施機関名称" + msg, XC.XXCommon.ExecReportType.LengthError);
				ret = true;
			} else if (!XXComn.CheckItemByte(KensinHeader.健診機関名称, 0, 40, ref msg)) {
				XXComn.SetExecReportData("E", key1, "健診実施機関名称" + msg, XC.XXCommon.ExecReportType.LengthError);
				ret = true;
			}

			// 健診機関郵便番号（通常ファイルのみ判定あり）
			if (ExecMode == ExecModeType.Normal) {
				if (string.IsNullOrEmpty(KensinHeader.健診機関郵便番号)) {
					XXComn.SetExecReportData("E", key1, "健診実施機関郵便番号", XC.XXCommon.ExecReportType.BlankError);
					ret = true;
				} else if (!XXComn.CheckItemRegexMatch(KensinHeader.健診機関郵便番号, "[0-9]{3}-[0-9]{4}", ref msg)) {
					XXComn.SetExecReportData("E", key1, "健診実施機関郵便番号", XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				}
			}

			// 健診機関所在地（通常ファイルのみ判定あり）
			if (ExecMode == ExecModeType.Normal) {
				if (string.IsNullOrEmpty(KensinHeader.健診機関所在地)) {
					XXComn.SetExecReportData("E", key1, "健診実施機関所在地", XC.XXCommon.ExecReportType.BlankError);
					ret = true;
				} else if (!XXComn.CheckItemFullSizeChar(KensinHeader.健診機関所在地, ref msg)) {
					XXComn.SetExecReportData("E", key1, "健診実施機関所在地" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemBlank(KensinHeader.健診機関所在地, ref msg)) {
					XXComn.SetExecReportData("E", key1, "健診実施機関所在地" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemByte(KensinHeader.健診機関所在地, 0, 80, ref msg)) {
					XXComn.SetExecReportData("E", key1, "健診実施機関所在地" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				}
			}

			// 健診機関電話番号（通常ファイルのみ判定あり）
			if (ExecMode == ExecModeType.Normal) {
				if (string.IsNullOrEmpty(KensinHeader.健診機関電話番号)) {
					XXComn.SetExecReportData("E", key1, "健診実施機関電話番号", XC.XXCommon.ExecReportType.BlankError);
					ret = true;
				} else if (!XXComn.CheckItemDecimal(KensinHeader.健診機関電話番号, ref msg)) {
					XXComn.SetExecReportData("E", key1, "健診実施機関電話番号" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemLength(KensinHeader.健診機関電話番号, 0, 11, ref msg)) {
					XXComn.SetExecReportData("E", key1, "検診実施機関電話番号" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				}
			}

			// ファイル作成機関番号
			if (ExecMode == ExecModeType.Normal) {
				// A blank file-creating institution takes KikanInfo's values when KikanInfo has a
				// number, and otherwise copies this row's health institution fields. That fallback
				// relies on the 健診機関 fill-in above having run first.
				if (string.IsNullOrEmpty(KensinHeader.ファイル作成機関番号)) {
					if (!string.IsNullOrEmpty(XXComn.KikanInfo.ファイル作成機関番号)) {
						KensinHeader.ファイル作成機関番号 = XXComn.KikanInfo.ファイル作成機関番号;
						KensinHeader.ファイル作成機関名称 = XXComn.KikanInfo.ファイル作成機関名称;
						KensinHeader.ファイル作成機関郵便番号 = XXComn.KikanInfo.ファイル作成機関郵便番号;
						KensinHeader.ファイル作成機関所在地 = XXComn.KikanInfo.ファイル作成機関所在地;
						KensinHeader.ファイル作成機関電話番号 = XXComn.KikanInfo.ファイル作成機関電話番号;
					} else {
						KensinHeader.ファイル作成機関番号 = KensinHeader.健診機関番号;
						KensinHeader.ファイル作成機関名称 = KensinHeader.健診機関名称;
						KensinHeader.ファイル作成機関郵便番号 = KensinHeader.健診機関郵便番号;
						KensinHeader.ファイル作成機関所在地 = KensinHeader.健診機関所在地;
						KensinHeader.ファイル作成機関電話番号 = KensinHeader.健診機関電話番号;
					}
				}
			}
			if (ExecMode == ExecModeType.Normal) {
				if (string.IsNullOrEmpty(KensinHeader.ファイル作成機関番号)) {
					XXComn.SetExecReportData("E", key1, "ファイル作成機関番号", XC.XXCommon.ExecReportType.BlankError);
					ret = true;
				} else if (!XXComn.CheckItemDecimal(KensinHeader.ファイル作成機関番号, ref msg)) {
					XXComn.SetExecReportData("E", key1, "ファイル作成機関番号" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemLength(KensinHeader.ファイル作成機関番号, 10, 10, ref msg)) {
					XXComn.SetExecReportData("E", key1, "ファイル作成機関番号" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				}
			}

			// ファイル作成機関名称（通常ファイルのみ判定あり）
			if (ExecMode == ExecModeType.Normal) {
				if (string.IsNullOrEmpty(KensinHeader.ファイル作成機関名称)) {
					XXComn.SetExecReportData("E", key1, "ファイル作成機関名称" + msg, XC.XXCommon.ExecReportType.BlankError);
					ret = true;
				} else if (!XXComn.CheckItemFullSizeChar(KensinHeader.ファイル作成機関名称, ref msg)) {
					XXComn.SetExecReportData("E", key1, "ファイル作成機関名称", XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemBlank(KensinHeader.ファイル作成機関名称, ref msg)) {
					XXComn.SetExecReportData("E", key1, "ファイル作成機関名称", XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemByte(KensinHeader.ファイル作成機関名称, 0, 40, ref msg)) {
					XXComn.SetExecReportData("E", key1, "ファイル作成機関名称", XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				}
			}

			// ファイル作成機関郵便番号（通常ファイルのみ判定あり）
			if (ExecMode == ExecModeType.Normal) {
				if (string.IsNullOrEmpty(KensinHeader.ファイル作成機関郵便番号)) {
					// Postal code, address and phone of the file-creating institution are only
					// warned about when blank. xmlHeaderMake removes the matching template
					// elements in that case.
					XXComn.SetExecReportData("W", key1, "ファイル作成機関郵便番号", XC.XXCommon.ExecReportType.BlankWarn);
				} else if (!XXComn.CheckItemRegexMatch(KensinHeader.ファイル作成機関郵便番号, "[0-9]{3}-[0-9]{4}", ref msg)) {
					XXComn.SetExecReportData("E", key1, "ファイル作成機関郵便番号" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				}
			}

			// ファイル作成機関所在地（通常ファイルのみ判定あり）
			if (ExecMode == ExecModeType.Normal) {
				if (string.IsNullOrEmpty(KensinHeader.ファイル作成機関所在地)) {
					XXComn.SetExecReportData("W", key1, "ファイル作成機関所在地", XC.XXCommon.ExecReportType.BlankWarn);
				} else if (!XXComn.CheckItemFullSizeChar(KensinHeader.ファイル作成機関所在地, ref msg)) {
					XXComn.SetExecReportData("E", key1, "ファイル作成機関所在地" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemBlank(KensinHeader.ファイル作成機関所在地, ref msg)) {
					XXComn.SetExecReportData("E", key1, "ファイル作成機関所在地" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemByte(KensinHeader.ファイル作成機関所在地, 0, 80, ref msg)) {
					XXComn.SetExecReportData("E", key1, "ファイル作成機関所在地" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				}
			}

			// ファイル作成機関電話番号（通常ファイルのみ判定あり）
			if (ExecMode == ExecModeType.Normal) {
				if (string.IsNullOrEmpty(KensinHeader.ファイル作成機関電話番号)) {
					XXComn.SetExecReportData("W", key1, "ファイル作成機関電話番号", XC.XXCommon.ExecReportType.BlankWarn);
				} else if (!XXComn.CheckItemDecimal(KensinHeader.ファイル作成機関電話番号, ref msg)) {
					XXComn.SetExecReportData("E", key1, "ファイル作成機関電話番号" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				} else if (!XXComn.CheckItemLength(KensinHeader.ファイル作成機関電話番号, 0, 11, ref msg)) {
					XXComn.SetExecReportData("E", key1, "ファイル作成機関電話番号" + msg, XC.XXCommon.ExecReportType.LengthError);
					ret = true;
				}
			}

			return ret;
		}

		//----------------------------------------------------------
		// checkKensinBody : 特定健診情報基本チェック
		//----------------------------------------------------------
		// 戻り値：bool
		//----------------------------------------------------------
		private bool checkKensinBody() {
			// Returns true when a body rule reported an error. Values may be rewritten in place:
			// rounded or cut according to データチェックモード, reformatted with the item's Format, or
			// replaced by "L"/"H".
			bool ret = false;
			string msg = "";
			string key1 = KensinHeader.Key1;

			KensinDefListRec defTmp = default(KensinDefListRec);
			XMLhc08xxxListRec hc08;
			KensinItemInfoListRec info;

			// チェック
			for (int i = 0; i < KensinData.項目コード.Count; i++) {
				// (通常処理かつ実績報告対象セクションの場合のみチェック)
				if (ExecMode == ExecModeType.Normal || KensinData.セクション[i] == "01010") {
					//-----------------
					// 未実施チェック
					//-----------------
					if (KensinData.項目データ[i] == "未実施") {
						// "未実施" is accepted unless the first definition row with this code has
						// NegationInd "不可".
						if (getKensinDefItem(KensinData.項目コード[i], out defTmp)) {
							if (defTmp.NegationInd == "不可") {
								XXComn.SetExecReportData("E", key1, defTmp.JLAC + " " + defTmp.ItemName + " 未実施は指定できません。", XC.XXCommon.ExecReportType.LengthError);
								ret = true;
							}
						}
					//----------------------
					// 測定不能以外の場合
					//----------------------
					} else if (KensinData.項目データ[i] != "測定不能" && !string.IsNullOrEmpty(KensinData.項目データ[i])) {
						// Codes missing from both section/item tables get no per-item checks here,
						// and xmlBodyMake also skips them.
						if (getXMLhc08xxx(KensinData.項目コード[i], out hc08)) {
							//-----------------
							// データ型がPQの場合
							//-----------------
							if (hc08.DataType == "PQ") {
								// データチェック（数字テキストタイプのチェック（int））
								if (!XXComn.CheckItemDecimal(KensinData.項目データ[i], ref msg)) {
									XXComn.SetExecReportData("E", key1, KensinData.項目コード[i] + " " + hc08.Name + msg, XC.XXCommon.ExecReportType.LengthError);
									ret = true;
								} else {
									// 科学的等価チェック
									decimal v = XXComn.DecimalConv(KensinData.項目データ[i]);
									// When the value has more decimal places than
									// XXComn.GetDecimalPlace reports for the item's Format,
									// データチェックモード decides what happens next. In every mode the
									// value goes on to the range check and formatting below.
									if (XXComn.GetDecimalPlace(v.ToString()) > XXComn.GetDecimalPlace(hc08.Format)) {
										if (データチェックモード == "r") {     // （データチェックモード＝四捨五入）
											// 指定小数点以下桁数のフォーマットに満たない場合は0埋めする
											if (XXComn.GetDecimalPlace(hc08.Format) == 0) {
												v = Math.Round(v, MidpointRounding.AwayFromZero);	// AwayFromZeroは、アプリで四捨五入を処理するモードの場合、0に近い値となっていたバグ対策
											} else {
												v = Math.Round(v, XXComn.GetDecimalPlace(hc08.Format) - 1, MidpointRounding.AwayFromZero);
											}
											XXComn.SetExecReportData("W", key1, KensinData.項目コード[i] + " " + hc08.Name + " 四捨五入を行いました。(" + KensinData.項目データ[i] + "→" + v.ToString() + ")");
										} else if (データチェックモード == "c") {               // （データチェックモード＝切り上げ）
											if (XXComn.GetDecimalPlace(hc08.Format) == 0) {
												v = Math.Ceiling(v);
											} else {
												// The factor d is 10 to the power of (the places
												// reported for the format − 1). For example, with d
												// = 10, 12.34 becomes 123.4, whose ceiling is 124,
												// giving 12.4.
												decimal d = (decimal)Math.Pow(10.0d, (XXComn.GetDecimalPlace(hc08.Format) - 1));
												v = Math.Ceiling(v * d) / d;
											}
											XXComn.SetExecReportData("W", key1, KensinData.項目コード[i] + " " + hc08.Name + " 切り上げを行いました。(" + KensinData.項目データ[i] + "→" + v.ToString() + ")");
										} else if (データチェックモード == "f") {               // （データチェックモード＝切り捨て）
											if (XXComn.GetDecimalPlace(hc08.Format) == 0) {
												v = Math.Floor(v);
											} else {
												// Uses the same scaling as the round-up branch. For
												// example, with d = 10, 12.36 becomes 123.6, whose
												// floor is 123, giving 12.3.
												decimal d = (decimal)Math.Pow(10.0d, (XXComn.GetDecimalPlace(hc08.Format) - 1));
												v = Math.Floor(v * d) / d;
											}
											XXComn.SetExecReportData("W", key1, KensinData.項目コード[i] + " " + hc08.Name + " 切り捨てを行いました。(" + KensinData.項目データ[i] + "→" + v.ToString() + ")");
										} else if (データチェックモード == "e") {               // （データチェックモード＝エラー）
											// 見つからない場合はエラー出力
											XXComn.SetExecReportData("E", key1, KensinData.項目コード[i] + " " + hc08.Name + " 結果値が設定ファイルのフォーマットと一致しません。(=" + KensinData.項目データ[i] + ")");
										}
									}
									// 入力範囲チェック（L or Hへの記号置換有無）
									string v2 = "";
									// Item info is looked up for this row's institution first,
									// then the default block. For example, with InputLow 10 a
									// value of 8 becomes "L", and with InputHigh 500 a value of
									// 600 becomes "H". Only rows whose CheckInputValue is true are
									// compared.
									if (getKensinItemInfo(KensinData.項目コード[i], out info)) {
										if (info.CheckInputValue && info.InputLow > v) {            // 入力範囲下限未満
											v2 = "L";
											XXComn.SetExecReportData("W", key1, KensinData.項目コード[i] + " " + hc08.Name + " 入力範囲下限を下回る為、記号へ変換しました。(" + v.ToString() + "→" + v2 + ")");
										} else if (info.CheckInputValue && info.InputHigh < v) {    // 入力範囲上限超過
											v2 = "H";
											XXComn.SetExecReportData("W", key1, KensinData.項目コード[i] + " " + hc08.Name + " 入力範囲上限を上回る為、記号へ変換しました。(" + v.ToString() + "→" + v2 + ")");
										}
									}
									// A symbol replaces the number. Otherwise the value is
									// rewritten with the item's Format, so 7 with "##0.0" becomes
									// "7.0", or with its plain decimal text when no Format exists.
									if (!string.IsNullOrEmpty(v2)) {
										KensinData.項目データ[i] = v2;
									} else if (!string.IsNullOrEmpty(hc08.Format)) {
										KensinData.項目データ[i] = v.ToString(hc08.Format);
									} else {
										KensinData.項目データ[i] = v.ToString();
									}
								}
							// データ型がCD、COの場合
							} else if (hc08.DataType == "CD" || hc08.DataType == "CO") {
								// データチェック（数字テキストタイプのチェック（int））
								if (!XXComn.CheckItemDecimal(KensinData.項目データ[i], ref msg)) {
									// CD and CO values must pass the numeric check, because
									// xmlBodyMake writes them as a code attribute.
									XXComn.SetExecReportData("E", key1, KensinData.項目コード[i] + " " + hc08.Name + msg, XC.XXCommon.ExecReportType.LengthError);
									ret = true;
								}
							}
							// データチェック（文字数チェック）
							if (!XXComn.CheckItemByte(KensinData.項目データ[i], 0, hc08.Length, ref msg)) {
								// Runs for every data type on the value as it now stands, after
								// any replacement or reformatting, against the item's Length from
								// the section/item table.
								XXComn.SetExecReportData("E", key1, KensinData.項目コード[i] + " " + hc08.Name + msg, XC.XXCommon.ExecReportType.LengthError);
								ret = true;
							}
						}
					}
				}
			}

			// 項目間チェック
			for (int i = 0; i < KensinCheckDef.Key.Count; i++) {
				string item_val = "";
				// Applies the inter-item rules collected from the definition file. ◎ needs its
				// item present and non-empty, ○ needs at least one group item non-empty, and ●
				// needs at least one group item non-empty and not "未実施".
				switch (KensinCheckDef.CheckFlag[i]) {
				case "◎" :
					// Looks up the whole CheckItemCode string as one code.
					int idx = KensinData.項目コード.FindIndex(s => s == KensinCheckDef.CheckItemCode[i]);
					if (idx >= 0) {
						item_val = KensinData.項目データ[idx];
					}
					if (string.IsNullOrEmpty(item_val)) {
						XXComn.SetExecReportData("E", key1, KensinCheckDef.CheckGroup[i], XC.XXCommon.ExecReportType.LengthError);
						ret = true;
					}
					break;

				case "○" :
					bool orCheck = false;
					// The comma-joined codes gathered in KensinDefFileRead are split back into
					// single item codes here.
					string[] orItemArray = KensinCheckDef.CheckItemCode[i].Split(',');
					for (int j = 0; j < orItemArray.Length; j++) {
						string itemCode = orItemArray[j];
						int orItemIdx = KensinData.項目コード.FindIndex(s => s == itemCode);
						if (orItemIdx >= 0) {
							item_val = KensinData.項目データ[orItemIdx];
						}
						if (!string.IsNullOrEmpty(item_val)) {
							orCheck = true;
							break;
						}
					}
					if (!orCheck) {
						XXComn.SetExecReportData("E", key1, KensinCheckDef.CheckGroup[i] + "グループ", XC.XXCommon.ExecReportType.LengthError);
						ret = true;
					}
					break;

				case "●" :
					bool andCheck = false;
					string[] andItemArray = KensinCheckDef.CheckItemCode[i].Split(',');
					for (int j = 0; j < andItemArray.Length; j++) {
						string itemCode = andItemArray[j];
						int andItemIdx = KensinData.項目コード.FindIndex(s => s == itemCode);
						if (andItemIdx >= 0) {
							item_val = KensinData.項目データ[andItemIdx];
						}
						if (!string.IsNullOrEmpty(item_val) && item_val != "未実施") {
							andCheck = true;
							break;
						}
					}
					if (!andCheck) {
						XXComn.SetExecReportData("E", key1, KensinCheckDef.CheckGroup[i] + "グループ", XC.XXCommon.ExecReportType.LengthError);
						ret = true;
					}
					break;
				}
			}

			// CheckGroupの検査（腹囲グループ）
			string[] checkItemArray1 = {"9N016160100000001", "9N016160200000002", "9N016160300000003", "9N021000000000001"};
			bool[] checkItemExistFlag1 = {false, false, false, false};
			// The rules below run only when this item is present in the row. The four flags record
			// which of the listed items hold a value other than empty or "未実施".
			int checkGroupItemIdx1 = KensinData.項目コード.FindIndex(s => s == "9N011000000000001");	// 腹囲計測不能(有)、腹囲
			if (checkGroupItemIdx1 >= 0) {
				for (int i = 0; i < checkItemArray1.Length; i++) {
					int existIdx = KensinData.項目コード.FindIndex(s => s == checkItemArray1[i]);	// 実施フラグ「無」、BMI、体重
					if (existIdx != -1 && !string.IsNullOrEmpty(KensinData.項目データ[existIdx]) && KensinData.項目データ[existIdx] != "未実施") {
						checkItemExistFlag1[i] = true;
					}
				}
				// Compares the item's value converted by DecimalConv with 20, or an exact "H".
				// When that holds and none of the four listed items has a value, an error is
				// reported.
				if (XXComn.DecimalConv(KensinData.項目データ[checkGroupItemIdx1]) >= 20 || KensinData.項目データ[checkGroupItemIdx1] == "H") {	// 腹囲計測不能(無)
					if (!checkItemExistFlag1[0] && !checkItemExistFlag1[1] && !checkItemExistFlag1[2] && !checkItemExistFlag1[3]) {
						XXComn.SetExecReportData("E", key1, "腹囲グループ", XC.XXCommon.ExecReportType.LengthError);
						ret = true;
					}
				}
				// When only the third listed item has a value and this item's value is at least 22
				// or "H", an error is reported.
				if (!checkItemExistFlag1[0] && !checkItemExistFlag1[1] && checkItemExistFlag1[2] && !checkItemExistFlag1[3]) {				// 腹囲計測不能(無)
					if (XXComn.DecimalConv(KensinData.項目データ[checkGroupItemIdx1]) >= 22 || KensinData.項目データ[checkGroupItemIdx1] == "H") {	// 腹囲
						XXComn.SetExecReportData("E", key1, "腹囲グループ", XC.XXCommon.ExecReportType.LengthError);
						ret = true;
					}
				}
			}

			// CheckGroupの検査（空腹時血糖グループ）
			string[] checkItemArray2 = {"3D010000001926101", "3D010000002227101", "3D010000001927201", "3D010000001999901"};
			bool[] checkItemExistFlag2 = {false, false, false, false};
			string[] checkItemArray3 = {"3D045000001906202", "3D045000001920402", "3D045000001927102", "3D045000001999902"};
			bool[] checkItemExistFlag3 = {false, false, false, false};
			int checkGroupItemIdx2 = KensinData.項目コード.FindIndex(s => s == "9N141000000000011");	// 採血時間等
			// Runs only when this item is present and not "未実施". If none of the second list has a
			// value but some item of the first list does, the item must be exactly "2", or an
			// error is reported.
			if (checkGroupItemIdx2 >= 0 && KensinData.項目データ[checkGroupItemIdx2] != "未実施") {
				for (int i = 0; i < checkItemArray2.Length; i++) {
					int existIdx = KensinData.項目コード.FindIndex(s => s == checkItemArray2[i]);	// グループ内の項目
					if (existIdx != -1 && !string.IsNullOrEmpty(KensinData.項目データ[existIdx]) && KensinData.項目データ[existIdx] != "未実施") {
						checkItemExistFlag2[i] = true;	// グループ内の項目は未実施が許可されていないため、ここでは判定しなくても良い
					}
				}
				for (int i = 0; i < checkItemArray3.Length; i++) {
					int existIdx = KensinData.項目コード.FindIndex(s => s == checkItemArray3[i]);	// グループ内の項目
					if (existIdx != -1 && !string.IsNullOrEmpty(KensinData.項目データ[existIdx]) && KensinData.項目データ[existIdx] != "未実施") {
						checkItemExistFlag3[i] = true;	// グループ内の項目
					}
				}
				if (!checkItemExistFlag3[0] && !checkItemExistFlag3[1] && !checkItemExistFlag3[2] && !checkItemExistFlag3[3]) {						// グループ内の項目検査
					if (checkItemExistFlag2[0] || checkItemExistFlag2[1] || checkItemExistFlag2[2] || checkItemExistFlag2[3]) {					// グループ内の項目
						if (KensinData.項目データ[checkGroupItemIdx2] != "2") {	// 採血時間等が食後以外の場合はエラー
							XXComn.SetExecReportData("E", key1, "9N141000000000011 採血時間(食後)", XC.XXCommon.ExecReportType.LengthError);
							ret = true;
						}
					}
				}
			}

			// CheckGroupの検査（所見グループ）
			string[][] checkItemArray4 = new string[][] {
				new string[] {"9N056000000000011", "9N056160400000049", "具体的な既往歴"},
				new string[] {"9N061000000000011", "9N061160800000049", "自覚症状所見"},
				new string[] {"9N066000000000011", "9N066160800000049", "他覚症状所見"},
				new string[] {"9A110160700000011", "9A110160800000049", "心電図所見"},
			};
			// For each triple: when the first item is "1", the second item must exist and be
			// non-empty. The third string is only used in the message.
			for (int i = 0; i < checkItemArray4.Length; i++) {
				int isGroupItemIdx = KensinData.項目コード.FindIndex(s => s == checkItemArray4[i][0]);	// 所見の有無項目
				if (isGroupItemIdx != -1 && KensinData.項目データ[isGroupItemIdx] == "1") {
					int itemIdx = KensinData.項目コード.FindIndex(s => s == checkItemArray4[i][1]);	// 具体的な所見 コード
					if (itemIdx == -1) {						// グループ内の項目なし
						XXComn.SetExecReportData("E", key1, checkItemArray4[i][1] + " " + checkItemArray4[i][2], XC.XXCommon.ExecReportType.BlankError);
						ret = true;
					} else if (string.IsNullOrEmpty(KensinData.項目データ[itemIdx])) {	// グループ内の項目が空
						XXComn.SetExecReportData("E", key1, checkItemArray4[i][1] + " " + checkItemArray4[i][2], XC.XXCommon.ExecReportType.BlankError);
						ret = true;
					}
				}
			}
			return ret;
		}

		//----------------------------------------------------------
		// xmlHeaderMake : 特定サＸＭＬヘッダ部編集
		//----------------------------------------------------------
		private string xmlHeaderMake() {
			// Always returns "". Each value replaces an attribute or text in a template element
			// located by path and by its codeSystem or root attribute. Single throws when the
			// template does not hold exactly one match, and Exec turns that into a run abort.
			string strRet = "";

			// 報告区分コードの変更
			var reportCode = from e in XmlDoc.Root.Elements(KSNS + "code") where (string)e.Attribute("codeSystem") == "1.2.392.200119.6.1001" select e;
			reportCode.Single().Attribute("code").Value = 報告区分コード;

			// 文書発行日の変更
			var effectiveTime = XmlDoc.Root.Elements(KSNS + "effectiveTime").Select(e => e);
			effectiveTime.Single().Attribute("value").Value = 文書発行日;

			var recordTarget = XmlDoc.Root.Elements(KSNS + "recordTarget").Select(e => e);
			if (ExecMode == ExecModeType.Normal) {
				// 受診者保険者番号の変更
				var hhsyano1 = from e in recordTarget.Elements(KSNS + "patientRole").Elements(KSNS + "id") where (string)e.Attribute("root") == "1.2.392.200119.6.101" select e;
				hhsyano1.Single().Attribute("extension").Value = KensinHeader.受診者保険者番号;
			}

			if (ExecMode == ExecModeType.Normal) {
				// 受診者被保険者記号の変更
				var hhkhno = from e in recordTarget.Elements(KSNS + "patientRole").Elements(KSNS + "id")
					where (string)e.Attribute("root") == "1.2.392.200119.6.204"
					select e;
				// A blank 記号 removes the id element from the template. Remove on the query removes
				// every matching element.
				if (string.IsNullOrEmpty(KensinHeader.受診者被保険者記号)) {
					if (hhkhno.Count() > 0) {
						hhkhno.Remove();
					}
				} else {
					hhkhno.Single().Attribute("extension").Value = KensinHeader.受診者被保険者記号;
				}
			}

			if (ExecMode == ExecModeType.Normal) {
				// 受診者被保険者番号の変更
				var hhsyano2 = from e in recordTarget.Elements(KSNS + "patientRole").Elements(KSNS + "id") where (string)e.Attribute("root") == "1.2.392.200119.6.205" select e;
				hhsyano2.Single().Attribute("extension").Value = KensinHeader.受診者被保険者番号;
			}

			if (ExecMode == ExecModeType.Normal) {
				// 受診者氏名の変更
				var name = from e in recordTarget.Elements(KSNS + "patientRole").Elements(KSNS + "patient").Elements(KSNS + "name") select e;
				name.Single().Value = KensinHeader.受診者氏名;
			}

			// 受診者生年月日の変更
			var birthdate = from e in recordTarget.Elements(KSNS + "patientRole").Elements(KSNS + "patient").Elements(KSNS + "birthTime") select e;
			birthdate.Single().Attribute("value").Value = KensinHeader.受診者生年月日;
			
			// 受診者性別の変更
			var sex = from e in recordTarget.Elements(KSNS + "patientRole").Elements(KSNS + "patient").Elements(KSNS + "administrativeGenderCode") where (string)e.Attribute("codeSystem") == "1.2.392.200119.6.1104" select e;
			sex.Single().Attribute("code").Value = KensinHeader.受診者性別;
 
			var addr = from e in recordTarget.Elements(KSNS + "patientRole").Elements(KSNS + "addr") select e;
			if (ExecMode == ExecModeType.Normal) {
				// 受診者住所、郵便番号の変更
				addr.Single().ReplaceWith(new XElement(KSNS + "addr", new XElement(KSNS + "postalCode", KensinHeader.受診者郵便番号),KensinHeader.受診者住所));
			} else {
				// 受診者郵便番号の変更
				addr.Single().ReplaceWith(new XElement(KSNS + "addr", new XElement(KSNS + "postalCode", KensinHeader.受診者郵便番号)));
			}

			var author = XmlDoc.Root.Elements(KSNS + "author").Select(e => e);
			// The creation date goes into author/time. The remaining author elements are written
			// only in Normal mode.
			var time = from e in author.Elements(KSNS + "time") select e;
			// ファイル作成日の変更
			time.Single().Attribute("value").Value = ファイル作成日;
			
			if (ExecMode == ExecModeType.Normal) {
				// ファイル作成機関番号の変更
				var afac = from e in author.Elements(KSNS + "assignedAuthor").Elements(KSNS + "representedOrganization").Elements(KSNS + "id")
					where (string)e.Attribute("root") == "1.2.392.200119.6.102"
					select e;
				afac.Single().Attribute("extension").Value = KensinHeader.ファイル作成機関番号;
			}

			if (ExecMode == ExecModeType.Normal) {
				// ファイル作成機関名称の変更
				var n = from e in author.Elements(KSNS + "assignedAuthor").Elements(KSNS + "representedOrganization").Elements(KSNS + "name") select e;
				n.Single().Value = KensinHeader.ファイル作成機関名称;
			}

			if (ExecMode == ExecModeType.Normal) {
				// ファイル作成機関郵便番号、所在地の変更
				var ad = from e in author.Elements(KSNS + "assignedAuthor").Elements(KSNS + "representedOrganization").Elements(KSNS + "addr") select e;
				// The organisation's address element is written only when both the address and the
				// postal code are present. Otherwise it is removed from the template.
				if (!string.IsNullOrEmpty(KensinHeader.ファイル作成機関所在地) && !string.IsNullOrEmpty(KensinHeader.ファイル作成機関郵便番号)) {
					ad.Single().ReplaceWith(new XElement(KSNS + "addr", new XElement(KSNS + "postalCode", KensinHeader.ファイル作成機関郵便番号), KensinHeader.ファイル作成機関所在地));
				} else {
					ad.Remove();
				}
			}

			if (ExecMode == ExecModeType.Normal) {
				// ファイル作成機関電話番号
				var tel = from e in author.Elements(KSNS + "assignedAuthor").Elements(KSNS + "representedOrganization").Elements(KSNS + "telecom") select e;
				// The phone number is written with a "tel:" prefix. When it is blank the telecom
				// element is removed instead.
				if (!string.IsNullOrEmpty(KensinHeader.ファイル作成機関電話番号)) {
					tel.Single().Attribute("value").Value = "tel:" + KensinHeader.ファイル作成機関電話番号;
				} else {
					tel.Remove();
				}
			}

			var participant = XmlDoc.Root.Elements(KSNS + "participant").Select(e => e);
			// With no voucher number, the whole participant element is removed and nothing in it
			// is set.
			if (string.IsNullOrEmpty(KensinHeader.受診券整理番号)) {
				if (participant.Count() > 0) {
					participant.Remove();
				}
			} else {
				// 受診券整理番号の変更
				var associatedEntity = from e in participant.Elements(KSNS + "associatedEntity")
					select e;
				var symi = from e in associatedEntity.Elements(KSNS + "id") select e;
				symi.Single().Attribute("extension").Value = KensinHeader.受診券整理番号;

				if (ExecMode == ExecModeType.Normal) {
					// The root attribute is the fixed prefix followed directly by 受診者保険者番号 with no
					// separator. For example, 00012345 is appended as is.
					symi.Single().Attribute("root").Value = "1.2.392.200119.6.209.1" + KensinHeader.受診者保険者番号;

					// 受診者保険者番号の変更
					var hhsyano = from e in associatedEntity.Elements(KSNS + "scopingOrganization").Elements(KSNS + "id") where (string)e.Attribute("root") == "1.2.392.200119.6.101" select e;
					hhsyano.Single().Attribute("extension").Value = KensinHeader.受診者保険者番号;
					
					// 受診券有効期限の変更
					if (string.IsNullOrEmpty(KensinHeader.受診券有効期限)) {
						// A blank expiry date removes the time element. Otherwise only its high
						// child's value is replaced.
						var time1 = from e in associatedEntity.Elements(KSNS + "time") select e;
						if (time1.Count() > 0) {
							time1.Remove();
						}
					} else {
						var time1 = from e in associatedEntity.Elements(KSNS + "time").Elements(KSNS + "high") select e;
						time1.Single().Attribute("value").Value = KensinHeader.受診券有効期限;
					}
				}
			}

			var docOf = XmlDoc.Root.Elements(KSNS + "documentationOf").Elements(KSNS + "serviceEvent").Select(e => e);
			// 健診実施年月日
			var start = from e in docOf.Elements(KSNS + "effectiveTime") select e;
			// The examination date and institution number and name are written in both modes.
			// Postal code, address and phone are written only in Normal mode.
			start.Single().Attribute("value").Value = KensinHeader.健診実施年月日;
			
			// 健診機関番号
			var doHikan = from e in docOf.Elements(KSNS + "performer").Elements(KSNS + "assignedEntity").Elements(KSNS + "representedOrganization").Elements(KSNS + "id")
				where (string)e.Attribute("root") == "1.2.392.200119.6.102"
				select e;
			doHikan.Single().Attribute("extension").Value = KensinHeader.健診機関番号;

			// 健診機関名称
			var doKname = from e in docOf.Elements(KSNS + "performer").Elements(KSNS + "assignedEntity").Elements(KSNS + "representedOrganization").Elements(KSNS + "name") select e;
			doKname.Single().Value = KensinHeader.健診機関名称;

			if (ExecMode == ExecModeType.Normal) {
				// 健診機関郵便番号、所在地
				var doAddr = from e in docOf.Elements(KSNS + "performer").Elements(KSNS + "assignedEntity").Elements(KSNS + "representedOrganization").Elements(KSNS + "addr") select e;
				doAddr.Single().ReplaceWith(new XElement(KSNS + "addr", new XElement(KSNS + "postalCode", KensinHeader.健診機関郵便番号), KensinHeader.健診機関所在地));
			}

			if (ExecMode == ExecModeType.Normal) {
				// 健診機関電話先
				var doTel = from e in docOf.Elements(KSNS + "performer").Elements(KSNS + "assignedEntity").Elements(KSNS + "representedOrganization").Elements(KSNS + "telecom") select e;
				doTel.Single().Attribute("value").Value = "tel:" + KensinHeader.健診機関電話番号;
			}
			return strRet;
		}

		//----------------------------------------------------------
		// xmlBodyMake :  特定健診ＸＭＬデータ部 編集
		//----------------------------------------------------------
		private string xmlBodyMake(int DataIdx) {
			// Always returns "" here. The early returns skip: Report-mode items outside section
			// 01010, items that only serve as another item's author, codes not in the section/item
			// tables, and empty values with no author data.
			string strRet = "";

			// (実績報告時はセクションが"01010"のあるデータのみ対象とする）
			if (ExecMode == ExecModeType.Report && KensinData.セクション[DataIdx] != "01010") {
				return strRet;
			}

			// 対象値が作成者のみの場合は出力しない
			if (checkXMLhc08xxxAuthor(KensinData.項目コード[DataIdx])) {
				return strRet;
			}

			XMLhc08xxxListRec hc08 = default(XMLhc08xxxListRec);
			if (!getXMLhc08xxx(KensinData.項目コード[DataIdx], out hc08)) {
				return strRet;
			}

			// データ値がなくて、作成者項目の値もない場合はnullflavorだけだと意味がないので、スキップする
			if (string.IsNullOrEmpty(KensinData.項目データ[DataIdx]) && !xmlAuthorDataExist(hc08)) {
				return strRet;
			}

			// Section追加
			strRet = xmlSectionMake(KensinData.セクション[DataIdx]);

			// 対象セクション
			var kouiki = (from komoku in XmlDoc.Root.Elements(KSNS + "component").Elements(KSNS + "structuredBody").Elements(KSNS + "component").Elements(KSNS + "section")
				where (string)komoku.Element(KSNS + "code").Attribute("code") == KensinData.セクション[DataIdx] && (string)komoku.Element(KSNS + "code").Attribute("codeSystem") == "1.2.392.200119.6.1010"	// codeSystem：セクション種別分類識別コード（電子化HOKCod-69）
				select komoku).Single();
			// Observation作成
			XElement observation = xmlObservationMake(kouiki, KensinData.項目コード[DataIdx], KensinData.項目データ[DataIdx], hc08);

			// データが'未実施'の場合は、value要素またはmethodCode要素（interpretationCode要素、referenceRane要素）を作成しない
			if (KensinData.項目データ[DataIdx] != "未実施") {
				// Data types other than PQ, CD, CO and ST get only the observation and its code,
				// with no value or author.
				switch (hc08.DataType) {
				case "PQ":
					KensinItemInfoListRec info = default(KensinItemInfoListRec);
					// Values already replaced by "H" or "L" are written as coded values in the
					// else branch below, not as quantities.
					if (getKensinItemInfo(KensinData.項目コード[DataIdx], out info)) {
						// 値設定「測定不能」、記号置換も基本的に値なしのためスキップ
						if (KensinData.項目データ[DataIdx] != "H" && KensinData.項目データ[DataIdx] != "L") {
							// データが'測定不能'の場合は、value要素を作成しない
							if (KensinData.項目データ[DataIdx] != "測定不能") {
								observation.Add(new XElement(KSNS + "value",
									new XAttribute(KSNS_xsi + "type", "PQ"),
									new XAttribute("value", KensinData.項目データ[DataIdx])));
								if (!string.IsNullOrEmpty(hc08.UUCMunit)) {
									observation.Element(KSNS + "value").Add(new XAttribute("unit", hc08.UUCMunit));
								}
							} else {
								observation.Add(new XElement(KSNS + "value",
									new XAttribute(KSNS_xsi + "type", "PQ"),
									new XAttribute("nullFlavor", "NI")));
							}
							// The sex code picks the male or female limits. For example, with Mlow
							// 3.5 and Mhigh 5.0, a male value of 5.2 gives "H", 3.0 gives "L" and
							// 4.0 stays "N". Any other sex code leaves "N" and empty limit
							// strings.
							if (info.CheckStandardValue) {
								string KensaKaniti = "N";
								string Mlow = "";
								string Mhigh = "";
								if (KensinHeader.受診者性別 == "1") {	// 男
									if (info.Mlow > XXComn.DecimalConv(KensinData.項目データ[DataIdx])) {
										KensaKaniti = "L";
									} else if (info.Mhigh < XXComn.DecimalConv(KensinData.項目データ[DataIdx])) {
										KensaKaniti = "H";
									}
									Mlow = info.Mlow.ToString();
									Mhigh = info.Mhigh.ToString();
								} else if (KensinHeader.受診者性別 == "2") {	// 女
									if (info.Flow > XXComn.DecimalConv(KensinData.項目データ[DataIdx])) {
										KensaKaniti = "L";
									} else if (info.Fhigh < XXComn.DecimalConv(KensinData.項目データ[DataIdx])) {
										KensaKaniti = "H";
									}
									Mlow = info.Flow.ToString();
									Mhigh = info.Fhigh.ToString();
								}
								if (KensinData.項目データ[DataIdx] != "測定不能") {
									observation.Add(new XElement(KSNS + "interpretationCode", new XAttribute("code", KensaKaniti)));
								}
								if (!string.IsNullOrEmpty(hc08.MethodCode)) {
									observation.Add(new XElement(KSNS + "methodCode", new XAttribute("code", hc08.MethodCode)));
								}
								// The reference range holds the chosen low and high limits, with
								// the item's unit added to both when one is defined.
								observation.Add(new XElement(KSNS + "referenceRange",
									new XElement(KSNS + "observationRange",
									new XAttribute("classCode", "OBS"),
									new XAttribute("moodCode", "EVN.CRT"),
									new XElement(KSNS + "value",
									new XAttribute(KSNS_xsi + "type", "IVL_PQ"),
										new XElement(KSNS + "low",
											new XAttribute("value", Mlow)),
										new XElement(KSNS + "high",
											new XAttribute("value", Mhigh))))));
								if (!string.IsNullOrEmpty(hc08.UUCMunit)) {
									observation.Element(KSNS + "referenceRange").Element(KSNS + "observationRange").Element(KSNS + "value").Element(KSNS + "low").Add(new XAttribute("unit", hc08.UUCMunit));
									observation.Element(KSNS + "referenceRange").Element(KSNS + "observationRange").Element(KSNS + "value").Element(KSNS + "high").Add(new XAttribute("unit", hc08.UUCMunit));
								}
							} else {
								if (!string.IsNullOrEmpty(hc08.MethodCode)) {
									observation.Add(new XElement(KSNS + "methodCode", new XAttribute("code", hc08.MethodCode)));
								}
							}
						} else {
							// "H" is written as a CD value with displayName 以上, and "L" with 以下.
							string code = "以上";
							if (KensinData.項目データ[DataIdx] == "L") {
								code = "以下";
							}
							observation.Add(new XElement(KSNS + "value",
								new XAttribute(KSNS_xsi + "type", "CD"),
								new XAttribute("code", KensinData.項目データ[DataIdx]),
								new XAttribute("codeSystem", "2.16.840.1.113883.5.83"),		// OID固定
								new XAttribute("displayName", code)));
						}
					} else {		// 項目情報定義なし
						// 値設定「測定不能」は基本的に値なしのためスキップ
						if (KensinData.項目データ[DataIdx] != "測定不能") {
							// With no item info, PQ values are written without interpretation or
							// reference range.
							observation.Add(new XElement(KSNS + "value",
								new XAttribute(KSNS_xsi + "type", "PQ"),
								new XAttribute("value", KensinData.項目データ[DataIdx])));
							if (!string.IsNullOrEmpty(hc08.UUCMunit)) {
								observation.Element(KSNS + "value").Add(new XAttribute("unit", hc08.UUCMunit));
							}
						} else {
							observation.Add(new XElement(KSNS + "value",
								new XAttribute(KSNS_xsi + "type", "PQ"),
								new XAttribute("nullFlavor", "NI")));
						}
					}
					// The author, if any, is added after the value elements.
					strRet = xmlAuthorMake(observation, hc08);
					break;

				case "CD":
				case "CO":
					if (KensinData.項目データ[DataIdx] != "測定不能") {
						// For CD and CO the value is written as a code, with the item's ResultOID
						// as codeSystem.
						observation.Add(new XElement(KSNS + "value",
							new XAttribute(KSNS_xsi + "type", hc08.DataType),
							new XAttribute("code", KensinData.項目データ[DataIdx]),
							new XAttribute("codeSystem", hc08.ResultOID)));
					} else {
						observation.Add(new XElement(KSNS + "value",
							new XAttribute(KSNS_xsi + "type", hc08.DataType),
							new XAttribute("nullFlavor", "NI")));
					}
					if (!string.IsNullOrEmpty(hc08.MethodCode)) {
						observation.Add(new XElement(KSNS + "methodCode", new XAttribute("code", hc08.MethodCode)));
					}
					strRet = xmlAuthorMake(observation, hc08);
					break;

				case "ST":
					if (KensinData.項目データ[DataIdx] != "測定不能") {
						// An ST value is written as the element's text rather than as an
						// attribute.
						observation.Add(new XElement(KSNS + "value", KensinData.項目データ[DataIdx],
							new XAttribute(KSNS_xsi + "type", "ST")));
					} else {
						observation.Add(new XElement(KSNS + "value",
							new XAttribute(KSNS_xsi + "type", "ST"),
							new XAttribute("nullFlavor", "NI")));
					}
					strRet = xmlAuthorMake(observation, hc08);
					break;

				}
			}
			return strRet;
		}

		//----------------------------------------------------------
		// xmlSectionMake :  特定サＸＭＬに Sectionを追加
		//----------------------------------------------------------
		private string xmlSectionMake(string SectionCode) {
			// Always returns "". It adds a body component and section for a section code at most
			// once per document, so items of the same section share one section element. Codes not
			// listed below get an empty displayName.
			string strRet = "";

			// XMLにセクションが設定済みでなければ追加
			var element = from komoku in XmlDoc.Root.Elements(KSNS + "component").Elements(KSNS + "structuredBody").Elements(KSNS + "component").Elements(KSNS + "section").Elements(KSNS + "code")
				where (string)komoku.Attribute("code") == SectionCode && (string)komoku.Attribute("codeSystem") == "1.2.392.200119.6.1010"	// codeSystem：セクション種別分類識別コード（電子化HOKCod-69）
				select komoku;
			if (element.Count() == 0) {
				string displayName = "";
				switch (SectionCode) {
				case "01010":
					displayName = "特定健診検査・問診セクション";
					break;
				case "01020":
					displayName = "広域連合保健事業セクション";
					break;
				case "01030":
					displayName = "労働安全衛生法健診セクション";
					break;
				case "01040":
					displayName = "学校保健法健診セクション";
					break;
				case "01050":
					displayName = "生活機能評価セクション";
					break;
				case "01060":
					displayName = "がん検診セクション";
					break;
				case "01090":
					displayName = "肝炎検診セクション";
					break;
				case "01990":
					displayName = "追加項目セクション";
					break;
				}
				var component = from e in XmlDoc.Root.Elements(KSNS + "component").Elements(KSNS + "structuredBody") select e;
				// The new component is appended after existing ones, so sections appear in the
				// order their first item is written.
				component.Single().Add(
					new XElement(KSNS + "component",
					new XElement(KSNS + "section",
						new XElement(KSNS + "code",
							new XAttribute("code", SectionCode),
							new XAttribute("codeSystem", "1.2.392.200119.6.1010"),
							new XAttribute("displayName", displayName)),
						new XElement(KSNS + "text"))));
			}
			return strRet;
		}

		//----------------------------------------------------------
		// xmlObservationMake :  特定サＸＭＬに Observation要素を追加
		//----------------------------------------------------------
		private XElement xmlObservationMake(XElement elem, string KensinDefItem, string KensinDataValue, XMLhc08xxxListRec hc08) {
			// グループ項目コードがブランクの場合は、単一項目の場合
			if (string.IsNullOrEmpty(hc08.GroupCode)) {
				// 対象データ値を持つObservationを作成
				elem.Add(new XElement(KSNS + "entry",
					new XElement(KSNS + "observation",
						new XAttribute("classCode", "OBS"),
						new XAttribute("moodCode", "EVN"),
						new XElement(KSNS + "code",
						new XAttribute("code", KensinDefItem),
						new XAttribute("displayName", hc08.Name))
					)
				));
				// Returns the observation just added, found again by its code. Single throws if
				// the same item code was already written in this section.
				elem = elem.Elements(KSNS + "entry").Elements(KSNS + "observation").Where(e => (string)e.Element(KSNS + "code").Attribute("code") == KensinDefItem).Single();
			} else {
				// 同じグループかつ、対象データを持つObservationがあれば、そのなかのObservation
				string existJLAC = "";
				// For a grouped item, this looks for any code with the same GroupIdent, first in
				// XMLhc08tab then in XMLhc08ext, that already sits as a nested observation in this
				// section.
				for (int i = 0; i < XMLhc08tab.JLAC10.Count; i++) {
					if (XMLhc08tab.Item[i].GroupIdent == hc08.GroupIdent) {
						var target1 = from entry in elem.Elements(KSNS + "entry").Elements(KSNS + "observation").Elements(KSNS + "entryRelationship").Elements(KSNS + "observation")
							where (string)entry.Element(KSNS + "code").Attribute("code") == XMLhc08tab.JLAC10[i]
							select entry;
						if (target1.Count() > 0) {
							existJLAC = XMLhc08tab.JLAC10[i];
							break;
						}
					}
				}
				if (string.IsNullOrEmpty(existJLAC)) {
					for (int i = 0; i < XMLhc08ext.JLAC10.Count; i++) {
						if (XMLhc08ext.Item[i].GroupIdent == hc08.GroupIdent) {
							var target2 = from entry in elem.Elements(KSNS + "entry").Elements(KSNS + "observation").Elements(KSNS + "entryRelationship").Elements(KSNS + "observation")
								where (string)entry.Element(KSNS + "code").Attribute("code") == XMLhc08ext.JLAC10[i]
								select entry;
							if (target2.Count() > 0) {
								existJLAC = XMLhc08ext.JLAC10[i];
								break;
							}
						}
					}
				}
				// 同じグループかつ、対象データを持つObservationがなければ、新規にObservationを作る
				if (string.IsNullOrEmpty(existJLAC)) {
					// When no group member is present yet, a new entry is created whose outer
					// observation has a nullFlavor NA code and wraps the item in an
					// entryRelationship typed by GroupCode.
					elem.Add(new XElement(KSNS + "entry",
						new XElement(KSNS + "observation",
							new XAttribute("classCode", "OBS"),
							new XAttribute("moodCode", "EVN"),
							new XElement(KSNS + "code",
								new XAttribute("nullFlavor", "NA")
							),
							new XElement(KSNS + "entryRelationship",
								new XAttribute("typeCode", hc08.GroupCode),
								new XElement(KSNS + "observation",
									new XAttribute("classCode", "OBS"),
									new XAttribute("moodCode", "EVN"),
									new XElement(KSNS + "code",
										new XAttribute("code", KensinDefItem),
										new XAttribute("displayName", hc08.Name)
									)
								)
							)
						)
					));
				// 同じグループかつ、対象データを持つObservationがあれば、entryRelationship追加
				} else {
					// Parent.Parent goes from the nested observation through its entryRelationship
					// to the outer observation, so the new item joins the same group.
					var parent = (from entry in elem.Elements(KSNS + "entry").Elements(KSNS + "observation").Elements(KSNS + "entryRelationship").Elements(KSNS + "observation")
						where (string)entry.Element(KSNS + "code").Attribute("code") == existJLAC
						select entry).Single().Parent.Parent;
					parent.Add(new XElement(KSNS + "entryRelationship",
						new XAttribute("typeCode", hc08.GroupCode),
						new XElement(KSNS + "observation",
							new XAttribute("classCode", "OBS"),
							new XAttribute("moodCode", "EVN"),
							new XElement(KSNS + "code",
								new XAttribute("code", KensinDefItem),
								new XAttribute("displayName", hc08.Name)
							)
						)
					));
				}
				var target3 = from entry in elem.Elements(KSNS + "entry").Elements(KSNS + "observation").Elements(KSNS + "entryRelationship").Elements(KSNS + "observation")
					where (string)entry.Element(KSNS + "code").Attribute("code") == KensinDefItem
					select entry;
				// Returns the item's nested observation, where xmlBodyMake adds the value.
				elem = target3.Single();
			}
			// "未実施" marks the returned observation with negationInd="true". xmlBodyMake then adds
			// no value to it.
			if (KensinDataValue == "未実施") {
				elem.Add(new XAttribute("negationInd", "true"));
			}
			return elem;
		}

		//----------------------------------------------------------
		// xmlAuthorを作る必要があるかどうか
		//----------------------------------------------------------
		private bool xmlAuthorDataExist(XMLhc08xxxListRec hc08) {
			// 作成者項目コードがなければ終了
			if (string.IsNullOrEmpty(hc08.AuthorJLAC)) {
				return false;
			}

			// 作成者のデータを持っていれば'true'、持っていなければ'false'
			int authorIdx = KensinData.項目コード.FindIndex(s => s == hc08.AuthorJLAC);
			if (authorIdx >= 0 && !string.IsNullOrEmpty(KensinData.項目データ[authorIdx])) {
				return true;
			}
			return false;
		}

		//----------------------------------------------------------
		// xmlAuthorMake : 特定サＸＭＬに author要素を追加
		//----------------------------------------------------------
		private string xmlAuthorMake(XElement elem, XMLhc08xxxListRec hc08) {
			string strRet = "";

			// 作成者項目コードがなければ終了
			if (string.IsNullOrEmpty(hc08.AuthorJLAC)) {
				return strRet;
			}

			// 作成者のデータを持っていれば、作成者データを作る（'LA18056-0'には、作成者を入力するので、memo要素として扱う）
			int authorIdx = KensinData.項目コード.FindIndex(s => s == hc08.AuthorJLAC);
			// The author element has nullFlavor NI time and id and holds the author item's value
			// as the person's name. Nothing is added when that value is empty.
			if (authorIdx >= 0 && !string.IsNullOrEmpty(KensinData.項目データ[authorIdx])) {
				elem.Add(new XElement(KSNS + "author",
					new XElement(KSNS + "time",
						new XAttribute("nullFlavor", "NI")),
					new XElement(KSNS + "assignedAuthor",
						new XElement(KSNS + "id",
							new XAttribute("nullFlavor", "NI")),
						new XElement(KSNS + "assignedPerson",
							new XElement(KSNS + "name",
								KensinData.項目データ[authorIdx])))));
			}
			return strRet;
		}

		//----------------------------------------------------------
		// getKensinDefItem : 健診定義リストからKEY(JLAC)時のレコードを取りだす
		//----------------------------------------------------------
		//---------------------
		// 引数:KEY   KensinDef.JLAC
		// 　　（out)item       健診定義リスト
		// 戻り値　True   発見
		// 　　　　False  該当見つからず
		//---------------------
		private bool getKensinDefItem(string JLAC, out KensinDefListRec item) {
			// Searches blocks in definition-file order and returns the first row with this code,
			// or a default record and false.
			for (int i = 0; i < KensinDef.Count; i++) {
				for (int j = 0; j < KensinDef[i].Item.Count; j++) {
					if (KensinDef[i].Item[j].JLAC == JLAC) {
						item = KensinDef[i].Item[j];
						return true;
					}
				}
			}
			// 見つからない場合は初期化
			item = default(KensinDefListRec);
			return false;
		}

		//----------------------------------------------------------
		// getKensinItemInfo : 項目情報リストからKEY(JLAC)時のレコードを取りだす
		//----------------------------------------------------------
		//---------------------
		// 引数:KEY   KensinDef.JLAC
		// 　　（out)item       項目情報リスト
		// 戻り値　True   発見
		// 　　　　False  該当見つからず
		//---------------------------------------------------------
		private bool getKensinItemInfo(string JLAC, out KensinItemInfoListRec info) {
			for (int i = 0; i < KensinItemInfo.Count; i++) {
				// The institution-specific block wins over the default block. For example, 健診機関番号
				// 1234567890 is padded to XXXXXXX1234567890 to match a Kikan key.
				if (KensinItemInfo[i].Kikan == KensinHeader.健診機関番号.PadLeft(17, 'X')) {
					for (int j = 0; j < KensinItemInfo[i].Item.Count; j++) {
						if (KensinItemInfo[i].Item[j].JLAC10 == JLAC) {
							info = KensinItemInfo[i].Item[j];
							return true;
						}
					}
				}
			}
			// Reached only when the institution block has no row for this code, or when no such
			// block exists.
			for (int i = 0; i < KensinItemInfo.Count; i++) {
				if (KensinItemInfo[i].Kikan == "XXXXXXXXXXXXXXXXX") {
					for (int j = 0; j < KensinItemInfo[i].Item.Count; j++) {
						if (KensinItemInfo[i].Item[j].JLAC10 == JLAC) {
							info = KensinItemInfo[i].Item[j];
							return true;
						}
					}
				}
			}
			// 見つからない場合は初期化
			info = default(KensinItemInfoListRec);
			return false;
		}

		//----------------------------------------------------------
		// getXMLhc08xxx : XML要素リストからKEY(JLAC)時のレコードを取りだす
		//----------------------------------------------------------
		//---------------------
		// 引数:KEY   KensinDef.JLAC
		// 　　（out)item       XML要素リスト
		// 戻り値　True   発見
		// 　　　　False  該当見つからず
		//---------------------------------------------------------
		private bool getXMLhc08xxx(string JLAC, out XMLhc08xxxListRec hc08) {
			// Entries from XMLhc08tab take precedence, so a code defined in both tables uses the
			// XMLhc08tab entry.
			for (int i = 0; i < XMLhc08tab.JLAC10.Count; i++) {
				if (XMLhc08tab.JLAC10[i] == JLAC) {
					hc08 = XMLhc08tab.Item[i];
					return true;
				}
			}
			for (int i = 0; i < XMLhc08ext.JLAC10.Count; i++) {
				if (XMLhc08ext.JLAC10[i] == JLAC) {
					hc08 = XMLhc08ext.Item[i];
					return true;
				}
			}
			// 見つからない場合は初期化
			hc08 = default(XMLhc08xxxListRec);
			return false;
		}

		//----------------------------------------------------------
		// checkXMLhc08xxxAuthor : XML要素の作成者判定
		//----------------------------------------------------------
		//---------------------
		// 引数:KEY   KensinDef.項目コード
		// 戻り値　True   作成者に指定されている
		// 　　　　False  該当見つからず
		//---------------------------------------------------------
		private bool checkXMLhc08xxxAuthor(string JLAC) {
			// Returns true when any entry in either table names this code as its AuthorJLAC. Such
			// items are written only as authors of other items.
			for (int i = 0; i < XMLhc08tab.JLAC10.Count; i++) {
				if (XMLhc08tab.Item[i].AuthorJLAC == JLAC) {
					return true;
				}
			}
			for (int i = 0; i < XMLhc08ext.JLAC10.Count; i++) {
				if (XMLhc08ext.Item[i].AuthorJLAC == JLAC) {
					return true;
				}
			}
			return false;
		}
	}
}
