/*
 * Checks the XML templates, reads a Shift_JIS definition CSV into groups of item rows, and writes
 * header XML files for each folder in RootFolderNameList. xmlMake builds an IX record from the
 * folder name and its DATA and CLAIMS file counts, writes the IX XML, and can add an SU XML as
 * well. xmlMake_Houkoku builds an AIX record from the CHECKUP and GUIDANCE counts. It then steps
 * through several CSV files in lockstep and writes an ASU XML for each row set whose first fields
 * match. Records pass between the set and make methods through shared fields, so each set call
 * must run before its make call.
 */
#region using

using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using XC;

#endregion

namespace DA
{
    //報告書作成処理クラス定義開始
    public partial class DataArchive : IDisposable
    {
        #region ファイル名等定義

        //IXTemplateの読込ファイル名
        private const string IXTemplateFileName = "IXtemplate.xml";
        //AIXTemplateの読込ファイル名
        private const string AIXTemplateFileName = "AIXtemplate.xml";
        //SUTemplateの読込ファイル名
        private const string SUTemplateFileName = "SUtemplate.xml";
        //ASUTemplateの読込ファイル名
        private const string ASUTemplateFileName = "ASUtemplate.xml";
        //XML作成のファイル名
        private const string IXMakeFileName = "ix08_V08.xml";
        //XML作成のファイル名
        private const string AIXMakeFileName = "aix08_V08.xml";
        //XML作成のファイル名
        private const string SUMakeFileName = "su08_V08.xml";
        //XML作成のファイル名
        private const string ASUMakeFileName = "asu08_V08";
        //報告集計項目定義ファイル読込ファイル名
        private const string HoukokuSyuukeiDefFileName = "HoukokuSyuukeiDef.csv";

        #endregion

        #region その他定義

        /// <summary>
        /// Names of files under Csv_DataFolderPath; each index here is also the index into
        /// CsvSrcReader and CsvSrcReaderBuf.
        /// </summary>
        private List<string> CsvSrcFileNames;
        private StreamReader[] CsvSrcReader;
        /// <summary>
        /// Holds the latest line of each CSV file split on commas; an entry keeps its previous row
        /// when that file has reached its end.
        /// </summary>
        private string[][] CsvSrcReaderBuf;
        IxDataRec IxData;
        AixDataRec AixData;
        SuDataRec SuData;
        List<HoukokuSyuukeiDefRec> HoukokuSyuukeiDef;
        AsuDataRec[] AsuData;
        // AsuData の添字（当年度・前年度・増減数）
        private static class DataYearType
        {
            public const int 当年度 = 0;
            public const int 前年度 = 1;
            public const int 増減数 = 2;
        }
        /// <summary>
        /// Supplies the folder paths and the decimal check and conversion helpers used throughout.
        /// </summary>
        private XXCommon XXComn;
        /// <summary>
        /// When set to Normal, checkTemplateFile looks for the IX and SU templates; any other value
        /// makes it look for the AIX and ASU templates.
        /// </summary>
        private ExecModeType ExecMode;

        //ファイル名格納用リスト
        private List<string> DataFileNameList;

        //ファイル名格納用リスト
        private List<string> ClaimFileNameList;

        //ファイル名格納用リスト
        private List<string> CheckUpFileNameList;

        //ファイル名格納用リスト
        private List<string> GuidanceFileNameList;

        /// <summary>
        /// Each entry names a folder under Xml_DataFolderPath. The name has the form
        /// source_destination, possibly after a leading segment and a backslash.
        /// </summary>
        private List<string> RootFolderNameList;				//ルートフォルダ名リスト

        private string 交換種別コード;				//交換種別コード
        private string 同日送信回数;				//同日送信回数
        private string 圧縮前ファイル削除;				//圧縮前ファイル削除
        private string 実施区分コード;				//実施区分コード
        private string 出力フォルダ;					//出力フォルダ名
        private string 実施機関単位;				//諸元情報単位
        private string 保険者単位;				//諸元情報単位
        private string 提出元事業者;				//諸元情報単位
        private string 提出元事業者番号;				//諸元情報単位
        /// <summary>
        /// xmlMake compares this value to "true" ignoring case. Any other text keeps SU output
        /// switched on.
        /// </summary>
        private string 決済情報ファイル除外;				//決済情報ファイル除外
        private string 出力パス;				//出力パス名
        private string 提出先機関番号;				//提出先機関番号
        private string 提出元機関番号;				//提出元機関番号
        private string 提出年月日;				//提出年月日
        private Int32 スレッド数;				//スレッド数
        private string 圧縮処理フラグ;					//圧縮処理フラグ
        private string 報告年度;					//報告年度
        private string 総ファイル数;					//総ファイル数
        private string アーカイブ識別番号;					//アーカイブ識別番号
        private string アーカイブ数;					//アーカイブ数
        //ディレクトリ圧縮を管理するクラスのインスタンスバッファ
        private DirectoriesCompression dirCompThread = null;
        //スレッドの終了確認用
        private LogListRec SuccessList;
        private LogListRec ErrorList;

        #endregion
		
        /// <summary>
        /// テンプレートファイルの存在を確認します。
        /// </summary>
        private string checkTemplateFile() {
            // An empty result means every template needed for the current mode was found.
            string errMessage = "";
            if (ExecMode == ExecModeType.Normal) {
                // Returns on the first missing file, so at most one file name is reported. The IX
                // or AIX template is checked before the SU or ASU one.
                if (!System.IO.File.Exists(XXComn.DefsSysFolderPath + IXTemplateFileName)) return IXTemplateFileName + "ファイルがありません。";
            } else {
                if (!System.IO.File.Exists(XXComn.DefsSysFolderPath + AIXTemplateFileName)) return AIXTemplateFileName + "ファイルがありません。";
            }

            if (ExecMode == ExecModeType.Normal) {
                if (!System.IO.File.Exists(XXComn.DefsSysFolderPath + SUTemplateFileName)) return SUTemplateFileName + "ファイルがありません。";
            } else {
                if (!System.IO.File.Exists(XXComn.DefsSysFolderPath + ASUTemplateFileName)) return ASUTemplateFileName + "ファイルがありません。";
            }
            return errMessage;
        }

        /// <summary>
        /// 報告集計項目定義ファイルの読込
        /// </summary>
        private string houkokuSyuukeiDefFileRead() {
            // Only a missing file gives a message. Read errors are not caught here.
            string errMessage = "";

            if (!System.IO.File.Exists(XXComn.DefsFolderPath + HoukokuSyuukeiDefFileName)) return HoukokuSyuukeiDefFileName + "ファイルがありません。";
            //StreamReaderクラスのインスタンスを作成
            StreamReader sr = new StreamReader(XXComn.DefsFolderPath + HoukokuSyuukeiDefFileName, Encoding.GetEncoding("Shift_JIS"));
            string sLine;
            HoukokuSyuukeiDefListRec ListRec;
            HoukokuSyuukeiDefRec Rec;
            // Fields are assigned before Rec is ever initialised, so the record is a struct. Each
            // Add stores a copy that keeps its own Item list, because a new list is assigned for
            // the next group.
            Rec.FileNo = 0;
            Rec.Item = new List<HoukokuSyuukeiDefListRec>();

            HoukokuSyuukeiDef = new List<HoukokuSyuukeiDefRec>();
            int fnoBak = 0;
            bool flg = false;
            //ストリームの末尾まで繰り返す
            while ((sLine = sr.ReadLine()) != null) {
                // A line is used only if it splits into exactly 14 fields and its first field
                // passes XXComn.IsDecimal; every other line is skipped.
                string[] buf = sLine.Split(',');

                if (buf.Length == 14 && XXComn.IsDecimal((string)buf[0], 1)) {
                    // A row whose third field converts to 1 starts a new group keyed by the file
                    // number in the second field. For example, rows (3,1) (3,2) (3,3) (5,1) give a
                    // group with FileNo 3 and three items, which is stored when the (5,1) row
                    // arrives.
                    if (XXComn.IsDecimal((string)buf[1], 1) && XXComn.IsDecimal((string)buf[2]) && XXComn.DecimalConv((string)buf[2]) == 1) {
                        // fnoBak of 0 means no group has started yet, so there is nothing to
                        // store. Accepted rows seen before this point are dropped, because the
                        // list is replaced.
                        if (fnoBak == 0) {
                            fnoBak = (int)XXComn.DecimalConv(buf[1]);
                            Rec.FileNo = fnoBak;
                            Rec.Item = new List<HoukokuSyuukeiDefListRec>();
                        } else if (fnoBak != 0) {
                            HoukokuSyuukeiDef.Add(Rec);
                            fnoBak = (int)XXComn.DecimalConv(buf[1]);
                            Rec.FileNo = fnoBak;
                            Rec.Item = new List<HoukokuSyuukeiDefListRec>();
                            flg = false;
                        }
                    }

                    // Every accepted row becomes an item, including the row that starts a group.
                    // Fields 9 to 11 give the section and XML item codes and the name.
                    ListRec.ColNo = (int)XXComn.DecimalConv(buf[2]);
                    ListRec.SectionCode = buf[9];
                    ListRec.XmlItemCode = buf[10];
                    ListRec.XmlItemName = buf[11];
                    Rec.Item.Add(ListRec);
                    flg = true;
                }
            }

            // Stores the last open group. If no row ever had column 1, the accepted rows are
            // stored once under FileNo 0.
            if(flg) HoukokuSyuukeiDef.Add(Rec);

            sr.Close();
            return errMessage;
        }

        /// <summary>
        /// 各種ＸＭＬの作成
        /// </summary>
        private void xmlMake() {
            //各ファイルXML作成
            for (int i = 0; i < RootFolderNameList.Count; i++) {
                // GetFiles on these objects throws DirectoryNotFoundException if the folder has no
                // DATA or CLAIMS subfolder.
                var DataInfo = new DirectoryInfo(XXComn.Xml_DataFolderPath + RootFolderNameList[i] + @"\DATA");
                var ClaimInfo = new DirectoryInfo(XXComn.Xml_DataFolderPath + RootFolderNameList[i] + @"\CLAIMS");
                // setIxDataRec must run first, because xmlMakeIxData reads the IxData field it
                // fills.
                setIxDataRec(RootFolderNameList[i], DataInfo, ClaimInfo);
                xmlMakeIxData(RootFolderNameList[i]);
                // The SU XML is written unless the exclusion setting is "true" in any letter case.
                if (決済情報ファイル除外.ToLower() != "true") {
                    setSuDataRec(ClaimInfo);
                    xmlMakeSuData(RootFolderNameList[i]);
                }
            }
        }

        /// <summary>
        /// 報告ＣＳＶを使って、ＸＭＬ作成
        /// </summary>
        private void xmlMake_Houkoku() {
            //各ファイルXML作成
            //Streamを確保
            CsvSrcReader = new StreamReader[CsvSrcFileNames.Count];
            // Jagged array with one split-row slot per CSV file, filled by csvFileRead.
            CsvSrcReaderBuf = new string[CsvSrcFileNames.Count][];
            //csvファイルを開く
            string errMessage = csvFileReadInit();
            // The CSV readers are opened once and are rewound to the start for each root folder.
            for (int i = 0; i < RootFolderNameList.Count; i++) {
                for (int j = 0; j < CsvSrcReader.Length; j++) {
                    CsvSrcReader[j].BaseStream.Seek(0, SeekOrigin.Begin);
                    // Seek alone is not enough, because the StreamReader would still return
                    // characters it had already buffered. Discarding them makes the next ReadLine
                    // start at the first line again.
                    CsvSrcReader[j].DiscardBufferedData();
                }
                var CheckUpInfo = new DirectoryInfo(XXComn.Xml_DataFolderPath + RootFolderNameList[i] + @"\CHECKUP");
                var GuidanceInfo = new DirectoryInfo(XXComn.Xml_DataFolderPath + RootFolderNameList[i] + @"\GUIDANCE");
                // The AIX record has to be filled before xmlMakeAixData writes the per-folder AIX
                // file.
                setAixDataRec(RootFolderNameList[i], CheckUpInfo, GuidanceInfo);
                xmlMakeAixData(RootFolderNameList[i]);

                // Reading stops at the first end of file in any CSV or at the first row set whose
                // keys differ. Rows after that point are not used for this folder.
                while (csvFileRead()) {
                    setAsuDataRec();
                    checkAsuData();
                    xmlMakeAsuData(RootFolderNameList[i]);
                }
            }
        }

        /// <summary>
        /// CSVファイルを開く
        /// </summary>
        private string csvFileReadInit() {
            string errMessage = "";
            try {
                for (int i = 0; i < CsvSrcFileNames.Count; i++) { 
                    // A failure stops the loop and returns the exception text. Readers opened
                    // before it stay open, and the later slots stay null.
                    CsvSrcReader[i] = new System.IO.StreamReader(XXComn.Csv_DataFolderPath + CsvSrcFileNames[i], Encoding.GetEncoding("Shift_JIS"));
                }
            } catch (Exception e) {
                return e.Message;
            }
            return errMessage;
        }

        /// <summary>
        /// CSVファイルを1行ずつ読込
        /// </summary>
        private bool csvFileRead() {
            //各ファイルから1行読み込む
            bool flag = true;
            int i = 0;
            // Every file is read on each call, even after one has ended, so all readers move
            // forward together one line at a time.
            for (; i < CsvSrcFileNames.Count; i++) {
                string sLine = CsvSrcReader[i].ReadLine();
                if(sLine!=null) CsvSrcReaderBuf[i] = sLine.Split(',');
                else flag = false;
            }
            // With a single CSV file there is nothing to compare, and any line read counts as a
            // match.
            if (flag && CsvSrcFileNames.Count > 1) {
                // The first field is the join key. Rows starting "A01" in every file return true;
                // "A01" against "A02" returns false and ends the caller's loop.
                string key = CsvSrcReaderBuf[0][0];
                for (i = 1; i < CsvSrcFileNames.Count; i++) {
                    if (key != CsvSrcReaderBuf[i][0]) {
                        flag = false;
                        break;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// IXデータレコード作成処理
        /// </summary>
        private void setIxDataRec(string RootFolderName, DirectoryInfo DataInfo, DirectoryInfo ClaimInfo) {
            // A new record is made for each folder, and the values set here are defaults that the
            // lines below overwrite.
            IxData = new IxDataRec();
            IxData.提出元機関番号 = "";
            IxData.提出先機関番号 = "";
            IxData.総ファイル数 = 0;

            // Keeps only the second backslash segment. For example, "sub\1234_5678" becomes
            // "1234_5678".
            if (RootFolderName.Contains('\\')) RootFolderName = RootFolderName.Split('\\')[1];
            // "1234_5678" gives source 1234 and destination 5678. A name with no underscore makes
            // sName[1] throw IndexOutOfRangeException.
            string[] sName = RootFolderName.Split('_');
            //提出元機関番号
            IxData.提出元機関番号 = sName[0];
            //提出先機関番号
            IxData.提出先機関番号 = sName[1];
            //総ファイル数
            //都度、管理ファイルを作成していないので、数の補正はしない。
            IxData.総ファイル数 = (decimal)(DataInfo.GetFiles().Count() + ClaimInfo.GetFiles().Count());
        }

        /// <summary>
        /// AIXデータレコード作成処理
        /// </summary>
        private void setAixDataRec(string RootFolderName, DirectoryInfo CheckUpInfo, DirectoryInfo GuidanceInfo) {
            AixData = new AixDataRec();
            AixData.提出元機関番号 = "";
            AixData.提出先機関番号 = "";
            AixData.ファイル数 = 0;

            // Unlike setIxDataRec, no backslash segment is removed here, so the whole name is
            // split on underscores.
            string[] sName = RootFolderName.Split('_');
            //提出元機関番号
            AixData.提出元機関番号 = sName[0];
            //提出先機関番号
            AixData.提出先機関番号 = sName[1];
            //ファイル数
            AixData.ファイル数 = (decimal)(CheckUpInfo.GetFiles().Count() + GuidanceInfo.GetFiles().Count());
        }


        /// <summary>
        /// XMLデータ作成処理
        /// </summary>
        private void xmlMakeIxData(string RootFolderName) {
            //テンプレートファイルを読み込み
            XDocument myXDocument = XDocument.Load(XXComn.DefsSysFolderPath + IXTemplateFileName);

            //“interactionType”でデータを作成
            var interactionType = from e in myXDocument.Root.Elements(NS + "interactionType") select e;

            //設定値の反映処理
            interactionType.Single().Attribute("code").Value = 交換種別コード;

            //“creationTime”でデータを作成
            var creationTime = from e in myXDocument.Root.Elements(NS + "creationTime") select e;

            //設定値の反映処理
            creationTime.Single().Attribute("value").Value = 提出年月日;
            //“sender”子要素の“id”要素でデータを作成
            var sender = from e in myXDocument.Root.Elements(NS + "sender").Elements(NS + "id") select e;

            //設定値の反映処理
            sender.Single().Attribute("extension").Value = IxData.提出元機関番号;
            // Single throws unless the template has exactly one matching element, so every element
            // filled here must appear once in IXtemplate.xml.
            sender.Single().Attribute("root").Value = getSenderOID();

            //“receiver”子要素の“id”要素でデータを作成
            if (交換種別コード != "10") {
                // For any exchange code except "10", the receiver id is filled with the
                // destination number from the folder name.
                var receiver = from e in myXDocument.Root.Elements(NS + "receiver").Elements(NS + "id") select e;

                //設定値の反映処理
                receiver.Single().Attribute("extension").Value = IxData.提出先機関番号;
                receiver.Single().Attribute("root").Value = getReceiverOID();
            } else {
                var delreceiver = from e in myXDocument.Root.Elements(NS + "receiver") select e;
                // For exchange code "10", the whole receiver element is removed from the document
                // before it is saved.
                delreceiver.Remove();
            }

            //“serviceEventType”でデータを作成
            var serviceEventType = from e in myXDocument.Root.Elements(NS + "serviceEventType") select e;

            //設定値の反映処理
            serviceEventType.Single().Attribute("code").Value = 実施区分コード;

            //“totalRecordCount”でデータを作成
            var totalRecordCount = from e in myXDocument.Root.Elements(NS + "totalRecordCount") select e;

            //設定値の反映処理
            totalRecordCount.Single().Attribute("value").Value = IxData.総ファイル数.ToString();

            //保存
            myXDocument.Save(XXComn.Xml_DataFolderPath + RootFolderName + "\\" + IXMakeFileName);
        }
    }
}
