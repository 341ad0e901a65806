/*
 * Converts rows from one or more Shift_JIS CSV files into one settlement XML file per record,
 * built from a template. Exec reads parameters: defaults from XXComn.GetDefaultParam first, then
 * the command line. It then loads a definition CSV that maps each source file's columns to item
 * names, loads the template, and reads all source files in lockstep. For each row,
 * setKessaiDataRec fills KessaiData, checkKessaiData validates and normalises it,
 * xmlKessaiDataMake writes it into XmlDoc in place, and xmlFileWrite saves it. The record is then
 * listed as a success or an error, and the template is reloaded.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace SK
{
    /// <summary>
    /// 特定保健指導決済情報ファイル作成処理
    /// </summary>
    public class RaldanixKessai : IDisposable
    {
        /// <summary>
        /// Definition CSV read from XXComn.DefsFolderPath; its rows map each source CSV's columns
        /// to the item names handled in setKessaiDataRec.
        /// </summary>
        private const string KessaiDefFileName = "RaldanixKessaiDef.csv";
        /// <summary>
        /// Template XML read from XXComn.DefsSysFolderPath, loaded in KessaiDefFileRead and again
        /// after every record so each record starts from an unmodified copy.
        /// </summary>
        private const string TemplateFileName = "GCtemplate.xml";

        /// <summary>
        /// One converted record, with every item held as a string as read from the CSV;
        /// checkKessaiData later pads or reformats some of them in place. Key1 is the record key
        /// used in report entries, list files and the output file name.
        /// </summary>
        private struct KessaiDataRec {
            public string Key1;
            public string 保健指導レベル;
            public string 実施時点;
            public string 利用者保険者番号;
            public string 利用者被保険者記号;
            public string 利用者被保険者番号;
            public string 利用者氏名;
            public string 利用者生年月日;
            public string 利用者性別;
            public string 利用者郵便番号;
            public string 保健指導機関番号;
            public string 利用券整理番号;
            public string 利用券有効期限;
            public string 受診券整理番号;
            public string 窓口負担区分;
            public string 窓口負担額;
            public string 窓口負担率;
            public string 窓口負担上限額;
            public string 単価;
            public string 支払割合;
            public string 実施済みポイント数;
            public string 計画上のポイント数;
            public string 算定金額;
            public string 窓口負担徴収状況;
            public string 窓口負担金額;
            public string 請求金額;
        }
        /// <summary>
        /// Current record, rebuilt by setKessaiDataRec for each CSV row and read by the check, XML
        /// and list-writing methods that follow it.
        /// </summary>
        private KessaiDataRec KessaiData;

        /// <summary>
        /// One definition entry: ColNo is the 1-based column in the source CSV row, and ItemName is
        /// the switch label in setKessaiDataRec that receives that column.
        /// </summary>
        private struct KessaiDefListRec
        {
            public int ColNo;
            public string ItemName;
        }
        /// <summary>
        /// Column definitions for one source file. setKessaiDataRec matches a group to a source
        /// file by list position; FileNo is stored but not consulted there.
        /// </summary>
        private struct KessaiDefRec
        {
            public int FileNo;
            public System.Collections.Generic.List<KessaiDefListRec> Item;
        }
        /// <summary>
        /// Groups in definition-file order; index i must line up with CsvSrcFileNames[i] and
        /// CsvSrcReaderBuf[i].
        /// </summary>
        System.Collections.Generic.List<KessaiDefRec> KessaiDef;

        /// <summary>
        /// Runs the per-record pipeline on the row currently held in CsvSrcReaderBuf and returns 0
        /// when XmlDoc may be saved, or -1 otherwise. Report data is initialised before the check
        /// and written after it, so each record's messages are flushed together.
        /// </summary>
        private int xmlMake()
        {
            int RstINT = 0;
            setKessaiDataRec();
			XXComn.InitExecReportData();
            Boolean ChkflgRun = checkKessaiData();
			XXComn.WriteExecReportData();
			// ファイル出力モード is assigned only in argsCheck, which sets "1" when it is empty. In that
			// mode a record with check errors still has its XML built and returns 0. Any other
			// value makes an error skip the XML and send the record to the error list.
			if( ChkflgRun && ファイル出力モード != "1" ) {
				RstINT = -1;
				return RstINT;
			}
            // XMLファイル作成            
			xmlKessaiDataMake();
            return RstINT;
        }

        /// <summary>
        /// Resets every item to "" and then copies values from the current rows as KessaiDef
        /// directs. An item with no definition entry stays "", which checkKessaiData treats as not
        /// entered. For example, an entry {ColNo 3, ItemName "単価"} in group 0 takes
        /// CsvSrcReaderBuf[0][2].
        /// </summary>
        private void setKessaiDataRec()
        {
            // A fresh struct for each row, so no value from the previous record survives.
            KessaiData = new KessaiDataRec();

            KessaiData.Key1 = "";
            KessaiData.保健指導レベル = "";
            KessaiData.実施時点 = "";
            KessaiData.利用者保険者番号 = "";
            KessaiData.利用者被保険者記号 = "";
            KessaiData.利用者被保険者番号 = "";
            KessaiData.利用者氏名 = "";
            KessaiData.利用者生年月日 = "";
            KessaiData.利用者性別 = "";
            KessaiData.利用者郵便番号 = "";
            KessaiData.保健指導機関番号 = "";
            KessaiData.利用券整理番号 = "";
            KessaiData.利用券有効期限 = "";
            KessaiData.受診券整理番号 = "";
            KessaiData.窓口負担区分 = "";
            KessaiData.窓口負担額 = "";
            KessaiData.窓口負担率 = "";
            KessaiData.窓口負担上限額 = "";
            KessaiData.単価 = "";
            KessaiData.支払割合 = "";
            KessaiData.実施済みポイント数 = "";
            KessaiData.計画上のポイント数 = "";
            KessaiData.算定金額 = "";
            KessaiData.窓口負担徴収状況 = "";
            KessaiData.窓口負担金額 = "";
            KessaiData.請求金額 = "";

            // RaldanixKessaiDef.csvファイルの項目定義に従い
            // データレコードを取得する
            for (int i = 0; i < KessaiDef.Count; i++ )
            {
                for (int j = 0; j < KessaiDef[i].Item.Count; j++ ) 
                {
                    // If a row has fewer fields than ColNo, the index throws
                    // IndexOutOfRangeException; the call runs inside Exec's try block, so the
                    // whole run stops.
                    string srcBuf = CsvSrcReaderBuf[i][KessaiDef[i].Item[j].ColNo - 1];
                    string itemName = KessaiDef[i].Item[j].ItemName;
                    // Item names not listed below are ignored. When two entries name the same
                    // item, the one processed later wins.
                    switch (itemName)
                    {
                        case "KEY1":
                            KessaiData.Key1 = srcBuf;
                            break;
                        case "保健指導レベル":
                            KessaiData.保健指導レベル = srcBuf;
                            break;
                        case "実施時点":
                            KessaiData.実施時点 = srcBuf;
                            break;
                        case "利用者保険者番号":
                            KessaiData.利用者保険者番号 = srcBuf;
                            break;
                        case "利用者被保険者記号":
                            KessaiData.利用者被保険者記号 = srcBuf;
                            break;
                        case "利用者被保険者番号":
                            KessaiData.利用者被保険者番号 = srcBuf;
                            break;
                        case "利用者氏名":
                            KessaiData.利用者氏名 = srcBuf;
                            break;
                        case "利用者生年月日":
                            KessaiData.利用者生年月日 = srcBuf;
                            break;
                        case "利用者性別":
                            KessaiData.利用者性別 = srcBuf;
                            break;
                        case "利用者郵便番号":
                            KessaiData.利用者郵便番号 = srcBuf;
                            break;
                        case "保健指導機関番号":
                            KessaiData.保健指導機関番号 = srcBuf;
                            break;
                        case "利用券整理番号":
                            KessaiData.利用券整理番号 = srcBuf;
                            break;
                        case "利用券有効期限":
                            KessaiData.利用券有効期限 = srcBuf;
                            break;
                        case "受診券整理番号":
                            KessaiData.受診券整理番号 = srcBuf;
                            break;
                        case "窓口負担区分":
                            KessaiData.窓口負担区分 = srcBuf;
                            break;
                        case "窓口負担額":
                            KessaiData.窓口負担額 = srcBuf;
                            break;
                        case "窓口負担率":
                            KessaiData.窓口負担率 = srcBuf;
                            break;
                        case "窓口負担上限額":
                            KessaiData.窓口負担上限額 = srcBuf;
                            break;
                        case "単価":
                            KessaiData.単価 = srcBuf;
                            break;
                        case "支払割合":
                            KessaiData.支払割合 = srcBuf;
                            break;
                        case "実施済みポイント数":
                            KessaiData.実施済みポイント数 = srcBuf;
                            break;
                        case "計画上のポイント数":
                            KessaiData.計画上のポイント数 = srcBuf;
                            break;
                        case "算定金額":
                            KessaiData.算定金額 = srcBuf;
                            break;
                        case "窓口負担徴収状況":
                            KessaiData.窓口負担徴収状況 = srcBuf;
                            break;
                        case "窓口負担金額":
                            KessaiData.窓口負担金額 = srcBuf;
                            break;
                        case "請求金額":
                            KessaiData.請求金額 = srcBuf;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Validates KessaiData item by item, adding entries through XXComn.SetExecReportData, and
        /// returns true once at least one "E" entry has been added; "W" entries only warn. Several
        /// branches also normalise values in place: zero padding, rate scaling and filling in the
        /// institution number. It must therefore run before xmlKessaiDataMake and xmlFileWrite,
        /// which use the normalised values.
        /// </summary>
        private Boolean checkKessaiData()
        {
            // Starts false and is only ever set to true, so a single error anywhere marks the
            // record.
            Boolean RstFlag = false;
            string msg = "";

            // Every report entry carries this key so that a message can be traced back to its CSV
            // row.
            string Chk_Key1;
            Chk_Key1 = KessaiData.Key1;


            // 必須かつ書式チェック必要

            // 保健指導レベル
            if (string.IsNullOrEmpty(KessaiData.保健指導レベル)) {
                XXComn.SetExecReportData("E", Chk_Key1, "保健指導レベル", XC.XXCommon.ExecReportType.必須未入力);
                RstFlag = true;
            }
            else if (KessaiData.保健指導レベル != "1" && KessaiData.保健指導レベル != "2") {
                XXComn.SetExecReportData("E", Chk_Key1, "保健指導レベル(=" + KessaiData.保健指導レベル + ")"
                    + " 指定されたコードは不正です。", XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            // 実施時点
            if (string.IsNullOrEmpty(KessaiData.実施時点)) {
                XXComn.SetExecReportData("E", Chk_Key1, "実施時点", XC.XXCommon.ExecReportType.必須未入力);
                RstFlag = true;
            }
            else if (XXComn.DecimalConv(KessaiData.実施時点) < 1 || XXComn.DecimalConv(KessaiData.実施時点) > 4) {
                XXComn.SetExecReportData("E", Chk_Key1, "実施時点(=" + KessaiData.実施時点 + ")"
                    + " 指定されたコードは不正です。", XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            // 保健指導機関番号（パラメータ指定優先）
            if (string.IsNullOrEmpty(KessaiData.保健指導機関番号)) {
                // An empty CSV value is filled from XXComn.KikanInfo.健診機関番号, which Exec loaded
                // through GetKikanInfoData from the -k number. The filled value is then checked
                // like a CSV value and ends up in both the XML and the output file name.
                KessaiData.保健指導機関番号 = XXComn.KikanInfo.健診機関番号;
            }
            // Still empty at this point means neither the CSV nor the institution data supplied a
            // number.
            if (string.IsNullOrEmpty(KessaiData.保健指導機関番号)) {
                XXComn.SetExecReportData("E", Chk_Key1, "保健指導実施機関番号", XC.XXCommon.ExecReportType.必須未入力);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemDecimal(KessaiData.保健指導機関番号, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "保健指導実施機関番号" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemLength(KessaiData.保健指導機関番号, 10, 10, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "保健指導実施機関番号" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            // 利用者保険者番号
            if (string.IsNullOrEmpty(KessaiData.利用者保険者番号)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者保険者番号", XC.XXCommon.ExecReportType.必須未入力);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemDecimal(KessaiData.利用者保険者番号, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者保険者番号" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemLength(KessaiData.利用者保険者番号, 0, 8, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者保険者番号" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            else if (KessaiData.利用者保険者番号.Length != 8) {
                KessaiData.利用者保険者番号 = KessaiData.利用者保険者番号.PadLeft(8, '0');
            }
            // 利用者被保険者記号
            if (string.IsNullOrEmpty(KessaiData.利用者被保険者記号)) {
                XXComn.SetExecReportData("W", Chk_Key1, "利用者被保険者記号", XC.XXCommon.ExecReportType.必須未入力);
            }
            else if (!XXComn.CheckItemMixCharSize(KessaiData.利用者被保険者記号, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者被保険者記号" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemBlank(KessaiData.利用者被保険者記号, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者被保険者記号" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemByte(KessaiData.利用者被保険者記号, 0, 40, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者被保険者記号" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            // 利用者被保険者番号
            if (string.IsNullOrEmpty(KessaiData.利用者被保険者番号)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者被保険者番号", XC.XXCommon.ExecReportType.必須未入力);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemMixCharSize(KessaiData.利用者被保険者番号, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者被保険者番号" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemBlank(KessaiData.利用者被保険者番号, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者被保険者番号" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemByte(KessaiData.利用者被保険者番号, 0, 40, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者被保険者番号" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            // 利用者氏名
            if (string.IsNullOrEmpty(KessaiData.利用者氏名)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者氏名", XC.XXCommon.ExecReportType.必須未入力);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemFullSizeChar(KessaiData.利用者氏名, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者氏名" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemBlank(KessaiData.利用者氏名, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者氏名" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemByte(KessaiData.利用者氏名, 0, 40, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者氏名" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            // 利用者郵便番号
            if (string.IsNullOrEmpty(KessaiData.利用者郵便番号)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者郵便番号", XC.XXCommon.ExecReportType.必須未入力);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemRegexMatch(KessaiData.利用者郵便番号, @"[0-9]{3}-[0-9]{4}", ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者郵便番号" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            // 利用者生年月日
            if (string.IsNullOrEmpty(KessaiData.利用者生年月日)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者生年月日", XC.XXCommon.ExecReportType.必須未入力);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemDateTime(KessaiData.利用者生年月日, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者生年月日" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            // 利用者性別
            if (string.IsNullOrEmpty(KessaiData.利用者性別)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者性別", XC.XXCommon.ExecReportType.必須未入力);
                RstFlag = true;
            }
            else if (KessaiData.利用者性別 != "1" && KessaiData.利用者性別 != "2") {
                XXComn.SetExecReportData("E", Chk_Key1, "利用者性別(=" + KessaiData.利用者性別 + ")"
                    + " 指定されたコードは不正です。", XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            // 利用券整理番号
            if (string.IsNullOrEmpty(KessaiData.利用券整理番号)) {
                XXComn.SetExecReportData("W", Chk_Key1, "利用券整理番号", XC.XXCommon.ExecReportType.必須未入力);
            }
            else if (!XXComn.CheckItemDecimal(KessaiData.利用券整理番号, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用券整理番号" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            else if (!XXComn.CheckItemLength(KessaiData.利用券整理番号, 11, 11, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用券整理番号" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            // 受診券整理番号
            if (string.IsNullOrEmpty(KessaiData.受診券整理番号)) {
                XXComn.SetExecReportData("W", Chk_Key1, "受診券整理番号", XC.XXCommon.ExecReportType.必須未入力);
            }
            // 利用券有効期限
            if (string.IsNullOrEmpty(KessaiData.利用券有効期限)) {
                XXComn.SetExecReportData("W", Chk_Key1, "利用券有効期限", XC.XXCommon.ExecReportType.必須未入力);
            }
            else if (!XXComn.CheckItemDateTime(KessaiData.利用券有効期限, ref msg)) {
                XXComn.SetExecReportData("E", Chk_Key1, "利用券有効期限" + msg, XC.XXCommon.ExecReportType.書式不正);
                RstFlag = true;
            }
            // 窓口負担区分
            if(string.IsNullOrEmpty(KessaiData.窓口負担区分)){
				XXComn.SetExecReportData("E", Chk_Key1, "窓口負担区分", XC.XXCommon.ExecReportType.必須未入力);
				RstFlag = true;
			}
			else if(XXComn.DecimalConv(KessaiData.窓口負担区分) < 1 || XXComn.DecimalConv(KessaiData.窓口負担区分) > 4){
				XXComn.SetExecReportData("E", Chk_Key1, "窓口負担区分(=" + KessaiData.窓口負担区分 + ")"
					+ " 指定されたコードは不正です。", XC.XXCommon.ExecReportType.書式不正);
				RstFlag = true;
			}
			// Kyu
			if(KessaiData.窓口負担区分 == "2"){
				if(string.IsNullOrEmpty(KessaiData.窓口負担額)){
					XXComn.SetExecReportData("E", Chk_Key1, "窓口負担額", XC.XXCommon.ExecReportType.必須未入力);
					RstFlag = true;
				}
				else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担額, ref msg)){
					XXComn.SetExecReportData("E", Chk_Key1, "窓口負担額" + msg, XC.XXCommon.ExecReportType.書式不正);
					RstFlag = true;
				}
				else if(!XXComn.CheckItemLength(KessaiData.窓口負担額, 0,6, ref msg)){
					XXComn.SetExecReportData("E", Chk_Key1, "窓口負担額" + msg, XC.XXCommon.ExecReportType.書式不正);
					RstFlag = true;
				}
				else if(KessaiData.窓口負担額.Length != 6){
					KessaiData.窓口負担額 = KessaiData.窓口負担額.PadLeft(6, '0');
				}
			}
			// Pari
			if(KessaiData.窓口負担区分 == "3"){
				if(string.IsNullOrEmpty(KessaiData.窓口負担率)){
					XXComn.SetExecReportData("E", Chk_Key1, "窓口負担率", XC.XXCommon.ExecReportType.必須未入力);
					RstFlag = true;
				}
				else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担率, ref msg)){
					XXComn.SetExecReportData("E", Chk_Key1, "窓口負担率" + msg, XC.XXCommon.ExecReportType.書式不正);
					RstFlag = true;
				}
				else if(KessaiData.窓口負担率.IndexOf('.') != -1){
					decimal workDeci = Math.Floor((XXComn.DecimalConv(KessaiData.窓口負担率) * 1000));
					KessaiData.窓口負担率 = workDeci.ToString("000000");
				}
				else if(KessaiData.窓口負担率.Length != 6){
					KessaiData.窓口負担率 = KessaiData.窓口負担率.PadLeft(6, '0');
				}
			}
			// KyuJou
			if(KessaiData.窓口負担区分 == "4"){
				if(string.IsNullOrEmpty(KessaiData.窓口負担上限額)){
					XXComn.SetExecReportData("E", Chk_Key1, "保険者負担上限額", XC.XXCommon.ExecReportType.必須未入力);
					RstFlag = true;
				}
				else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担上限額, ref msg)){
					XXComn.SetExecReportData("E", Chk_Key1, "保険者負担上限額" + msg, XC.XXCommon.ExecReportType.書式不正);
					RstFlag = true;
				}
				else if(!XXComn.CheckItemLength(KessaiData.窓口負担上限額, 0,6, ref msg)){
					XXComn.SetExecReportData("E", Chk_Key1, "保険者負担上限額" + msg, XC.XXCommon.ExecReportType.書式不正);
					RstFlag = true;
				}
				else if(KessaiData.窓口負担上限額.Length != 6){
					KessaiData.窓口負担上限額 = KessaiData.窓口負担上限額.PadLeft(6, '0');
				}
			}
			// 単価
			if(string.IsNullOrEmpty(KessaiData.単価)){
				XXComn.SetExecReportData("E", Chk_Key1, "単価", XC.XXCommon.ExecReportType.必須未入力);
				RstFlag = true;
			}
			else if(!XXComn.CheckItemDecimal(KessaiData.単価, ref msg)){
				XXComn.SetExecReportData("E", Chk_Key1, "単価" + msg, XC.XXCommon.ExecReportType.書式不正);
				RstFlag = true;
			}
			else if(!XXComn.CheckItemLength(KessaiData.単価, 0,9, ref msg)){
				XXComn.SetExecReportData("E", Chk_Key1, "単価" + msg, XC.XXCommon.ExecReportType.書式不正);
				RstFlag = true;
			}
			// 支払割合
			if(string.IsNullOrEmpty(KessaiData.支払割合)){
				XXComn.SetExecReportData("E", Chk_Key1, "支払割合", XC.XXCommon.ExecReportType.必須未入力);
				RstFlag = true;
			}
			else if(!XXComn.CheckItemDecimal(KessaiData.支払割合, ref msg)){
				XXComn.SetExecReportData("E", Chk_Key1, "支払割合" + msg, XC.XXCommon.ExecReportType.書式不正);
				RstFlag = true;
			}
			else if(!XXComn.CheckItemLength(KessaiData.支払割合, 0,3, ref msg)){
				XXComn.SetExecReportData("E", Chk_Key1, "支払割合" + msg, XC.XXCommon.ExecReportType.書式不正);
				RstFlag = true;
			}
			// 実施済みポイント数
			if(KessaiData.保健指導レベル == "1"){
				if(KessaiData.実施時点 == "2" || KessaiData.実施時点 == "3"){
					if(string.IsNullOrEmpty(KessaiData.実施済みポイント数)){
						XXComn.SetExecReportData("E", Chk_Key1, "実施済みポイント数", XC.XXCommon.ExecReportType.必須未入力);
						RstFlag = true;
					}
					else if(!XXComn.CheckItemDecimal(KessaiData.実施済みポイント数, ref msg)){
						XXComn.SetExecReportData("E", Chk_Key1, "実施済みポイント数" + msg, XC.XXCommon.ExecReportType.書式不正);
						RstFlag = true;
					}
					else if(!XXComn.CheckItemLength(KessaiData.実施済みポイント数, 0,4, ref msg)){
						XXComn.SetExecReportData("E", Chk_Key1, "実施済みポイント数" + msg, XC.XXCommon.ExecReportType.書式不正);
						RstFlag = true;
					}
				}
			}
			// 計画上のポイント数
			if(KessaiData.保健指導レベル == "1" && KessaiData.実施時点 == "3"){
				if(string.IsNullOrEmpty(KessaiData.計画上のポイント数)){
					XXComn.SetExecReportData("E", Chk_Key1, "計画上のポイント数", XC.XXCommon.ExecReportType.必須未入力);
					RstFlag = true;
				}
				else if(!XXComn.CheckItemDecimal(KessaiData.計画上のポイント数, ref msg)){
					XXComn.SetExecReportData("E", Chk_Key1, "計画上のポイント数" + msg, XC.XXCommon.ExecReportType.書式不正);
					RstFlag = true;
				}
				else if(!XXComn.CheckItemLength(KessaiData.計画上のポイント数, 0,4, ref msg)){
					XXComn.SetExecReportData("E", Chk_Key1, "計画上のポイント数" + msg, XC.XXCommon.ExecReportType.書式不正);
					RstFlag = true;
				}
			}
			// 算定金額
			if(string.IsNullOrEmpty(KessaiData.算定金額)){
				XXComn.SetExecReportData("E", Chk_Key1, "算定金額", XC.XXCommon.ExecReportType.必須未入力);
				RstFlag = true;
			}
			else if(!XXComn.CheckItemDecimal(KessaiData.算定金額, ref msg)){
				XXComn.SetExecReportData("E", Chk_Key1, "算定金額" + msg, XC.XXCommon.ExecReportType.書式不正);
				RstFlag = true;
			}
			else if (!XXComn.CheckItemLength(KessaiData.算定金額, 0, 9, ref msg)) {
				XXComn.SetExecReportData("E", Chk_Key1, "算定金額" + msg, XC.XXCommon.ExecReportType.書式不正);
				RstFlag = true;
			}
            // 窓口負担徴収状況
			if(string.IsNullOrEmpty(KessaiData.窓口負担徴収状況)){
				XXComn.SetExecReportData("E", Chk_Key1, "窓口負担徴収状況", XC.XXCommon.ExecReportType.必須未入力);
				RstFlag = true;
			}
			else if(KessaiData.窓口負担徴収状況 != "1" && KessaiData.窓口負担徴収状況 != "2"){
				XXComn.SetExecReportData("E", Chk_Key1, "窓口負担徴収状況(=" + KessaiData.窓口負担徴収状況 + ")"
					+ " 指定されたコードは不正です。", XC.XXCommon.ExecReportType.書式不正);
				RstFlag = true;
			}
			// 窓口負担金額
			if(string.IsNullOrEmpty(KessaiData.窓口負担金額)){
				XXComn.SetExecReportData("E", Chk_Key1, "窓口負担金額", XC.XXCommon.ExecReportType.必須未入力);
				RstFlag = true;
			}
			else if(!XXComn.CheckItemDecimal(KessaiData.窓口負担金額, ref msg)){
				XXComn.SetExecReportData("E", Chk_Key1, "窓口負担金額" + msg, XC.XXCommon.ExecReportType.書式不正);
				RstFlag = true;
			}
			else if(!XXComn.CheckItemLength(KessaiData.窓口負担金額, 0,9, ref msg)){
				XXComn.SetExecReportData("E", Chk_Key1, "窓口負担金額" + msg, XC.XXCommon.ExecReportType.書式不正);
				RstFlag = true;
			}
			// 請求金額
			if(string.IsNullOrEmpty(KessaiData.請求金額)){
				XXComn.SetExecReportData("E", Chk_Key1, "請求金額", XC.XXCommon.ExecReportType.必須未入力);
				RstFlag = true;
			}
			else if(!XXComn.CheckItemDecimal(KessaiData.請求金額, ref msg)){
				XXComn.SetExecReportData("E", Chk_Key1, "請求金額" + msg, XC.XXCommon.ExecReportType.書式不正);
				RstFlag = true;
			}
			else if(!XXComn.CheckItemLength(KessaiData.請求金額, 0,9, ref msg)){
				XXComn.SetExecReportData("E", Chk_Key1, "請求金額" + msg, XC.XXCommon.ExecReportType.書式不正);
				RstFlag = true;
			}

            return RstFlag;
        }

		/// <summary>
		/// Namespace of every element queried in the template; a template in another namespace
		/// would match nothing, and the Single() calls would throw.
		/// </summary>
		System.Xml.Linq.XNamespace SKNS = "http://tokuteikenshin.jp/checkup/2007";
		System.Xml.Linq.XNamespace SKNS_xsi = "http://www.w3.org/2001/XMLSchema-instance";


        /// <summary>
        /// Writes KessaiData into the template held in XmlDoc, changing that document in place.
        /// Most lookups use Single(), which throws InvalidOperationException unless exactly one
        /// element matches, so the template must contain every element addressed here. Optional
        /// elements are removed when their item is empty. The method returns "" in every path.
        /// </summary>
        private string xmlKessaiDataMake()
        {
			string msg = "";

            // encounter section: receives 実施区分コード from the parameters, plus the level and timing
            // codes from the record.
            var encounter = from e in XmlDoc.Root.Elements(SKNS + "encounter") select e;
            var serviceEventType = from e in encounter.Elements(SKNS + "serviceEventType") select e;
            // This code is the run parameter, so it is the same for every record rather than
            // coming from the CSV.
            serviceEventType.Single().Attribute("code").Value = 実施区分コード;
            serviceEventType = from e in encounter.Elements(SKNS + "guidanceLevel") select e;
            serviceEventType.Single().Attribute("code").Value = KessaiData.保健指導レベル;
            serviceEventType = from e in encounter.Elements(SKNS + "guidanceTiming") select e;
            serviceEventType.Single().Attribute("code").Value = KessaiData.実施時点;

            var subjectPerson = from e in XmlDoc.Root.Elements(SKNS + "subjectPerson") select e;
            // Insurance-card children are selected by element name plus a fixed root attribute
            // value, so the template's root values must match these strings exactly.
            serviceEventType = from e in subjectPerson.Elements(SKNS + "insuranceCard").Elements(SKNS + "insurerNumber")
                               where ((string)e.Attribute("root")) == "1.2.392.200119.6.101"
                               select e;
            serviceEventType.Single().Attribute("extension").Value = KessaiData.利用者保険者番号;
            serviceEventType = from e in subjectPerson.Elements(SKNS + "insuranceCard").Elements(SKNS + "symbol")
                               where ((string)e.Attribute("root")) == "1.2.392.200119.6.204"
                               select e;
            // An empty symbol removes the element; the Remove extension removes every match.
            // Otherwise exactly one match is required.
            if (string.IsNullOrEmpty(KessaiData.利用者被保険者記号))
            {
                if (serviceEventType.Count() > 0) serviceEventType.Remove();
            }
            else
            {
                serviceEventType.Single().Attribute("extension").Value = KessaiData.利用者被保険者記号;
            }
            serviceEventType = from e in subjectPerson.Elements(SKNS + "insuranceCard").Elements(SKNS + "number")
                               where ((string)e.Attribute("root")) == "1.2.392.200119.6.205"
                               select e;
            serviceEventType.Single().Attribute("extension").Value = KessaiData.利用者被保険者番号;
            serviceEventType = from e in subjectPerson.Elements(SKNS + "name") select e;
            serviceEventType.Single().Value = KessaiData.利用者氏名;
            serviceEventType = from e in subjectPerson.Elements(SKNS + "birthTime") select e;
            serviceEventType.Single().Attribute("value").Value = KessaiData.利用者生年月日;
            serviceEventType = from e in subjectPerson.Elements(SKNS + "administrativeGender") select e;
            serviceEventType.Single().Attribute("code").Value = KessaiData.利用者性別;
            serviceEventType = from e in subjectPerson.Elements(SKNS + "addr").Elements(SKNS + "postalCode") select e;
            serviceEventType.Single().Value = KessaiData.利用者郵便番号;
            serviceEventType = from e in subjectPerson.Elements(SKNS + "performerOrganization").Elements(SKNS + "id")
                               where ((string)e.Attribute("root")) == "1.2.392.200119.6.102"
                               select e;
            serviceEventType.Single().Attribute("extension").Value = KessaiData.保健指導機関番号;

            // Voucher section; each optional item here is removed when it is empty, which is one
            // reason Exec reloads the template after each record.
            var healthGuidanceCard = from e in XmlDoc.Root.Elements(SKNS + "healthGuidanceCard") select e;
            serviceEventType = from e in healthGuidanceCard.Elements(SKNS + "id")
                               where ((string)e.Attribute("root")) == "1.2.392.200119.6.210"
                               select e;
            if (string.IsNullOrEmpty(KessaiData.利用券整理番号))
            {
                // Count() followed by Single() means the id may match at most once, or Single()
                // throws.
                if (serviceEventType.Count() > 0) serviceEventType.Single().Remove();
            }
            else
            {
                serviceEventType.Single().Attribute("extension").Value = KessaiData.利用券整理番号;
            }
            // An empty expiry date removes effectiveTime as a whole; otherwise only the value of
            // its high child is set.
            if (string.IsNullOrEmpty(KessaiData.利用券有効期限))
            {
                serviceEventType = from e in healthGuidanceCard.Elements(SKNS + "effectiveTime") select e;
                if (serviceEventType.Count() > 0) serviceEventType.Single().Remove();
            }
            else
            {
                serviceEventType = from e in healthGuidanceCard.Elements(SKNS + "effectiveTime").Elements(SKNS + "high")
                                   select e;
                serviceEventType.Single().Attribute("value").Value = KessaiData.利用券有効期限;
            }
            serviceEventType = from e in healthGuidanceCard.Elements(SKNS + "checkupCardId")
                               where ((string)e.Attribute("root")) == "1.2.392.200119.6.209"
                               select e;
            if (string.IsNullOrEmpty(KessaiData.受診券整理番号))
            {
                if (serviceEventType.Count() > 0) serviceEventType.Single().Remove();
            }
            else
            {
                serviceEventType.Single().Attribute("extension").Value = KessaiData.受診券整理番号;
            }

            // Codes "1" to "3" keep copayment and set its code. The amount child stays only for
            // "2", and the rate child only for "3". Any other code, including "4", removes
            // copayment.
            serviceEventType = from e in healthGuidanceCard.Elements(SKNS + "copayment") select e;
            if (KessaiData.窓口負担区分 == "1" || KessaiData.窓口負担区分 == "2" || KessaiData.窓口負担区分 == "3")
            {
                serviceEventType.Single().Attribute("code").Value = KessaiData.窓口負担区分;
                if (KessaiData.窓口負担区分 == "2")
                {
                    // The amount is formatted to six digits again through DecimalConv, for example
                    // "1500" becomes "001500".
                    serviceEventType.Single().Elements(SKNS + "amount").Single().Attribute("value").Value = XXComn.DecimalConv(KessaiData.窓口負担額).ToString("000000");
                }
                else if (serviceEventType.Single().Elements(SKNS + "amount").Count() > 0)
                {
                    serviceEventType.Single().Elements(SKNS + "amount").Remove();
                }
                if (KessaiData.窓口負担区分 == "3")
                {
                    // checkKessaiData has already converted the rate to six digits, for example
                    // "000300".
                    serviceEventType.Single().Elements(SKNS + "rate").Single().Attribute("value").Value = KessaiData.窓口負担率;
                }
                else if (serviceEventType.Single().Elements(SKNS + "rate").Count() > 0)
                {
                    serviceEventType.Single().Elements(SKNS + "rate").Remove();
                }
            }
            else if (serviceEventType.Count() > 0)
            {
                serviceEventType.Remove();
            }
            serviceEventType = from e in healthGuidanceCard.Elements(SKNS + "maxInsuranceLimit") select e;
            // maxInsuranceLimit is kept only for code "4"; for every other code it is removed, so
            // at most one of copayment and maxInsuranceLimit survives.
            if (KessaiData.窓口負担区分 == "4")
            {
                serviceEventType.Single().Attribute("code").Value = KessaiData.窓口負担区分;
                // The cap is also formatted to six digits, for example "50000" becomes "050000".
                serviceEventType.Single().Elements(SKNS + "amount").Single().Attribute("value").Value = XXComn.DecimalConv(KessaiData.窓口負担上限額).ToString("000000");
            }
            else if (serviceEventType.Count() > 0)
            {
                serviceEventType.Remove();
            }

            // settlement section: the two point counts follow the same remove-when-empty rule, and
            // the other amounts are copied as checked strings without padding.
            var settlement = from e in XmlDoc.Root.Elements(SKNS + "settlement") select e;
            serviceEventType = from e in settlement.Elements(SKNS + "unitPrice").Elements(SKNS + "amount") select e;
            serviceEventType.Single().Attribute("value").Value = KessaiData.単価;
            serviceEventType = from e in settlement.Elements(SKNS + "paymentRate") select e;
            serviceEventType.Single().Attribute("value").Value = KessaiData.支払割合;
            serviceEventType = from e in settlement.Elements(SKNS + "pointCountCompleted") select e;
            if (string.IsNullOrEmpty(KessaiData.実施済みポイント数))
            {
                if (serviceEventType.Count() > 0) serviceEventType.Remove();
            }
            else
            {
                serviceEventType.Single().Attribute("value").Value = KessaiData.実施済みポイント数;
            }
            serviceEventType = from e in settlement.Elements(SKNS + "pointCountIntended") select e;
            if (string.IsNullOrEmpty(KessaiData.計画上のポイント数))
            {
                if (serviceEventType.Count() > 0) serviceEventType.Remove();
            }
            else
            {
                serviceEventType.Single().Attribute("value").Value = KessaiData.計画上のポイント数;
            }
            serviceEventType = from e in settlement.Elements(SKNS + "calculatedAmount") select e;
            serviceEventType.Single().Attribute("value").Value = KessaiData.算定金額;
            serviceEventType = from e in settlement.Elements(SKNS + "payment") select e;
            // payment must contain exactly one status child and one amount child.
            serviceEventType.Single().Elements(SKNS + "status").Single().Attribute("code").Value = KessaiData.窓口負担徴収状況;
            serviceEventType.Single().Elements(SKNS + "amount").Single().Attribute("value").Value = KessaiData.窓口負担金額;
            serviceEventType = from e in settlement.Elements(SKNS + "claimAmount") select e;
            serviceEventType.Single().Attribute("value").Value = KessaiData.請求金額;
            
			return msg;
        }


        #region メンバー変数
        // 共通クラス

        private XC.XXCommon XXComn;
        /// <summary>
        /// Created in the constructor, initialised in Exec with the arguments and XXComn, and
        /// released in Dispose.
        /// </summary>
        private SC.RaldanixCommon RaldanixComn;

        // CSVファイル
        System.Collections.Generic.List<string> CsvSrcFileNames;
        /// <summary>
        /// One reader per entry in CsvSrcFileNames, opened as Shift_JIS in csvFileReadInit and
        /// closed in csvFileClose.
        /// </summary>
        private System.IO.StreamReader[] CsvSrcReader;
        /// <summary>
        /// Current split row of each source file, refreshed by csvFileRead. It is split on every
        /// comma with no quote handling, so a quoted field containing a comma shifts the columns
        /// after it.
        /// </summary>
        private string[][] CsvSrcReaderBuf;

        // XMLファイル
        private System.Xml.Linq.XDocument XmlDoc;

        // パラメータ指定
        private string 変換元ファイル削除;
        /// <summary>
        /// Written into the serviceEventType code and into the output file name; it defaults to "2"
        /// and otherwise must lie in 1..4.
        /// </summary>
        private string 実施区分コード;
        /// <summary>
        /// Set only by -k on the command line and passed to GetKikanInfoData in Exec.
        /// </summary>
        private string デフォルト健診機関番号;
        /// <summary>
        /// The yyyyMMdd part of the output file name; it defaults to today.
        /// </summary>
        private string ファイル作成日;
		/// <summary>
		/// Decides in xmlMake whether check errors stop XML creation; argsCheck sets it to "1" when
		/// it is empty.
		/// </summary>
		private string ファイル出力モード;
        /// <summary>
        /// "true", compared case-insensitively, clears Xml_DataFolderPath before conversion starts.
        /// </summary>
        private string テンポラリフォルダクリア;
        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~RaldanixKessai()
        {
            // The finalizer delegates to Dispose.
            Dispose();
        }
        /// <summary>
        /// 明示的に実施するリソースの解放処理
        /// </summary>
        public void Dispose()
        {
            // Releases the two common objects created in the constructor.
            XXComn.Dispose();
            RaldanixComn.Dispose();
        }
        #endregion

        public RaldanixKessai()
		{
			// Both common objects are created here but initialised only in Exec, which must run
			// before any other method uses them.
			XXComn = new XC.XXCommon();
			RaldanixComn = new SC.RaldanixCommon();
		}

        /// <summary>
        /// 処理開始メソッド
        /// </summary>
		/// <param name="args">引数</param>
        /// <returns>
        /// 0：正常終了,
        /// -1：異常終了
        /// </returns>
        public int Exec(string[] args)
        {
            // The order of steps matters: parameters come before the definitions, the definitions
            // and template before the CSVs are opened, and the CSVs before the loop. Every early
            // exit after RaldanixComn.Init writes an "E" entry and "処理中断", deletes the list file
            // and returns -1.
            int RstINT = 0;
            string msg = "";

			// XXComn must be initialised first, because the folder paths, default parameters and
			// check helpers used below come from it. A failure here returns -1 without writing any
			// report.
			msg = XXComn.Init(args);
			if(!string.IsNullOrEmpty(msg)) {
				RstINT = -1;
				return RstINT;
			}
			// With the log-delete flag set, the previous report file and list file are removed
			// before the start entry is written.
			if(XXComn.ログ削除フラグ) {
				if(System.IO.File.Exists(XXComn.LogFolderPath + XXComn.ExecReportFileName)) {
					System.IO.File.Delete(XXComn.LogFolderPath + XXComn.ExecReportFileName);
				}
				XXComn.DeleteListFile();
			}
			XXComn.WriteExecReport("R", "", "特定保健指導決済情報ファイル作成処理 開始", "start");
			msg = RaldanixComn.Init(args, XXComn);
			if(!string.IsNullOrEmpty(msg)) {
				RstINT = -1;
				XXComn.WriteExecReport("E", "", msg);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return RstINT;
			}

			// パラメータチェック
			msg = argsCheck(args);
			if(!string.IsNullOrEmpty(msg)) {
				RstINT = -1;
				XXComn.WriteExecReport("E", "", msg);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return RstINT;
			}
			// デフォルト健診機関番号
			msg = XXComn.GetKikanInfoData(デフォルト健診機関番号);
			if(!string.IsNullOrEmpty(msg)) {
				RstINT = -1;
				XXComn.WriteExecReport("E", "", msg);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
				return RstINT;
			}

            // RaldanixKessaiDef.csvファイルを読み込み
            msg = KessaiDefFileRead();
            if (!string.IsNullOrEmpty(msg))
            {
                RstINT = -1;
                XXComn.WriteExecReport("E", "", msg);
                XXComn.WriteExecReport("R", "", "処理中断", "end");
                XXComn.DeleteListFile();
                return RstINT;
            }
			
			// テンポラリフォルダクリア
			if(テンポラリフォルダクリア.ToLower() == "true"){
				if(!XXComn.DeleteFilesDirectories(XXComn.Xml_DataFolderPath)){
					RstINT = -1;
					XXComn.WriteExecReport("E", "", XXComn.Xml_DataFolderPath + " フォルダ内のクリーンアップに失敗しました。");
					XXComn.WriteExecReport("R", "", "処理中断", "end");
					XXComn.DeleteListFile();
					return RstINT;
				}
			}

            // 変換元CSVファイル開く
            CsvSrcReader = new System.IO.StreamReader[CsvSrcFileNames.Count];
            CsvSrcReaderBuf = new string[CsvSrcFileNames.Count][];
			msg = csvFileReadInit();
            if (!string.IsNullOrEmpty(msg))
            {
                RstINT = -1;
				XXComn.WriteExecReport("E", "", msg);
				XXComn.WriteExecReport("R", "", "処理中断", "end");
				XXComn.DeleteListFile();
                return RstINT;
            }

			// 成功・エラーリストファイル
			InitKsuccessList();
			InitKerrorList();

            // 変換元CSVファイル1行読み、XMLをつくり出力ファイル書き込み
            while (csvFileRead())
            {
                try
                {
                    // A result of 0 saves the XML and lists the record as a success; -1 lists it
                    // as an error without writing any XML.
                    int RunInt = xmlMake();

                    if (RunInt == 0)
                    {
                        xmlFileWrite();
						WriteKsuccessList();
                    }
					else {
						WriteKerrorList();
					}
                }
                catch (Exception exc)
                {
                    // ここまでに開いたファイルを閉じる
                    csvFileClose();

					// After an exception the run stops with -1; XML files and list entries already
					// written for earlier rows remain in place.
					RstINT = -1;
					XXComn.WriteExecReport("E", "", exc.Message);
					XXComn.WriteExecReport("R", "", "処理中断", "end");
					XXComn.DeleteListFile();
                    return RstINT;
                }
                // XMLファイルのデータ部分をクリアするため、再び読込む
                XmlDoc =
                    System.Xml.Linq.XDocument.Load(XXComn.DefsSysFolderPath + TemplateFileName);
            }

            // 全ファイルを閉じる
            csvFileClose();

            // 変換元CSVファイル削除
            if (変換元ファイル削除.ToLower() == "true")
            {
                csvFileDelete();
            }
            
			XXComn.WriteExecReport("R", "", "特定保健指導決済情報ファイル作成処理 終了");

            // Returns 0 even when some records went to the error list; only an abort returns -1.
            return RstINT;
        }

        /// <summary>
        /// The file name is "p" + institution number + ファイル作成日 + "0" + 実施区分コード + "_" + Key1 + "_" +
        /// insurer number + ".xml". For example, institution "1234567890", code "2", Key1 "A1" and
        /// insurer "00001234" give "p1234567890", then the date, then "02_A1_00001234.xml". A file
        /// with the same name is overwritten.
        /// </summary>
        private void xmlFileWrite()
        {
			string Kubun = "p";							// 固定
			string KikanNo = KessaiData.保健指導機関番号;
			string FileDate = ファイル作成日;
			string Formatype = "0";						// 固定
			string jisikubun = 実施区分コード;
			string FileName_All = Kubun + KikanNo + FileDate + Formatype + jisikubun;
			string tmpkubun = "_";
			string hokensyano = KessaiData.利用者保険者番号;
			
            XmlDoc.Save(XXComn.Xml_DataFolderPath + FileName_All + tmpkubun + KessaiData.Key1 + tmpkubun +hokensyano + ".xml");
        }

        /// <summary>
        /// Opens every source file from Csv_DataFolderPath as Shift_JIS; an exception's message is
        /// returned, and Exec treats any non-empty string as failure.
        /// </summary>
        private string csvFileReadInit()
        {
            string RstString = "";

            try
            {
                for (int i = 0; i < CsvSrcFileNames.Count; i++)
                {
                    CsvSrcReader[i] = new System.IO.StreamReader(XXComn.Csv_DataFolderPath + CsvSrcFileNames[i], System.Text.Encoding.GetEncoding("Shift_JIS"));
                }
            }
            catch (Exception exc)
            {
                return exc.Message;
            }
            return RstString;
        }

        /// <summary>
        /// Reads one line from each file in lockstep. It returns false when any file has run out of
        /// lines, or when there are several files and a row's first field differs from file 0's
        /// first field; for example, rows "A1,..." and "A2,..." stop the loop.
        /// </summary>
        private bool csvFileRead()
        {
            bool RstBool = true;

            // Every reader advances one line per call, even after another file has run out of
            // lines.
            for (int i = 0; i < CsvSrcFileNames.Count; i++) {
                string buff = CsvSrcReader[i].ReadLine();
                if (buff != null)
                {
                    CsvSrcReaderBuf[i] = buff.Split(',');
                }
                else
                {
                    RstBool = false;
                }
            }

            if (RstBool && CsvSrcFileNames.Count > 1) 
            {
                string KeyItem1 = CsvSrcReaderBuf[0][0];    // 1ファイル目1項目目を比較用とする

                for (int i = 1; i < CsvSrcFileNames.Count; i++) {
                    if (KeyItem1 != CsvSrcReaderBuf[i][0]) {
                        RstBool = false;
                        break;
                    }
                }
            }
            return RstBool;
        }

        /// <summary>
        /// CSVファイル読み込みストリームを閉じる
        /// </summary>
        /// <returns></returns>
        private string csvFileClose()
        {
            // Closes every reader; the returned string is always "".
            string RstString = "";
            for (int i = 0; i < CsvSrcFileNames.Count; i++)
            {
                CsvSrcReader[i].Close();
            }
            return RstString;
        }

        /// <summary>
        /// CSVファイルを削除する
        /// </summary>
        /// <returns></returns>
        private string csvFileDelete()
        {
            // Deletes each source file that exists. An exception stops the loop and its message is
            // returned, which Exec does not inspect.
            string RstString = "";

            try
            {
                for (int i = 0; i < CsvSrcFileNames.Count; i++)
                {
                    if (System.IO.File.Exists(XXComn.Csv_DataFolderPath + CsvSrcFileNames[i]))
                    {
                        System.IO.File.Delete(XXComn.Csv_DataFolderPath + CsvSrcFileNames[i]);
                    }
                }
            }
            catch (Exception exc)
            {
                return exc.Message;
            }

            return RstString ;
        }

        /// <summary>
        /// パラメータチェック
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private string argsCheck(string[] args)
        {
            // Builds CsvSrcFileNames and the parameter fields: defaultParamCheck runs first, then
            // command-line options override its values. Returns "" on success, or a message
            // starting with パラメータ異常.
            string RstString = "";

            CsvSrcFileNames = new System.Collections.Generic.List<string>();

			defaultParamCheck();
			
            for (int i = 0; i < args.Length; i++) {
                // Only tokens starting with "-" are treated as options; value tokens are passed
                // over here because they never start with "-".
                if (args[i].IndexOf("-") == 0) {
                    // -f takes every following token up to the next option; for example "-f a.csv
                    // b.csv -d" gives [a.csv, b.csv]. Clear makes command-line files replace the
                    // default list instead of extending it.
                    if (args[i] == "-f") {
						CsvSrcFileNames.Clear();
						for(int j = i+1; j < args.Length; j++){
							if(args[j].IndexOf("-") == 0) break;
							CsvSrcFileNames.Add(args[j]);
						}
                    }
                    else if (args[i] == "-d") {
                        // -d and -x take no value; their presence alone sets the flag.
                        変換元ファイル削除 = "true";
                    }
                    else if (args[i] == "-x") {
                        テンポラリフォルダクリア = "true";
                    }
                    else if (i + 1 < args.Length && args[i+1].IndexOf("-") != 0) {
						switch (args[i]) {
						case "-e":
							実施区分コード = args[i + 1];
							break;
						case "-k":
							デフォルト健診機関番号 = args[i + 1];
							break;
						case "-t":
							ファイル作成日 = args[i + 1];
							break;
						}
                    }
                }
            }

            // 指定は必須
            if (CsvSrcFileNames.Count == 0) {
                return "パラメータ異常：変換元CSVデータファイルが指定されてません。";
            }
			// Every named file must exist in Csv_DataFolderPath; the first missing one ends the
			// check with a message.
			foreach(string s in CsvSrcFileNames) {
				if(!System.IO.File.Exists(XXComn.Csv_DataFolderPath + s)){
					string msg = "パラメータ異常：変換元(" + s + ")のCSVデータファイルがありません。";
					return msg;
				}
			}
			
			// 初期値
			if(string.IsNullOrEmpty(変換元ファイル削除)) {
				変換元ファイル削除 = "false";
			}
			if(string.IsNullOrEmpty(実施区分コード)) {
				実施区分コード = "2";
			}
			else {
				// For example "3" passes, while "5" or any value that DecimalConv turns into less
				// than 1 is rejected.
				if(XXComn.DecimalConv(実施区分コード) < 1 || XXComn.DecimalConv(実施区分コード) > 4){
					return "パラメータ異常：実施区分コード(=" + 実施区分コード + ")";
				}
			}
			if(string.IsNullOrEmpty(ファイル作成日)) {
				// DateTime.Now gives the local date; a supplied date must instead pass
				// XXComn.IsDateTime.
				ファイル作成日 = DateTime.Now.ToString("yyyyMMdd");
			}
			else {
				if(!XXComn.IsDateTime(ファイル作成日)){
					return "パラメータ異常：ファイル作成日(=" + ファイル作成日 + ")";
				}
			}
			if(string.IsNullOrEmpty(ファイル出力モード)) {
				ファイル出力モード = "1";
			}
			if(string.IsNullOrEmpty(テンポラリフォルダクリア)) {
				テンポラリフォルダクリア = "false";
			}
			
            return RstString ;
        }
		/// <summary>
		/// Applies parameters from XXComn.GetDefaultParam using the same syntax as argsCheck,
		/// except that -k is not handled here. Files listed after -f are appended, and they are
		/// replaced if the command line also contains -f.
		/// </summary>
		private void defaultParamCheck(){
			string[] defaultParam = XXComn.GetDefaultParam();
			
            for (int i = 0; i < defaultParam.Length; i++) {
                if (defaultParam[i].IndexOf("-") == 0) {
                    if (defaultParam[i] == "-f"){
						for(int j = i+1; j < defaultParam.Length; j++){
							if(defaultParam[j].IndexOf("-") == 0) break;
							CsvSrcFileNames.Add(defaultParam[j]);
						}
                    }
                    else if(defaultParam[i] == "-d") {
                        変換元ファイル削除 = "true";
                    }
                    else if (defaultParam[i] == "-x") {
                        テンポラリフォルダクリア = "true";
                    }
                    else if (i + 1 < defaultParam.Length && defaultParam[i+1].IndexOf("-") != 0) {
						switch (defaultParam[i]) {
						case "-e":
							実施区分コード = defaultParam[i + 1];
							break;
						case "-t":
							ファイル作成日 = defaultParam[i + 1];
							break;
						}
                    }
                }
            }
		}

        #region RaldanixKessaiDef.csvファイルを読み込み
        /// <summary>
        /// KessaiDefリードメソッド
        /// </summary>
        private string KessaiDefFileRead()
        {
            // Reads the definition file into KessaiDef, then loads the template into XmlDoc. When
            // either file is absent, returns a message naming it.
            string RstMsg = "";

            // RaldanixKessaiDef.csvファイルを読み込み
            if (!System.IO.File.Exists(XXComn.DefsFolderPath + KessaiDefFileName))
            {
                return KessaiDefFileName + "ファイルがありません。";
            }

            System.IO.StreamReader definitionTask;
            // Read as Shift_JIS, the same encoding as the source CSVs.
            definitionTask = new System.IO.StreamReader(XXComn.DefsFolderPath + KessaiDefFileName, System.Text.Encoding.GetEncoding("Shift_JIS"));

            string stsBuf;
            string[] bufItem;
            KessaiDefListRec wkKessaiDefListRec;
            KessaiDefRec wkKessaiDefRec;

            wkKessaiDefRec.FileNo = 0;
            wkKessaiDefRec.Item = new System.Collections.Generic.List<KessaiDefListRec>();

            KessaiDef = new System.Collections.Generic.List<KessaiDefRec>();
            // checkFileNo stays 0 until the first column-1 row, which tells the loop whether a
            // group is already open.
            int checkFileNo = 0;
            bool dataRegist = false;
            while ((stsBuf = definitionTask.ReadLine()) != null)
            {
                bufItem = stsBuf.Split(',');
                // 項目定義行の場合
                if (bufItem.Length == 14 && XXComn.IsDecimal(bufItem[0], 1))
                {
                    // 自分自身のファイル情報を読み込む
                    if (XXComn.IsDecimal(bufItem[1], 1) && XXComn.IsDecimal(bufItem[2]) && XXComn.DecimalConv(bufItem[2]) == 1)
                    {
                        if (checkFileNo == 0)
                        {
                            checkFileNo = (int)XXComn.DecimalConv(bufItem[1]);
                            wkKessaiDefRec.FileNo = checkFileNo;
                            wkKessaiDefRec.Item = new System.Collections.Generic.List<KessaiDefListRec>();
                        }
                        else if (checkFileNo != 0)
                        {
                            KessaiDef.Add(wkKessaiDefRec);
                            checkFileNo = (int)XXComn.DecimalConv(bufItem[1]);
                            wkKessaiDefRec.FileNo = checkFileNo;
                            wkKessaiDefRec.Item = new System.Collections.Generic.List<KessaiDefListRec>();
                            dataRegist = false;
                        }
                    }
                    // 項目名
                    wkKessaiDefListRec.ColNo = (int)XXComn.DecimalConv(bufItem[2]);
                    wkKessaiDefListRec.ItemName = bufItem[10];
                    wkKessaiDefRec.Item.Add(wkKessaiDefListRec);
                    dataRegist = true;
                }
            }
            // Stores the last open group. If there are no definition rows at all, KessaiDef stays
            // empty and setKessaiDataRec maps nothing.
            if (dataRegist)
            {
                KessaiDef.Add(wkKessaiDefRec);
            }
            definitionTask.Close();

            // テンプレートXMLファイルを読み込み
            if (!System.IO.File.Exists(XXComn.DefsSysFolderPath + TemplateFileName))
            {
                return TemplateFileName + "ファイルがありません。";
            }
            // Loaded here so that XmlDoc exists before the first record is processed.
            XmlDoc = System.Xml.Linq.XDocument.Load(XXComn.DefsSysFolderPath + TemplateFileName);

            return RstMsg;
        }

		// 成功リストファイル
        private void InitKsuccessList() {
			// Deletes the success list file in LogFolderPath and recreates it empty.
			if(System.IO.File.Exists(XXComn.LogFolderPath + XXComn.KsuccessListFileName)) {
				System.IO.File.Delete(XXComn.LogFolderPath + XXComn.KsuccessListFileName);
			}
			System.IO.File.Create(XXComn.LogFolderPath + XXComn.KsuccessListFileName).Close();
			
        }
        /// <summary>
        /// Appends one line per successful record: Key1 right-aligned to 12 characters, a comma,
        /// then the name; for example "A1" becomes ten spaces, "A1,", then the name. The file is
        /// reopened in append mode for each record.
        /// </summary>
        private void WriteKsuccessList() {
            using(System.IO.StreamWriter writer = new System.IO.StreamWriter(
                XXComn.LogFolderPath + XXComn.KsuccessListFileName, true, System.Text.Encoding.GetEncoding("Shift-Jis"))){
                writer.Write(KessaiData.Key1.PadLeft(12, ' ') + ",");
                writer.Write(KessaiData.利用者氏名);
                writer.Write(System.Environment.NewLine);
                writer.Flush();
            }
        }

		// エラーリストファイル
        private void InitKerrorList() {
			// The same reset as for the success list, applied to the error list.
			if(System.IO.File.Exists(XXComn.LogFolderPath + XXComn.KerrorListFileName)) {
				System.IO.File.Delete(XXComn.LogFolderPath + XXComn.KerrorListFileName);
			}
			System.IO.File.Create(XXComn.LogFolderPath + XXComn.KerrorListFileName).Close();
		}
        /// <summary>
        /// Uses the same line format as WriteKsuccessList, appended to the error list for each
        /// record for which xmlMake returned -1.
        /// </summary>
        private void WriteKerrorList() {
            using(System.IO.StreamWriter writer = new System.IO.StreamWriter(
                XXComn.LogFolderPath + XXComn.KerrorListFileName, true, System.Text.Encoding.GetEncoding("Shift-Jis"))){
                writer.Write(KessaiData.Key1.PadLeft(12, ' ') + ",");
                writer.Write(KessaiData.利用者氏名);
                writer.Write(System.Environment.NewLine);
                writer.Flush();
            }
        }
 
        #endregion
    }
}
