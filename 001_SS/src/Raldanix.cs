/*
 * Turns one or more comma-separated Shift_JIS input files into one XML document per input line,
 * driven by a definition CSV chosen by the report code and an XML template chosen by the run mode.
 * Exec runs the steps in order: it initializes the two helper objects, reads arguments (profile
 * values first, then the command line), loads the definitions and the template, opens every input
 * file, and then reads one line from each file at a time. For each set of lines,
 * setRaldanixDataRec fills RaldanixHeader and the item lists, and the two check methods record
 * errors and fill in missing institution fields. Unless errors block output, xmlHeaderMake and
 * xmlBodyMake edit XmlDoc in place; it is saved and then reloaded from the template for the next
 * line. Each handled line adds one line to a success list or an error list, and the mode taken
 * from the first argument decides which header fields are checked and written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Linq;
using XC;
using SC;

namespace SS
{
	#region クラス宣言
	/// <summary>
	/// 特定保健指導情報ファイル作成処理の定義
	/// </summary>
	public class Raldanix : IDisposable
	{
		// 特定保健指導情報定義ファイル名(様式21用)
		private const string RaldanixDefFileName21 = "RaldanixDef_21.csv";
		// 特定保健指導情報定義ファイル名(様式22用)
		private const string RaldanixDefFileName22 = "RaldanixDef_22.csv";
		// 特定保健指導情報定義ファイル名(様式23用)
		private const string RaldanixDefFileName23 = "RaldanixDef_23.csv";
		// 特定保健指導情報定義ファイル名(様式24用)
		private const string RaldanixDefFileName24 = "RaldanixDef_24.csv";
		// 特定保健指導情報定義ファイル名(様式30用)
		private const string RaldanixDefFileName30 = "RaldanixDef_30.csv";
		// 保健指導実績報告情報定義ファイル名(様式22用)
		private const string HoukokuSDefFileName22 = "HoukokuSDef_22.csv";
		// 保健指導実績報告情報定義ファイル名(様式23用)
		private const string HoukokuSDefFileName23 = "HoukokuSDef_23.csv";

		// ファイル作成用テンプレートファイル名
		private const string RaldanixTempFileName = "HGtemplate.xml";		// 特定保健指導情報
		/// <summary>
		/// Loaded in place of RaldanixTempFileName when ExecMode is Report. Both templates come
		/// from DefsSysFolderPath, and each is loaded once after the definitions and again after
		/// every record.
		/// </summary>
		private const string HoukokuTempFileName = "AHGtemplate.xml";	// 保健指導実績報告情報
		// XML "hg08" に紐づくテーブルデータファイル名
		private const string XMLhg08tabFileName = "XMLhg08tab.csv";
		/// <summary>
		/// Optional second table for item definitions. If this file is missing, XMLhg08ext keeps
		/// null lists and GetXMLhg08xxx searches only XMLhg08tab.
		/// </summary>
		private const string XMLhg08extFileName = "XMLhg08ext.csv";

		// XML 名前空間
		private XNamespace SSNS = "urn:hl7-org:v3";
		/// <summary>
		/// Used only to build the xsi:type attribute on the value elements that
		/// xmlEntryRelationshipAdd and xmlEntry90040Add create.
		/// </summary>
		private XNamespace SSNS_xsi = "http://www.w3.org/2001/XMLSchema-instance";

		//共通クラス宣言
		private XXCommon XXComn;
		/// <summary>
		/// In this class only Init and Dispose are called on this helper. Its Init receives XXComn,
		/// so XXComn must be initialized first.
		/// </summary>
		private RaldanixCommon RaldanixComn;

		// 入力ファイル名（複数）
		private List<string> CsvSrcFileNames;
		// 入力ファイル作成用ストリームリーダー（複数）
		private StreamReader[] CsvSrcReader;
		/// <summary>
		/// One string array per input file, holding the fields of the line that csvFileRead read
		/// last. The index matches CsvSrcReader and CsvSrcFileNames, and setRaldanixDataRec uses it
		/// to pick the block of definitions at the same position.
		/// </summary>
		private string[][] CsvSrcReaderBuf;
		// XMLファイル作成用定義
		private XDocument XmlDoc;

		/// <summary>
		/// Set by argsCheck from the first command-line argument. The field default is Normal (0),
		/// so a run with no arguments stays in Normal mode.
		/// </summary>
		private enum ExecModeType
		{
			Normal = 0,
			Report = 1,
		}


		// コマンドライン引数
		private ExecModeType ExecMode;
		/// <summary>
		/// These option values are kept as strings. The two flags 変換元ファイル削除 and テンポラリフォルダクリア are
		/// later lower-cased and compared with "true". argsCheck fills defaults only for the
		/// options that are still null or empty after both the profile and the command line have
		/// been read.
		/// </summary>
		private string 変換元ファイル削除;
		private string 実施区分コード;
		private string 報告区分コード;
		/// <summary>
		/// Set only by -k1 on the command line and passed to GetKikanInfoData in Normal mode.
		/// xmlFileWrite declares a local variable with the same name and uses the per-record
		/// institution number instead.
		/// </summary>
		private string ファイル作成機関番号;
		private string デフォルト健診機関番号;
		private string プログラム種別コード;
		private string ファイル作成日;
		private string 文書発行日;
		private string ファイル出力モード;
		private string テンポラリフォルダクリア;

		// 特定保健指導情報定義記録構成
		private struct RaldanixDefListRec
		{
			/// <summary>
			/// Column number from field [2] of a definition row. It is 1-based, and a value of 1
			/// also marks the start of a new block of definitions for one input file.
			/// </summary>
			public int ColNo;				//カラム位置
			public string SectionCode;		//セクションコード
			public string XmlItemCode;		//項目コード
			public string XmlItemName;		//項目名称
		};
		// 特定保健指導情報定義ファイルレコード構成
		private struct RaldanixDefRec
		{
			/// <summary>
			/// Input file number from field [1] of the row whose column number is 1. The block's
			/// position in RaldanixDef, not this number, decides which input buffer is read.
			/// </summary>
			public int FileNo;				//ソースファイル番号
			public List<RaldanixDefListRec> Item;
		};
		// 特定保健指導情報定義ファイルレコード
		private List<RaldanixDefRec> RaldanixDef;

		// 特定保健指導チェック定義記録構成
		private struct RaldanixCheckDefRec
		{
			/// <summary>
			/// The four lists are parallel: index i of each describes one check group. Key is the
			/// flag, "_" and the group name joined, and it is used only to find an existing group.
			/// CheckItemCode holds one item code, or several joined with commas.
			/// </summary>
			public List<string> Key;
			public List<string> CheckFlag;		//必須フラグ
			public List<string> CheckGroup;		//チェックグループ名
			public List<string> CheckItemCode;	//必須項目リスト
		};
		// 特定保健指導チェック定義ファイルレコード
		private RaldanixCheckDefRec RaldanixCheckDef1;
		/// <summary>
		/// Built from definition columns 5 and 6, while RaldanixCheckDef1 comes from columns 3 and
		/// 4. checkRaldanixBody uses this set only when item 1020000001 is "2".
		/// </summary>
		private RaldanixCheckDefRec RaldanixCheckDef2;

		// 特定保健指導XML hg08xxx 定義
		//hg08tabに該当する定義
		private struct XMLhg08xxxListRec
		{
			/// <summary>
			/// Filled from columns 3, 4, 5 and 7 to 10 of an hg08 table row. Column 2 holds the
			/// item code and goes into XmlItemCode instead.
			/// </summary>
			public string Name;				//項目名称
			public string DataType;			//指導項目データ型
			public string XmlDataType;		//XMLデータ型
			public string ObClassCode;		//XMLObClassCode
			public string ObMoodCode;		//XMLObMoodCode
			public string Unit;				//XML Unit
			public string ResultOID;		//XML codeSystem
		};
		/// <summary>
		/// XmlItemCode[i] and Item[i] describe the same item. Lookup is a linear scan in
		/// GetXMLhg08xxx, and the first match wins when a code appears more than once.
		/// </summary>
		private struct XMLhg08xxxRec
		{
			public List<string> XmlItemCode;
			public List<XMLhg08xxxListRec> Item;
		};

		private XMLhg08xxxRec XMLhg08tab;
		/// <summary>
		/// Stays at its default, with null lists, when the ext file does not exist. GetXMLhg08xxx
		/// checks for null before scanning it.
		/// </summary>
		private XMLhg08xxxRec XMLhg08ext;

        /// <summary>
        /// Rebuilt for each input line by setRaldanixDataRec. The check methods also write into it:
        /// they pad the insurer number and fill empty institution fields, and the XML writers and
        /// the output file name use the changed values.
        /// </summary>
        private RaldanixHeaderRec RaldanixHeader; // 特定保健指導ヘッダ情報

        /// <summary>
        /// Body items in definition order, one per definition entry that is neither a header field
        /// nor one of the continuous-support codes. Entries with empty data are kept here and
        /// skipped later.
        /// </summary>
        private List<RaldanixDataRec> RaldanixData;	// 特定保健指導データ情報
		private struct RaldanixDataRec
		{
			public string セクション;			//セクションコード
			public string 項目コード;			//項目コード
			public string 項目データ;			//データ
		};

		// 継続支援の記録情報
		private List<RaldanixData90040Rec> RaldanixData90040A;
		/// <summary>
		/// One element per group of support fields that begins with the starting code, for support
		/// A and support B. These are written only in Normal mode, as extra entries in section
		/// 90040.
		/// </summary>
		private List<RaldanixData90040Rec> RaldanixData90040B;
		private struct RaldanixData90040Rec
		{
			public string 実施日付;
			public string 実施形態;
			public string 実施時間;
			public string 実施ポイント;
			public string 実施者;
		};

		#endregion

		#region メソッド

		/// <summary>
		/// Only the two helper objects are created here. No file or argument work happens until
		/// Exec is called.
		/// </summary>
		public Raldanix()
		{
			XXComn = new XXCommon();
			RaldanixComn = new RaldanixCommon();
		}
		/// <summary>
		/// The finalizer forwards to Dispose, which disposes both helper objects.
		/// </summary>
		~Raldanix()
		{
			Dispose();
		}
		public void Dispose()
		{
			XXComn.Dispose();
			RaldanixComn.Dispose();
		}

		/// <summary>
		/// Returns 0 when the loop finishes, and -1 when setup fails or any record throws. Records
		/// rejected by the checks go to the error list and do not change the exit code. The call
		/// order matters: argsCheck sets ExecMode and the option fields that every later step
		/// reads.
		/// </summary>
		public int Exec(string[] args)
		{
			int exitCode = 0;
			string errMsg = "";

			//共通クラスの初期化
			errMsg = XXComn.Init(args);
			// The execution report has not been set up yet, so this failure returns -1 without
			// writing any report line.
			if (!string.IsNullOrEmpty(errMsg))
			{
				exitCode = -1;
				return exitCode;
			}

            //ログ削除
            if (XXComn.ログ削除フラグ)
            {
                // When the helper's log-delete flag is set, the old report and the list file are
                // removed and the report is started again with a title. The title is chosen from
                // XXComn.実行モード, because ExecMode has not been parsed at this point.
                if (File.Exists(XXComn.LogFolderPath + XXComn.ExecReportFileName))
                {
                    File.Delete(XXComn.LogFolderPath + XXComn.ExecReportFileName);
                }
                XXComn.DeleteListFile();

                if (XXComn.実行モード != "特定保健指導_実績報告")
                {
                    XXComn.InitExecReport("CC2xx 特定保健指導ＸＭＬ生成ログ");
                }
                else
                {
                    XXComn.InitExecReport("CC2xx 実績報告ＸＭＬ生成ログ");
                }
            }
            
            // Every exit after this point writes either the "処理中断" end marker or the final end
            // line to the report.
            XXComn.WriteExecReport("R", "", "特定保健指導情報ファイル作成処理 開始", "start");

			//共通クラスの初期化
			errMsg = RaldanixComn.Init(args, XXComn);
			// Each failure branch from here on follows the same pattern: it logs the message as
			// "E", writes the "処理中断" end marker, calls DeleteListFile and returns -1.
			if (!string.IsNullOrEmpty(errMsg))
			{
				exitCode = -1;
				XXComn.WriteExecReport("E", "", errMsg);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return exitCode;
			}

			// コマンドライン引数パラメータのチェック
			errMsg = argsCheck(args);
			// argsCheck must run before the institution lookup and before RaldanixDefFileRead,
			// because both depend on ExecMode, 報告区分コード and the institution numbers it sets.
			if (!string.IsNullOrEmpty(errMsg))
			{
				exitCode = -1;
				XXComn.WriteExecReport("E", "", errMsg);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return exitCode;
			}

			// 機関情報ファイルの読込み
			if (ExecMode == ExecModeType.Normal)
			{
				// In Normal mode the lookup gets both the file-creator number (-k1) and the
				// default institution number (-k2). In Report mode it gets only -k2.
				// checkRaldanixHeader later copies fields from XXComn.KikanInfo into empty header
				// fields.
				errMsg = XXComn.GetKikanInfoData(ファイル作成機関番号, デフォルト健診機関番号);
			}
			else
			{
				errMsg = XXComn.GetKikanInfoData(デフォルト健診機関番号);
			}
			if (!string.IsNullOrEmpty(errMsg))
			{
				exitCode = -1;
				XXComn.WriteExecReport("E", "", errMsg);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return exitCode;
			}

			// 特定保健指導情報定義ファイル、初期化
			errMsg = RaldanixDefFileRead();
			// Besides the definition lists, this call loads XmlDoc from the template, so the first
			// record has a fresh document before the loop starts.
			if (!string.IsNullOrEmpty(errMsg))
			{
				exitCode = -1;
				XXComn.WriteExecReport("E", "", errMsg);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return exitCode;
			}

			// テンポラリフォルダクリアの実施
			if (テンポラリフォルダクリア.ToLower() == "true")
			{
				// The output folder is emptied before any record is written when -x or the profile
				// asks for it. A failed cleanup stops the run before any input is opened.
				if (false == XXComn.DeleteFilesDirectories(XXComn.Xml_DataFolderPath))
				{
					exitCode = -1;
					XXComn.WriteExecReport("E", "", XXComn.Xml_DataFolderPath + " フォルダ内のクリーンアップに失敗しました。");
					XXComn.WriteExecReport("R", "", "処理中断", "end");
					XXComn.DeleteListFile();
					return exitCode;
				}
			}

			// 変換元特定保健指導データファイルをオープン
			CsvSrcReader = new StreamReader[CsvSrcFileNames.Count];
			// The reader array and the buffer array are sized from the file-name list, so index ii
			// refers to the same input file in all three.
			CsvSrcReaderBuf = new string[CsvSrcFileNames.Count][];
			errMsg = csvFileReadInit();
			if (!string.IsNullOrEmpty(errMsg))
			{
				exitCode = -1;
				XXComn.WriteExecReport("E", "", errMsg);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return exitCode;
			}

			// 出力ファイルの初期化
			InitSsuccessList();
			// Both list files are created only if they are missing. Lines from earlier runs are
			// kept, and new lines are appended to them.
			InitSerrorList();


			// CSV読込
			while (csvFileRead())
			{
				// An exception from any record, such as a template element that Single cannot find
				// exactly once, closes the readers and ends the whole run with -1. The remaining
				// lines are not processed, and input files are not deleted.
				try
				{
					// XML に変換
					int status = xmlMake();

					// xmlMake returns -1 only when a check failed and ファイル出力モード is not "1". With
					// the default mode "1", a record with check errors is still saved and appears
					// in the success list.
					if (status == 0)
					{
                        // The file is saved before the success line is written. If Save throws,
                        // the record never reaches the success list, because control jumps to the
                        // catch.
                        xmlFileWrite();
                        WriteSsuccessList();
					}
					else
					{
						WriteSerrorList();
					}
				}
				catch (Exception ex)
				{
					csvFileClose();
					exitCode = -1;
					XXComn.WriteExecReport("E", "", ex.Message);
					XXComn.WriteExecReport("R", "", "処理中断", "end");
					XXComn.DeleteListFile();
					return exitCode;
				}
				// 次のファイル読込み用にテンプレートを読込み
				if (ExecMode == ExecModeType.Normal)
				{
					// The header and body writers change XmlDoc in place, removing and adding
					// elements, so a fresh template is loaded for every record. The reload also
					// happens after an error record, even though xmlMake returned before changing
					// the document.
					XmlDoc = XDocument.Load(XXComn.DefsSysFolderPath + RaldanixTempFileName);
				}
				else
				{
					XmlDoc = XDocument.Load(XXComn.DefsSysFolderPath + HoukokuTempFileName);
				}
			}
			// The loop stops when any file reaches its end or the first fields of the files stop
			// matching. Lines left in the other files are not read.
			csvFileClose();

			// 設定に従い入力ファイルを削除
			if (変換元ファイル削除.ToLower() == "true")
			{
				// Deletion runs only after the readers are closed, and only on a normal finish.
				// The error message returned by csvFileDelete is not checked.
				csvFileDelete();
			}


			// The run still ends with exit code 0 when some records went to the error list.
			XXComn.WriteExecReport("R", "", "特定保健指導情報ファイル作成処理 終了");

			return exitCode;
		}

		/// <summary>
		/// ● XMLファイル出力
		/// </summary>
        private void xmlFileWrite()
		{
			// The institution number in the file name comes from the current record, after
			// checkRaldanixHeader may have filled it from KikanInfo, and not from the -k1 option.
			string ファイル作成機関番号 = RaldanixHeader.保健指導機関番号;
			string ファイル作成日 = this.ファイル作成日;
			// The sequence part is always "0", so two records that produce the same name write to
			// the same path, and the later Save replaces the earlier file.
			string ファイル通番 = "0";
			string 実施区分コード = this.実施区分コード;
			string 区切り文字１ = "_";
			string データ分類コード = RaldanixHeader.Key1;
			string 区切り文字２ = "_";
			string 保険者番号 = RaldanixHeader.利用者保険者番号;
			string 拡張子 = ".xml";

			// The name is built as "g", institution number, creation date, "0", 実施区分コード, "_",
			// Key1, "_", insurer number and ".xml", joined by plain concatenation with no
			// separator added. For example, Key1 "A01" and insurer "00012345" give a name ending
			// "_A01_00012345.xml".
			XmlDoc.Save(XXComn.Xml_DataFolderPath + "g" + ファイル作成機関番号 + ファイル作成日 + ファイル通番 + 実施区分コード + 区切り文字１ + データ分類コード + 区切り文字２ + 保険者番号 + 拡張子);

        }

		/// <summary>
		/// ● 入力ファイルオープン
		/// </summary>
		/// <returns>エラーメッセージ 正常終了時は空文字を返す</returns>
		private string csvFileReadInit()
		{
			// Returns an empty string when every file opens, or the message of the first
			// exception. Readers opened before a failing file stay in the array and are not closed
			// by this method.
			string strBuf = "";

			try
			{
				for (int ii = 0; ii < CsvSrcFileNames.Count; ii++)
				{
				    // Every input file is decoded as Shift_JIS, and its path is the folder path
				    // joined directly to the name given with -f.
				    CsvSrcReader[ii] = new StreamReader(XXComn.Csv_DataFolderPath + CsvSrcFileNames[ii], Encoding.GetEncoding("Shift_JIS"));
				}
			}
			catch (Exception e)
			{
				return e.Message;
			}
			return strBuf;
		}

		/// <summary>
		/// ● 入力ファイル読込み
		/// </summary>
		/// <returns>読込んだレコード XMLに変換するレコードが取得できない場合、またはEOFの場合 false</returns>
		private bool csvFileRead()
		{
			// Every file is advanced by exactly one line per call, even after another file has
			// ended, so the files stay in step. The method returns false if any file had no line
			// left.
			bool recRead = true;

			for (int ii = 0; ii < CsvSrcFileNames.Count; ii++)
			{
				string recBuf = CsvSrcReader[ii].ReadLine();
				if (recBuf != null)
				{
					// Split(',') breaks on every comma and does not handle quotes. A field that
					// contains a comma therefore shifts the columns that ColNo points to.
					CsvSrcReaderBuf[ii] = recBuf.Split(',');
				}
				else
				{
					recRead = false;
				}
			}
			// With several files, the first field of each line acts as the record key and must
			// match file 0. For example, lines starting "A01" and "A02" make this return false,
			// which ends the whole loop rather than skipping the record.
			if (recRead && CsvSrcFileNames.Count > 1)
			{
				string Buf = CsvSrcReaderBuf[0][0];
				for (int ii = 1; ii < CsvSrcFileNames.Count; ii++)
				{
					if (Buf != CsvSrcReaderBuf[ii][0])
					{
						recRead = false;
						break;
					}
				}
			}
			return recRead;
		}

		/// <summary>
		/// ● 入力ファイルクローズ
		/// </summary>
		/// <returns>エラーメッセージ 正常終了時は空文字を返す</returns>
		private string csvFileClose()
		{
			// Always returns an empty string. Every reader is closed in index order, and callers
			// ignore the result.
			string strBuf = "";

			for (int ii = 0; ii < CsvSrcFileNames.Count; ii++)
			{
				CsvSrcReader[ii].Close();
			}
			return strBuf;
        }

		/// <summary>
		/// ● 入力ファイル削除
		/// </summary>
		/// <returns>エラーメッセージ 正常終了時は空文字を返す</returns>
		private string csvFileDelete()
		{
			// Files that no longer exist are skipped. The first exception ends the loop and is
			// returned as the message, so later files stay on disk.
			string strBuf = "";
			try
			{
				//入力ファイル
				for (int ii = 0; ii < CsvSrcFileNames.Count; ii++)
				{
				    if (File.Exists(XXComn.Csv_DataFolderPath + CsvSrcFileNames[ii]))
				    {
				        File.Delete(XXComn.Csv_DataFolderPath + CsvSrcFileNames[ii]);
				    }
				}
			}
			catch (Exception e)
			{
				return e.Message;
			}
			return strBuf;
        }
		#endregion

		#region 特定保健指導 固有のメソッド
		/// <summary>
		/// ● コマンドライン引数パラメータのチェック（引継ぎ情報 変換元ＣＳＶデータファイル名、他）
		/// </summary>
		/// <param name="args">コマンドライン引数パラメータの配列</param>
		/// <returns>エラーメッセージ 正常終了時は空文字を返す</returns>
		private string argsCheck(string[] args)
		{
			// Returns an empty string on success, or the first problem found. Parsing fills only
			// fields that an option sets, and defaults are applied after parsing.
			string strBuf = "";

			// 入力ファイル名複数指定対応
			CsvSrcFileNames = new List<string>();

			//プロファイルパラメータ
			defaultParamCheck();

			// defaultParamCheck has already filled fields from the profile. Any option repeated
			// here replaces the profile value, and -f clears the profile's file list before adding
			// its own names.
			for (int ii = 0; ii < args.Length; ii++)
			{
				// Only the first argument is compared with "特定保健指導_実績報告". Any other value,
				// including an option such as "-f", leaves the mode at Normal.
				if (ii == 0)
				{
					// 引数の[0]を実行モード情報として扱う
					ExecMode = ExecModeType.Normal;
					if (args[0] == "特定保健指導_実績報告")
					{
						ExecMode = ExecModeType.Report;
					}
				}
				// Only arguments that begin with "-" are handled as options. File names and option
				// values are also visited by this loop, but they are ignored because they do not
				// start with "-".
				if (args[ii].IndexOf("-") == 0)
				{
					// 入力ファイル名複数指定対応
					if (args[ii] == "-f")
					{
						CsvSrcFileNames.Clear();
						// -f takes every following argument up to the next one that starts with
						// "-". For example, "-f a.csv b.csv -d" adds a.csv and b.csv and still
						// handles -d.
						for (int x = ii + 1; x < args.Length; x++)
						{
							if (args[x].IndexOf("-") == 0)
							{
								break;
							}
							CsvSrcFileNames.Add(args[x]);
						}
					}
					else if (args[ii] == "-d")
					{
						変換元ファイル削除 = "true";
					}
					else if (args[ii] == "-x")
					{
						テンポラリフォルダクリア = "true";
					}
					else if (args[ii].IndexOf("-") == 0 && args.Length > ii + 1 && args[ii + 1].IndexOf("-") != 0)
					{
						switch (args[ii])
						{
							case "-e":
								実施区分コード = args[ii + 1];
								break;
							case "-h":
								報告区分コード = args[ii + 1];
								break;
							case "-k1":
								ファイル作成機関番号 = args[ii + 1];
								break;
							case "-k2":
								デフォルト健診機関番号 = args[ii + 1];
								break;
							case "-p":
								プログラム種別コード = args[ii + 1];
								break;
                            case "-t":
								ファイル作成日 = args[ii + 1];
								break;
							case "-T":
								文書発行日 = args[ii + 1];
								break;
							case "-v":
								ファイル出力モード = args[ii + 1];
								break;
						}
					}
				}
			}
			// 入力ファイルの存在チェック
			if (CsvSrcFileNames.Count == 0)
			{
				// At least one input file is needed, from -f or from the profile.
				return "パラメータ異常：変換元CSVデータファイルが指定されていません。";
			}
			else
			{
				foreach (string Name in CsvSrcFileNames)
				{
					// Each name is checked in the input folder, and the first missing one is
					// reported.
					if (File.Exists(XXComn.Csv_DataFolderPath + Name) == false)
					{
						return "パラメータ異常：変換元(" + Name + ")のCSVデータファイルがありません。";
					}
				}
			}
			// 非必須項目でデフォルト値あるもの
			if (string.IsNullOrEmpty(変換元ファイル削除))
			{
				変換元ファイル削除 = "false";
			}
			if (string.IsNullOrEmpty(実施区分コード))
			{
				// If 実施区分コード is not given, it defaults to "2". A given value must convert to a
				// number from 1 to 4, so "5" is rejected.
				実施区分コード = "2";
			}
			else
			{
				// The value is converted twice, once for each bound, and the text as given is what
				// goes into the output file name.
				if (XXComn.DecimalConv(実施区分コード) < 1 || XXComn.DecimalConv(実施区分コード) > 4)
				{
					return "パラメータ異常：実施区分コード(=" + 実施区分コード + ")";
				}
			}
			if (string.IsNullOrEmpty(報告区分コード))
			{
				// 報告区分コード has no default and must always be given, either on the command line or
				// in the profile.
				return "報告区分コードが指定されていません。";
			}
			// Codes 10, 40 and 90 pass this check, but RaldanixDefFileRead accepts only 21, 22, 23,
			// 24 and 30, so those three codes are rejected later.
			if (報告区分コード != "10" && 報告区分コード != "21" && 報告区分コード != "22" && 報告区分コード != "23" && 報告区分コード != "24" && 報告区分コード != "30" && 報告区分コード != "40" && 報告区分コード != "90")
			{
				return "パラメータ異常：報告区分コード(=" + 報告区分コード + ")";
			}

			if (string.IsNullOrEmpty(プログラム種別コード))
			{
				// xmlMake writes this program type code into the serviceEvent code of every
				// document.
				プログラム種別コード = "100";
			}
			if (string.IsNullOrEmpty(ファイル作成日))
			{
				// Both dates default to the current local date formatted as yyyyMMdd. A supplied
				// value only has to pass IsDateTime and is used as given.
				ファイル作成日 = System.DateTime.Now.ToString("yyyyMMdd");
			}
			else if (XXComn.IsDateTime(ファイル作成日) == false)
			{
				return "パラメータ異常：ファイル作成日(=" + ファイル作成日 + ")";
			}
			if (string.IsNullOrEmpty(文書発行日))
			{
				文書発行日 = System.DateTime.Now.ToString("yyyyMMdd");
			}
			else if (XXComn.IsDateTime(文書発行日) == false)
			{
				return "パラメータ異常：文書発行日(=" + 文書発行日 + ")";
			}

			if (string.IsNullOrEmpty(ファイル出力モード))
			{
				// The default output mode "1" makes xmlMake write documents even for records whose
				// checks failed.
				ファイル出力モード = "1";
			}
			if (string.IsNullOrEmpty(テンポラリフォルダクリア))
			{
				テンポラリフォルダクリア = "false";
			}
			return strBuf;
		}
		/// <summary>
		/// ●コマンドライン引数パラメータのチェック（プロファイルパラメータ）
		/// </summary>
		private void defaultParamCheck()
		{
			// Reads the profile argument list with the same syntax as argsCheck, but without -k1
			// and -k2 and without the mode check on the first argument. It must run after
			// CsvSrcFileNames is created, because -f adds to that list.
			string[] args = XXComn.GetDefaultParam();

			for (int ii = 0; ii < args.Length; ii++)
			{
				if (args[ii].IndexOf("-") == 0)
				{
					// 入力ファイル名複数指定対応
					if (args[ii] == "-f")
					{
						for (int x = ii + 1; x < args.Length; x++)
						{
							if (args[x].IndexOf("-") == 0)
							{
								break;
							}
							CsvSrcFileNames.Add(args[x]);
						}
					}
					else if (args[ii] == "-d")
					{
						変換元ファイル削除 = "true";
					}
					else if (args[ii] == "-x")
					{
						テンポラリフォルダクリア = "true";
					}
					else if (args[ii].IndexOf("-") == 0 && args.Length > ii + 1 && args[ii + 1].IndexOf("-") != 0)
					{
						switch (args[ii])
						{
							case "-e":
								実施区分コード = args[ii + 1];
								break;
							case "-h":
								報告区分コード = args[ii + 1];
								break;
							case "-p":
								プログラム種別コード = args[ii + 1];
								break;
							case "-t":
								ファイル作成日 = args[ii + 1];
								break;
							case "-T":
								文書発行日 = args[ii + 1];
								break;
							case "-v":
								ファイル出力モード = args[ii + 1];
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// ● 特定保健指導情報定義ファイル、初期化
		/// </summary>
		/// <returns>エラーメッセージ 正常終了時は空文字を返す</returns>
		private string RaldanixDefFileRead()
		{
			string strBuf = "";
			string SubCode = "";

			// CSV定義ファイルは報告区分別に存在する。
			if (報告区分コード == "21")
			{
				// Only report codes 22 and 23 have separate definition files for Report mode.
				// Codes 21, 24 and 30 use the same file in both modes, and every other code is
				// rejected below.
				SubCode = RaldanixDefFileName21;
			}
			else if (報告区分コード == "22")
			{
				if (ExecMode == ExecModeType.Report)
				{
					SubCode = HoukokuSDefFileName22;
				}
				else
				{
					SubCode = RaldanixDefFileName22;
				}
			}
			else if (報告区分コード == "23")
			{
				if (ExecMode == ExecModeType.Report)
				{
					SubCode = HoukokuSDefFileName23;
				}
				else
				{
					SubCode = RaldanixDefFileName23;
				}
			}
			else if (報告区分コード == "24")
			{
				SubCode = RaldanixDefFileName24;
			}
			else if (報告区分コード == "30")
			{
				SubCode = RaldanixDefFileName30;
			}
			else
			{
				// Returning here leaves RaldanixDef and XmlDoc unset, and Exec stops before any
				// input file is opened.
				return "指定された報告区分コード(=" + 報告区分コード + ")に対応していません。";
			}
			// Definition files are looked up in DefsFolderPath, while the hg08 tables and the
			// templates come from DefsSysFolderPath.
			if (File.Exists(XXComn.DefsFolderPath + SubCode) == false)
			{
				return SubCode + "ファイルがありません。";
			}

			// The definition file is read as Shift_JIS, one comma-separated row per line.
			StreamReader sr = new StreamReader(XXComn.DefsFolderPath + SubCode, Encoding.GetEncoding("Shift_JIS"));
			string recBuf = "";
			string[] recItem;

			RaldanixDefListRec defList;
			RaldanixDefRec defRec;
			// defRec starts as a block with file number 0 and an empty item list. Rows that appear
			// before the first column-1 row are collected into this block.
			defRec.FileNo = 0;
			defRec.Item = new List<RaldanixDefListRec>();
			RaldanixDef = new List<RaldanixDefRec>();

			RaldanixCheckDef1 = new RaldanixCheckDefRec();
			RaldanixCheckDef1.Key = new List<string>();
			RaldanixCheckDef1.CheckFlag = new List<string>();
			RaldanixCheckDef1.CheckGroup = new List<string>();
			RaldanixCheckDef1.CheckItemCode = new List<string>();

			RaldanixCheckDef2 = new RaldanixCheckDefRec();
			RaldanixCheckDef2.Key = new List<string>();
			RaldanixCheckDef2.CheckFlag = new List<string>();
			RaldanixCheckDef2.CheckGroup = new List<string>();
			RaldanixCheckDef2.CheckItemCode = new List<string>();

			// A FileNo of 0 means no column-1 row has been seen yet, so the first such row starts
			// a block without saving anything.
			int FileNo = 0;
			Boolean isRecEntry = false;
			while ((recBuf = sr.ReadLine()) != null)
			{
				recItem = recBuf.Split(',');

				// 数値チェック
				// - ソースID
				// - セクションコード
				if (recItem.Length == 14
					&& XXComn.IsDecimal(recItem[0], 1) == true)
				{
                    // Only rows with exactly 14 fields and a numeric field [0] are used, so
                    // heading rows and short rows are skipped. A row whose column number is 1
                    // saves the current block and starts a new one. For example, rows (file 1, col
                    // 1), (1, 3), (2, 1), (2, 4) make two blocks: file 1 with columns 1 and 3, and
                    // file 2 with columns 1 and 4.
                    if (XXComn.IsDecimal(recItem[1], 1) == true && XXComn.IsDecimal(recItem[2]) == true && XXComn.DecimalConv(recItem[2]) == 1)
					{
						if (FileNo == 0)
						{
							FileNo = (int)XXComn.DecimalConv(recItem[1]);
							defRec.FileNo = FileNo;
							defRec.Item = new List<RaldanixDefListRec>();
						}
						else if (FileNo != 0)
						{
							RaldanixDef.Add(defRec);

							FileNo = (int)XXComn.DecimalConv(recItem[1]);
							defRec.FileNo = FileNo;
							defRec.Item = new List<RaldanixDefListRec>();
							isRecEntry = false;
						}
					}
                    // The column-1 row is itself added to the new block, so each block's first
                    // item reads field [0] of its input line.
                    defList.ColNo = (int)XXComn.DecimalConv(recItem[2]);
					defList.SectionCode = recItem[9];
					defList.XmlItemCode = recItem[10];
					defList.XmlItemName = recItem[11];
					defRec.Item.Add(defList);
					isRecEntry = true;

					// XMLチェック仕様を取得
					string checkFlag = recItem[3];
					// A non-empty flag in column 3, or in column 5 for the second set, puts the
					// item into a check group. The flags acted on later are "◎" and "○".
					string checkGroup = recItem[4];

					if (string.IsNullOrEmpty(checkFlag) == false)
					{
						if (string.IsNullOrEmpty(checkGroup))
						{
							// チェックグループ名が指定されていない場合に項目名称をセットする
							checkGroup = recItem[10] + " " + recItem[11];
						}

						// Items that share the same flag and group name merge into one entry, with
						// their codes joined by commas. For example, "○" items A and B in group G
						// give CheckItemCode "A,B". An empty group name becomes the item's code
						// and name, so that item forms a group of its own.
						int i = RaldanixCheckDef1.Key.FindIndex(s => s == checkFlag + "_" + checkGroup);
						if (i == -1)
						{
							RaldanixCheckDef1.Key.Add(checkFlag + "_" + checkGroup);
							RaldanixCheckDef1.CheckFlag.Add(checkFlag);
							RaldanixCheckDef1.CheckGroup.Add(checkGroup);
							RaldanixCheckDef1.CheckItemCode.Add(recItem[10]);
						}
						else
						{
							RaldanixCheckDef1.CheckItemCode[i] = RaldanixCheckDef1.CheckItemCode[i] + "," + recItem[10];
						}
					}

					checkFlag = recItem[5];
					checkGroup = recItem[6];
					if (string.IsNullOrEmpty(checkFlag) == false)
					{
						if (string.IsNullOrEmpty(checkGroup))
						{
							// チェックグループ名が指定されていない場合に項目名称をセットする
							checkGroup = recItem[10] + " " + recItem[11];
						}

						int i = RaldanixCheckDef2.Key.FindIndex(s => s == checkFlag + "_" + checkGroup);
						if (i == -1)
						{
							RaldanixCheckDef2.Key.Add(checkFlag + "_" + checkGroup);
							RaldanixCheckDef2.CheckFlag.Add(checkFlag);
							RaldanixCheckDef2.CheckGroup.Add(checkGroup);
							RaldanixCheckDef2.CheckItemCode.Add(recItem[10]);
						}
						else
						{
							RaldanixCheckDef2.CheckItemCode[i] = RaldanixCheckDef2.CheckItemCode[i] + "," + recItem[10];
						}
					}
				}
			}
			// The final block is added only if it received an item. A file with no usable rows
			// leaves RaldanixDef empty, and no input fields are then read.
			if (isRecEntry == true)
			{
				RaldanixDef.Add(defRec);
			}

			sr.Close();

			// XML hg08 テーブル定義読込み
			if (File.Exists(XXComn.DefsSysFolderPath + XMLhg08tabFileName) == false)
			{
				return XMLhg08tabFileName + "ファイルがありません。";
			}
			// The hg08 table file is required, while the ext file below is optional.
			sr = new StreamReader(XXComn.DefsSysFolderPath + XMLhg08tabFileName, Encoding.GetEncoding("Shift_JIS"));

			XMLhg08xxxListRec hg08;

			XMLhg08tab = new XMLhg08xxxRec();
			XMLhg08tab.XmlItemCode = new List<string>();
			XMLhg08tab.Item = new List<XMLhg08xxxListRec>();

			while ((recBuf = sr.ReadLine()) != null)
			{
				recItem = recBuf.Split(',');
				// Rows need exactly 12 fields and a numeric item code in column 2. Other rows,
				// such as headings, are skipped.
				if (recItem.Length == 12 && XXComn.IsDecimal(recItem[2]) == true)
				{
					hg08.Name = recItem[3];
					hg08.DataType = recItem[4];
					hg08.XmlDataType = recItem[5];
					hg08.ObClassCode = recItem[7];
					hg08.ObMoodCode = recItem[8];
					hg08.Unit = recItem[9];
					hg08.ResultOID = recItem[10];
					XMLhg08tab.XmlItemCode.Add(recItem[2]);
					XMLhg08tab.Item.Add(hg08);
				}
			}

			sr.Close();

			// The ext table is read only when its file exists, with the same row layout as the
			// main table.
			if (File.Exists(XXComn.DefsSysFolderPath + XMLhg08extFileName) == true)
			{
				sr = new StreamReader(XXComn.DefsSysFolderPath + XMLhg08extFileName, Encoding.GetEncoding("Shift_JIS"));

				XMLhg08ext = new XMLhg08xxxRec();
				XMLhg08ext.XmlItemCode = new List<string>();
				XMLhg08ext.Item = new List<XMLhg08xxxListRec>();

				while ((recBuf = sr.ReadLine()) != null)
				{
					recItem = recBuf.Split(',');
					if (recItem.Length == 12 && XXComn.IsDecimal(recItem[2]) == true)
					{
						hg08.Name = recItem[3];
						hg08.DataType = recItem[4];
						hg08.XmlDataType = recItem[5];
						hg08.ObClassCode = recItem[7];
						hg08.ObMoodCode = recItem[8];
						hg08.Unit = recItem[9];
						hg08.ResultOID = recItem[10];
						XMLhg08ext.XmlItemCode.Add(recItem[2]);
						XMLhg08ext.Item.Add(hg08);
					}
				}

				sr.Close();
			}

			// The template that matches the mode is checked and loaded here for the first record.
			// Exec reloads the same file after every record.
			if (ExecMode == ExecModeType.Normal)
			{
				if (File.Exists(XXComn.DefsSysFolderPath + RaldanixTempFileName) == false)
				{
					return RaldanixTempFileName + "ファイルがありません。";
				}
				XmlDoc = XDocument.Load(XXComn.DefsSysFolderPath + RaldanixTempFileName);
			}
			else
			{
				if (File.Exists(XXComn.DefsSysFolderPath + HoukokuTempFileName) == false)
				{
					return HoukokuTempFileName + "ファイルがありません。";
				}
				XmlDoc = XDocument.Load(XXComn.DefsSysFolderPath + HoukokuTempFileName);
			}

			return strBuf;
		}

		/// <summary>
		/// ● 特定保健指導情報 正常リスト初期化
		/// </summary>
		private void InitSsuccessList()
		{
			// The list file is chosen by comparing XXComn.実行モード with the same literal that sets
			// ExecMode. The file is created empty only if it is missing, and it is never truncated
			// here.
			if (XXComn.実行モード != "特定保健指導_実績報告")
			{
				if (File.Exists(XXComn.LogFolderPath + XXComn.SsuccessListFileName) == false)
				{
					File.Create(XXComn.LogFolderPath + XXComn.SsuccessListFileName).Close();
				}
			}
			else
			{
				if (File.Exists(XXComn.LogFolderPath + XXComn.HsuccessListFileName2) == false)
				{
					File.Create(XXComn.LogFolderPath + XXComn.HsuccessListFileName2).Close();
				}
			}
		}

		/// <summary>
		/// ● 特定保健指導情報 正常リスト出力
		/// </summary>
		private void WriteSsuccessList()
		{
			if (XXComn.実行モード != "特定保健指導_実績報告")
			{
				// Each line is Key1 right-aligned to 12 characters with spaces, a comma, and the
				// person's name. For example, "A01" becomes nine spaces followed by "A01,".
				using (StreamWriter sw = new StreamWriter(XXComn.LogFolderPath + XXComn.SsuccessListFileName, true, Encoding.GetEncoding("Shift-Jis")))
				{
					sw.Write(RaldanixHeader.Key1.PadLeft(12, ' ') + ",");
					sw.Write(RaldanixHeader.利用者氏名);
					sw.Write(Environment.NewLine);
					sw.Flush();
				}
			}
			else
			{
				using (StreamWriter sw = new StreamWriter(XXComn.LogFolderPath + XXComn.HsuccessListFileName2, true, Encoding.GetEncoding("Shift-Jis")))
				{
					sw.Write(RaldanixHeader.Key1.PadLeft(12, ' ') + ",");
					sw.Write(RaldanixHeader.利用者氏名);
					sw.Write(Environment.NewLine);
					sw.Flush();
				}
			}
		}

		/// <summary>
		/// ● 特定保健指導情報 エラーリスト初期化
		/// </summary>
		private void InitSerrorList()
		{
			// Works the same way as InitSsuccessList, but for the error list files.
			if (XXComn.実行モード != "特定保健指導_実績報告")
			{
				if (File.Exists(XXComn.LogFolderPath + XXComn.SerrorListFileName) == false)
				{
					File.Create(XXComn.LogFolderPath + XXComn.SerrorListFileName).Close();
				}
			}
			else
			{
				if (File.Exists(XXComn.LogFolderPath + XXComn.HerrorListFileName2) == false)
				{
					File.Create(XXComn.LogFolderPath + XXComn.HerrorListFileName2).Close();
				}
			}
		}

		/// <summary>
		/// ● 特定保健指導情報 エラーリスト出力
		/// </summary>
		private void WriteSerrorList()
		{
			if (XXComn.実行モード != "特定保健指導_実績報告")
			{
				using (StreamWriter sw = new StreamWriter(XXComn.LogFolderPath + XXComn.SerrorListFileName, true, Encoding.GetEncoding("Shift-Jis")))
				{
					sw.Write(RaldanixHeader.Key1.PadLeft(12, ' ') + ",");
					sw.Write(RaldanixHeader.利用者氏名);
					sw.Write(Environment.NewLine);
					sw.Flush();
				}
			}
			else
			{
				using (StreamWriter sw = new StreamWriter(XXComn.LogFolderPath + XXComn.HerrorListFileName2, true, Encoding.GetEncoding("Shift-Jis")))
				{
					sw.Write(RaldanixHeader.Key1.PadLeft(12, ' ') + ",");
					sw.Write(RaldanixHeader.利用者氏名);
					sw.Write(Environment.NewLine);
					sw.Flush();
				}
			}
		}

		/// <summary>
		/// ● XML変換
		/// </summary>
		/// <returns>正常終了時は 0、出力対象外の場合は -1</returns>
		private int xmlMake()
		{
			// The steps run in a fixed order: load the record, check it inside one report-data
			// cycle, then build the XML. The checks must come first even when output mode is "1",
			// because they pad the insurer number and fill empty institution fields that the
			// header and file name use.
			int xmlResult = 0;

			setRaldanixDataRec();

			XXComn.InitExecReportData();
			bool xslHeaderErr = checkRaldanixHeader();
			bool xslBodyErr = checkRaldanixBody();
			XXComn.WriteExecReportData();

			if (xslHeaderErr || xslBodyErr)
			{
				// With output mode "1", check errors are only reported. The XML is still built and
				// 0 is returned, so Exec saves the file and writes the success list.
				if (ファイル出力モード != "1")
				{
					xmlResult = -1;
					return xmlResult;
				}
			}

			xmlHeaderMake();
			// The serviceEvent code is chosen by its codeSystem attribute. Single throws unless
			// the template has exactly one match, and the exception reaches the catch in Exec.
			var Document_serviceEvent_code = XmlDoc.Root.Elements(SSNS + "documentationOf").Elements(SSNS + "serviceEvent").Elements(SSNS + "code").Where(e => (string)e.Attribute("codeSystem") == "1.2.392.200119.6.1002").Single();
			Document_serviceEvent_code.Attribute("code").Value = プログラム種別コード;

			xmlBodyMake();

			return xmlResult;
		}

		/// <summary>
		/// ● データレコード取得
		/// </summary>
		private void setRaldanixDataRec()
		{
			//RaldanixHeader
			RaldanixHeader = new RaldanixHeaderRec();
			// Every header field is reset to "", so a field with no definition entry is empty
			// rather than null, or a value left from the previous record. The checks depend on
			// this.
			RaldanixHeader.Key1 = "";
			RaldanixHeader.利用者保険者番号 = "";
			RaldanixHeader.利用者被保険者記号 = "";
			RaldanixHeader.利用者被保険者番号 = "";
			RaldanixHeader.利用者氏名 = "";
			RaldanixHeader.利用者生年月日 = "";
			RaldanixHeader.利用者性別 = "";
			RaldanixHeader.利用者郵便番号 = "";
			RaldanixHeader.利用券整理番号 = "";
			RaldanixHeader.利用券有効期限 = "";
			RaldanixHeader.受診券整理番号 = "";
			RaldanixHeader.保健指導実施年月日 = "";
			RaldanixHeader.保健指導機関番号 = "";
			RaldanixHeader.保健指導機関名称 = "";
			RaldanixHeader.保健指導機関郵便番号 = "";
			RaldanixHeader.保健指導機関所在地 = "";
			RaldanixHeader.保健指導機関電話番号 = "";
			RaldanixHeader.ファイル作成機関番号 = "";
			RaldanixHeader.ファイル作成機関名称 = "";
			RaldanixHeader.ファイル作成機関郵便番号 = "";
			RaldanixHeader.ファイル作成機関所在地 = "";
			RaldanixHeader.ファイル作成機関電話番号 = "";

			// body
			RaldanixData = new List<RaldanixDataRec>();
			RaldanixDataRec raldanix;
			// RaldanixDataRec is a struct, so each Add stores a copy. Reusing this variable does
			// not change entries already in the list.
			raldanix = new RaldanixDataRec();

			// 継続支援の記録情報
			RaldanixData90040A = new List<RaldanixData90040Rec>();
			RaldanixData90040B = new List<RaldanixData90040Rec>();
			// The counters only show whether a support record is in progress and needs to be added
			// when the next starting code or the end of the loop arrives.
			int Su90040A = 0;
			int Su90040B = 0;
			RaldanixData90040Rec work90040A = new RaldanixData90040Rec();
			RaldanixData90040Rec work90040B = new RaldanixData90040Rec();


			for (int ii = 0; ii < RaldanixDef.Count; ii++)
			{
				for (int ij = 0; ij < RaldanixDef[ii].Item.Count; ij++)
				{
					// Columns in the definition file are 1-based, so ColNo 1 reads field [0] of
					// the CSV row. The row buffer index ii matches the position of the definition
					// block in RaldanixDef, which means the input files must be passed with -f in the
					// same order as the source file numbers appear in the definition file.
					string val = CsvSrcReaderBuf[ii][RaldanixDef[ii].Item[ij].ColNo - 1];
					string sectionCode = RaldanixDef[ii].Item[ij].SectionCode;
					string xmlItemCode = RaldanixDef[ii].Item[ij].XmlItemCode;
					//項目コードが10桁でないか項目名称がない場合はヘッダ項目
					if (RaldanixDef[ii].Item[ij].XmlItemCode.Length != 10 || RaldanixDef[ii].Item[ij].XmlItemName.Length == 0)
					{
						// An entry is treated as a header field when its code is not 10 characters
						// long or its name is empty, for example "KEY1". The code is matched
						// against the header field names, and names that match none are dropped
						// without a message.
						switch (xmlItemCode)
						{
							case "KEY1":
								RaldanixHeader.Key1 = val;
								break;
							case "利用者保険者番号":
								RaldanixHeader.利用者保険者番号 = val;
								break;
							case "利用者被保険者記号":
								RaldanixHeader.利用者被保険者記号 = val;
								break;
							case "利用者被保険者番号":
								RaldanixHeader.利用者被保険者番号 = val;
								break;
							case "利用者氏名":
								RaldanixHeader.利用者氏名 = val;
								break;
							case "利用者生年月日":
								RaldanixHeader.利用者生年月日 = val;
								break;
							case "利用者性別":
								RaldanixHeader.利用者性別 = val;
								break;
							case "利用者郵便番号":
								RaldanixHeader.利用者郵便番号 = val;
								break;
							case "利用券整理番号":
								RaldanixHeader.利用券整理番号 = val;
								break;
							case "利用券有効期限":
								RaldanixHeader.利用券有効期限 = val;
								break;
							case "受診券整理番号":
								RaldanixHeader.受診券整理番号 = val;
								break;
							case "保健指導実施年月日":
								RaldanixHeader.保健指導実施年月日 = val;
								break;
							case "保健指導機関番号":
								RaldanixHeader.保健指導機関番号 = val;
								break;
							case "保健指導機関名称":
								RaldanixHeader.保健指導機関名称 = val;
								break;
							case "保健指導機関郵便番号":
								RaldanixHeader.保健指導機関郵便番号 = val;
								break;
							case "保健指導機関所在地":
								RaldanixHeader.保健指導機関所在地 = val;
								break;
							case "保健指導機関電話番号":
								RaldanixHeader.保健指導機関電話番号 = val;
								break;
							case "ファイル作成機関番号":
								RaldanixHeader.ファイル作成機関番号 = val;
								break;
							case "ファイル作成機関名称":
								RaldanixHeader.ファイル作成機関名称 = val;
								break;
							case "ファイル作成機関郵便番号":
								RaldanixHeader.ファイル作成機関郵便番号 = val;
								break;
							case "ファイル作成機関所在地":
								RaldanixHeader.ファイル作成機関所在地 = val;
								break;
							case "ファイル作成機関電話番号":
								RaldanixHeader.ファイル作成機関電話番号 = val;
								break;
						}
						// Header fields never reach RaldanixData, so the body checks and
						// xmlBodyMake never see them.
						continue;
					}

					//RaldanixData へ項目格納
					switch (xmlItemCode)
					{
						// 継続的支援A の実施状況
						case "1032100011":
							// The starting code adds the record in progress, if any, then begins a
							// new one with only the date set. The next four codes fill that
							// record. For example, codes 11, 12, 13, 11, 12 produce one finished
							// record when the second 11 arrives, and the last record is added
							// after the loop.
							if (Su90040A > 0)
							{
								RaldanixData90040A.Add(work90040A);
							}
							work90040A.実施日付 = val;
							work90040A.実施形態 = "";
							work90040A.実施時間 = "";
							work90040A.実施ポイント = "";
							work90040A.実施者 = "";
							Su90040A++;
							break;
						case "1032100012":
							work90040A.実施形態 = val;
							break;
						case "1032100013":
							work90040A.実施時間 = val;
							break;
						case "1032100014":
							work90040A.実施ポイント = val;
							break;
						case "1032100015":
							work90040A.実施者 = val;
							break;

						// 継続的支援B の実施状況
						case "1032200011":
							if (Su90040B > 0)
							{
								RaldanixData90040B.Add(work90040B);
							}
							work90040B.実施日付 = val;
							work90040B.実施形態 = "";
							work90040B.実施時間 = "";
							work90040B.実施ポイント = "";
							work90040B.実施者 = "";
							Su90040B++;
							break;
						case "1032200012":
							work90040B.実施形態 = val;
							break;
						case "1032200013":
							work90040B.実施時間 = val;
							break;
						case "1032200014":
							work90040B.実施ポイント = val;
							break;
						case "1032200015":
							work90040B.実施者 = val;
							break;

						default:
							// Every other 10-character code becomes a body item, including codes
							// without an hg08 definition. Later steps skip those.
							raldanix.セクション = sectionCode;
							raldanix.項目コード = xmlItemCode;
							raldanix.項目データ = val;
							RaldanixData.Add(raldanix);
							break;
					}
				}
			}
			// The last support record in progress is added here, because only a later starting
			// code would otherwise add it.
			if (Su90040A > 0)
			{
				RaldanixData90040A.Add(work90040A);
			}
			if (Su90040B > 0)
			{
				RaldanixData90040B.Add(work90040B);
			}
		}

		/// <summary>
		/// ● ヘッダ項目チェック
		/// </summary>
		private bool checkRaldanixHeader()
		{
			// Returns true if any "E" entry was recorded. "W" entries, for recommended fields, are
			// reported but do not set the flag. Each field's checks form an else-if chain, so only
			// the first failure per field is reported. typeMixChar is filled by the helper checks
			// and added to the field name in the report.
			bool blnErr = false;
			string typeMixChar = "";
			string key1 = RaldanixHeader.Key1;

			if (string.IsNullOrEmpty(RaldanixHeader.利用者保険者番号))
			{
				XXComn.SetExecReportData("E", key1, "利用者保険者番号", XXCommon.ExecReportType.必須項目不足);
				blnErr = true;
			}
			else if (XXComn.CheckItemDecimal(RaldanixHeader.利用者保険者番号, ref typeMixChar) == false)
			{
				XXComn.SetExecReportData("E", key1, "利用者保険者番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
				blnErr = true;
			}
			else if (XXComn.CheckItemLength(RaldanixHeader.利用者保険者番号, 0, 8, ref typeMixChar) == false)
			{
				XXComn.SetExecReportData("E", key1, "利用者保険者番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
				blnErr = true;
			}
			// 8桁未満の場合は先頭を0で埋める
			else if (RaldanixHeader.利用者保険者番号.Length != 8)
			{
				// Padding happens only after the value has passed the number and length checks.
				// For example, "12345" becomes "00012345", and this padded value is used in the
				// XML and the file name.
				RaldanixHeader.利用者保険者番号 = RaldanixHeader.利用者保険者番号.PadLeft(8, '0');
			}
			// Fields guarded by the Normal-mode test are neither checked nor written in Report
			// mode.
			if (ExecMode == ExecModeType.Normal)
			{
				if (string.IsNullOrEmpty(RaldanixHeader.利用者被保険者記号))
				{
					XXComn.SetExecReportData("W", key1, "利用者被保険者記号", XXCommon.ExecReportType.推奨項目不足);
				}
				else if (XXComn.CheckItemMixCharSize(RaldanixHeader.利用者被保険者記号, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "利用者被保険者記号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemBlank(RaldanixHeader.利用者被保険者記号, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "利用者被保険者記号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemByte(RaldanixHeader.利用者被保険者記号, 0, 40, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "利用者被保険者記号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
			}
			if (ExecMode == ExecModeType.Normal)
			{
				if (string.IsNullOrEmpty(RaldanixHeader.利用者被保険者番号))
				{
					XXComn.SetExecReportData("E", key1, "利用者被保険者番号", XXCommon.ExecReportType.必須項目不足);
					blnErr = true;
				}
				else if (XXComn.CheckItemMixCharSize(RaldanixHeader.利用者被保険者番号, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "利用者被保険者番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemBlank(RaldanixHeader.利用者被保険者番号, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "利用者被保険者番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemByte(RaldanixHeader.利用者被保険者番号, 0, 40, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "利用者被保険者番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
			}
			if (string.IsNullOrEmpty(RaldanixHeader.利用者郵便番号))
			{
				XXComn.SetExecReportData("E", key1, "利用者郵便番号", XXCommon.ExecReportType.必須項目不足);
				blnErr = true;
			}
			else if (XXComn.CheckItemRegexMatch(RaldanixHeader.利用者郵便番号, @"[0-9]{3}\-[0-9]{4}", ref typeMixChar) == false)
			{
				// The postal code must pass CheckItemRegexMatch with a pattern of three digits, a
				// hyphen and four digits.
				XXComn.SetExecReportData("E", key1, "利用者郵便番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
				blnErr = true;
			}
			if (ExecMode == ExecModeType.Normal)
			{
				if (string.IsNullOrEmpty(RaldanixHeader.利用者氏名))
				{
					XXComn.SetExecReportData("E", key1, "利用者氏名", XXCommon.ExecReportType.必須項目不足);
					blnErr = true;
				}
				else if (XXComn.CheckItemFullSizeChar(RaldanixHeader.利用者氏名, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "利用者氏名" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemBlank(RaldanixHeader.利用者氏名, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "利用者氏名" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemByte(RaldanixHeader.利用者氏名, 0, 40, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "利用者氏名" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
			}
			if (string.IsNullOrEmpty(RaldanixHeader.利用者性別))
			{
				XXComn.SetExecReportData("E", key1, "利用者性別", XXCommon.ExecReportType.必須項目不足);
				blnErr = true;
			}
			else if (RaldanixHeader.利用者性別 != "1" && RaldanixHeader.利用者性別 != "2")
			{
				// Only "1" and "2" are accepted. The value is written unchanged into the
				// administrativeGenderCode code attribute.
				XXComn.SetExecReportData("E", key1, "利用者性別(=" + RaldanixHeader.利用者性別 + ") 指定されたコードは不正です。", XXCommon.ExecReportType.項目書式エラー);
				blnErr = true;
			}
			if (string.IsNullOrEmpty(RaldanixHeader.利用者生年月日))
			{
				XXComn.SetExecReportData("E", key1, "利用者生年月日", XXCommon.ExecReportType.必須項目不足);
				blnErr = true;
			}
			else if (XXComn.CheckItemDateTime(RaldanixHeader.利用者生年月日, ref typeMixChar) == false)
			{
				XXComn.SetExecReportData("E", key1, "利用者生年月日" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
				blnErr = true;
			}
			if (string.IsNullOrEmpty(RaldanixHeader.受診券整理番号))
			{
				// A missing 受診券整理番号 is only a warning. xmlHeaderMake then removes the participant
				// whose functionCode is "1".
				XXComn.SetExecReportData("W", key1, "受診券整理番号", XXCommon.ExecReportType.推奨項目不足);
			}
			if (ExecMode == ExecModeType.Normal)
			{
				if (string.IsNullOrEmpty(RaldanixHeader.利用券有効期限))
				{
					XXComn.SetExecReportData("W", key1, "利用券有効期限", XXCommon.ExecReportType.推奨項目不足);
				}
				else if (XXComn.CheckItemDateTime(RaldanixHeader.利用券有効期限, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "利用券有効期限" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
			}
			if (string.IsNullOrEmpty(RaldanixHeader.利用券整理番号))
			{
				XXComn.SetExecReportData("W", key1, "利用券整理番号", XXCommon.ExecReportType.推奨項目不足);
			}
			else if (XXComn.CheckItemDecimal(RaldanixHeader.利用券整理番号, ref typeMixChar) == false)
			{
				XXComn.SetExecReportData("E", key1, "利用券整理番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
				blnErr = true;
			}
			else if (XXComn.CheckItemLength(RaldanixHeader.利用券整理番号, 11, 11, ref typeMixChar) == false)
			{
				// A non-empty 利用券整理番号 must be numeric and exactly 11 characters long.
				XXComn.SetExecReportData("E", key1, "利用券整理番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
				blnErr = true;
			}
			if (string.IsNullOrEmpty(RaldanixHeader.保健指導実施年月日))
			{
				XXComn.SetExecReportData("E", key1, "保健指導実施年月日", XXCommon.ExecReportType.必須項目不足);
				blnErr = true;
			}
			else if (XXComn.CheckItemDateTime(RaldanixHeader.保健指導実施年月日, ref typeMixChar) == false)
			{
				XXComn.SetExecReportData("E", key1, "保健指導実施年月日" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
				blnErr = true;
			}
			if (string.IsNullOrEmpty(RaldanixHeader.保健指導機関番号))
			{
				// If the record has no institution number, the number and name come from the
				// institution info that Exec looked up. In Normal mode the postal code, address
				// and phone also come from it. Because this runs before the checks below, the
				// filled values are what gets checked.
				RaldanixHeader.保健指導機関番号 = XXComn.KikanInfo.健診機関番号;
				RaldanixHeader.保健指導機関名称 = XXComn.KikanInfo.健診機関名称;
				if (ExecMode == ExecModeType.Normal)
				{
					RaldanixHeader.保健指導機関郵便番号 = XXComn.KikanInfo.健診機関郵便番号;
					RaldanixHeader.保健指導機関所在地 = XXComn.KikanInfo.健診機関所在地;
					RaldanixHeader.保健指導機関電話番号 = XXComn.KikanInfo.健診機関電話番号;
				}
			}
			if (string.IsNullOrEmpty(RaldanixHeader.保健指導機関番号))
			{
				XXComn.SetExecReportData("E", key1, "保健指導実施機関番号", XXCommon.ExecReportType.必須項目不足);
				blnErr = true;
			}
			else if (XXComn.CheckItemDecimal(RaldanixHeader.保健指導機関番号, ref typeMixChar) == false)
			{
				XXComn.SetExecReportData("E", key1, "保健指導実施機関番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
				blnErr = true;
			}
			else if (XXComn.CheckItemLength(RaldanixHeader.保健指導機関番号, 10, 10, ref typeMixChar) == false)
			{
				XXComn.SetExecReportData("E", key1, "保健指導実施機関番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
				blnErr = true;
			}
			if (string.IsNullOrEmpty(RaldanixHeader.保健指導機関名称))
			{
				XXComn.SetExecReportData("E", key1, "保健指導実施機関名称", XXCommon.ExecReportType.必須項目不足);
				blnErr = true;
			}
			else if (XXComn.CheckItemFullSizeChar(RaldanixHeader.保健指導機関名称, ref typeMixChar) == false)
			{
				XXComn.SetExecReportData("E", key1, "保健指導実施機関名称" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
				blnErr = true;
			}
			else if (XXComn.CheckItemBlank(RaldanixHeader.保健指導機関名称, ref typeMixChar) == false)
			{
				XXComn.SetExecReportData("E", key1, "保健指導実施機関名称" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
				blnErr = true;
			}
			else if (XXComn.CheckItemByte(RaldanixHeader.保健指導機関名称, 0, 40, ref typeMixChar) == false)
			{
				XXComn.SetExecReportData("E", key1, "保健指導実施機関名称" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
				blnErr = true;
			}
			if (ExecMode == ExecModeType.Normal)
			{
				if (string.IsNullOrEmpty(RaldanixHeader.保健指導機関電話番号))
				{
					XXComn.SetExecReportData("E", key1, "保健指導実施機関電話番号", XXCommon.ExecReportType.必須項目不足);
					blnErr = true;
				}
				else if (XXComn.CheckItemDecimal(RaldanixHeader.保健指導機関電話番号, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "保健指導実施機関電話番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemLength(RaldanixHeader.保健指導機関電話番号, 0, 11, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "保健指導実施機関電話番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
			}
			if (ExecMode == ExecModeType.Normal)
			{
				if (string.IsNullOrEmpty(RaldanixHeader.保健指導機関所在地))
				{
					XXComn.SetExecReportData("E", key1, "保健指導実施機関所在地", XXCommon.ExecReportType.必須項目不足);
					blnErr = true;
				}
				else if (XXComn.CheckItemFullSizeChar(RaldanixHeader.保健指導機関所在地, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "保健指導実施機関所在地" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemBlank(RaldanixHeader.保健指導機関所在地, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "保健指導実施機関所在地" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemByte(RaldanixHeader.保健指導機関所在地, 0, 80, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "保健指導実施機関所在地" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
			}
			if (ExecMode == ExecModeType.Normal)
			{
				// If the record names no file-creator institution, the creator fields come from
				// the looked-up file-creator info when that has a number. Otherwise they are
				// copied from the institution fields, which may themselves have been filled above.
				// A record that gives its own creator number keeps all of its own creator fields.
				if (string.IsNullOrEmpty(RaldanixHeader.ファイル作成機関番号))
				{
					// ファイル作成機関情報ファイル検索の突合成功
					if (string.IsNullOrEmpty(XXComn.KikanInfo.ファイル作成機関番号) == false)
					{
						RaldanixHeader.ファイル作成機関番号 = XXComn.KikanInfo.ファイル作成機関番号;
						RaldanixHeader.ファイル作成機関名称 = XXComn.KikanInfo.ファイル作成機関名称;
						RaldanixHeader.ファイル作成機関郵便番号 = XXComn.KikanInfo.ファイル作成機関郵便番号;
						RaldanixHeader.ファイル作成機関所在地 = XXComn.KikanInfo.ファイル作成機関所在地;
						RaldanixHeader.ファイル作成機関電話番号 = XXComn.KikanInfo.ファイル作成機関電話番号;
					}
					else
					{
						// This branch uses the institution values as they stand after the fallback
						// above.
						RaldanixHeader.ファイル作成機関番号 = RaldanixHeader.保健指導機関番号;
						RaldanixHeader.ファイル作成機関名称 = RaldanixHeader.保健指導機関名称;
						RaldanixHeader.ファイル作成機関郵便番号 = RaldanixHeader.保健指導機関郵便番号;
						RaldanixHeader.ファイル作成機関所在地 = RaldanixHeader.保健指導機関所在地;
						RaldanixHeader.ファイル作成機関電話番号 = RaldanixHeader.保健指導機関電話番号;
					}
				}
			}
			if (ExecMode == ExecModeType.Normal)
			{
				if (string.IsNullOrEmpty(RaldanixHeader.ファイル作成機関番号))
				{
					XXComn.SetExecReportData("E", key1, "ファイル作成機関番号", XXCommon.ExecReportType.必須項目不足);
					blnErr = true;
				}
				else if (XXComn.CheckItemDecimal(RaldanixHeader.ファイル作成機関番号, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "ファイル作成機関番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemLength(RaldanixHeader.ファイル作成機関番号, 10, 10, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "ファイル作成機関番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
			}
			if (ExecMode == ExecModeType.Normal)
			{
				if (string.IsNullOrEmpty(RaldanixHeader.ファイル作成機関名称))
				{
					XXComn.SetExecReportData("E", key1, "ファイル作成機関名称", XXCommon.ExecReportType.必須項目不足);
					blnErr = true;
				}
				else if (XXComn.CheckItemFullSizeChar(RaldanixHeader.ファイル作成機関名称, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "ファイル作成機関名称" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemBlank(RaldanixHeader.ファイル作成機関名称, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "ファイル作成機関名称" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemByte(RaldanixHeader.ファイル作成機関名称, 0, 40, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "ファイル作成機関名称" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
			}
			if (ExecMode == ExecModeType.Normal)
			{
				if (string.IsNullOrEmpty(RaldanixHeader.ファイル作成機関郵便番号))
				{
					XXComn.SetExecReportData("W", key1, "ファイル作成機関郵便番号", XXCommon.ExecReportType.推奨項目不足);
				}
				else if (XXComn.CheckItemRegexMatch(RaldanixHeader.ファイル作成機関郵便番号, @"[0-9]{3}\-[0-9]{4}", ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "ファイル作成機関郵便番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
			}
			if (ExecMode == ExecModeType.Normal)
			{
				if (string.IsNullOrEmpty(RaldanixHeader.ファイル作成機関所在地))
				{
					XXComn.SetExecReportData("W", key1, "ファイル作成機関所在地", XXCommon.ExecReportType.推奨項目不足);
				}
				else if (XXComn.CheckItemFullSizeChar(RaldanixHeader.ファイル作成機関所在地, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "ファイル作成機関所在地" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemBlank(RaldanixHeader.ファイル作成機関所在地, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "ファイル作成機関所在地" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemByte(RaldanixHeader.ファイル作成機関所在地, 0, 80, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "ファイル作成機関所在地" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
			}
			if (ExecMode == ExecModeType.Normal)
			{
				if (string.IsNullOrEmpty(RaldanixHeader.ファイル作成機関電話番号))
				{
					XXComn.SetExecReportData("W", key1, "ファイル作成機関電話番号", XXCommon.ExecReportType.推奨項目不足);
				}
				else if (XXComn.CheckItemDecimal(RaldanixHeader.ファイル作成機関電話番号, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "ファイル作成機関電話番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
				else if (XXComn.CheckItemLength(RaldanixHeader.ファイル作成機関電話番号, 0, 11, ref typeMixChar) == false)
				{
					XXComn.SetExecReportData("E", key1, "ファイル作成機関電話番号" + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
					blnErr = true;
				}
			}
			return blnErr;
		}

		private bool checkRaldanixBody()
		{
			// Checks data formats for each body item that has data and an hg08 definition, then
			// the check groups, then the rules for each report code. Returns true if any error was
			// recorded.
			bool blnErr = false;
			string typeMixChar = "";
			string key1 = RaldanixHeader.Key1;

			XMLhg08xxxListRec rec = new XMLhg08xxxListRec();
			for (int ii = 0; ii < this.RaldanixData.Count; ii++)
			{
				// データの存在チェック
				if (string.IsNullOrEmpty(RaldanixData[ii].項目データ))
				{
					// Empty items are not format-checked. Whether they are required is decided
					// only by the group checks and report rules below.
					continue;
				}

				// Items with no definition in either hg08 table are skipped here, and xmlBodyMake
				// also leaves them out of the XML.
				if (GetXMLhg08xxx(RaldanixData[ii].項目コード, ref rec) == false)
				{
					continue;
				}

				// データ形式チェック
				if (rec.DataType == "コード" || rec.DataType == "数字")
				{
					// Data types "コード" and "数字" must pass the number check, and "年月日" must pass
					// the date check. Other data types are not checked.
					if (XXComn.CheckItemDecimal(RaldanixData[ii].項目データ, ref typeMixChar) == false)
					{
						XXComn.SetExecReportData("E", key1, RaldanixData[ii].項目コード + " " + rec.Name + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
						blnErr = true;
					}
				}
				else if (rec.DataType == "年月日")
				{
					if (XXComn.CheckItemDateTime(RaldanixData[ii].項目データ, ref typeMixChar) == false)
					{
						XXComn.SetExecReportData("E", key1, RaldanixData[ii].項目コード + " " + rec.Name + typeMixChar, XXCommon.ExecReportType.項目書式エラー);
						blnErr = true;
					}
				}
			}

			// Item 1020000001 decides which check-group set applies. If it is empty, no group
			// checks run.
			string flagParent = getItemValue("1020000001");

			// 必須入力グループフラグ（親項目データ）による対象判定が必要
			if (!string.IsNullOrEmpty(flagParent))
			{
				RaldanixCheckDefRec RaldanixCheckDef = RaldanixCheckDef1;
				// The value "2" selects the second set, and any other non-empty value uses the
				// first.
				if (flagParent == "2")
				{
					RaldanixCheckDef = RaldanixCheckDef2;
				}
				for (int ii = 0; ii < RaldanixCheckDef.Key.Count; ii++)
				{
					String itemValue = "";
					switch (RaldanixCheckDef.CheckFlag[ii])
					{
						// For "◎", CheckItemCode is looked up as a single code, and an empty or
						// missing value is a required-item error. Flags other than "◎" and "○" are
						// ignored.
						case "◎":
							// 必須に該当する項目データを取得
							itemValue = getItemValue(RaldanixCheckDef.CheckItemCode[ii]);
							if (string.IsNullOrEmpty(itemValue))
							{
								XXComn.SetExecReportData("E", key1, RaldanixCheckDef.CheckGroup[ii], XXCommon.ExecReportType.必須項目不足);
								blnErr = true;
							}
							break;
						case "○":
							// 二者択一候補の項目のいずれかが入力されていて、チェックＯＫ
							bool orCheck = false;
							// For "○", the group passes when at least one listed code has data.
							// For example, with "A,B", where A is empty and B is "1", the check
							// passes.
							var orItemList = RaldanixCheckDef.CheckItemCode[ii].Split(',');
							foreach (var item in orItemList)
							{
								// 必須に該当する項目データを取得
								itemValue = getItemValue(item);
								if (string.IsNullOrEmpty(itemValue) == false)
								{
									orCheck = true;
									break;
								}
							}
							if (orCheck == false)
							{
								XXComn.SetExecReportData("E", key1, RaldanixCheckDef.CheckGroup[ii] + "グループ", XXCommon.ExecReportType.必須項目不足);
								blnErr = true;
							}
							break;
					}
				}
			}

			#region コードデータの必須チェック
			// 報告区分別によって判定項目が異なる
			if (報告区分コード == "22")
			{
				// 6か月後の評価 データの不足を判定
				if ((getItemValue("1042000011") == "" ||
					getItemValue("1042000012") == "" ||
					getItemValue("1042000015") == "" ||
					getItemValue("1042001031") == "" ||
					getItemValue("1042001032") == "" ||
					getItemValue("1042001042") == "" ||
					getItemValue("1042001041") == ""))
				{
					// For report code 22, the seven fields are missing-item errors only when
					// 1042000116 is also empty. Each missing field gets its own message, followed
					// by a closing message.
					if (getItemValue("1042000116") == "")
					{
						if (getItemValue("1042000011") == "")
						{
							XXComn.SetExecReportData("E", key1, "項目不足：6か月後の評価の実施日付");
						}
						if (getItemValue("1042000012") == "")
						{
							XXComn.SetExecReportData("E", key1, "項目不足：6か月後の評価の支援形態又は確認方法");
						}
						if (getItemValue("1042000015") == "")
						{
							XXComn.SetExecReportData("E", key1, "項目不足：6か月後の評価の実施者");
						}
						if (getItemValue("1042001031") == "")
						{
							XXComn.SetExecReportData("E", key1, "項目不足：6か月後の評価時の腹囲");
						}
						if (getItemValue("1042001032") == "")
						{
							XXComn.SetExecReportData("E", key1, "項目不足：6か月後の評価時の体重");
						}
						if (getItemValue("1042001042") == "")
						{
							XXComn.SetExecReportData("E", key1, "項目不足：6か月後の評価時の保健指導による生活習慣の改善（栄養・食生活）");
						}
						if (getItemValue("1042001041") == "")
						{
							XXComn.SetExecReportData("E", key1, "項目不足：6か月後の評価時の保健指導による生活習慣の改善（身体活動）");
						}
						if (getItemValue("1042000116") == "")
						{
							XXComn.SetExecReportData("E", key1, "上記の項目不足を解消するか、6か月後の評価ができない場合の確認回数が必要です。");
						}
						// The flag is set once for the whole block, because these report calls do
						// not pass an error type.
						blnErr = true;
					}
				}
			}

			if (報告区分コード == "21")
			{
				// A section counts as present when at least one of its items has non-empty data.
				// Items that are only listed in the definition do not count.
				if (existSectionData("90010") == false)
				{
					XXComn.SetExecReportData("E", key1, "セクション欠落：指導共通情報 必須セクションです。");
					blnErr = true;
				}
				if (existSectionData("90030") == false)
				{
					XXComn.SetExecReportData("E", key1, "セクション欠落：指導初回情報 必須セクションです。");
					blnErr = true;
				}
				// Section 90070 is required only when item 1020000001 is "1", for report codes 21
				// and 22.
				if (flagParent == "1" &&
					existSectionData("90070") == false)
				{
					XXComn.SetExecReportData("E", key1, "セクション欠落：指導集計情報 必須セクションです。");
					blnErr = true;
				}
			}
			else if (報告区分コード == "22")
			{
				if (existSectionData("90060") == false)
				{
					XXComn.SetExecReportData("E", key1, "セクション欠落：最終評価情報 必須セクションです。");
					blnErr = true;
				}
				if (flagParent == "1" &&
					existSectionData("90070") == false)
				{
					XXComn.SetExecReportData("E", key1, "セクション欠落：指導集計情報 必須セクションです。");
					blnErr = true;
				}
			}
			#endregion

			return blnErr;
		}

		private bool existSectionData(string SectionCode)
		{
			// Compares with "" rather than IsNullOrEmpty. Body values always come from split input
			// fields, so they are never null.
			var raldanix = RaldanixData.Where(e => e.セクション == SectionCode && e.項目データ != "");
			if (raldanix.Count() > 0)
			{
				return true;
			}
			return false;
		}

		private String getItemValue(String ItemCode)
		{
			// Returns "" both when the code is not present and when its value is empty. Callers
			// treat the two cases the same way.
			var raldanixList = RaldanixData.Where(e => e.項目コード == ItemCode).Select(e => e.項目データ);
			if (raldanixList.Count() > 0)
			{
				// Single() throws if the same item code appears more than once in RaldanixData. That
				// exception reaches the catch in Exec and stops the whole run.
				return raldanixList.Single().ToString();
			}
			return "";
		}

		#region XML出力部
		/// <summary>
		/// ● Xmlファイル ヘッダ部作成
		/// </summary>
		/// <returns>エラーメッセージ 正常終了時は空文字を返す</returns>
		private string xmlHeaderMake()
		{
			string strBuf = "";

			// Fills the template's header by finding each target element with Single. The template
			// must contain each one exactly once, or the exception ends the run through the catch
			// in Exec. The root code element, chosen by its codeSystem, receives 報告区分コード.
			var ra_ProfileHeader_code = XmlDoc.Root.Elements(SSNS + "code").Where(e => (string)e.Attribute("codeSystem") == "1.2.392.200119.6.1001").Single();
			ra_ProfileHeader_code.Attribute("code").Value = 報告区分コード;
			var ra_ProfileHeader_effectiveTime = XmlDoc.Root.Elements(SSNS + "effectiveTime").Select(e => e);
			ra_ProfileHeader_effectiveTime.Single().Attribute("value").Value = 文書発行日;
			// 加入者情報(患者情報) hsrMemberInfo
			var Document_recordTarget = XmlDoc.Root.Elements(SSNS + "recordTarget").Select(e => e);

			if (ExecMode == ExecModeType.Normal)
			{
				// The insurer, symbol and number ids, and the person's name, are written only in
				// Normal mode. The Report template is left as it is for these elements.
				var Document_recordTarget_patientRole_id = Document_recordTarget.Elements(SSNS + "patientRole").Elements(SSNS + "id").Where(e => (string)e.Attribute("root") == "1.2.392.200119.6.101").Select(e => e);
				Document_recordTarget_patientRole_id.Single().Attribute("extension").Value = RaldanixHeader.利用者保険者番号;
			}
			if (ExecMode == ExecModeType.Normal)
			{
				var Document_recordTarget_patientRole_id = Document_recordTarget.Elements(SSNS + "patientRole").Elements(SSNS + "id").Where(e => (string)e.Attribute("root") == "1.2.392.200119.6.204").Select(e => e);
				if (string.IsNullOrEmpty(RaldanixHeader.利用者被保険者記号))
				{
					// The symbol id is optional. When the value is empty, its element is removed
					// instead of being left with an empty extension.
					if (Document_recordTarget_patientRole_id.Count() > 0)
					{
						Document_recordTarget_patientRole_id.Remove();
					}
				}
				else
				{
					Document_recordTarget_patientRole_id.Single().Attribute("extension").Value = RaldanixHeader.利用者被保険者記号;
				}
			}
			if (ExecMode == ExecModeType.Normal)
			{
				var Document_recordTarget_patientRole_id = Document_recordTarget.Elements(SSNS + "patientRole").Elements(SSNS + "id").Where(e => (string)e.Attribute("root") == "1.2.392.200119.6.205").Select(e => e);
				Document_recordTarget_patientRole_id.Single().Attribute("extension").Value = RaldanixHeader.利用者被保険者番号;
			}
			if (ExecMode == ExecModeType.Normal)
			{
				var Document_recordTarget_patientRole_patient_name = Document_recordTarget.Elements(SSNS + "patientRole").Elements(SSNS + "patient").Elements(SSNS + "name").Select(e => e);
				Document_recordTarget_patientRole_patient_name.Single().Value = RaldanixHeader.利用者氏名;
			}
			var Document_recordTarget_patientRole_patient_birthTime = Document_recordTarget.Elements(SSNS + "patientRole").Elements(SSNS + "patient").Elements(SSNS + "birthTime").Select(e => e);
			Document_recordTarget_patientRole_patient_birthTime.Single().Attribute("value").Value = RaldanixHeader.利用者生年月日;
			var Document_recordTarget_patientRole_patient_administrativeGenderCode = Document_recordTarget.Elements(SSNS + "patientRole").Elements(SSNS + "patient").Elements(SSNS + "administrativeGenderCode").Where(e => (string)e.Attribute("codeSystem") == "1.2.392.200119.6.1104").Select(e => e);
			Document_recordTarget_patientRole_patient_administrativeGenderCode.Single().Attribute("code").Value = RaldanixHeader.利用者性別;

			var Document_recordTarget_patientRole_addr_postalCode = Document_recordTarget.Elements(SSNS + "patientRole").Elements(SSNS + "addr").Elements(SSNS + "postalCode").Select(e => e);
			Document_recordTarget_patientRole_addr_postalCode.Single().Value = RaldanixHeader.利用者郵便番号;

			// 作成者情報
			var Document_author = XmlDoc.Root.Elements(SSNS + "author").Select(e => e);
			var Document_author_time = Document_author.Elements(SSNS + "time").Select(e => e);
			Document_author_time.Single().Attribute("value").Value = ファイル作成日;
			if (ExecMode == ExecModeType.Normal)
			{
				var Document_author_assignedAuthor_representedOrganization_id = Document_author.Elements(SSNS + "assignedAuthor").Elements(SSNS + "representedOrganization").Elements(SSNS + "id").Where(e => (string)e.Attribute("root") == "1.2.392.200119.6.102").Select(e => e);
				Document_author_assignedAuthor_representedOrganization_id.Single().Attribute("extension").Value = RaldanixHeader.ファイル作成機関番号;
			}
			if (ExecMode == ExecModeType.Normal)
			{
				var Document_author_assignedAuthor_representedOrganization_name = Document_author.Elements(SSNS + "assignedAuthor").Elements(SSNS + "representedOrganization").Elements(SSNS + "name").Select(e => e);
				Document_author_assignedAuthor_representedOrganization_name.Single().Value = RaldanixHeader.ファイル作成機関名称;
			}
			if (ExecMode == ExecModeType.Normal)
			{
				var Document_author_assignedAuthor_representedOrganization_addr = Document_author.Elements(SSNS + "assignedAuthor").Elements(SSNS + "representedOrganization").Elements(SSNS + "addr").Select(e => e);
				if (!string.IsNullOrEmpty(RaldanixHeader.ファイル作成機関所在地) && !string.IsNullOrEmpty(RaldanixHeader.ファイル作成機関郵便番号))
				{
					// The creator address is replaced only when both the address and the postal
					// code exist. The new addr element holds a postalCode child followed by the
					// address as text. If either part is missing, the element is removed.
					Document_author_assignedAuthor_representedOrganization_addr.Single().ReplaceWith(new XElement(SSNS + "addr", new XElement(SSNS + "postalCode", RaldanixHeader.ファイル作成機関郵便番号), RaldanixHeader.ファイル作成機関所在地));
				}
				else
				{
					Document_author_assignedAuthor_representedOrganization_addr.Remove();
				}
			}
			if (ExecMode == ExecModeType.Normal)
			{
				var Document_author_assignedAuthor_representedOrganization_telecom = Document_author.Elements(SSNS + "assignedAuthor").Elements(SSNS + "representedOrganization").Elements(SSNS + "telecom").Select(e => e);
				if (!string.IsNullOrEmpty(RaldanixHeader.ファイル作成機関電話番号))
				{
					// The phone value gets a "tel:" prefix, so "123" becomes "tel:123". Without a
					// phone number the telecom element is removed.
					Document_author_assignedAuthor_representedOrganization_telecom.Single().Attribute("value").Value = "tel:" + RaldanixHeader.ファイル作成機関電話番号;
				}
				else
				{
					Document_author_assignedAuthor_representedOrganization_telecom.Remove();
				}
			}
			// 参加者情報
			var Document_participant_1 = XmlDoc.Root.Elements(SSNS + "participant").Where(e => (string)e.Elements(SSNS + "functionCode").Single().Attribute("code") == "1");
			// Participants are found by their functionCode, "1" or "2". The Where calls Single on
			// each participant's functionCode, so every participant in the template must have
			// exactly one. Without a number, the whole participant is removed.
			if (string.IsNullOrEmpty(RaldanixHeader.受診券整理番号))
			{
				if (Document_participant_1.Count() > 0)
				{
					Document_participant_1.Remove();
				}
			}
			else
			{
				var Document_recordTarget_patientRole_id_extension = Document_participant_1.Elements(SSNS + "associatedEntity").Elements(SSNS + "id").Select(e => e);
				Document_recordTarget_patientRole_id_extension.Single().Attribute("extension").Value = RaldanixHeader.受診券整理番号;
				if (ExecMode == ExecModeType.Normal)
				{
					// In Normal mode the id root is a fixed prefix followed directly by the padded
					// insurer number, and the scoping organization id gets the same insurer
					// number.
					Document_recordTarget_patientRole_id_extension.Single().Attribute("root").Value = "1.2.392.200119.6.209.1" + RaldanixHeader.利用者保険者番号;
					var Document_recordTarget_patientRole_id_root = Document_participant_1.Elements(SSNS + "associatedEntity").Elements(SSNS + "scopingOrganization").Elements(SSNS + "id").Where(e => (string)e.Attribute("root") == "1.2.392.200119.6.101").Select(e => e);
					Document_recordTarget_patientRole_id_root.Single().Attribute("extension").Value = RaldanixHeader.利用者保険者番号;
				}
			}
			var Document_participant_2 = XmlDoc.Root.Elements(SSNS + "participant").Where(e => (string)e.Elements(SSNS + "functionCode").Single().Attribute("code") == "2");
			if (string.IsNullOrEmpty(RaldanixHeader.利用券整理番号))
			{
				if (Document_participant_2.Count() > 0)
				{
					Document_participant_2.Remove();
				}
			}
			else
			{
				var Document_recordTarget_patientRole_id_extension = Document_participant_2.Elements(SSNS + "associatedEntity").Elements(SSNS + "id").Select(e => e);
				Document_recordTarget_patientRole_id_extension.Single().Attribute("extension").Value = RaldanixHeader.利用券整理番号;
				if (ExecMode == ExecModeType.Normal)
				{
					Document_recordTarget_patientRole_id_extension.Single().Attribute("root").Value = "1.2.392.200119.6.210.1" + RaldanixHeader.利用者保険者番号;
					var Document_recordTarget_patientRole_id_root = Document_participant_2.Elements(SSNS + "associatedEntity").Elements(SSNS + "scopingOrganization").Elements(SSNS + "id").Where(e => (string)e.Attribute("root") == "1.2.392.200119.6.101").Select(e => e);
					Document_recordTarget_patientRole_id_root.Single().Attribute("extension").Value = RaldanixHeader.利用者保険者番号;
					// Without an expiry date, the participant's time element is removed. Otherwise
					// only its high value is set.
					if (string.IsNullOrEmpty(RaldanixHeader.利用券有効期限))
					{
						var Document_recordTarget_patientRole_id_extension_add = Document_participant_2.Elements(SSNS + "time").Select(e => e);
						if (Document_recordTarget_patientRole_id_extension_add.Count() > 0)
						{
							Document_recordTarget_patientRole_id_extension_add.Remove();
						}
					}
					else
					{
						var Document_recordTarget_patientRole_id_extension_add = Document_participant_2.Elements(SSNS + "time").Elements(SSNS + "high").Select(e => e);
						Document_recordTarget_patientRole_id_extension_add.Single().Attribute("value").Value = RaldanixHeader.利用券有効期限;
					}
				}
			}

			// 文書情報
			var Document_documentationOf_serviceEvent = XmlDoc.Root.Elements(SSNS + "documentationOf").Elements(SSNS + "serviceEvent").Select(e => e);
			// The service date and the performing institution's id and name are written in both
			// modes, using the values after the fallback in checkRaldanixHeader.
			var Document_documentationOf_serviceEvent_effectiveTime = Document_documentationOf_serviceEvent.Elements(SSNS + "effectiveTime").Select(e => e);
			Document_documentationOf_serviceEvent_effectiveTime.Single().Attribute("value").Value = RaldanixHeader.保健指導実施年月日;
			var Document_documentationOf_serviceEvent_performer_represent_id = Document_documentationOf_serviceEvent.Elements(SSNS + "performer").Elements(SSNS + "assignedEntity").Elements(SSNS + "representedOrganization").Elements(SSNS + "id").Where(e => (string)e.Attribute("root") == "1.2.392.200119.6.102").Select(e => e);
			Document_documentationOf_serviceEvent_performer_represent_id.Single().Attribute("extension").Value = RaldanixHeader.保健指導機関番号;
			var Document_documentationOf_serviceEvent_performer_represent_name = Document_documentationOf_serviceEvent.Elements(SSNS + "performer").Elements(SSNS + "assignedEntity").Elements(SSNS + "representedOrganization").Elements(SSNS + "name").Select(e => e);
			Document_documentationOf_serviceEvent_performer_represent_name.Single().Value = RaldanixHeader.保健指導機関名称;
			if (ExecMode == ExecModeType.Normal)
			{
				var Document_documentationOf_serviceEvent_performer_represent_addr = Document_documentationOf_serviceEvent.Elements(SSNS + "performer").Elements(SSNS + "assignedEntity").Elements(SSNS + "representedOrganization").Elements(SSNS + "addr").Select(e => e);
				// In Normal mode the performer address and phone are always rewritten. Unlike the
				// creator fields, they are not removed when empty, because the checks already
				// require them.
				Document_documentationOf_serviceEvent_performer_represent_addr.Single().ReplaceWith(new XElement(SSNS + "addr", new XElement(SSNS + "postalCode", RaldanixHeader.保健指導機関郵便番号), RaldanixHeader.保健指導機関所在地));
			}
			if (ExecMode == ExecModeType.Normal)
			{
				var Document_documentationOf_serviceEvent_performer_represent_telecom = Document_documentationOf_serviceEvent.Elements(SSNS + "performer").Elements(SSNS + "assignedEntity").Elements(SSNS + "representedOrganization").Elements(SSNS + "telecom").Select(e => e);
				Document_documentationOf_serviceEvent_performer_represent_telecom.Single().Attribute("value").Value = "tel:" + RaldanixHeader.保健指導機関電話番号;
			}

			return strBuf;
		}

		/// <summary>
		/// ● xmlBody部作成
		/// </summary>
		/// <returns>エラーメッセージ 正常終了時は空文字を返す</returns>
		private string xmlBodyMake()
		{
			// Places each defined body item into the section named by its section code, then adds
			// the support entries for section 90040, then removes the parts of the template that
			// received no data. Items with other section codes are not written.
			string strBuf = "";

			XMLhg08xxxListRec hg08 = new XMLhg08xxxListRec();

			// 指導項目データの取得
			for (int ii = 0; ii < this.RaldanixData.Count; ii++)
			{
				// hg08 receives the item's definition, which sets the observation class, mood,
				// value type, unit and code system.
				if (GetXMLhg08xxx(RaldanixData[ii].項目コード, ref hg08) == false)
				{
					continue;
				}
				// The query is lazy, so each Elements or Single call below runs it again against
				// the current document.
				var Document_component_structuredBody_component1_section =
					XmlDoc.Root.Elements(SSNS + "component")
								.Elements(SSNS + "structuredBody")
								.Elements(SSNS + "component")
								.Elements(SSNS + "section")
								.Where(e => (string)e.Element(SSNS + "code").Attribute("code") == RaldanixData[ii].セクション   // 参照するセクション
											&& (string)e.Element(SSNS + "code").Attribute("codeSystem") == "1.2.392.200119.6.1010");
				if (RaldanixData[ii].セクション == "90010")
				{
					var Document_component_structuredBody_component1_section_entry_act = Document_component_structuredBody_component1_section.Elements(SSNS + "entry").Elements(SSNS + "act").Select(e => e);
					xmlEntryRelationshipAdd(Document_component_structuredBody_component1_section_entry_act.Single(), RaldanixData[ii], hg08);
				}
				else if (RaldanixData[ii].セクション == "90030")
				{
					switch (RaldanixData[ii].項目コード)
					{
						// In section 90030, these four codes fill fixed slots of the act whose
						// code uses the matching codeSystem, and they are set even when empty. All
						// other items become observations under the act whose code has nullFlavor
						// "NA".
						case "1022000011":
						case "1022000012":
						case "1022000013":
						case "1022000015":
							var Document_component_structuredBody_component1_section_entry_act_x1022 = Document_component_structuredBody_component1_section.Elements(SSNS + "entry").Elements(SSNS + "act").Where(e => (string)e.Element(SSNS + "code").Attribute("codeSystem") == "1.2.392.200119.6.3003");
							if (RaldanixData[ii].項目コード == "1022000011")
							{
								Document_component_structuredBody_component1_section_entry_act_x1022.Elements(SSNS + "effectiveTime").Single().Attribute("value").Value = RaldanixData[ii].項目データ;
							}
							if (RaldanixData[ii].項目コード == "1022000012")
							{
								Document_component_structuredBody_component1_section_entry_act_x1022.Elements(SSNS + "code").Single().Attribute("code").Value = RaldanixData[ii].項目データ;
							}
							if (RaldanixData[ii].項目コード == "1022000013")
							{
								Document_component_structuredBody_component1_section_entry_act_x1022.Elements(SSNS + "entryRelationship").Elements(SSNS + "observation").Elements(SSNS + "effectiveTime").Elements(SSNS + "width").Single().Attribute("value").Value = RaldanixData[ii].項目データ;
							}
							if (RaldanixData[ii].項目コード == "1022000015")
							{
								Document_component_structuredBody_component1_section_entry_act_x1022.Elements(SSNS + "performer").Elements(SSNS + "assignedEntity").Elements(SSNS + "code").Single().Attribute("code").Value = RaldanixData[ii].項目データ;
							}
							break;
						default:
							// The template must contain exactly one act with nullFlavor "NA" in
							// this section, or Single throws.
							var Document_component_structuredBody_component1_section_entry_x1022 = Document_component_structuredBody_component1_section.Elements(SSNS + "entry").Elements(SSNS + "act").Where(e => (string)e.Element(SSNS + "code").Attribute("nullFlavor") == "NA");
							var Document_component_structuredBody_component1_section_entry_act = Document_component_structuredBody_component1_section_entry_x1022.Single();
							xmlEntryRelationshipAdd(Document_component_structuredBody_component1_section_entry_act, RaldanixData[ii], hg08);
							break;
					}
				}
				else if (RaldanixData[ii].セクション == "90050")
				{
					// Section 90050 items are written only in Normal mode. In Report mode they are
					// passed over.
					if (ExecMode == ExecModeType.Normal)
					{
						switch (RaldanixData[ii].項目コード)
						{
							case "1032000011":
							case "1032000012":
							case "1032000013":
							case "1032000015":
								var Document_component_structuredBody_component1_section_entry_act_x1032 = Document_component_structuredBody_component1_section.Elements(SSNS + "entry").Elements(SSNS + "act").Select(e => e);
								if (RaldanixData[ii].項目コード == "1032000011")
								{
									Document_component_structuredBody_component1_section_entry_act_x1032.Elements(SSNS + "effectiveTime").Single().Attribute("value").Value = RaldanixData[ii].項目データ;
								}
								if (RaldanixData[ii].項目コード == "1032000012")
								{
									Document_component_structuredBody_component1_section_entry_act_x1032.Elements(SSNS + "code").Single().Attribute("code").Value = RaldanixData[ii].項目データ;
								}
								if (RaldanixData[ii].項目コード == "1032000015")
								{
									Document_component_structuredBody_component1_section_entry_act_x1032.Elements(SSNS + "performer").Elements(SSNS + "assignedEntity").Elements(SSNS + "code").Single().Attribute("code").Value = RaldanixData[ii].項目データ;
								}
								// Code 1032000013 is not a fixed slot in the template. It is added
								// as a new observation with a width in minutes, and only when it
								// has data.
								if (RaldanixData[ii].項目コード == "1032000013" && string.IsNullOrEmpty(RaldanixData[ii].項目データ) == false)
								{
									Document_component_structuredBody_component1_section_entry_act_x1032.Single().Add(
										new XElement(SSNS + "entryRelationship",
											new XAttribute("typeCode", "COMP"),
											  new XElement(SSNS + "observation",
												new XAttribute("classCode", "OBS"),
												new XAttribute("moodCode", "EVN"),
												new XElement(SSNS + "code", new XAttribute("code", "1032000013")),
												new XElement(SSNS + "effectiveTime",
												  new XElement(SSNS + "width",
													new XAttribute("value", RaldanixData[ii].項目データ),
													new XAttribute("unit", "min")))))
									);

								}
								break;
							default:
								var Document_component_structuredBody_component1_section_entry_act = Document_component_structuredBody_component1_section.Elements(SSNS + "entry").Elements(SSNS + "act").Select(e => e);
								xmlEntryRelationshipAdd(Document_component_structuredBody_component1_section_entry_act.Single(), RaldanixData[ii], hg08);
								break;
						}
					}
				}
				else if (RaldanixData[ii].セクション == "90060")
				{
					// Works like section 90030, but without the time slot. Here the section has a
					// single act, and other items become observations under it.
					switch (RaldanixData[ii].項目コード)
					{
						case "1042000011":
						case "1042000012":
						case "1042000015":
							var Document_component_structuredBody_component1_section_entry_act_x1042 = Document_component_structuredBody_component1_section.Elements(SSNS + "entry").Elements(SSNS + "act").Select(e => e);
							if (RaldanixData[ii].項目コード == "1042000011")
							{
								Document_component_structuredBody_component1_section_entry_act_x1042.Elements(SSNS + "effectiveTime").Single().Attribute("value").Value = RaldanixData[ii].項目データ;
							}
							if (RaldanixData[ii].項目コード == "1042000012")
							{
								Document_component_structuredBody_component1_section_entry_act_x1042.Elements(SSNS + "code").Single().Attribute("code").Value = RaldanixData[ii].項目データ;
							}
							if (RaldanixData[ii].項目コード == "1042000015")
							{
								Document_component_structuredBody_component1_section_entry_act_x1042.Elements(SSNS + "performer").Elements(SSNS + "assignedEntity").Elements(SSNS + "code").Single().Attribute("code").Value = RaldanixData[ii].項目データ;
							}
							break;
						default:
							var Document_component_structuredBody_component1_section_entry_act = Document_component_structuredBody_component1_section.Elements(SSNS + "entry").Elements(SSNS + "act").Select(e => e);
							xmlEntryRelationshipAdd(Document_component_structuredBody_component1_section_entry_act.Single(), RaldanixData[ii], hg08);
							break;
					}
				}
				else if (RaldanixData[ii].セクション == "90070")
				{
					switch (RaldanixData[ii].項目コード)
					{
						// In section 90070, the first list of codes goes to the first act and the
						// second list to the last act. Codes not in either list are not written.
						case "1041800117":
						case "1041101117":
						case "1041101113":
						case "1041201117":
						case "1041201113":
						case "1041302117":
						case "1041302113":
						case "1041103117":
						case "1041103113":
						case "1041104117":
						case "1041203117":
						case "1041203113":
						case "1041204117":
						case "1041100114":
						case "1041200114":
						case "1041800114":
							var Document_component_structuredBody_component1_section_entry_act_x1041 = Document_component_structuredBody_component1_section.Elements(SSNS + "entry").Elements(SSNS + "act").Select(e => e);
							xmlEntryRelationshipAdd(Document_component_structuredBody_component1_section_entry_act_x1041.First(), RaldanixData[ii], hg08);
							break;
						case "1042800117":
						case "1042101117":
						case "1042101113":
						case "1042201117":
						case "1042201113":
						case "1042302117":
						case "1042302113":
						case "1042103117":
						case "1042103113":
						case "1042104117":
						case "1042203117":
						case "1042203113":
						case "1042204117":
						case "1042100114":
						case "1042200114":
						case "1042800114":
						case "1042800118":
						case "1042000022":
						case "1042000081":
						case "1042000082":
						case "1042000085":
							var Document_component_structuredBody_component1_section_entry_act_x1042_1 = Document_component_structuredBody_component1_section.Elements(SSNS + "entry").Elements(SSNS + "act").Select(e => e);
							xmlEntryRelationshipAdd(Document_component_structuredBody_component1_section_entry_act_x1042_1.Last(), RaldanixData[ii], hg08);
							break;
					}
				}
			}
			// Support entries are added only in Normal mode, and this section must appear exactly
			// once in the template. xmlEntry90040Add skips incomplete records.
			if (ExecMode == ExecModeType.Normal)
			{
				var Document_component_structuredBody_component1_section =
					XmlDoc.Root.Elements(SSNS + "component")
								.Elements(SSNS + "structuredBody")
								.Elements(SSNS + "component")
								.Elements(SSNS + "section")
								.Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90040"
											&& (string)e.Element(SSNS + "code").Attribute("codeSystem") == "1.2.392.200119.6.1010");
				var Document_component_structuredBody_component1_section_90040 = Document_component_structuredBody_component1_section.Single();

				for (int ii = 0; ii < RaldanixData90040A.Count; ii++)
				{
					xmlEntry90040Add(Document_component_structuredBody_component1_section_90040, RaldanixData90040A[ii], "A");
				}
				for (int ii = 0; ii < RaldanixData90040B.Count; ii++)
				{
					xmlEntry90040Add(Document_component_structuredBody_component1_section_90040, RaldanixData90040B[ii], "B");
				}
			}

			// Cleanup must run after all data is written, because it decides what to remove by
			// looking for empty slots and missing observations.
			deleteNoneDataSection();

			return strBuf;
		}

		/// <summary>
		/// ●実データのないセクションの削除処理
		/// </summary>
		private void deleteNoneDataSection()
		{
			// Removes empty template parts section by section. A section is removed by deleting
			// its component element, and a fixed slot is removed when its attribute is still "".
			// Every check is guarded by Count, so sections already missing from the template are
			// skipped.
			var Document_component = XmlDoc.Root.Elements(SSNS + "component").Elements(SSNS + "structuredBody").Select(e => e);
			var Document_component_section_90010 = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90010")
				.Select(e => e.Elements(SSNS + "entry").Elements(SSNS + "act"));

			if (Document_component_section_90010.Count() > 0)
			{
				// Section 90010 is removed entirely when its act received no observations.
				if (Document_component_section_90010.Single().Elements(SSNS + "entryRelationship").Count() == 0)
				{
					var Document_component_section = Document_component.Elements(SSNS + "component").Where(e => (string)e.Element(SSNS + "section").Element(SSNS + "code").Attribute("code") == "90010");
					Document_component_section.Remove();
				}
			}
			// Only the first entry of section 90030 holds the four fixed slots. If all four are
			// empty the entry is removed. Otherwise each empty slot is removed on its own.
			var Document_component_section_90030 = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90030")
				.Select(e => e.Elements(SSNS + "entry").First().Elements(SSNS + "act"));

			if (Document_component_section_90030.Count() > 0)
			{
				if (Document_component_section_90030.Single().Elements(SSNS + "code").Single().Attribute("code").Value == ""
					&& Document_component_section_90030.Single().Elements(SSNS + "effectiveTime").Single().Attribute("value").Value == ""
					&& Document_component_section_90030.Single().Elements(SSNS + "performer").Elements(SSNS + "assignedEntity").Elements(SSNS + "code").Single().Attribute("code").Value == ""
					&& Document_component_section_90030.Single().Elements(SSNS + "entryRelationship").Elements(SSNS + "observation").Elements(SSNS + "effectiveTime").Elements(SSNS + "width").Single().Attribute("value").Value == "")
				{
					var Document_component_section_90030_entry = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90030")
						.Select(e => e.Elements(SSNS + "entry").First());
					Document_component_section_90030_entry.Remove();
				}
				else
				{
					if (Document_component_section_90030.Single().Elements(SSNS + "performer").Elements(SSNS + "assignedEntity").Elements(SSNS + "code").Single().Attribute("code").Value == "")
					{
						var Document_component_section_90030_performer = Document_component_section_90030.Single().Elements(SSNS + "performer").Select(e => e);
						Document_component_section_90030_performer.Remove();
					}
					if (Document_component_section_90030.Single().Elements(SSNS + "code").Single().Attribute("code").Value == "")
					{
						var Document_component_section_90030_code = Document_component_section_90030.Single().Elements(SSNS + "code").Select(e => e);
						Document_component_section_90030_code.Remove();
					}
					if (Document_component_section_90030.Single().Elements(SSNS + "effectiveTime").Single().Attribute("value").Value == "")
					{
						var Document_component_section_90030_time = Document_component_section_90030.Single().Elements(SSNS + "effectiveTime").Select(e => e);
						Document_component_section_90030_time.Remove();
					}
					if (Document_component_section_90030.Single().Elements(SSNS + "entryRelationship").Elements(SSNS + "observation").Elements(SSNS + "effectiveTime").Elements(SSNS + "width").Single().Attribute("value").Value == "")
					{
						var Document_component_section_90030_entryRelationship = Document_component_section_90030.Single().Elements(SSNS + "entryRelationship").Select(e => e);
                        Document_component_section_90030_entryRelationship.Remove();
					}
				}
			}
			// If the first entry was removed above and only one entry is left, this check on the
			// last entry looks at that same remaining entry.
			var Document_component_section_90030_last = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90030")
				.Select(e => e.Elements(SSNS + "entry").Last().Elements(SSNS + "act"));

			if (Document_component_section_90030_last.Count() > 0)
			{
				if (Document_component_section_90030_last.Single().Elements(SSNS + "entryRelationship").Count() == 0)
				{
					var Document_component_section_90030_entry_act = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90030")
						.Select(e => e.Elements(SSNS + "entry").Last());
					Document_component_section_90030_entry_act.Remove();
				}
			}

			// 指導初回情報について、明細が全て削除されていた場合にセクションを削除する
			var Document_component_section_90030_all = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90030");

			// After the entry-level removals, a section 90030 with no entries left is removed as a
			// whole.
			if (Document_component_section_90030_all.Count() > 0)
			{
				if (Document_component_section_90030_all.Single().Elements(SSNS + "entry").Count() == 0)
				{
					var Document_component_section_90030_entry_act = Document_component.Elements(SSNS + "component").Where(e => (string)e.Element(SSNS + "section").Element(SSNS + "code").Attribute("code") == "90030");
					Document_component_section_90030_entry_act.Remove();
				}
			}

			// 指導結果情報の出力対象でない場合、指導結果情報欄を削除する
			var Document_component_section_90040_all = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90040");

			// Section 90040 is removed when no support entries were added, which is always the
			// case in Report mode.
			if (Document_component_section_90040_all.Count() > 0)
			{
				if (Document_component_section_90040_all.Single().Elements(SSNS + "entry").Count() == 0)
				{
					var Document_component_section_90040_entry_act = Document_component.Elements(SSNS + "component").Where(e => (string)e.Element(SSNS + "section").Element(SSNS + "code").Attribute("code") == "90040");
					Document_component_section_90040_entry_act.Remove();
				}
			}

			var Document_component_section_90050 = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90050")
				.Select(e => e.Elements(SSNS + "entry").Elements(SSNS + "act"));

			// Section 90050 is removed when its code, time and performer slots are all empty and
			// it has no observations. Otherwise only its empty slots are removed.
			if (Document_component_section_90050.Count() > 0)
			{
				if (Document_component_section_90050.Single().Elements(SSNS + "code").Single().Attribute("code").Value == "" &&
					Document_component_section_90050.Single().Elements(SSNS + "effectiveTime").Single().Attribute("value").Value == "" &&
					Document_component_section_90050.Single().Elements(SSNS + "performer").Elements(SSNS + "assignedEntity").Elements(SSNS + "code").Single().Attribute("code").Value == ""
					&& Document_component_section_90050.Single().Elements(SSNS + "entryRelationship").Count() == 0)
				{
					var Document_component_section_90050_entry = Document_component.Elements(SSNS + "component").Where(e => (string)e.Element(SSNS + "section").Element(SSNS + "code").Attribute("code") == "90050");
					Document_component_section_90050_entry.Remove();

				}
				else
				{
					if (Document_component_section_90050.Single().Elements(SSNS + "code").Single().Attribute("code").Value == "")
					{
						var Document_component_section_90050_code = Document_component_section_90050.Single().Elements(SSNS + "code").Select(e => e);
						Document_component_section_90050_code.Remove();
					}
					if (Document_component_section_90050.Single().Elements(SSNS + "effectiveTime").Single().Attribute("value").Value == "")
					{
						var Document_component_section_90050_time = Document_component_section_90050.Single().Elements(SSNS + "effectiveTime").Select(e => e);
						Document_component_section_90050_time.Remove();
					}
					if (Document_component_section_90050.Single().Elements(SSNS + "performer").Elements(SSNS + "assignedEntity").Elements(SSNS + "code").Single().Attribute("code").Value == "")
					{
						var Document_component_section_90050_performer = Document_component_section_90050.Single().Elements(SSNS + "performer").Select(e => e);
						Document_component_section_90050_performer.Remove();
					}
				}
			}


			var Document_component_section_90060 = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90060")
				.Select(e => e.Elements(SSNS + "entry").Elements(SSNS + "act"));
			// Section 90060 follows the same rule as section 90050.
			if (Document_component_section_90060.Count() > 0)
			{
				if (Document_component_section_90060.Single().Elements(SSNS + "code").Single().Attribute("code").Value == "" &&
					Document_component_section_90060.Single().Elements(SSNS + "effectiveTime").Single().Attribute("value").Value == "" &&
					Document_component_section_90060.Single().Elements(SSNS + "performer").Elements(SSNS + "assignedEntity").Elements(SSNS + "code").Single().Attribute("code").Value == ""
					&& Document_component_section_90060.Single().Elements(SSNS + "entryRelationship").Count() == 0)
				{
					var Document_component_section_90060_entry = Document_component.Elements(SSNS + "component").Where(e => (string)e.Element(SSNS + "section").Element(SSNS + "code").Attribute("code") == "90060");
					Document_component_section_90060_entry.Remove();

				}
				else
				{
					if (Document_component_section_90060.Single().Elements(SSNS + "code").Single().Attribute("code").Value == "")
					{
						var Document_component_section_90060_code = Document_component_section_90060.Single().Elements(SSNS + "code").Select(e => e);
						Document_component_section_90060_code.Remove();
					}
					if (Document_component_section_90060.Single().Elements(SSNS + "effectiveTime").Single().Attribute("value").Value == "")
					{
						var Document_component_section_90060_time = Document_component_section_90060.Single().Elements(SSNS + "effectiveTime").Select(e => e);
						Document_component_section_90060_time.Remove();
					}
					if (Document_component_section_90060.Single().Elements(SSNS + "performer").Elements(SSNS + "assignedEntity").Elements(SSNS + "code").Single().Attribute("code").Value == "")
					{
						var Document_component_section_90060_performer = Document_component_section_90060.Single().Elements(SSNS + "performer").Select(e => e);
						Document_component_section_90060_performer.Remove();
					}
				}

			}
			var Document_component_section_90070 = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90070")
				.Select(e => e.Elements(SSNS + "entry").First().Elements(SSNS + "act"));

			// Section 90070 has a first act and a last act. Each entry is removed when its act
			// received no observations, and then the section is removed if no entries remain.
			if (Document_component_section_90070.Count() > 0)
			{
				if (Document_component_section_90070.Single().Elements(SSNS + "entryRelationship").Count() == 0)
				{
					var Document_component_section_90070_entry_act = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90070")
						.Select(e => e.Elements(SSNS + "entry").First());
					Document_component_section_90070_entry_act.Remove();
				}
			}
			var Document_component_section_90070_last = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90070")
				.Select(e => e.Elements(SSNS + "entry").Last().Elements(SSNS + "act"));

			if (Document_component_section_90070_last.Count() > 0)
			{
				if (Document_component_section_90070_last.Single().Elements(SSNS + "entryRelationship").Count() == 0)
				{
					var Document_component_section_90070_entry_act = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90070")
						.Select(e => e.Elements(SSNS + "entry").Last());
					Document_component_section_90070_entry_act.Remove();
				}
			}

			var Document_component_section_90070_all = Document_component.Elements(SSNS + "component").Elements(SSNS + "section").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == "90070");

			if (Document_component_section_90070_all.Count() > 0)
			{
				if (Document_component_section_90070_all.Single().Elements(SSNS + "entry").Count() == 0)
				{
					var Document_component_section_90070_entry_act = Document_component.Elements(SSNS + "component").Where(e => (string)e.Element(SSNS + "section").Element(SSNS + "code").Attribute("code") == "90070");
					Document_component_section_90070_entry_act.Remove();
				}
			}
		}



		/// <summary>
		/// ● entryRelationship（observation）の追加
		/// </summary>
		private void xmlEntryRelationshipAdd(XElement elem, RaldanixDataRec data, XMLhg08xxxListRec hg08)
		{
			// Empty data adds nothing. hg08 is a struct passed by value, so the override below
			// changes only this call.
			if (string.IsNullOrEmpty(data.項目データ))
			{
				return;
			}

			// Code 1042000022 is always written as a string observation, whatever its table entry
			// says.
			if (data.項目コード == "1042000022")
			{
				hg08.ObClassCode = "OBS";
				hg08.ObMoodCode = "EVN";
				hg08.XmlDataType = "ST";
			}
			// The observation is built with the item name as an XML comment and the item code. Its
			// value element is added below according to XmlDataType, and any other type leaves the
			// observation without a value.
			elem.Add(
				new XElement(SSNS + "entryRelationship",
					new XAttribute("typeCode", "COMP"),
					  new XElement(SSNS + "observation",
						new XAttribute("classCode", hg08.ObClassCode),
						new XAttribute("moodCode", hg08.ObMoodCode),
						new XComment(hg08.Name),
						new XElement(SSNS + "code", new XAttribute("code", data.項目コード)))));
			switch (hg08.XmlDataType)
			{
				case "PQ":
				case "INT":
					// The new observation is found again by its code. Single throws if the same
					// code was already added under this act.
					var Document_component_structuredBody_component1_section_entry_act_x1042 = elem.Elements(SSNS + "entryRelationship").Elements(SSNS + "observation").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == data.項目コード).Select(e => e);
					Document_component_structuredBody_component1_section_entry_act_x1042.Single().Add(
						new XElement(SSNS + "value",
						new XAttribute(SSNS_xsi + "type", hg08.XmlDataType),
						new XAttribute("value", data.項目データ)));
					if (hg08.XmlDataType == "PQ")
					{
						// A unit attribute is added only to PQ values, and only when the table
						// gives a unit.
						if (string.IsNullOrEmpty(hg08.Unit) == false)
						{
							Document_component_structuredBody_component1_section_entry_act_x1042.Elements(SSNS + "value").Single().Add(
								new XAttribute("unit", hg08.Unit));
						}
					}
					break;
				case "CD":
					var Document_component_structuredBody_component1_section_entry_act_x2860 = elem.Elements(SSNS + "entryRelationship").Elements(SSNS + "observation").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == data.項目コード).Select(e => e);
					// Code values take their codeSystem from the ResultOID column of the hg08
					// table.
					Document_component_structuredBody_component1_section_entry_act_x2860.Single().Add(
						new XElement(SSNS + "value",
						new XAttribute(SSNS_xsi + "type", "CD"),
						new XAttribute("code", data.項目データ),
						new XAttribute("codeSystem", hg08.ResultOID)));
					break;
				case "ST":
					var Document_component_structuredBody_component1_section_entry_act = elem.Elements(SSNS + "entryRelationship").Elements(SSNS + "observation").Where(e => (string)e.Element(SSNS + "code").Attribute("code") == data.項目コード).Select(e => e);
					Document_component_structuredBody_component1_section_entry_act.Single().Add(
						new XElement(SSNS + "value",
						new XAttribute(SSNS_xsi + "type", "ST"),
						data.項目データ));
					break;
			}
		}

		private void xmlEntry90040Add(XElement elem, RaldanixData90040Rec data, string type)
		{

			#region 継続支援の実施状況
			// For forms "6" and "7" the time is forced to "0", so a record with an empty time is
			// still written for those forms.
			if (data.実施形態 == "6" || data.実施形態 == "7")
			{
				data.実施時間 = "0";
			}

			// A support record with any other field empty produces no entry at all, and no error
			// is reported.
			if (string.IsNullOrEmpty(data.実施日付) || string.IsNullOrEmpty(data.実施形態) || string.IsNullOrEmpty(data.実施時間) || string.IsNullOrEmpty(data.実施ポイント) || string.IsNullOrEmpty(data.実施者))
			{
				return;
			}
			else
			{
				string hcode = "1032100013";
				string hpoint = "1032100014";
				// Support B uses a different pair of observation codes for the time and the
				// points. Type is "A" or "B" as passed by xmlBodyMake.
				if (type == "B")
				{
					hcode = "1032200013";
					hpoint = "1032200014";
				}
				elem.Add(new XElement(SSNS + "entry",
					 new XComment("継続支援" + type),
					  new XElement(SSNS + "act",
						new XAttribute("classCode", "ACT"),
						new XAttribute("moodCode", "EVN"),
						new XElement(SSNS + "code",
						  new XAttribute("code", data.実施形態),
						  new XAttribute("codeSystem", "1.2.392.200119.6.1113")),
						new XElement(SSNS + "effectiveTime",
						  new XAttribute("value", data.実施日付)),
						new XElement(SSNS + "performer",
						  new XElement(SSNS + "assignedEntity",
							new XElement(SSNS + "id",
							  new XAttribute("nullFlavor", "NI")),
							new XElement(SSNS + "code",
							  new XAttribute("code", data.実施者),
							  new XAttribute("codeSystem", "1.2.392.200119.6.3020")
							))),
						new XElement(SSNS + "entryRelationship",
						  new XAttribute("typeCode", "COMP"),
							new XElement(SSNS + "observation",
							  new XAttribute("classCode", "OBS"),
							  new XAttribute("moodCode", "EVN"),
							  new XElement(SSNS + "code",
								new XAttribute("code", hcode)),
							  new XElement(SSNS + "effectiveTime",
								new XElement(SSNS + "width",
								  new XAttribute("value", data.実施時間),
								  new XAttribute("unit", "min"))))),
						new XElement(SSNS + "entryRelationship",
						  new XAttribute("typeCode", "COMP"),
							new XElement(SSNS + "observation",
							  new XAttribute("classCode", "OBS"),
							  new XAttribute("moodCode", "EVN"),
							  new XElement(SSNS + "code",
								new XAttribute("code", hpoint)),
							  new XElement(SSNS + "value",
								new XAttribute(SSNS_xsi + "type", "INT"),
								  new XAttribute("value", data.実施ポイント))))
						)));
			}
			#endregion

		}

		/// <summary>
		/// ● XMLで出力する情報の抽出
		/// </summary>
		/// <returns>該当する定義がある場合 true</returns>
		private bool GetXMLhg08xxx(string XmlItemCode, ref XMLhg08xxxListRec hg08)
		{
			// The main table is searched first and the ext table second. The first matching code
			// wins, and hg08 is left unchanged when nothing matches.
			for (int ii = 0; ii < XMLhg08tab.XmlItemCode.Count; ii++)
			{
				if (XMLhg08tab.XmlItemCode[ii] == XmlItemCode)
				{
					hg08 = XMLhg08tab.Item[ii];
					return true;
				}
			}
			// The ext lists are null when the ext file was not found by RaldanixDefFileRead.
			if (XMLhg08ext.XmlItemCode != null)
			{
				for (int ii = 0; ii < XMLhg08ext.XmlItemCode.Count; ii++)
				{
					if (XMLhg08ext.XmlItemCode[ii] == XmlItemCode)
					{
						hg08 = XMLhg08ext.Item[ii];
						return true;
					}
				}
			}
			return false;
		}

		#endregion

		#endregion

		#region 入力ファイル格納（特定保健指導）

		// 特定保健指導 入力ファイルレイアウト
		private struct RaldanixHeaderRec
		{
			/// <summary>
			/// RaldanixHeaderRec is a struct held in a field, so assignments to its members change
			/// the field directly. setRaldanixDataRec sets every member to "" before filling it.
			/// </summary>
			public string Key1;
			public string 利用者保険者番号;
			public string 利用者被保険者記号;
			public string 利用者被保険者番号;
			public string 利用者氏名;
			public string 利用者生年月日;
			public string 利用者性別;
			public string 利用者郵便番号;
			public string 利用券整理番号;
			public string 利用券有効期限;
			public string 受診券整理番号;
			public string 保健指導実施年月日;
			public string 保健指導機関番号;
			public string 保健指導機関名称;
			public string 保健指導機関郵便番号;
			public string 保健指導機関所在地;
			public string 保健指導機関電話番号;
			public string ファイル作成機関番号;
			public string ファイル作成機関名称;
			public string ファイル作成機関郵便番号;
			public string ファイル作成機関所在地;
			public string ファイル作成機関電話番号;
		};
		#endregion
	}
}
