/*
 * Converts one or more row-aligned Shift_JIS CSV files into settlement XML files, one per accepted
 * record, by filling a copy of an XML template. Exec drives the run. It reads the parameters and
 * loads the column-mapping definition and the template. It then loops, reading one line from every
 * CSV at once. For each pass it maps the columns into KessaiData, validates and normalises the
 * values, fills XmlDoc and saves it. XmlDoc and KessaiData are shared state rewritten for each
 * record, so the template must be reloaded between records. Accepted and rejected records are
 * listed in two log files, and per-item messages go to the run report through XXComn.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;

namespace KK {
	/// <summary>
	/// 特定健診決済情報ファイル作成
	/// </summary>
	public class KensinKessai:IDisposable {
		/// <summary>
		/// Shared helper behind almost every step: folder paths, file names, default parameters,
		/// value checks, decimal conversion and the run report all come from it.
		/// </summary>
		private XC.XXCommon XXComn;
		/// <summary>
		/// Used here only for its Init, whose non-empty return text aborts the run, and for
		/// Dispose.
		/// </summary>
		private KC.KensinCommon KensinComn;

		//定義定数
		private const string KessaiDefFileName = "KensinKessaiDef.csv";
		/// <summary>
		/// Loaded from XXComn.DefsSysFolderPath, once in KessaiDefFileRead and again after every
		/// record in Exec.
		/// </summary>
		private const string TemplateFileName  = "CCtemplate.xml";

		//定義変数
		private List<string> CsvSrcFileNames;
		/// <summary>
		/// One open reader per entry of CsvSrcFileNames, at the same index; csvFileReadInit fills
		/// it and csvFileClose closes every slot.
		/// </summary>
		private StreamReader[] CsvSrcReader;
		/// <summary>
		/// Current line of each source file, already split on commas; csvFileRead refreshes it and
		/// setKessaiDataRec reads it, choosing the file by the definition group's position.
		/// </summary>
		private string[][] CsvSrcReaderBuf;
		/// <summary>
		/// Namespace for every element looked up or created in the template; a name without it
		/// matches nothing.
		/// </summary>
		private XNamespace KKNS = (XNamespace)"http://tokuteikenshin.jp/checkup/2007";
		private XNamespace KKNS_xsi = (XNamespace)"http://www.w3.org/2001/XMLSchema-instance";
		/// <summary>
		/// Working copy of the template that xmlKessaiDataMake edits in place, so each record must
		/// start from a freshly loaded copy.
		/// </summary>
		private XDocument XmlDoc;
		//パラメータ変数 start
		private string 変換元ファイル削除;
		private string 実施区分コード;
		private string デフォルト健診機関番号;
		private string ファイル作成日;
		/// <summary>
		/// Only the value 1 lets a record with errors still produce XML; any other value sends such
		/// records to the error list without writing a file.
		/// </summary>
		private string ファイル出力モード;
		private string テンポラリフォルダクリア;
		//パラメータ変数 end

		//決済項目情報レコード
		private struct KessaiDefRec {
			/// <summary>
			/// Taken from column 2 of the row that opens the group; it is stored, but
			/// setKessaiDataRec selects the source file by the group's list position, not by this
			/// number.
			/// </summary>
			public int FileNo;
			public List<KessaiDefListRec> Item;
		}
		//決済項目情報詳細レコード
		private struct KessaiDefListRec {
			/// <summary>
			/// One-based column in the source CSV line; setKessaiDataRec subtracts 1 to index the
			/// split row.
			/// </summary>
			public int ColNo;
			/// <summary>
			/// Must match one of the case labels in setKessaiDataRec exactly, or the column is read
			/// and ignored.
			/// </summary>
			public string ItemName;
		}
		//決済情報レコード
		private struct KessaiDataRec {
			/// <summary>
			/// Every field holds text as read from the CSV; checkKessaiData may rewrite some of
			/// them into zero-padded form before xmlKessaiDataMake copies them into the XML.
			/// </summary>
			public string Key1;
			public string 受診者保険者番号;
			public string 受診者被保険者記号;
			public string 受診者被保険者番号;
			public string 受診者氏名;
			public string 受診者生年月日;
			public string 受診者性別;
			public string 受診者郵便番号;
			public string 受診者住所;
			public string 健診機関番号;
			public string 受診券整理番号;
			public string 受診券有効期限;
			public string 窓口負担区分基本的な健診;
			public string 窓口負担額基本的な健診;
			public string 窓口負担率基本的な健診;
			public string 窓口負担区分詳細な健診;
			public string 窓口負担額詳細な健診;
			public string 窓口負担率詳細な健診;
			public string 窓口負担区分追加健診;
			public string 窓口負担額追加健診;
			public string 窓口負担率追加健診;
			public string 窓口負担区分人間ドック;
			public string 窓口負担額人間ドック;
			public string 窓口負担率人間ドック;
			public string 窓口負担上限額人間ドック;
			public string 請求区分;
			public string 委託料単価区分;
			public string 基本的な健診単価;
			public string 詳細な健診単価_1;
			public string 詳細健診コード_1;
			public string 詳細な健診単価_2;
			public string 詳細健診コード_2;
			public string 詳細な健診単価_3;
			public string 詳細健診コード_3;
			public string 窓口負担金額基本的な健診;
			public string 窓口負担金額詳細な健診;
			public string 窓口負担金額追加健診;
			public string 単価合計;
			public string 窓口負担金額合計;
			public string 他健診負担金額;
			public string 請求金額;
			/// <summary>
			/// Entries are appended in definition order, so the price at index i is paired with the
			/// code at index i by checkKessaiData and xmlKessaiDataMake.
			/// </summary>
			public List<string> 追加健診単価;
			public List<string> 追加健診コード;
		}
		//決済定義情報リスト
		private List<KessaiDefRec> KessaiDef;
		//決済情報リスト
		private KessaiDataRec KessaiData;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public KensinKessai() {
			// Only the helpers are created here; all run state is set up by Exec.
			XXComn      = new XC.XXCommon();
			KensinComn  = new KC.KensinCommon();
		}
		//ファイナライザ
		~KensinKessai() {
			// Dispose is not followed by GC.SuppressFinalize, so after an explicit Dispose this
			// finalizer calls it again, and both helpers' Dispose methods are reached twice.
			Dispose();
		}
		//リソースの後始末（Dispose）処理（IDisposable インターフェース定義分）
		public void Dispose() {
			// Only the two helpers are released; the CSV readers are closed separately by
			// csvFileClose inside Exec.
			XXComn.Dispose();
			KensinComn.Dispose();
		}
		/// <summary>
		/// メイン処理
		/// </summary>
		/// <param name="args">パラメータ配列</param>
		/// <returns>0：正常終了、他：エラー終了</returns>
		public int Exec(string[] args) {
			// The result is 0 whenever the record loop ends normally, even if some records were
			// rejected; -1 only for setup failures or an exception while handling a record.
			int         RetVal = 0;
			string      WkStr  = "";

			// XXCommon初期処理
			WkStr = XXComn.Init(args);
			// XXComn failed to start, so there is no report to write to and the method returns
			// without logging anything.
			if(!string.IsNullOrEmpty(WkStr)) {
				RetVal = -1;
				return RetVal;
			}

			// 実行結果ファイル出力
			if(XXComn.ログ削除フラグ) {
				// With the log-delete flag, the previous run report is removed and
				// XXComn.DeleteListFile is called before the start line is written, so the report
				// begins with this run.
				if(System.IO.File.Exists(XXComn.LogFolderPath + XXComn.ExecReportFileName)) {
					System.IO.File.Delete(XXComn.LogFolderPath + XXComn.ExecReportFileName);
				}
				XXComn.DeleteListFile();
			}
			XXComn.WriteExecReport("R", "", "特定健診決済情報ファイル作成処理 開始", "start");

			// KensinCommon初期処理
			WkStr = KensinComn.Init(args, XXComn);
			// Every setup failure below follows the same order: write the message as an E line,
			// write the interruption line marked end, call XXComn.DeleteListFile, then return -1.
			if(!string.IsNullOrEmpty(WkStr)) {
				RetVal = -1;
				XXComn.WriteExecReport("E", "", WkStr);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return RetVal;
			}

			// 引数解析チェック
			WkStr = argsCheck(args);
			if(!string.IsNullOrEmpty(WkStr)) {
				RetVal = -1;
				XXComn.WriteExecReport("E", "", WkStr);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return RetVal;
			}

			//個別健診機関情報設定
			WkStr = XXComn.GetKikanInfoData(デフォルト健診機関番号);
			if(!string.IsNullOrEmpty(WkStr)) {
				RetVal = -1;
				XXComn.WriteExecReport("E", "", WkStr);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return RetVal;
			}

			//決済項目情報ファイル読込
			WkStr = KessaiDefFileRead();
			if(!string.IsNullOrEmpty(WkStr)) {
				RetVal = -1;
				XXComn.WriteExecReport("E", "", WkStr);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return RetVal;
			}

			//テンポラリフォルダクリア
			if(テンポラリフォルダクリア.ToLower() == "true" && !XXComn.DeleteFilesDirectories(XXComn.Xml_DataFolderPath)) {
				RetVal = -1;
				XXComn.WriteExecReport("E", "", XXComn.Xml_DataFolderPath + " フォルダ内のクリーンアップに失敗しました。");
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return RetVal;
			}

			// CsvSrcFileペアでCSVファイル読込処理
			CsvSrcReader = new StreamReader [CsvSrcFileNames.Count];
			CsvSrcReaderBuf = new string[CsvSrcFileNames.Count][];
			WkStr = csvFileReadInit();
			if(!string.IsNullOrEmpty(WkStr)) {
				RetVal = -1;
				XXComn.WriteExecReport("E", "", WkStr);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return RetVal;
			}
			// 正常読込結果リスト初期化
			InitKsuccessList();
			// エラー読込結果リスト初期化
			InitKerrorList();

			// Each pass holds one aligned line from every file; the loop stops at the first end of
			// file in any file or at the first pass whose first columns differ, and lines after
			// that point are not processed.
			while(csvFileRead()) {
				try {
					// 0 means the record passed validation, or failed it while the output mode is
					// 1; -1 means it failed in any other mode.
					int MakeResult = xmlMake();
					if(MakeResult == 0) {
						// The XML is saved before the list line is written, so a record on the
						// accepted list always has its file.
						xmlFileWrite();
						//正常読込結果リスト
						WriteKsuccessList();
					}
					else {
						//エラー読込結果リスト
						WriteKerrorList();
					}
				}
				catch(Exception e) {
					// Any exception while building, saving or listing a record aborts the whole
					// run; XML files saved for earlier records stay in the output folder.
					csvFileClose();
					RetVal = -1;
					XXComn.WriteExecReport("E", "", e.Message);
					XXComn.WriteExecReport("R", "", "処理中断", "end");
					XXComn.DeleteListFile();
					return(RetVal);
				}
				// リストクリアのため再読込
				XmlDoc = XDocument.Load(XXComn.DefsSysFolderPath + TemplateFileName);
			}
			// Readers are closed before the deletion step, because a file still held open by a
			// reader may not be deletable.
			csvFileClose();

			//変換元CSVファイル削除
			if(変換元ファイル削除.ToLower() == "true") {
				// The deletion result text is not checked, so a failed delete still ends with a
				// normal result of 0.
				csvFileDelete();
			}

			// Written without the end marker that the interruption lines carry.
			XXComn.WriteExecReport("R", "", "特定健診決済情報ファイル作成処理 終了");
			return RetVal;
		}

		/// <summary>
		/// xmlFile出力
		/// </summary>
		private void xmlFileWrite() {
			// The name is built from fixed pieces and record values, for example institution
			// 1234567890, creation date in yyyyMMdd form, execution code 1, Key1 A01 and insurer
			// 00012345 give c1234567890 + the date + 01_A01_00012345.xml.
			string WkCC = "c";
			string WkKikanNo = KessaiData.健診機関番号;
			string WkFutuu = ファイル作成日;
			string WkSiteigai = "0";
			string WkSisyaKbn = 実施区分コード;
			string WkTireki = "_";
			string WkID = KessaiData.Key1;
			string WkBungetu = "_";
			// The insurer number has already been zero-padded to 8 digits by checkKessaiData when
			// it was shorter, so the file name shows the padded value.
			string WkNenkin = KessaiData.受診者保険者番号;
			string WkKakuchoshi = ".xml";

			// Saved under XXComn.Xml_DataFolderPath; two records with the same institution, Key1
			// and insurer produce the same name, and the second save replaces the first.
			XmlDoc.Save(XXComn.Xml_DataFolderPath + WkCC + WkKikanNo + WkFutuu + WkSiteigai + WkSisyaKbn + WkTireki + WkID + WkBungetu + WkNenkin + WkKakuchoshi);
		}
		/// <summary>
		/// CSVファイル読込初期処理
		/// </summary>
		/// <returns>エラー内容</returns>
		private string csvFileReadInit() {
			// Opens one Shift_JIS reader per source file in the slot of the same index; the first
			// failure returns its message and Exec stops before any record is read.
			string RetVal = "";

			try {
				for(int i=0; i<CsvSrcFileNames.Count; i++) {
					CsvSrcReader[i] = new StreamReader(XXComn.Csv_DataFolderPath + CsvSrcFileNames[i], Encoding.GetEncoding("Shift_JIS"));
				}
			}
			catch (Exception e) {
				return e.Message;
			}

			return RetVal;
		}
		/// <summary>
		/// CSVファイル再読込
		/// </summary>
		/// <returns>true:次データあり　false:次データなし</returns>
		private bool csvFileRead() {
			// Returns true only when every file supplied a line and, with more than one file, all
			// lines share the same first column.
			bool RetVal = true;

			for(int i=0; i<CsvSrcFileNames.Count; i++) {
				// Every reader is read once per call even after another has reached its end, so
				// the other files still advance by a line.
				string buf = CsvSrcReader[i].ReadLine();
				if(buf != null) {
					// Fields are split on every comma with no quote handling, so a field text
					// containing a comma becomes several entries and shifts the columns after it.
					CsvSrcReaderBuf[i] = buf.Split(',');
				}
				else {
					// The old split row for this file stays in CsvSrcReaderBuf, but the false
					// result stops Exec's loop before it is used.
					RetVal = false;
				}
			}

			// With two files whose current lines start with A01 and A02, the key check fails and
			// Exec's loop ends there; a single file needs no key check.
			if(RetVal && CsvSrcFileNames.Count > 1) {
				string recKey1 = CsvSrcReaderBuf[0][0];
				for(int i=1; i<CsvSrcFileNames.Count; i++) {
					if(recKey1 != CsvSrcReaderBuf[i][0]) {
						RetVal = false;
						break;
					}
				}
			}

			return RetVal;
		}
		/// <summary>
		/// CSVファイル クローズ
		/// </summary>
		/// <returns>エラー内容</returns>
		private string csvFileClose() {
			// Closes every reader slot; it assumes csvFileReadInit filled all of them.
			string RetVal = "";

			for(int i=0; i<CsvSrcFileNames.Count; i++) {
				CsvSrcReader[i].Close();
			}

			return RetVal;
		}
		/// <summary>
		/// CSVファイル 削除
		/// </summary>
		/// <returns>エラー内容</returns>
		private string csvFileDelete() {
			// Deletes each source file that still exists; the first exception stops the loop and
			// returns its message, leaving the later files.
			string RetVal = "";

			try {
				for(int i=0; i<CsvSrcFileNames.Count; i++) {
					if(System.IO.File.Exists(XXComn.Csv_DataFolderPath + CsvSrcFileNames[i])) {
						System.IO.File.Delete(XXComn.Csv_DataFolderPath + CsvSrcFileNames[i]);
					}
				}
			}
			catch (Exception e) {
				return e.Message;
			}

			return RetVal;
		}
		/// <summary>
		/// 指定パラメータ解析チェック処理(argsCheck)
		/// </summary>
		/// <param name="args">パラメータ配列</param>
		/// <returns>エラー内容</returns>
		private string argsCheck(string[] args) {
			// Returns an empty text when the parameters are usable, otherwise the first problem
			// found; on success every parameter field holds a value.
			string RetVal = "";
			int i, ii;

			// A new list per call, so defaults and command-line files are collected fresh.
			CsvSrcFileNames = new List<string>();

			// Defaults are applied first so that any option given on the command line replaces
			// them.
			defaultParamCheck();

			for(i=0; i<args.Length; i++) {
				// Only tokens beginning with a hyphen are treated as options; value tokens are
				// visited by the loop too but skipped because they do not begin with one.
				if(args[i].IndexOf("-")==0) {
					// 変換元ファイル
					if(args[i]=="-f") {
						// A command-line -f replaces all default files instead of adding to them,
						// and a later -f replaces an earlier one.
						CsvSrcFileNames.Clear();
						// File names are collected up to the next token beginning with a hyphen,
						// so -f a.csv b.csv -d yields two files.
						for(ii=i+1; ii<args.Length; ii++) {
							if(args[ii].IndexOf("-")==0) { break; }
							CsvSrcFileNames.Add(args[ii]);
						}
					}
					// 変換元ファイル削除
					else if(args[i]=="-d") {
						変換元ファイル削除 = "true";
					}
					// テンポラリフォルダクリア
					else if(args[i]=="-x") {
						テンポラリフォルダクリア = "true";
					}
					else if(i + 1 < args.Length && args[i+1].IndexOf("-")!=0) {
						switch(args[i]) {
							// 実施区分コード
							case "-e":
								実施区分コード = args[i+1];
								break;
							// デフォルト健診機関番号
							case "-k":
								デフォルト健診機関番号 = args[i+1];
								break;
							// ファイル作成日
							case "-t":
								ファイル作成日 = args[i+1];
								break;
							// ファイル出力モード
							case "-v":
								ファイル出力モード = args[i+1];
								break;
						}
					}
				}
			}

			// 変換元ファイル（必須）
			if(CsvSrcFileNames.Count == 0) {
				return("パラメータ異常：変換元CSVデータファイルが指定されてません。");
			}
			foreach(string WkCsvSrcFileName in CsvSrcFileNames) {
				if(!System.IO.File.Exists(XXComn.Csv_DataFolderPath + WkCsvSrcFileName)) {
					return("パラメータ異常：変換元(=" + WkCsvSrcFileName + ")のCSVデータファイルがありません。");
				}
			}
			// 変換元ファイル削除（任意）
			if(string.IsNullOrEmpty(変換元ファイル削除)) {
				変換元ファイル削除 = "false";
			}
			// 実施区分コード（任意）
			if(string.IsNullOrEmpty(実施区分コード)) {
				実施区分コード = "1";
			}
			else if(XXComn.DecimalConv(実施区分コード) < 1 || XXComn.DecimalConv(実施区分コード) > 4) {
				return("パラメータ異常：実施区分コード(=" + 実施区分コード + ")");
			}
			// 健診機関番号は個別判定後チェック
			// ファイル作成日（任意）
			if(string.IsNullOrEmpty(ファイル作成日)) {
				ファイル作成日 = System.DateTime.Now.ToString("yyyyMMdd");
			}
			else if(!XXComn.IsDateTime(ファイル作成日)) {
				return("パラメータ異常：ファイル作成日(=" + ファイル作成日 + ")");
			}
			// ファイル出力モード（任意）
			if(string.IsNullOrEmpty(ファイル出力モード)) {
				// The default of 1 means records with errors still produce XML unless -v sets
				// another value.
				ファイル出力モード = "1";
			}
			// テンポラリフォルダクリア
			if(string.IsNullOrEmpty(テンポラリフォルダクリア)) {
				テンポラリフォルダクリア = "false";
			}

			return RetVal;
		}
		/// <summary>
		/// デフォルトパラメータチェック処理(defaultParamCheck)
		/// </summary>
		private void defaultParamCheck() {
			// Applies the same option rules as argsCheck to XXComn.GetDefaultParam, except that -f
			// adds to the list without clearing it, so several default -f groups accumulate.
			string[] wkList = XXComn.GetDefaultParam();
			int i, ii;
			for(i=0; i<wkList.Length; i++) {
				if(wkList[i].IndexOf("-")==0) {
					// 変換元ファイル
					if(wkList[i]=="-f") {
						for(ii=i+1; ii<wkList.Length; ii++) {
							if(wkList[ii].IndexOf("-")==0) { break; }
							CsvSrcFileNames.Add(wkList[ii]);
						}
					}
					// 変換元ファイル削除
					else if(wkList[i]=="-d") {
						変換元ファイル削除 = "true";
					}
					// テンポラリフォルダクリア
					else if(wkList[i]=="-x") {
						テンポラリフォルダクリア = "true";
					}
					else if(i + 1 < wkList.Length && wkList[i+1].IndexOf("-")!=0) {
						switch(wkList[i]) {
							// 実施区分コード
							case "-e":
								実施区分コード = wkList[i+1];
								break;
							// デフォルト健診機関番号
							case "-k":
								デフォルト健診機関番号 = wkList[i+1];
								break;
							// ファイル作成日
							case "-t":
								ファイル作成日 = wkList[i+1];
								break;
							// ファイル出力モード
							case "-v":
								ファイル出力モード = wkList[i+1];
								break;
						}
					}
				}
			}
		}
		///<summary>
		/// 決済項目情報ファイル読込
		///</summary>
		///<returns>エラー内容</returns>
		private string KessaiDefFileRead() {
			// Builds KessaiDef from the definition file, one group per source CSV in file order,
			// then loads the template into XmlDoc; returns an error text when either file is
			// missing.
			string RetStr   = "";

			// 決済項目情報ファイル確認
			if(!System.IO.File.Exists(XXComn.DefsFolderPath + KessaiDefFileName)) {
				return "KensinKessaiDef.csvファイルがありません。";
			}

			// 決済項目情報ファイルオープン
			StreamReader reader = new System.IO.StreamReader(XXComn.DefsFolderPath + KessaiDefFileName, System.Text.Encoding.GetEncoding("Shift_JIS"));

			// 決済項目情報ファイル読込
			string	rec;
			KessaiDefListRec item;
			KessaiDefRec comp;
			comp.FileNo = 0;
			comp.Item = new List<KessaiDefListRec>();
			KessaiDef = new List<KessaiDefRec>();
			int wkFileNo = 0;
			bool chkFlg = false;
			while((rec = reader.ReadLine()) != null) {
				string[] colData = rec.Split(',');
				// Only rows with exactly 14 comma-separated fields whose first field passes
				// XXComn.IsDecimal with 1 are used; all other rows, such as headers, are skipped.
				if(colData.Length == 14 && XXComn.IsDecimal(colData[0],1)) {
					// A row whose third field equals 1 and whose second field passes IsDecimal
					// with 1 opens a new group; the group being built is stored first, unless it
					// is the very first one.
					if(XXComn.IsDecimal(colData[1],1) && XXComn.IsDecimal(colData[2]) && XXComn.DecimalConv(colData[2])==1) {
						// Rows read before the first opening row are added to the initial group,
						// and this replacement of Item discards them.
						if(wkFileNo==0) {
							wkFileNo = (int)XXComn.DecimalConv(colData[1]);
							comp.FileNo = wkFileNo;
							comp.Item = new List<KessaiDefListRec>();
						}
						else if(wkFileNo!=0) {
							KessaiDef.Add(comp);
							wkFileNo = (int)XXComn.DecimalConv(colData[1]);
							comp.FileNo = wkFileNo;
							comp.Item = new List<KessaiDefListRec>();
							chkFlg = false;
						}
					}
					// The opening row is itself added as an item, so each group's first item maps
					// column 1; every used row maps its third field to the name in its eleventh
					// field.
					item.ColNo    = (int)XXComn.DecimalConv(colData[2]);
					item.ItemName = colData[10];
					comp.Item.Add(item);
					chkFlg = true;
				}
			}
			// Stores the last group, which no later opening row would store; with no usable row
			// KessaiDef stays empty and no CSV column is mapped.
			if(chkFlg) {
				KessaiDef.Add(comp);
			}
			// 決済項目情報ファイルクローズ
			reader.Close();

			// CCtemplateファイル確認
			if(!System.IO.File.Exists(XXComn.DefsSysFolderPath + TemplateFileName)) {
				return "CCtemplate.xmlファイルがありません。";
			}
			// First load of the template; Exec reloads the same file after each record.
			XmlDoc = XDocument.Load(XXComn.DefsSysFolderPath + TemplateFileName);

			return RetStr;
		}
		/// <summary>
		/// 正常読込結果リスト初期化処理
		/// </summary>
		private void InitKsuccessList() {
			// The accepted list is recreated empty at the start of each run, so it lists only this
			// run's records.
			if(System.IO.File.Exists(XXComn.LogFolderPath + XXComn.KsuccessListFileName)) {
				System.IO.File.Delete(XXComn.LogFolderPath + XXComn.KsuccessListFileName);
			}
			System.IO.File.Create(XXComn.LogFolderPath + XXComn.KsuccessListFileName).Close();
		}
		/// <summary>
		/// 正常読込結果リスト出力処理
		/// </summary>
		private void WriteKsuccessList() {
			// Appends one line per record, Key1 right-aligned to width 12 then a comma and the
			// name, for example Key1 123 becomes nine spaces then 123.
			using(StreamWriter writer = new StreamWriter(XXComn.LogFolderPath + XXComn.KsuccessListFileName, true, System.Text.Encoding.GetEncoding("Shift-Jis"))) {
				// 対象者ID
				writer.Write(KessaiData.Key1.PadLeft(12, ' ') + ",");
				//氏名
				writer.Write(KessaiData.受診者氏名);
				// バッファをクリアする。
				writer.Write(System.Environment.NewLine);
				writer.Flush();
			}
		}
		/// <summary>
		/// エラー読込結果リスト初期化処理
		/// </summary>
		private void InitKerrorList() {
			// The error list is recreated empty at the start of each run, like the accepted list.
			if(System.IO.File.Exists(XXComn.LogFolderPath + XXComn.KerrorListFileName)) {
				System.IO.File.Delete(XXComn.LogFolderPath + XXComn.KerrorListFileName);
			}
			System.IO.File.Create(XXComn.LogFolderPath + XXComn.KerrorListFileName).Close();
		}
		/// <summary>
		/// エラー読込結果リスト出力処理
		/// </summary>
		private void WriteKerrorList() {
			// Same line layout as the accepted list, written for records that produced no XML.
			using(StreamWriter writer = new StreamWriter(XXComn.LogFolderPath + XXComn.KerrorListFileName, true, System.Text.Encoding.GetEncoding("Shift-Jis"))) {
				// 対象者ID
				writer.Write(KessaiData.Key1.PadLeft(12, ' ') + ",");
				//氏名
				writer.Write(KessaiData.受診者氏名);
				// バッファをクリアする。
				writer.Write(System.Environment.NewLine);
				writer.Flush();
			}
		}
		/// <summary>
		/// xml作成
		/// </summary>
		/// <returns>0:正常終了　-1:エラー有りで終了</returns>
		private int xmlMake() {
			// Returns 0 when the record should be saved and -1 when it should go to the error
			// list; setting, checking and filling must run in this order.
			int RetVal = 0;
			// 決済情報クリア、データ格納
			setKessaiDataRec();

			// 決済情報ファイルデータ項目検査
			XXComn.InitExecReportData();
			// The check also zero-pads and rescales some fields, and the XML step relies on those
			// rewritten values.
			bool errFlg = checkKessaiData();
			// The collected messages, warnings included, are written for every record whether or
			// not it passes.
			XXComn.WriteExecReportData();
			// In output mode 1 a record with errors is still filled and saved and goes to the
			// accepted list.
			if(errFlg && ファイル出力モード != "1") {
				RetVal = -1;
				return RetVal;
			}

			// XML
			xmlKessaiDataMake();

			// The text returned by xmlKessaiDataMake is not used; problems there surface only as
			// exceptions.
			return RetVal;
		}
		/// <summary>
		/// 決済情報データ格納
		/// </summary>
		private void setKessaiDataRec() {
			// Every field is reset to empty text so items missing from the definition read as
			// empty, never as values left from the previous record.
			KessaiData = new KessaiDataRec();
			KessaiData.Key1 = "";
			KessaiData.受診者保険者番号 = "";
			KessaiData.受診者被保険者記号 = "";
			KessaiData.受診者被保険者番号 = "";
			KessaiData.受診者氏名 = "";
			KessaiData.受診者生年月日 = "";
			KessaiData.受診者性別 = "";
			KessaiData.受診者郵便番号 = "";
			KessaiData.受診者住所 = "";
			KessaiData.健診機関番号 = "";
			KessaiData.受診券整理番号 = "";
			KessaiData.受診券有効期限 = "";
			KessaiData.窓口負担区分基本的な健診 = "";
			KessaiData.窓口負担額基本的な健診 = "";
			KessaiData.窓口負担率基本的な健診 = "";
			KessaiData.窓口負担区分詳細な健診 = "";
			KessaiData.窓口負担額詳細な健診 = "";
			KessaiData.窓口負担率詳細な健診 = "";
			KessaiData.窓口負担区分追加健診 = "";
			KessaiData.窓口負担額追加健診 = "";
			KessaiData.窓口負担率追加健診 = "";
			KessaiData.窓口負担区分人間ドック = "";
			KessaiData.窓口負担額人間ドック = "";
			KessaiData.窓口負担率人間ドック = "";
			KessaiData.窓口負担上限額人間ドック = "";
			KessaiData.請求区分 = "";
			KessaiData.委託料単価区分 = "";
			KessaiData.基本的な健診単価 = "";
			KessaiData.詳細な健診単価_1 = "";
			KessaiData.詳細健診コード_1 = "";
			KessaiData.詳細な健診単価_2 = "";
			KessaiData.詳細健診コード_2 = "";
			KessaiData.詳細な健診単価_3 = "";
			KessaiData.詳細健診コード_3 = "";
			KessaiData.窓口負担金額基本的な健診 = "";
			KessaiData.窓口負担金額詳細な健診 = "";
			KessaiData.窓口負担金額追加健診 = "";
			KessaiData.単価合計 = "";
			KessaiData.窓口負担金額合計 = "";
			KessaiData.他健診負担金額 = "";
			KessaiData.請求金額 = "";
			KessaiData.追加健診単価 = new List<string>();
			KessaiData.追加健診コード = new List<string>();

			// Group i of the definition is read from CsvSrcReaderBuf[i], so the group order must
			// follow the -f file order.
			for(int i=0; i<KessaiDef.Count; i++) {
				for(int ii=0; ii<KessaiDef[i].Item.Count; ii++) {
					// A column number beyond the fields of the current line throws, and Exec's
					// catch then aborts the run.
					string WkKeyData = CsvSrcReaderBuf[i][KessaiDef[i].Item[ii].ColNo-1];
					string WkItemName = KessaiDef[i].Item[ii].ItemName;
					// Names without a case are ignored; a name listed twice keeps the later
					// column, except the two list fields, which collect every occurrence.
					switch(WkItemName) {
						case "KEY1":
							KessaiData.Key1 = WkKeyData;
							break;
						case "受診者保険者番号":
							KessaiData.受診者保険者番号 = WkKeyData;
							break;
						case "受診者被保険者記号":
							KessaiData.受診者被保険者記号 = WkKeyData;
							break;
						case "受診者被保険者番号":
							KessaiData.受診者被保険者番号 = WkKeyData;
							break;
						case "受診者氏名":
							KessaiData.受診者氏名 = WkKeyData;
							break;
						case "受診者生年月日":
							KessaiData.受診者生年月日 = WkKeyData;
							break;
						case "受診者性別":
							KessaiData.受診者性別 = WkKeyData;
							break;
						case "受診者郵便番号":
							KessaiData.受診者郵便番号 = WkKeyData;
							break;
						case "受診者住所":
							KessaiData.受診者住所 = WkKeyData;
							break;
						case "健診機関番号":
							KessaiData.健診機関番号 = WkKeyData;
							break;
						case "受診券整理番号":
							KessaiData.受診券整理番号 = WkKeyData;
							break;
						case "受診券有効期限":
							KessaiData.受診券有効期限 = WkKeyData;
							break;
						case "窓口負担区分基本的な健診":
							KessaiData.窓口負担区分基本的な健診 = WkKeyData;
							break;
						case "窓口負担額基本的な健診":
							KessaiData.窓口負担額基本的な健診 = WkKeyData;
							break;
						case "窓口負担率基本的な健診":
							KessaiData.窓口負担率基本的な健診 = WkKeyData;
							break;
						case "窓口負担区分詳細な健診":
							KessaiData.窓口負担区分詳細な健診 = WkKeyData;
							break;
						case "窓口負担額詳細な健診":
							KessaiData.窓口負担額詳細な健診 = WkKeyData;
							break;
						case "窓口負担率詳細な健診":
							KessaiData.窓口負担率詳細な健診 = WkKeyData;
							break;
						case "窓口負担区分追加健診":
							KessaiData.窓口負担区分追加健診 = WkKeyData;
							break;
						case "窓口負担額追加健診":
							KessaiData.窓口負担額追加健診 = WkKeyData;
							break;
						case "窓口負担率追加健診":
							KessaiData.窓口負担率追加健診 = WkKeyData;
							break;
						case "窓口負担区分人間ドック":
							KessaiData.窓口負担区分人間ドック = WkKeyData;
							break;
						case "窓口負担額人間ドック":
							KessaiData.窓口負担額人間ドック = WkKeyData;
							break;
						case "窓口負担率人間ドック":
							KessaiData.窓口負担率人間ドック = WkKeyData;
							break;
						case "窓口負担上限額人間ドック":
							KessaiData.窓口負担上限額人間ドック = WkKeyData;
							break;
						case "請求区分":
							KessaiData.請求区分 = WkKeyData;
							break;
						case "委託料単価区分":
							KessaiData.委託料単価区分 = WkKeyData;
							break;
						case "基本的な健診単価":
							KessaiData.基本的な健診単価 = WkKeyData;
							break;
						case "詳細な健診単価_1":
							KessaiData.詳細な健診単価_1 = WkKeyData;
							break;
						case "詳細健診コード_1":
							KessaiData.詳細健診コード_1 = WkKeyData;
							break;
						case "詳細な健診単価_2":
							KessaiData.詳細な健診単価_2 = WkKeyData;
							break;
						case "詳細健診コード_2":
							KessaiData.詳細健診コード_2 = WkKeyData;
							break;
						case "詳細な健診単価_3":
							KessaiData.詳細な健診単価_3 = WkKeyData;
							break;
						case "詳細健診コード_3":
							KessaiData.詳細健診コード_3 = WkKeyData;
							break;
						case "窓口負担金額基本的な健診":
							KessaiData.窓口負担金額基本的な健診 = WkKeyData;
							break;
						case "窓口負担金額詳細な健診":
							KessaiData.窓口負担金額詳細な健診 = WkKeyData;
							break;
						case "窓口負担金額追加健診":
							KessaiData.窓口負担金額追加健診 = WkKeyData;
							break;
						case "単価合計":
							KessaiData.単価合計 = WkKeyData;
							break;
						case "窓口負担金額合計":
							KessaiData.窓口負担金額合計 = WkKeyData;
							break;
						case "他健診負担金額":
							KessaiData.他健診負担金額 = WkKeyData;
							break;
						case "請求金額":
							KessaiData.請求金額 = WkKeyData;
							break;
						case "追加健診単価":
							KessaiData.追加健診単価.Add(WkKeyData);
							break;
						case "追加健診コード":
							KessaiData.追加健診コード.Add(WkKeyData);
							break;
					}
				}
			}
		}
		/// <summary>
		/// 決済情報データチェック処理
		/// </summary>
		/// <returns>true:エラー有り　false:正常</returns>
		private bool checkKessaiData() {
			// Returns true when any E item was recorded; W items only warn. Each item follows the
			// same order: presence, type, blanks, then size, stopping at the first failure for
			// that item.
			bool   retVal = false;
			string ErrMsg = "";
			string ErrID = KessaiData.Key1;

			//受診者保険者番号
			if(string.IsNullOrEmpty(KessaiData.受診者保険者番号)) {
				// The insurer number is required, must be numeric and must pass the length check
				// with bounds 0 and 8.
				XXComn.SetExecReportData("E", ErrID, "受診者保険者番号", XC.XXCommon.ExecReportType.NoData);
				retVal = true;
			}
			else if(!XXComn.CheckItemDecimal(KessaiData.受診者保険者番号, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者保険者番号" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemLength(KessaiData.受診者保険者番号, 0, 8, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者保険者番号" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(KessaiData.受診者保険者番号.Length != 8) {
				// A shorter valid value is widened with zeros, for example 12345 becomes 00012345,
				// and this padded form goes into the XML and the file name.
				KessaiData.受診者保険者番号 = KessaiData.受診者保険者番号.PadLeft(8, '0');
			}
			//受診者被保険者記号
			if(string.IsNullOrEmpty(KessaiData.受診者被保険者記号)) {
				// An empty insured symbol is only a warning, and xmlKessaiDataMake then removes
				// the symbol element.
				XXComn.SetExecReportData("W", ErrID, "受診者被保険者記号", XC.XXCommon.ExecReportType.NoData);
			}
			else if(!XXComn.CheckItemMixCharSize(KessaiData.受診者被保険者記号, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者被保険者記号" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemBlank(KessaiData.受診者被保険者記号, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者被保険者記号" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemByte(KessaiData.受診者被保険者記号, 0, 40, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者被保険者記号" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			//受診者被保険者番号
			if(string.IsNullOrEmpty(KessaiData.受診者被保険者番号)) {
				XXComn.SetExecReportData("E", ErrID, "受診者被保険者番号", XC.XXCommon.ExecReportType.NoData);
				retVal = true;
			}
			else if(!XXComn.CheckItemMixCharSize(KessaiData.受診者被保険者番号, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者被保険者番号" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemBlank(KessaiData.受診者被保険者番号, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者被保険者番号" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemByte(KessaiData.受診者被保険者番号, 0, 40, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者被保険者番号" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			//受診者氏名
			if(string.IsNullOrEmpty(KessaiData.受診者氏名)) {
				XXComn.SetExecReportData("E", ErrID, "受診者氏名", XC.XXCommon.ExecReportType.NoData);
				retVal = true;
			}
			else if(!XXComn.CheckItemFullSizeChar(KessaiData.受診者氏名, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者氏名" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemBlank(KessaiData.受診者氏名, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者氏名" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemByte(KessaiData.受診者氏名, 0, 40, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者氏名" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			//受診者生年月日
			if(string.IsNullOrEmpty(KessaiData.受診者生年月日)) {
				XXComn.SetExecReportData("E", ErrID, "受診者生年月日", XC.XXCommon.ExecReportType.NoData);
				retVal = true;
			}
			else if(!XXComn.CheckItemDateTime(KessaiData.受診者生年月日, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者生年月日" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			//受診者性別
			if(string.IsNullOrEmpty(KessaiData.受診者性別)) {
				XXComn.SetExecReportData("E", ErrID, "受診者性別", XC.XXCommon.ExecReportType.NoData);
				retVal = true;
			}
			else if(KessaiData.受診者性別 != "1" && KessaiData.受診者性別 != "2") {
				// Only the exact texts 1 and 2 are accepted.
				XXComn.SetExecReportData("E", ErrID, "受診者性別(=" + KessaiData.受診者性別 + ") 指定されたコードは不正です。", XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			//受診者郵便番号
			if(string.IsNullOrEmpty(KessaiData.受診者郵便番号)) {
				XXComn.SetExecReportData("E", ErrID, "受診者郵便番号", XC.XXCommon.ExecReportType.NoData);
				retVal = true;
			}
			else if(!XXComn.CheckItemRegexMatch(KessaiData.受診者郵便番号, "[0-9]{3}-[0-9]{4}", ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者郵便番号" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			//受診者住所
			if(string.IsNullOrEmpty(KessaiData.受診者住所)) {
				XXComn.SetExecReportData("E", ErrID, "受診者住所", XC.XXCommon.ExecReportType.NoData);
				retVal = true;
			}
			else if(!XXComn.CheckItemFullSizeChar(KessaiData.受診者住所, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者住所" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemBlank(KessaiData.受診者住所, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者住所" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemByte(KessaiData.受診者住所, 0, 80, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診者住所" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			//健診機関番号
			if(string.IsNullOrEmpty(KessaiData.健診機関番号)) {
				// A record without its own institution number takes the one loaded in Exec from
				// -k, and the check below then applies to that value.
				KessaiData.健診機関番号 = XXComn.KikanInfo.健診機関番号;
			}

			if(string.IsNullOrEmpty(KessaiData.健診機関番号)) {
				XXComn.SetExecReportData("E", ErrID, "健診実施機関番号", XC.XXCommon.ExecReportType.NoData);
				retVal = true;
			}
			else if(!XXComn.CheckItemDecimal(KessaiData.健診機関番号, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "健診実施機関番号" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemLength(KessaiData.健診機関番号, 10, 10, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "健診実施機関番号" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			//受診券整理番号
			if(string.IsNullOrEmpty(KessaiData.受診券整理番号)) {
				// An empty ticket number is only a warning; xmlKessaiDataMake then removes the
				// ticket id and the validity element.
				XXComn.SetExecReportData("W", ErrID, "受診券整理番号", XC.XXCommon.ExecReportType.NoData);
			}
			else if(!XXComn.CheckItemDecimal(KessaiData.受診券整理番号, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診券整理番号" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemLength(KessaiData.受診券整理番号, 11, 11, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診券整理番号" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			//受診券有効期限
			if(string.IsNullOrEmpty(KessaiData.受診券有効期限)) {
				XXComn.SetExecReportData("W", ErrID, "受診券有効期限", XC.XXCommon.ExecReportType.NoData);
			}
			else if(!XXComn.CheckItemDateTime(KessaiData.受診券有効期限, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "受診券有効期限" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			//窓口負担区分 基本的な健診
			if(KessaiData.請求区分 == "1" || KessaiData.請求区分 == "2" || KessaiData.請求区分 == "3" || KessaiData.請求区分 == "4") {
				if(string.IsNullOrEmpty(KessaiData.窓口負担区分基本的な健診)) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担区分 基本的な健診", XC.XXCommon.ExecReportType.NoData);
					retVal = true;
				}
				else if(XXComn.DecimalConv(KessaiData.窓口負担区分基本的な健診) < 1 || XXComn.DecimalConv(KessaiData.窓口負担区分基本的な健診) > 4) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担区分 基本的な健診(=" + KessaiData.窓口負担区分基本的な健診 + ") 指定されたコードは不正です。", XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
				//窓口負担額 基本的な健診
				if(KessaiData.窓口負担区分基本的な健診 == "2" || KessaiData.窓口負担区分基本的な健診 == "4") {
					if(string.IsNullOrEmpty(KessaiData.窓口負担額基本的な健診)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担額 基本的な健診", XC.XXCommon.ExecReportType.NoData);
						retVal = true;
					}
					else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担額基本的な健診, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担額 基本的な健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(!XXComn.CheckItemLength(KessaiData.窓口負担額基本的な健診, 0, 6, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担額 基本的な健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(KessaiData.窓口負担額基本的な健診.Length != 6) {
						// A valid amount is widened to six digits, for example 1500 becomes
						// 001500.
						KessaiData.窓口負担額基本的な健診 = KessaiData.窓口負担額基本的な健診.PadLeft(6, '0');
					}
				}
				//窓口負担率 基本的な健診
				if(KessaiData.窓口負担区分基本的な健診 == "3") {
					if(string.IsNullOrEmpty(KessaiData.窓口負担率基本的な健診)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担率 基本的な健診", XC.XXCommon.ExecReportType.NoData);
						retVal = true;
					}
					else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担率基本的な健診, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担率 基本的な健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(KessaiData.窓口負担率基本的な健診.IndexOf('.')!=-1) {
						// A rate with a decimal point is scaled by 1000, truncated and written as
						// six digits, for example 0.3 becomes 000300 and 0.1234 becomes 000123.
						decimal kessfurituritsu = Math.Floor(XXComn.DecimalConv(KessaiData.窓口負担率基本的な健診)*1000);
						KessaiData.窓口負担率基本的な健診 = kessfurituritsu.ToString("000000");
					}
					else if(KessaiData.窓口負担率基本的な健診.Length != 6) {
						KessaiData.窓口負担率基本的な健診 = KessaiData.窓口負担率基本的な健診.PadLeft(6, '0');
					}
				}
			}
			//窓口負担区分 詳細な健診
			if(KessaiData.請求区分 == "2" || KessaiData.請求区分 == "4") {
				if(string.IsNullOrEmpty(KessaiData.窓口負担区分詳細な健診)) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担区分 詳細な健診", XC.XXCommon.ExecReportType.NoData);
					retVal = true;
				}
				else if(XXComn.DecimalConv(KessaiData.窓口負担区分詳細な健診) < 1 || XXComn.DecimalConv(KessaiData.窓口負担区分詳細な健診) > 4) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担区分 詳細な健診(=" + KessaiData.窓口負担区分詳細な健診 + ") 指定されたコードは不正です。", XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
				//窓口負担額 詳細な健診
				if(KessaiData.窓口負担区分詳細な健診 == "2" || KessaiData.窓口負担区分詳細な健診 == "4") {
					if(string.IsNullOrEmpty(KessaiData.窓口負担額詳細な健診)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担額 詳細な健診", XC.XXCommon.ExecReportType.NoData);
						retVal = true;
					}
					else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担額詳細な健診, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担額 詳細な健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(!XXComn.CheckItemLength(KessaiData.窓口負担額詳細な健診, 0, 6, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担額 詳細な健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(KessaiData.窓口負担額詳細な健診.Length != 6) {
						KessaiData.窓口負担額詳細な健診 = KessaiData.窓口負担額詳細な健診.PadLeft(6, '0');
					}
				}
				//窓口負担率 詳細な健診
				if(KessaiData.窓口負担区分詳細な健診 == "3") {
					if(string.IsNullOrEmpty(KessaiData.窓口負担率詳細な健診)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担率 詳細な健診", XC.XXCommon.ExecReportType.NoData);
						retVal = true;
					}
					else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担率詳細な健診, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担率 詳細な健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(KessaiData.窓口負担率詳細な健診.IndexOf('.')!=-1) {
						decimal kessfurituritsu = Math.Floor(XXComn.DecimalConv(KessaiData.窓口負担率詳細な健診)*1000);
						KessaiData.窓口負担率詳細な健診 = kessfurituritsu.ToString("000000");
					}
					else if(KessaiData.窓口負担率詳細な健診.Length != 6) {
						KessaiData.窓口負担率詳細な健診 = KessaiData.窓口負担率詳細な健診.PadLeft(6, '0');
					}
				}
			}
			//窓口負担区分 追加健診
			if(KessaiData.請求区分 == "3" || KessaiData.請求区分 == "4") {
				if(string.IsNullOrEmpty(KessaiData.窓口負担区分追加健診)) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担区分 追加健診", XC.XXCommon.ExecReportType.NoData);
					retVal = true;
				}
				else if(XXComn.DecimalConv(KessaiData.窓口負担区分追加健診) < 1 || XXComn.DecimalConv(KessaiData.窓口負担区分追加健診) > 4) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担区分 追加健診(=" + KessaiData.窓口負担区分追加健診 + ") 指定されたコードは不正です。", XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
				//窓口負担額 追加健診
				if(KessaiData.窓口負担区分追加健診 == "2" || KessaiData.窓口負担区分追加健診 == "4") {
					if(string.IsNullOrEmpty(KessaiData.窓口負担額追加健診)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担額 追加健診", XC.XXCommon.ExecReportType.NoData);
						retVal = true;
					}
					else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担額追加健診, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担額 追加健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(!XXComn.CheckItemLength(KessaiData.窓口負担額追加健診, 0, 6, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担額 追加健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(KessaiData.窓口負担額追加健診.Length != 6) {
						KessaiData.窓口負担額追加健診 = KessaiData.窓口負担額追加健診.PadLeft(6, '0');
					}
				}
				//窓口負担率 追加健診
				if(KessaiData.窓口負担区分追加健診 == "3") {
					if(string.IsNullOrEmpty(KessaiData.窓口負担率追加健診)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担率 追加健診", XC.XXCommon.ExecReportType.NoData);
						retVal = true;
					}
					else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担率追加健診, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担率 追加健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(KessaiData.窓口負担率追加健診.IndexOf('.')!=-1) {
						decimal kessfurituritsu = Math.Floor(XXComn.DecimalConv(KessaiData.窓口負担率追加健診)*1000);
						KessaiData.窓口負担率追加健診 = kessfurituritsu.ToString("000000");
					}
					else if(KessaiData.窓口負担率追加健診.Length != 6) {
						KessaiData.窓口負担率追加健診 = KessaiData.窓口負担率追加健診.PadLeft(6, '0');
					}
				}
			}
			//窓口負担区分 人間ドック
			if(KessaiData.請求区分 == "5") {
				if(string.IsNullOrEmpty(KessaiData.窓口負担区分人間ドック)) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担区分 人間ドック", XC.XXCommon.ExecReportType.NoData);
					retVal = true;
				}
				else if(XXComn.DecimalConv(KessaiData.窓口負担区分人間ドック) < 1 || XXComn.DecimalConv(KessaiData.窓口負担区分人間ドック) > 4) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担区分 人間ドック(=" + KessaiData.窓口負担区分人間ドック + ") 指定されたコードは不正です。", XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
				//窓口負担額 人間ドック
				if(KessaiData.窓口負担区分人間ドック == "2") {
					if(string.IsNullOrEmpty(KessaiData.窓口負担額人間ドック)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担額 人間ドック", XC.XXCommon.ExecReportType.NoData);
						retVal = true;
					}
					else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担額人間ドック, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担額 人間ドック" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(!XXComn.CheckItemLength(KessaiData.窓口負担額人間ドック, 0, 6, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担額 人間ドック" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(KessaiData.窓口負担額人間ドック.Length != 6) {
						KessaiData.窓口負担額人間ドック = KessaiData.窓口負担額人間ドック.PadLeft(6, '0');
					}
				}
				//窓口負担率 人間ドック
				if(KessaiData.窓口負担区分人間ドック == "3") {
					if(string.IsNullOrEmpty(KessaiData.窓口負担率人間ドック)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担率 人間ドック", XC.XXCommon.ExecReportType.NoData);
						retVal = true;
					}
					else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担率人間ドック, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "窓口負担率 人間ドック" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(KessaiData.窓口負担率人間ドック.IndexOf('.')!=-1) {
						decimal kessfurituritsu = Math.Floor(XXComn.DecimalConv(KessaiData.窓口負担率人間ドック)*1000);
						KessaiData.窓口負担率人間ドック = kessfurituritsu.ToString("000000");
					}
					else if(KessaiData.窓口負担率人間ドック.Length != 6) {
						KessaiData.窓口負担率人間ドック = KessaiData.窓口負担率人間ドック.PadLeft(6, '0');
					}
				}
				//保険者負担上限額 人間ドック
				if(KessaiData.窓口負担区分人間ドック == "4") {
					if(string.IsNullOrEmpty(KessaiData.窓口負担上限額人間ドック)) {
						XXComn.SetExecReportData("E", ErrID, "保険者負担上限額 人間ドック", XC.XXCommon.ExecReportType.NoData);
						retVal = true;
					}
					else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担上限額人間ドック, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "保険者負担上限額 人間ドック" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(!XXComn.CheckItemLength(KessaiData.窓口負担上限額人間ドック, 0, 6, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "保険者負担上限額 人間ドック" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(KessaiData.窓口負担上限額人間ドック.Length != 6) {
						KessaiData.窓口負担上限額人間ドック = KessaiData.窓口負担上限額人間ドック.PadLeft(6, '0');
					}
				}
			}
			// 請求区分
			if(string.IsNullOrEmpty(KessaiData.請求区分)) {
				// The claim type itself is checked only here, after the blocks that depend on it,
				// so an invalid type is reported while those blocks are simply skipped.
				XXComn.SetExecReportData("E", ErrID, "請求区分", XC.XXCommon.ExecReportType.NoData);
				retVal = true;
			}
			else if(XXComn.DecimalConv(KessaiData.請求区分) < 1 || XXComn.DecimalConv(KessaiData.請求区分) > 5) {
				XXComn.SetExecReportData("E", ErrID, "請求区分(=" + KessaiData.請求区分 + ") 指定されたコードは不正です。", XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			// 委託料単価区分
			if(string.IsNullOrEmpty(KessaiData.委託料単価区分)) {
				XXComn.SetExecReportData("E", ErrID, "委託料単価区分", XC.XXCommon.ExecReportType.NoData);
				retVal = true;
			}
			else if(KessaiData.委託料単価区分 != "1" && KessaiData.委託料単価区分 != "2") {
				XXComn.SetExecReportData("E", ErrID, "委託料単価区分(=" + KessaiData.委託料単価区分 + ") 指定されたコードは不正です。", XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			// 基本的な健診単価
			if(KessaiData.請求区分 == "1" || KessaiData.請求区分 == "2" || KessaiData.請求区分 == "3" || KessaiData.請求区分 == "4") {
				if(string.IsNullOrEmpty(KessaiData.基本的な健診単価)) {
					XXComn.SetExecReportData("E", ErrID, "基本的な健診単価", XC.XXCommon.ExecReportType.NoData);
					retVal = true;
				}
				else if(!XXComn.CheckItemDecimal(KessaiData.基本的な健診単価, ref ErrMsg)) {
					XXComn.SetExecReportData("E", ErrID, "基本的な健診単価" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
				else if(!XXComn.CheckItemLength(KessaiData.基本的な健診単価, 0, 9, ref ErrMsg)) {
					XXComn.SetExecReportData("E", ErrID, "基本的な健診単価" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
			}
			// 詳細な健診単価
			if(KessaiData.請求区分 == "2" || KessaiData.請求区分 == "4") {
				// At least one of the three detail pairs must have both a price and a code.
				if(string.IsNullOrEmpty(KessaiData.詳細な健診単価_1) || string.IsNullOrEmpty(KessaiData.詳細健診コード_1)) {
					if(string.IsNullOrEmpty(KessaiData.詳細な健診単価_2) || string.IsNullOrEmpty(KessaiData.詳細健診コード_2)) {
						if(string.IsNullOrEmpty(KessaiData.詳細な健診単価_3) || string.IsNullOrEmpty(KessaiData.詳細健診コード_3)) {
							XXComn.SetExecReportData("E", ErrID, "詳細な健診単価", XC.XXCommon.ExecReportType.NoData);
							retVal = true;
						}
					}
				}

				// Each complete pair is checked on its own: the code must convert to 1 to 3, and
				// the price must be numeric and pass the length check with bounds 0 and 9.
				if(!string.IsNullOrEmpty(KessaiData.詳細な健診単価_1) && !string.IsNullOrEmpty(KessaiData.詳細健診コード_1)) {
					if(XXComn.DecimalConv(KessaiData.詳細健診コード_1) < 1 || XXComn.DecimalConv(KessaiData.詳細健診コード_1) > 3) {
						XXComn.SetExecReportData("E", ErrID, "詳細健診コード(=" + KessaiData.詳細健診コード_1 + ") 指定されたコードは不正です。", XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					if(!XXComn.CheckItemDecimal(KessaiData.詳細な健診単価_1, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "詳細な健診単価" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(!XXComn.CheckItemLength(KessaiData.詳細な健診単価_1, 0, 9, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "詳細な健診単価" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
				}
				if(!string.IsNullOrEmpty(KessaiData.詳細な健診単価_2) && !string.IsNullOrEmpty(KessaiData.詳細健診コード_2)) {
					if(XXComn.DecimalConv(KessaiData.詳細健診コード_2) < 1 || XXComn.DecimalConv(KessaiData.詳細健診コード_2) > 3) {
						XXComn.SetExecReportData("E", ErrID, "詳細健診コード(=" + KessaiData.詳細健診コード_2 + ") 指定されたコードは不正です。", XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					if(!XXComn.CheckItemDecimal(KessaiData.詳細な健診単価_2, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "詳細な健診単価" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(!XXComn.CheckItemLength(KessaiData.詳細な健診単価_2, 0, 9, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "詳細な健診単価" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
				}
				if(!string.IsNullOrEmpty(KessaiData.詳細な健診単価_3) && !string.IsNullOrEmpty(KessaiData.詳細健診コード_3)) {
					if(XXComn.DecimalConv(KessaiData.詳細健診コード_3) < 1 || XXComn.DecimalConv(KessaiData.詳細健診コード_3) > 3) {
						XXComn.SetExecReportData("E", ErrID, "詳細健診コード(=" + KessaiData.詳細健診コード_3 + ") 指定されたコードは不正です。", XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					if(!XXComn.CheckItemDecimal(KessaiData.詳細な健診単価_3, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "詳細な健診単価" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(!XXComn.CheckItemLength(KessaiData.詳細な健診単価_3, 0, 9, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "詳細な健診単価" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
				}
			}
			// 追加健診単価
			if(KessaiData.請求区分 == "3" || KessaiData.請求区分 == "4" || KessaiData.請求区分 == "5") {
				// Scans the additional entries in order and validates only the first that has a
				// price, plus a code for types 3 and 4; if none qualifies, the item is reported
				// missing.
				bool isData = false;
				// The loop runs over the codes, so a record with no code entries reports the price
				// as missing even for type 5, and each code needs a price at the same index.
				for(int i=0; i<KessaiData.追加健診コード.Count; i++) {
					if(KessaiData.請求区分 != "5" && string.IsNullOrEmpty(KessaiData.追加健診コード[i])) {
						continue;
					}

					if(string.IsNullOrEmpty(KessaiData.追加健診単価[i])) {
						continue;
					}

					if(!XXComn.CheckItemDecimal(KessaiData.追加健診単価[i], ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "追加健診又は人間ドック単価" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					else if(!XXComn.CheckItemLength(KessaiData.追加健診単価[i], 0, 9, ref ErrMsg)) {
						XXComn.SetExecReportData("E", ErrID, "追加健診又は人間ドック単価" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
						retVal = true;
					}
					isData = true;
					break;
				}
				if(!isData) {
					XXComn.SetExecReportData("E", ErrID, "追加健診又は人間ドック単価", XC.XXCommon.ExecReportType.NoData);
					retVal = true;
				}
			}
			// 窓口負担金額 基本的な健診
			if(KessaiData.請求区分 == "1" || KessaiData.請求区分 == "2" || KessaiData.請求区分 == "3" || KessaiData.請求区分 == "4") {
				if(string.IsNullOrEmpty(KessaiData.窓口負担金額基本的な健診)) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担金額 基本的な健診", XC.XXCommon.ExecReportType.NoData);
					retVal = true;
				}
				else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担金額基本的な健診, ref ErrMsg)) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担金額 基本的な健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
				else if(!XXComn.CheckItemLength(KessaiData.窓口負担金額基本的な健診, 0, 6, ref ErrMsg)) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担金額 基本的な健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
				else if(KessaiData.窓口負担金額基本的な健診.Length != 6) {
					KessaiData.窓口負担金額基本的な健診 = KessaiData.窓口負担金額基本的な健診.PadLeft(6, '0');
				}
			}
			// 窓口負担金額 詳細な健診
			if(KessaiData.請求区分 == "2" || KessaiData.請求区分 == "4") {
				if(string.IsNullOrEmpty(KessaiData.窓口負担金額詳細な健診)) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担金額 詳細な健診", XC.XXCommon.ExecReportType.NoData);
					retVal = true;
				}
				else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担金額詳細な健診, ref ErrMsg)) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担金額 詳細な健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
				else if(!XXComn.CheckItemLength(KessaiData.窓口負担金額詳細な健診, 0, 6, ref ErrMsg)) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担金額 詳細な健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
				else if(KessaiData.窓口負担金額詳細な健診.Length != 6) {
					KessaiData.窓口負担金額詳細な健診 = KessaiData.窓口負担金額詳細な健診.PadLeft(6, '0');
				}
			}
			// 窓口負担金額 追加健診
			if(KessaiData.請求区分 == "3" || KessaiData.請求区分 == "4" || KessaiData.請求区分 == "5") {
				if(string.IsNullOrEmpty(KessaiData.窓口負担金額追加健診)) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担金額 追加健診", XC.XXCommon.ExecReportType.NoData);
					retVal = true;
				}
				else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担金額追加健診, ref ErrMsg)) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担金額 追加健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
				else if(!XXComn.CheckItemLength(KessaiData.窓口負担金額追加健診, 0, 6, ref ErrMsg)) {
					XXComn.SetExecReportData("E", ErrID, "窓口負担金額 追加健診" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
				else if(KessaiData.窓口負担額追加健診.Length != 6) {
					KessaiData.窓口負担額追加健診 = KessaiData.窓口負担額追加健診.PadLeft(6, '0');
				}
			}
			// 単価合計
			if(string.IsNullOrEmpty(KessaiData.単価合計)) {
				XXComn.SetExecReportData("E", ErrID, "単価合計", XC.XXCommon.ExecReportType.NoData);
				retVal = true;
			}
			else if(!XXComn.CheckItemDecimal(KessaiData.単価合計, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "単価合計" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemLength(KessaiData.単価合計, 0, 9, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "単価合計" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			// 窓口負担金額合計
			if(string.IsNullOrEmpty(KessaiData.窓口負担金額合計)) {
				XXComn.SetExecReportData("E", ErrID, "窓口負担金額合計", XC.XXCommon.ExecReportType.NoData);
				retVal = true;
			}
			else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担金額合計, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "窓口負担金額合計" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemLength(KessaiData.窓口負担金額合計, 0, 9, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "窓口負担金額合計" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			// 他の検診による負担金額
			if(!string.IsNullOrEmpty(KessaiData.他健診負担金額)) {
				if(!XXComn.CheckItemDecimal(KessaiData.他健診負担金額, ref ErrMsg)) {
					XXComn.SetExecReportData("E", ErrID, "他の検診による負担金額" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
				else if(!XXComn.CheckItemLength(KessaiData.他健診負担金額, 0, 9, ref ErrMsg)) {
					XXComn.SetExecReportData("E", ErrID, "他の検診による負担金額" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
					retVal = true;
				}
			}
			// 請求金額
			if(string.IsNullOrEmpty(KessaiData.請求金額)) {
				XXComn.SetExecReportData("E", ErrID, "請求金額", XC.XXCommon.ExecReportType.NoData);
				retVal = true;
			}
			else if(!XXComn.CheckItemDecimal(KessaiData.請求金額, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "請求金額" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}
			else if(!XXComn.CheckItemLength(KessaiData.請求金額, 0, 9, ref ErrMsg)) {
				XXComn.SetExecReportData("E", ErrID, "請求金額" + ErrMsg, XC.XXCommon.ExecReportType.DataErr);
				retVal = true;
			}

			return retVal;
		}
		/// <summary>
		/// Xmlデータ作成
		/// </summary>
		/// <returns>エラー理由</returns>
		private string xmlKessaiDataMake() {
			// Fills XmlDoc for the current record and removes template parts that do not apply;
			// every Single call throws when the template lacks the element or has several, which
			// aborts the run in Exec.
			string RetVal = "";
			IEnumerable<XElement> WkXMLelement;

			// ********************************
			//  実施区分
			// ********************************
			WkXMLelement = (from e in XmlDoc.Root.Elements(KKNS + "encounter") select e).Elements(KKNS + "serviceEventType");
			// The execution code from the parameters goes into the code attribute of
			// encounter/serviceEventType.
			WkXMLelement.Single().Attribute("code").Value = 実施区分コード;
		
			// ********************************
			//  対象者情報
			// ********************************
			// KKNS:insurerNumber
			WkXMLelement = (from e in (from e in (from e in XmlDoc.Root.Elements(KKNS + "subjectPerson") select e).Elements(KKNS + "insuranceCard") select e).Elements(KKNS + "insurerNumber") where (string)e.Attribute("root") == "1.2.392.200119.6.101" select e);
			WkXMLelement.Single().Attribute("extension").Value = KessaiData.受診者保険者番号;
			// KKNS:symbol
			WkXMLelement = (from e in (from e in (from e in XmlDoc.Root.Elements(KKNS + "subjectPerson") select e).Elements(KKNS + "insuranceCard") select e).Elements(KKNS + "symbol") where (string)e.Attribute("root") == "1.2.392.200119.6.204" select e);
			// An empty symbol removes the element instead of writing an empty extension.
			if(string.IsNullOrEmpty(KessaiData.受診者被保険者記号)) {
				if(WkXMLelement.Count() > 0) {
					WkXMLelement.Remove();
				}
			}
			else {
				WkXMLelement.Single().Attribute("extension").Value = KessaiData.受診者被保険者記号;
			}
			// KKNS:number
			WkXMLelement = (from e in (from e in (from e in XmlDoc.Root.Elements(KKNS + "subjectPerson") select e).Elements(KKNS + "insuranceCard") select e).Elements(KKNS + "number") where (string)e.Attribute("root") == "1.2.392.200119.6.205" select e);
			WkXMLelement.Single().Attribute("extension").Value = KessaiData.受診者被保険者番号;
			// KKNS:name
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "subjectPerson") select e).Elements(KKNS + "name") select e);
			WkXMLelement.Single().Value = KessaiData.受診者氏名;
			// KKNS:birthTime
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "subjectPerson") select e).Elements(KKNS + "birthTime") select e);
			WkXMLelement.Single().Attribute("value").Value = KessaiData.受診者生年月日;
			// KKNS:administrativeGender
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "subjectPerson") select e).Elements(KKNS + "administrativeGender") select e);
			WkXMLelement.Single().Attribute("code").Value = KessaiData.受診者性別;
			// KKNS:addr
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "subjectPerson") select e).Elements(KKNS + "addr") select e);
			// The whole addr element is replaced, so the result holds only a postalCode child
			// followed by the address text; attributes or children of the template's addr are not
			// kept.
			WkXMLelement.Single().ReplaceWith(new XElement(KKNS + "addr", new XElement(KKNS + "postalCode", KessaiData.受診者郵便番号),KessaiData.受診者住所));

			// ********************************
			//  健診実施機関
			// ********************************
			WkXMLelement = (from e in (from e in (from e in XmlDoc.Root.Elements(KKNS + "subjectPerson") select e).Elements(KKNS + "performerOrganization") select e).Elements(KKNS + "id") where (string)e.Attribute("root") == "1.2.392.200119.6.102" select e);
			WkXMLelement.Single().Attribute("extension").Value = KessaiData.健診機関番号;

			// ********************************
			//  健診受診券
			// ********************************
			// KKNS:id
			WkXMLelement = (from e in XmlDoc.Root.Elements(KKNS + "checkupCard") select e).Elements(KKNS + "id");
			// Without a ticket number, both the ticket id and the validity element are removed;
			// with one, the validity element is removed only when the expiry is empty.
			if(string.IsNullOrEmpty(KessaiData.受診券整理番号)) {
				WkXMLelement = (from e in WkXMLelement where (string)e.Attribute("root") == "1.2.392.200119.6.209" select e);
				if(WkXMLelement.Count() > 0) {
					WkXMLelement.Single().Remove();
				}
				// KKNS:effectiveTime
				WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "checkupCard") select e).Elements(KKNS + "effectiveTime") select e);
				if(WkXMLelement.Count() > 0) {
					WkXMLelement.Remove();
				}
			}
			else {
				WkXMLelement = (from e in WkXMLelement where (string)e.Attribute("root") == "1.2.392.200119.6.209" select e);
				WkXMLelement.Single().Attribute("extension").Value = KessaiData.受診券整理番号;
				// KKNS:effectiveTime
				if(string.IsNullOrEmpty(KessaiData.受診券有効期限)) {
					WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "checkupCard") select e).Elements(KKNS + "effectiveTime") select e);
					if(WkXMLelement.Count() > 0) {
						WkXMLelement.Remove();
					}
				}
				else {
					WkXMLelement = (from e in (from e in (from e in XmlDoc.Root.Elements(KKNS + "checkupCard") select e).Elements(KKNS + "effectiveTime") select e).Elements(KKNS + "high") select e);
					WkXMLelement.Single().Attribute("value").Value = KessaiData.受診券有効期限;
				}
			}
			// KKNS:chargeTypeBasic
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "checkupCard") select e).Elements(KKNS + "chargeTypeBasic") select e);
			// Each charge block is either filled or removed: the code is always set, the amount is
			// kept only for codes 2 and 4 and the rate only for code 3, and a block that does not
			// apply to the claim type is removed whole.
			if(KessaiData.請求区分 == "1" || KessaiData.請求区分 == "2" || KessaiData.請求区分 == "3" || KessaiData.請求区分 == "4") {
				WkXMLelement.Single().Attribute("code").Value = KessaiData.窓口負担区分基本的な健診;
				if(KessaiData.窓口負担区分基本的な健診 == "2" || KessaiData.窓口負担区分基本的な健診 == "4") {
					// The amount is converted to a number and rewritten with at least six digits,
					// for example 1500 becomes 001500.
					WkXMLelement.Elements(KKNS + "amount").Single().Attribute("value").Value = XXComn.DecimalConv(KessaiData.窓口負担額基本的な健診).ToString("000000");
				}
				else if (WkXMLelement.Elements(KKNS + "amount").Count() > 0) {
					WkXMLelement.Elements(KKNS + "amount").Remove();
				}
				if(KessaiData.窓口負担区分基本的な健診 == "3") {
					WkXMLelement.Elements(KKNS + "rate").Single().Attribute("value").Value = KessaiData.窓口負担率基本的な健診;
				}
				else if (WkXMLelement.Elements(KKNS + "rate").Count() > 0) {
					WkXMLelement.Elements(KKNS + "rate").Remove();
				}
			}
			else {
				if(WkXMLelement.Count() > 0) {
					WkXMLelement.Remove();
				}
			}
			// KKNS:chargeTypeDetail
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "checkupCard") select e).Elements(KKNS + "chargeTypeDetail") select e);
			if(KessaiData.請求区分 == "2" || KessaiData.請求区分 == "4") {
				WkXMLelement.Single().Attribute("code").Value = KessaiData.窓口負担区分詳細な健診;
				if(KessaiData.窓口負担区分詳細な健診 == "2" || KessaiData.窓口負担区分詳細な健診 == "4") {
					WkXMLelement.Elements(KKNS + "amount").Single().Attribute("value").Value = XXComn.DecimalConv(KessaiData.窓口負担額詳細な健診).ToString("000000");
				}
				else if (WkXMLelement.Elements(KKNS + "amount").Count() > 0) {
					WkXMLelement.Elements(KKNS + "amount").Remove();
				}
				if(KessaiData.窓口負担区分詳細な健診 == "3") {
					WkXMLelement.Elements(KKNS + "rate").Single().Attribute("value").Value = KessaiData.窓口負担率詳細な健診;
				}
				else if (WkXMLelement.Elements(KKNS + "rate").Count() > 0) {
					WkXMLelement.Elements(KKNS + "rate").Remove();
				}
			}
			else {
				if(WkXMLelement.Count() > 0) {
					WkXMLelement.Remove();
				}
			}
			// KKNS:chargeTypeOther
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "checkupCard") select e).Elements(KKNS + "chargeTypeOther") select e);
			if(KessaiData.請求区分 == "3" || KessaiData.請求区分 == "4") {
				WkXMLelement.Single().Attribute("code").Value = KessaiData.窓口負担区分追加健診;
				if(KessaiData.窓口負担区分追加健診 == "2" || KessaiData.窓口負担区分追加健診 == "4") {
					WkXMLelement.Elements(KKNS + "amount").Single().Attribute("value").Value = XXComn.DecimalConv(KessaiData.窓口負担額追加健診).ToString("000000");
				}
				else if (WkXMLelement.Elements(KKNS + "amount").Count() > 0) {
					WkXMLelement.Elements(KKNS + "amount").Remove();
				}
				if(KessaiData.窓口負担区分追加健診 == "3") {
					WkXMLelement.Elements(KKNS + "rate").Single().Attribute("value").Value = KessaiData.窓口負担率追加健診;
				}
				else if (WkXMLelement.Elements(KKNS + "rate").Count() > 0) {
					WkXMLelement.Elements(KKNS + "rate").Remove();
				}
			}
			else {
				if(WkXMLelement.Count() > 0) {
					WkXMLelement.Remove();
				}
			}
			// KKNS:chargeTypeHumanDryDock
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "checkupCard") select e).Elements(KKNS + "chargeTypeHumanDryDock") select e);
			if(KessaiData.請求区分 == "5") {
				// Dock codes 1 to 3 fill copayment and code 4 fills maxInsuranceLimit; each
				// removes the other element.
				if(KessaiData.窓口負担区分人間ドック == "1" || KessaiData.窓口負担区分人間ドック == "2" || KessaiData.窓口負担区分人間ドック == "3") {
					WkXMLelement.Elements(KKNS + "copayment").Single().Attribute("code").Value = KessaiData.窓口負担区分人間ドック;
					if(KessaiData.窓口負担区分人間ドック == "2") {
						WkXMLelement.Elements(KKNS + "copayment").Elements(KKNS + "amount").Single().Attribute("value").Value = XXComn.DecimalConv(KessaiData.窓口負担額人間ドック).ToString("000000");
					}
					else if (WkXMLelement.Elements(KKNS + "copayment").Elements(KKNS + "amount").Count() > 0) {
						WkXMLelement.Elements(KKNS + "copayment").Elements(KKNS + "amount").Remove();
					}
					if(KessaiData.窓口負担区分人間ドック == "3") {
						WkXMLelement.Elements(KKNS + "copayment").Elements(KKNS + "rate").Single().Attribute("value").Value = KessaiData.窓口負担率人間ドック;
					}
					else if (WkXMLelement.Elements(KKNS + "copayment").Elements(KKNS + "rate").Count() > 0) {
						WkXMLelement.Elements(KKNS + "copayment").Elements(KKNS + "rate").Remove();
					}
				}
				else if (WkXMLelement.Elements(KKNS + "copayment").Count() > 0) {
					WkXMLelement.Elements(KKNS + "copayment").Remove();
				}
				if(KessaiData.窓口負担区分人間ドック == "4") {
					// The limit element receives the dock code itself, which is always 4 here, and
					// the limit amount in six-digit form.
					WkXMLelement.Elements(KKNS + "maxInsuranceLimit").Single().Attribute("code").Value = KessaiData.窓口負担区分人間ドック;
					WkXMLelement.Elements(KKNS + "maxInsuranceLimit").Elements(KKNS + "amount").Single().Attribute("value").Value = XXComn.DecimalConv(KessaiData.窓口負担上限額人間ドック).ToString("000000");
				}
				else if (WkXMLelement.Elements(KKNS + "maxInsuranceLimit").Count() > 0) {
					WkXMLelement.Elements(KKNS + "maxInsuranceLimit").Remove();
				}
			}
			else {
				if(WkXMLelement.Count() > 0) {
					WkXMLelement.Remove();
				}
			}

			// ********************************
			//  処理結果
			// ********************************
			WkXMLelement = (from e in XmlDoc.Root.Elements(KKNS + "settlement") select e);
			// KKNS:claimType
			XElement WkClaimType = (from e in WkXMLelement.Elements(KKNS + "claimType") select e).Single();
			// Claim type and commission type are copied for every record.
			WkClaimType.Attribute("code").Value = KessaiData.請求区分;
			// KKNS:commissionType
			XElement WkCommissionType = (from e in WkXMLelement.Elements(KKNS + "commissionType") select e).Single();
			WkCommissionType.Attribute("code").Value = KessaiData.委託料単価区分;
			// KKNS:unitPriceBasic
			WkXMLelement = (from e in WkXMLelement.Elements(KKNS + "unitPriceBasic") select e);
			if(KessaiData.請求区分 == "1" || KessaiData.請求区分 == "2" || KessaiData.請求区分 == "3" || KessaiData.請求区分 == "4") {
				// The basic unit price is written as given, without padding.
				WkXMLelement.Elements(KKNS + "amount").Single().Attribute("value").Value = KessaiData.基本的な健診単価;
			}
			else {
				if(WkXMLelement.Count() > 0) {
					WkXMLelement.Remove();
				}
			}

			// KKNS:unitPriceDetail
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "settlement") select e).Elements(KKNS + "unitPriceDetail") select e);
			// The query is deferred, so each ElementAt re-reads the current children; a removed
			// element lets the next one move into the same position. With three template elements
			// and only the second pair filled: remove index 0, fill the new index 0, then remove
			// index 1. This needs at least three unitPriceDetail elements in the template.
			if(KessaiData.請求区分 == "2" || KessaiData.請求区分 == "4") {
				int WkCnt = 0;
				if(string.IsNullOrEmpty(KessaiData.詳細な健診単価_1) || string.IsNullOrEmpty(KessaiData.詳細健診コード_1)) {
					WkXMLelement.ElementAt(WkCnt).Remove();
				}
				else{
					WkXMLelement.ElementAt(WkCnt).Elements(KKNS + "amount").Single().Attribute("value").Value = KessaiData.詳細な健診単価_1;
					WkXMLelement.ElementAt(WkCnt).Elements(KKNS + "observation").Single().Attribute("code").Value = KessaiData.詳細健診コード_1;
					WkCnt++;
				}
				if(string.IsNullOrEmpty(KessaiData.詳細な健診単価_2) || string.IsNullOrEmpty(KessaiData.詳細健診コード_2)) {
					WkXMLelement.ElementAt(WkCnt).Remove();
				}
				else{
					WkXMLelement.ElementAt(WkCnt).Elements(KKNS + "amount").Single().Attribute("value").Value = KessaiData.詳細な健診単価_2;
					WkXMLelement.ElementAt(WkCnt).Elements(KKNS + "observation").Single().Attribute("code").Value = KessaiData.詳細健診コード_2;
					WkCnt++;
				}
				if(string.IsNullOrEmpty(KessaiData.詳細な健診単価_3) || string.IsNullOrEmpty(KessaiData.詳細健診コード_3)) {
					WkXMLelement.ElementAt(WkCnt).Remove();
				}
				else{
					WkXMLelement.ElementAt(WkCnt).Elements(KKNS + "amount").Single().Attribute("value").Value = KessaiData.詳細な健診単価_3;
					WkXMLelement.ElementAt(WkCnt).Elements(KKNS + "observation").Single().Attribute("code").Value = KessaiData.詳細健診コード_3;
					WkCnt++;
				}
				// Removes template elements left after the three pairs, re-reading the count on
				// every pass.
				for(int i=WkCnt; i<WkXMLelement.Count(); i++) {
					WkXMLelement.ElementAt(i).Remove();
				}
			}
			else {
				if(WkXMLelement.Count() > 0) {
					WkXMLelement.Remove();
				}
			}

			// KKNS:unitPriceOther
			if(KessaiData.請求区分 == "3" || KessaiData.請求区分 == "4" || KessaiData.請求区分 == "5") {
				// New unitPriceOther elements are inserted just before a comment with this exact
				// text under settlement; if the template lacks it, nothing is added and no error
				// is raised.
				XNode nd = null;
				foreach (XNode node in (from e in XmlDoc.Root.Elements(KKNS + "settlement") select e).Nodes()) {
					if(node.NodeType == XmlNodeType.Comment && ((XComment)node).Value == " end of unitPriceOther このコメント行は必須 ") {
						nd = node;
						break;
					}
				}
				if(nd != null) {
					// Type 5 entries carry only a price; types 3 and 4 need both price and code
					// and add an observation using the fixed code system.
					for(int i=0; i<KessaiData.追加健診単価.Count; i++) {
						if(KessaiData.請求区分 == "5") {
							if(!string.IsNullOrEmpty(KessaiData.追加健診単価[i])) {
								nd.AddBeforeSelf(
									new XElement(KKNS + "unitPriceOther",
										new XElement(KKNS + "amount",
												// KKNS:amount@value
												new XAttribute("value", KessaiData.追加健診単価[i]),
												// KKNS:amount@currency
												new XAttribute("currency", "JPY")
		)));
							}
						}
						else {
							if(!string.IsNullOrEmpty(KessaiData.追加健診単価[i]) && !string.IsNullOrEmpty(KessaiData.追加健診コード[i])) {
								nd.AddBeforeSelf(
									new XElement(KKNS + "unitPriceOther",
										// KKNS:amount
										new XElement(KKNS + "amount",
												// KKNS:amount@value
												new XAttribute("value", KessaiData.追加健診単価[i]),
												// KKNS:amount@currency
												new XAttribute("currency", "JPY")
										),
										// KKNS:observation
										new XElement(KKNS + "observation",
												// KKNS:observation@code
												new XAttribute("code", KessaiData.追加健診コード[i]),
												// KKNS:observation@codeSystem
												new XAttribute("codeSystem", "1.2.392.200119.6.1005")
		)));
							}
						}
					}
				}
			}

			// KKNS:paymentForBasic
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "settlement") select e).Elements(KKNS + "paymentForBasic") select e);
			if(KessaiData.請求区分 == "1" || KessaiData.請求区分 == "2" || KessaiData.請求区分 == "3" || KessaiData.請求区分 == "4") {
				// Payment amounts are converted and written with at least six digits, for example
				// 500 becomes 000500.
				WkXMLelement.Elements(KKNS + "amount").Single().Attribute("value").Value = XXComn.DecimalConv(KessaiData.窓口負担金額基本的な健診).ToString("000000");
			}
			else {
				if(WkXMLelement.Count() > 0) {
					WkXMLelement.Remove();
				}
			}

			// KKNS:paymentForDetail
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "settlement") select e).Elements(KKNS + "paymentForDetail") select e);
			if(KessaiData.請求区分 == "2" || KessaiData.請求区分 == "4") {
				WkXMLelement.Elements(KKNS + "amount").Single().Attribute("value").Value = XXComn.DecimalConv(KessaiData.窓口負担金額詳細な健診).ToString("000000");
			}
			else {
				if(WkXMLelement.Count() > 0) {
					WkXMLelement.Remove();
				}
			}

			// KKNS:paymentForOther
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "settlement") select e).Elements(KKNS + "paymentForOther") select e);
			if(KessaiData.請求区分 == "3" || KessaiData.請求区分 == "4" || KessaiData.請求区分 == "5") {
				WkXMLelement.Elements(KKNS + "amount").Single().Attribute("value").Value = XXComn.DecimalConv(KessaiData.窓口負担金額追加健診).ToString("000000");
			}
			else {
				if(WkXMLelement.Count() > 0) {
					WkXMLelement.Remove();
				}
			}

			// KKNS:unitAmount
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "settlement") select e).Elements(KKNS + "unitAmount") select e);
			// The totals are copied as given, without padding.
			WkXMLelement.Single().Attribute("value").Value = KessaiData.単価合計;
			// KKNS:paymentAmount
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "settlement") select e).Elements(KKNS + "paymentAmount") select e);
			WkXMLelement.Single().Attribute("value").Value = KessaiData.窓口負担金額合計;
			// KKNS:paymentByOtherProgram
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "settlement") select e).Elements(KKNS + "paymentByOtherProgram") select e);
			// The element is removed when no amount paid under another program was supplied.
			if(string.IsNullOrEmpty(KessaiData.他健診負担金額)) {
				WkXMLelement.Remove();
			}
			else{
				WkXMLelement.Single().Attribute("value").Value = KessaiData.他健診負担金額;
			}
			// KKNS:claimAmount
			WkXMLelement = (from e in (from e in XmlDoc.Root.Elements(KKNS + "settlement") select e).Elements(KKNS + "claimAmount") select e);
			WkXMLelement.Single().Attribute("value").Value = KessaiData.請求金額;

			// Always returns empty text.
			return RetVal;
		}
	}
}
