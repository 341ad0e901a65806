/*
 * Builds archive folders from the claim and data XML files in the data folder, then optionally
 * compresses them, driven by command-line and default parameters. Exec is the entry point. It
 * initialises XXComn, lets argsCheck fill the shared parameter fields (defaults first, then
 * arguments), checks templates, sorts files into per-root DATA/CLAIMS/XSD folders, generates the
 * XML documents, and hands the folders to DirectoriesCompression. setSuDataRec and xmlMakeSuData
 * share the SuData totals and must run in that order: sum the settlement amounts, then write them
 * into the summary template. Every failure after the start entry writes an "E" report line plus a
 * "処理中断" end line and returns -1.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using XC;

/**********************************************************************/
/*                                                                    */
/*　データアーカイブ更新                                              */
/*                                                                    */
/*  　<実行概要>                                                      */
/*　　データアーカイブディレクトリ格納の請求XMLファイルを抽出し、      */
/*　　文書種別単位でアーカイブファイルを作成する。                    */
/*                                                                    */
/**********************************************************************/

namespace DA
{
    public partial class DataArchive : IDisposable
    {

/**********************************************************************/
/*                                                                    */
/*  　宣言部                                                    　    */
/*                                                                    */
/**********************************************************************/

#region "宣言部"
        /// <summary> 
        /// デストラクタ
        /// </summary> 
        ~DataArchive() { Dispose(); }
        /// <summary> 
        /// コンストラクタ
        /// </summary> 
        public DataArchive() { XXComn = new XC.XXCommon(); }
        /// <summary>
        /// Releases the XXComn instance created in the constructor; the finalizer above also routes
        /// here.
        /// </summary>
        public void Dispose()
        {
            XXComn.Dispose();
        }

        /// <summary>
        /// Running totals for the summary document. setSuDataRec fills them and xmlMakeSuData reads
        /// them. Decimal keeps sums of monetary amounts exact.
        /// </summary>
        private struct SuDataRec
        {
            public decimal 受診者_利用者総数;
            public decimal 単価_算定金額総計;
            public decimal 窓口負担金額総計;
            public decimal 他の検診による負担金額総計;
            public decimal 請求金額総計;
        }
        /// <summary>
        /// Every element lookup below is qualified with this namespace. Unqualified names would
        /// match nothing in the loaded documents.
        /// </summary>
        private XNamespace NS = "http://tokuteikenshin.jp/checkup/2007";

        /// <summary>
        /// Chosen in argsCheck from the first argument. Report selects the _Houkoku variants of
        /// each processing step in Exec.
        /// </summary>
        private enum ExecModeType {
            Normal,
            Report
        };

#endregion

/**********************************************************************/
/*                                                                    */
/*  　OID設定                                                      　  */
/*                                                                    */
/**********************************************************************/

#region "OID設定"
        private string getSenderOID()
        {
            // Maps 交換種別コード to one of three fixed OID strings. Codes 9, 12 and 13 pass argsCheck
            // but reach the default case and yield an empty string.
            switch(交換種別コード){
                case "4":
                case "5":
                case "7":
                case "8":
                case "10":
                    return "1.2.392.200119.6.101";
                case "1":
                case "6":
                    return "1.2.392.200119.6.102";
                case "2":
                case "3":
                case "11":
                    return "1.2.392.200119.6.103";
                default:
                     return "";
            }
        }
        private string getReceiverOID()
        {
            // Uses the same codes as getSenderOID but maps them differently. For example, code "1"
            // gives the string ending .102 as sender and the one ending .103 as receiver.
            switch (交換種別コード)
            {
                case "3":
                case "6":
                case "8":
                case "11":
                    return "1.2.392.200119.6.101";
                case "2":
                case "7":
                    return "1.2.392.200119.6.102";
                case "1":
                case "4":
                case "5":                
                case "10":
                    return "1.2.392.200119.6.103";

                default:
                    return "";
            }
        }

#endregion

/**********************************************************************/
/*                                                                    */
/*  　請求明細書ヘッダ部生成                                    　    */
/*                                                                    */
/**********************************************************************/

#region "請求明細書ヘッダ部生成"
        private void setSuDataRec(DirectoryInfo ClaimInfo)
        {
            // Replacing the struct clears every total, so totals never carry over from a previous
            // directory.
            SuData = new SuDataRec();

            SuData.受診者_利用者総数 = 0;
            SuData.単価_算定金額総計 = 0;
            SuData.窓口負担金額総計 = 0;
            SuData.他の検診による負担金額総計 = 0;
            SuData.請求金額総計 = 0;

            // The subject count is the number of files in the directory, whatever their content. A
            // file with no settlement amounts still counts as one subject.
            SuData.受診者_利用者総数 = ClaimInfo.GetFiles().Count();
            foreach (FileInfo f in ClaimInfo.GetFiles()) {
                XDocument doc = XDocument.Load(f.FullName);
                // Specific-checkup mode reads unitAmount, paymentAmount, paymentByOtherProgram and
                // claimAmount. Any other mode reads calculatedAmount, payment/amount and
                // claimAmount, so the other-program total stays 0 there.
                if (XXComn.実行モード == "特定健診_アーカイブ"){
                    IEnumerable<XElement> pe = from e in doc.Root.Elements(NS + "settlement").Elements(NS + "unitAmount")
                                        select e;
                    // The Count guard skips files that lack the element, and Single throws if a
                    // settlement holds more than one. Values failing IsDecimal are skipped without
                    // error. Example: claimAmount 1200, 800 and "abc" across three files gives
                    // 請求金額総計 = 2000.
                    if (pe.Count() > 0){
                        if (XXComn.IsDecimal(pe.Single().Attribute("value").Value)){
                            SuData.単価_算定金額総計 += XXComn.DecimalConv(pe.Single().Attribute("value").Value);
                        }
                    }
                   
                    pe = from e in doc.Root.Elements(NS + "settlement").Elements(NS + "paymentAmount")
                                        select e;
                    if (pe.Count() > 0){
                        if (XXComn.IsDecimal(pe.Single().Attribute("value").Value)){
                            SuData.窓口負担金額総計 += XXComn.DecimalConv(pe.Single().Attribute("value").Value);
                        }
                    }
                    pe = from e in doc.Root.Elements(NS + "settlement").Elements(NS + "paymentByOtherProgram")
                                        select e;
                    if (pe.Count() > 0){
                        if (XXComn.IsDecimal(pe.Single().Attribute("value").Value)){
                            SuData.他の検診による負担金額総計 += XXComn.DecimalConv(pe.Single().Attribute("value").Value);
                        }
                    }
                    pe = from e in doc.Root.Elements(NS + "settlement").Elements(NS + "claimAmount")
                                        select e;
                    if (pe.Count() > 0){
                        if (XXComn.IsDecimal(pe.Single().Attribute("value").Value)){
                            SuData.請求金額総計 += XXComn.DecimalConv(pe.Single().Attribute("value").Value);
                        }
                    }
                }else{
                    // Non-checkup branch: calculatedAmount is summed into the same field that
                    // unitAmount feeds in the other branch.
                    IEnumerable<XElement> pe = from e in doc.Root.Elements(NS + "settlement").Elements(NS + "calculatedAmount")
                                        select e;
                    if (pe.Count() > 0){
                        if (XXComn.IsDecimal(pe.Single().Attribute("value").Value)){
                            SuData.単価_算定金額総計 += XXComn.DecimalConv(pe.Single().Attribute("value").Value);
                        }
                    }
                    // The patient payment is nested one level deeper here
                    // (settlement/payment/amount) than paymentAmount in the checkup branch.
                    pe = from e in doc.Root.Elements(NS + "settlement").Elements(NS + "payment").Elements(NS + "amount")
                                        select e;
                    if (pe.Count() > 0){
                        if (XXComn.IsDecimal(pe.Single().Attribute("value").Value)){
                            SuData.窓口負担金額総計 += XXComn.DecimalConv(pe.Single().Attribute("value").Value);
                        }
                    }
                    pe = from e in doc.Root.Elements(NS + "settlement").Elements(NS + "claimAmount")
                                        select e;
                    if (pe.Count() > 0){
                        if (XXComn.IsDecimal(pe.Single().Attribute("value").Value)){
                            SuData.請求金額総計 += XXComn.DecimalConv(pe.Single().Attribute("value").Value);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Loads the summary template from DefsSysFolderPath, overwrites its totals, and saves it
        /// as su08_V08.xml inside the given root folder. Call it only after setSuDataRec for the
        /// same folder; otherwise it writes stale or zero totals. Each Single() call requires the
        /// template to hold exactly one matching element, or it throws.
        /// </summary>
        private void xmlMakeSuData(string RootFolderName)
        {
            XDocument doc = XDocument.Load(XXComn.DefsSysFolderPath + SUTemplateFileName);

            IEnumerable<XElement> e = from el in doc.Root.Elements(NS + "serviceEventType")
                                    select el;
            // 実施区分コード has already been set or defaulted by argsCheck.
            e.Single().Attribute("code").Value = 実施区分コード;
            
            e = from el in doc.Root.Elements(NS + "totalSubjectCount")
                                    select el;
            // The subject count is stored as decimal but holds a whole file count, so it prints
            // without a fraction.
            e.Single().Attribute("value").Value = SuData.受診者_利用者総数.ToString();

            e = from el in doc.Root.Elements(NS + "totalCostAmount")
                                    select el;
           
            e.Single().Attribute("value").Value = SuData.単価_算定金額総計.ToString();

            e = from el in doc.Root.Elements(NS + "totalPaymentAmount")
                                    select el;
           
            e.Single().Attribute("value").Value = SuData.窓口負担金額総計.ToString();

            e = from el in doc.Root.Elements(NS + "totalPaymentByOtherProgram")
                                    select el;
            // The other-program total is written only when positive. With 0, the element is
            // removed from the document entirely rather than written as 0.
            if(SuData.他の検診による負担金額総計 > 0){
                e.Single().Attribute("value").Value = SuData.他の検診による負担金額総計.ToString();
            }else{
                if (e.Count() > 0)e.Remove();
            }

            e = from el in doc.Root.Elements(NS + "totalClaimAmount")
                                    select el;
                           
            e.Single().Attribute("value").Value = SuData.請求金額総計.ToString();

            // The output name is fixed, so one su08_V08.xml exists per root folder, and a second
            // call overwrites it.
            doc.Save(XXComn.Xml_DataFolderPath + RootFolderName + "\\su08_V08.xml");
        }
#endregion

/**********************************************************************/
/*                                                                    */
/*  　実行                                                      　    */
/*                                                                    */
/**********************************************************************/
#region "実行"
        /// <summary>
        /// 実行
        /// </summary>
        public int Exec(string[] args)
        {
            // The return value is 0 on success and -1 on any failure.
            int RetVal = 0;
            string RetStr = "";

            //共通クラスの初期処理
            RetStr = XXComn.Init(args);
            // A non-empty string from Init means failure. The method returns before any report
            // entry, because the report has not started yet.
            if (!string.IsNullOrEmpty(RetStr)){
                RetVal = -1;
                return RetVal;
            }
            // Deleting the old report and list file before the start entry makes this run's report
            // begin fresh.
            if (XXComn.ログ削除フラグ){
                if (File.Exists(XXComn.LogFolderPath + XXComn.ExecReportFileName)) File.Delete(XXComn.LogFolderPath + XXComn.ExecReportFileName);
                XXComn.DeleteListFile();
            }


            XXComn.WriteExecReport("R", "", "アーカイブ処理 開始", "start");

            //INPUTパラメータ 検証
            RetStr = argsCheck(args);
            if (!string.IsNullOrEmpty(RetStr)){
                RetVal = -1;
                XXComn.WriteExecReport("E", "", RetStr);
                XXComn.WriteExecReport("R", "", "処理中断", "end");
                return RetVal;
            }
            //テンプレートファイルのチェック
            RetStr = checkTemplateFile();
            if (!string.IsNullOrEmpty(RetStr)){
                RetVal = -1;
                XXComn.WriteExecReport("E", "", RetStr);
                XXComn.WriteExecReport("R", "", "処理中断", "end");
                return RetVal;
            }
            //報告義務対象年の集計対象定義ファイル 取得
            if(ExecMode == ExecModeType.Report){
                RetStr = houkokuSyuukeiDefFileRead();
                if (!string.IsNullOrEmpty(RetStr)){
                    RetVal = -1;
                    XXComn.WriteExecReport("E", "", RetStr);
                    XXComn.WriteExecReport("R", "", "処理中断", "end");
                    return RetVal;
                }
            }

            //報告義務対象年の処理対象ファイルオープン
            if (ExecMode == ExecModeType.Report){
                // One reader and one line buffer are allocated per source CSV name gathered from
                // -sf. This is the only abort path that also deletes the list file.
                CsvSrcReader = new StreamReader[CsvSrcFileNames.Count];
                CsvSrcReaderBuf = new string[CsvSrcFileNames.Count][];
                RetStr = csvFileReadInit();
                if (!string.IsNullOrEmpty(RetStr)){
                    RetVal = -1;
                    XXComn.WriteExecReport("E", "", RetStr);
                    XXComn.WriteExecReport("R", "", "処理中断", "end");
                    XXComn.DeleteListFile();
                    return RetVal;
                }
            }

            // distributeXmlFile updates SuccessList entries by key, so the log list records must
            // be prepared before distribution.
            if (ExecMode == ExecModeType.Normal)setLogListRec(); else setLogListRec_Houkoku();

            // Any exception from distribution, XML generation, folder creation or compression
            // turns into -1 with its message in the report. createLogList and the -d cleanup are
            // then skipped.
            try
            {
                if (ExecMode == ExecModeType.Normal) distributeXmlFile(); else distributeXmlFile_Houkoku();
                if (ExecMode == ExecModeType.Normal) xmlMake(); else xmlMake_Houkoku();

                // 出力パス always ends with a backslash after argsCheck, so the folder name can be
                // appended directly.
                string OutFolderName = 出力パス;
                int DirNameMob;
                if (!string.IsNullOrEmpty(出力フォルダ)){
                    OutFolderName += 出力フォルダ;
                    // An existing folder gets the first free suffix from " (2)" to " (999)".
                    // Example: if "OUT" and "OUT (2)" exist, output goes to "OUT (3)". If all are
                    // taken, the unsuffixed name is kept.
                    if (Directory.Exists(OutFolderName)){
                        for (DirNameMob = 2; DirNameMob < 1000;DirNameMob++){
                            if (!Directory.Exists(OutFolderName + " (" + DirNameMob + ")")) { OutFolderName = OutFolderName + " (" + DirNameMob + ")"; break; }
                        }
                    }
                    // With no 出力フォルダ, output goes straight into 出力パス and no folder is created.
                    Directory.CreateDirectory(OutFolderName);
                }
                // Compression runs unless -z set 圧縮処理フラグ to "false".
                if (圧縮処理フラグ.ToLower() == "true")
                {
                    // Per-institution or per-insurer grouping with a submitter number compresses
                    // each root folder separately. Only the first path segment of each entry is
                    // used, so "A\B" compresses folder "A" into OutFolderName\A.
                    if ((実施機関単位.ToLower() == "true" || 保険者単位.ToLower() == "true") && !string.IsNullOrEmpty(提出元機関番号))
                    {
                        for (DirNameMob = 0; DirNameMob < RootFolderNameList.Count; DirNameMob++)
                        {
                            string stfolderName = RootFolderNameList[DirNameMob].Split(new char[] { '\\' })[0];
                            Directory.CreateDirectory(Path.Combine(OutFolderName, stfolderName));
                            // A new DirectoriesCompression is created for each folder.
                            // ResultCallback receives its thread so start and end are reported.
                            dirCompThread = new DirectoriesCompression(XXComn.Xml_DataFolderPath + stfolderName, Path.Combine(OutFolderName, stfolderName), スレッド数, new CallBack(ResultCallback));
                            dirCompThread.CompressionThread();
                        }
                    }
                    else
                    {
                        // Otherwise the whole data folder is compressed into a single output
                        // location.
                        dirCompThread = new DirectoriesCompression(XXComn.Xml_DataFolderPath, OutFolderName, スレッド数, new CallBack(ResultCallback));
                        dirCompThread.CompressionThread();
                    }
                }
            }
            catch (Exception ex)
            {
                RetVal = -1;
                XXComn.WriteExecReport("E", "", ex.Message);
                XXComn.WriteExecReport("R", "", "処理中断", "end");
                return RetVal;
            }

            //LOGLIST作成
            createLogList();
            // With -d, the source files and folders under the data folder are removed only after a
            // successful run and log list.
            if (圧縮前ファイル削除.ToLower() == "true"){
                deleteFile_Xml_DataFolder();
                deleteDirectory_Xml_DataFolder();
            }
            XXComn.WriteExecReport("R", "", "アーカイブ処理 終了", "end");

            return RetVal;
        }
        /// <summary>
        /// Logs thread start or end by ThreadState. Any other state leaves the prefix empty, so
        /// only "(=name)" is written.
        /// </summary>
        private void ResultCallback(Thread th)
        {
            string stThMessage = "";
            if (th.ThreadState == System.Threading.ThreadState.Running)stThMessage = "アーカイブスレッド開始";
            else if (th.ThreadState == System.Threading.ThreadState.Stopped)stThMessage = "アーカイブスレッド終了";

            XXComn.WriteExecReport("R", "", stThMessage + "(=" + th.Name.ToString() + ")");

        }


        /// <summary>
        /// Returns an empty string on success or a message on the first invalid value.
        /// CsvSrcFileNames and スレッド数 are reset first. defaultParamCheck then applies the defaults,
        /// and the loop over args overwrites them, so command-line values win.
        /// </summary>
        private string argsCheck(string[] args)
        {

            string RetVal = "";

            CsvSrcFileNames = new List<string>();
            スレッド数 = 1;

            defaultParamCheck();
            for (int i = 0; i < args.Length; i++){
                // Only the first argument chooses the mode. Anything other than "実績報告_アーカイブ" means
                // Normal.
                if (i == 0){
                    ExecMode = ExecModeType.Normal;
                    if (args[0] == "実績報告_アーカイブ") ExecMode = ExecModeType.Report;
                }
                // An argument not starting with '-' is skipped. This covers the first argument and
                // every value already consumed by the preceding flag through i + 1.
                if (args[i].IndexOf("-") != 0)
                {
                    // i== 0:　exec.batの共通機能にて付属するため ! Skip.
                }
                else if (args[i] == "-d"){
                    圧縮前ファイル削除 = "true";
                }
                else if (args[i] == "-o1"){
                    実施機関単位 = "true";
                }
                else if (args[i] == "-o2"){
                    保険者単位 = "true";
                }
                else if (args[i] == "-o3"){
                    // -o3 sets the submitter number to a fixed default and replaces it with the
                    // next argument when that is not a flag. Unlike defaultParamCheck, no numeric
                    // check is made here.
                    提出元事業者 = "true";
                    提出元事業者番号 = "5521111111";
                    if (args.Length > (i + 1)){
                        if (args[i + 1].IndexOf("-") != 0)提出元事業者番号 = args[i + 1];
                    }
                }
                else if (args[i] == "-o4"){
                    決済情報ファイル除外 = "true";
                }
                else if (args[i] == "-z"){
                    圧縮処理フラグ = "false";
                }
                else if (args[i] == "-sf"){
                    // -sf collects every following non-flag argument up to the next flag. Clear
                    // makes the command-line list replace any default list instead of extending
                    // it.
                    CsvSrcFileNames.Clear();
                    for (int j = i + 1; j < args.Length; j++){
                        if (args[j].IndexOf("-") == 0)break;
                        CsvSrcFileNames.Add(args[j]);
                    }
                }
                else if (args[i] == "-b"){
                    // Value flags take the next argument only when it does not start with '-'. "-b
                    // -c" therefore leaves 交換種別コード at its default.
                    if (args[i + 1].IndexOf("-") != 0)交換種別コード = args[i + 1];
                }else if (args[i] == "-c"){
                    if (args[i + 1].IndexOf("-") != 0) 同日送信回数 = args[i + 1];
                }
                else if (args[i] == "-e"){
                    if (args[i + 1].IndexOf("-") != 0) 実施区分コード = args[i + 1];
                }
                else if (args[i] == "-f"){
                    if (args[i + 1].IndexOf("-") != 0) 出力フォルダ = args[i + 1];
                }
                else if (args[i] == "-p"){
                    if (args[i + 1].IndexOf("-") != 0) 出力パス = args[i + 1];
                }
                else if (args[i] == "-r")
                {
                    if (args[i + 1].IndexOf("-") != 0) 提出先機関番号 = args[i + 1];
                }
                else if (args[i] == "-s"){
                    if (args[i + 1].IndexOf("-") != 0) 提出元機関番号 = args[i + 1];
                }
                else if (args[i] == "-t"){
                    if (args[i + 1].IndexOf("-") != 0) 提出年月日 = args[i + 1];
                }
                else if (args[i] == "-th")
                {
                    int _th = 0;
                    // A -th value that does not parse as an integer leaves スレッド数 at 1 or its
                    // default value.
                    if (args[i + 1].IndexOf("-") != 0) { if (Int32.TryParse(args[i + 1], out _th)) スレッド数 = _th; }
                }
                else if (args[i] == "-h"){
                    if (args[i + 1].IndexOf("-") != 0) 報告年度 = args[i + 1];
                }
                else if (args[i] == "-tc"){
                    if (args[i + 1].IndexOf("-") != 0) 総ファイル数 = args[i + 1];
                }
                else if (args[i] == "-an"){
                    if (args[i + 1].IndexOf("-") != 0) アーカイブ識別番号 = args[i + 1];
                }
                else if (args[i] == "-ac"){
                    if (args[i + 1].IndexOf("-") != 0) アーカイブ数 = args[i + 1];
                }
               

            }
            // Unset switches become "false" so the later ToLower() comparisons never see null.
            // Without -o3, the submitter number is also cleared.
            if (string.IsNullOrEmpty(実施機関単位)) 実施機関単位 = "false";
            if (string.IsNullOrEmpty(保険者単位))   保険者単位 = "false";
            if (string.IsNullOrEmpty(提出元事業者)) { 提出元事業者 = "false";  提出元事業者番号 = ""; }
            if (string.IsNullOrEmpty(決済情報ファイル除外))   決済情報ファイル除外 = "false";
            
            // 交換種別コード is mandatory and must equal one of the exact strings "1" to "13". "01" is
            // rejected.
            if (string.IsNullOrEmpty(交換種別コード)) { 
                return "交換種別コードが指定されていません。"; 
            }
            else
            {
                if (交換種別コード != "1" && 交換種別コード != "2" && 交換種別コード != "3" && 交換種別コード != "4" && 交換種別コード != "5" && 交換種別コード != "6" && 交換種別コード != "7" && 交換種別コード != "8" && 交換種別コード != "9" && 交換種別コード != "10" && 交換種別コード != "11" && 交換種別コード != "12" && 交換種別コード != "13") 
                {
                    return "パラメータ異常：交換種別コード(=" + 交換種別コード + ")";
                }
            }
            if (string.IsNullOrEmpty(圧縮前ファイル削除)) 圧縮前ファイル削除 = "false";

            // Without -e, the code follows 実行モード: 1, 2 or 3. An explicit value must convert to
            // 1–4.
            if (string.IsNullOrEmpty(実施区分コード)){
                if (XXComn.実行モード == "特定健診_アーカイブ") 実施区分コード = "1";
                else if (XXComn.実行モード == "特定保健指導_アーカイブ")実施区分コード = "2";
                else if (XXComn.実行モード == "実績報告_アーカイブ") 実施区分コード = "3";
            }
            else
            {
                if (XXComn.DecimalConv(実施区分コード) < 1 || XXComn.DecimalConv(実施区分コード) > 4)return "パラメータ異常：実施区分コード(=" + 実施区分コード + ")";
            }

            // 同日送信回数 defaults to "0" and must convert to 0–9. distributeXmlFile inserts it into
            // each file name.
            if (string.IsNullOrEmpty(同日送信回数)){
                同日送信回数 = "0";
            }
            else
            {
                if (XXComn.DecimalConv(同日送信回数) < 0 || XXComn.DecimalConv(同日送信回数) > 9)return "パラメータ異常：同日送信回数(=" + 同日送信回数 + ")"; 
            }
            
            // The default output path is Zip_DataFolderPath. A given path must exist and gets a
            // trailing backslash, so "C:\out" becomes "C:\out\".
            if(string.IsNullOrEmpty(出力パス)){
                出力パス = XXComn.Zip_DataFolderPath;
            }
            else{
                if(Directory.Exists(出力パス) == false)return "パラメータ異常：出力パス(=" + 出力パス + ")";
                if(出力パス.EndsWith(@"\") == false )出力パス += @"\";
            }
            // A missing submission date becomes today as yyyyMMdd. A given one must pass
            // IsDateTime.
            if (string.IsNullOrEmpty(提出年月日)){
                提出年月日 = DateTime.Now.ToString("yyyyMMdd");
            }
            else{
                if (!XXComn.IsDateTime(提出年月日))return "パラメータ異常：提出年月日(=" + 提出年月日 + ")";
            }
            if (string.IsNullOrEmpty(圧縮処理フラグ))圧縮処理フラグ = "true";

            //報告対象年のアーカイブ作成時のチェック
            if (ExecMode == ExecModeType.Report)
            {
                // Report mode requires 報告年度. アーカイブ識別番号 and アーカイブ数 default to "1" and must
                // otherwise convert to 1–99.
                if(string.IsNullOrEmpty(報告年度))return "報告年度が指定されていません。";
            }
            if (ExecMode == ExecModeType.Report)
            {
                if (string.IsNullOrEmpty(アーカイブ識別番号))
                    アーカイブ識別番号 = "1";
                else
                    if (XXComn.DecimalConv(アーカイブ識別番号) <= 0 || XXComn.DecimalConv(アーカイブ識別番号) >= 100) return "パラメータ異常：アーカイブ識別番号(=" + アーカイブ識別番号 + ")";            
            }
            if (ExecMode == ExecModeType.Report)
            {
                if (string.IsNullOrEmpty(アーカイブ数))
                    アーカイブ数 = "1";
                else
                    if (XXComn.DecimalConv(アーカイブ数) <= 0 || XXComn.DecimalConv(アーカイブ数) >= 100) return "パラメータ異常：アーカイブ数(=" + アーカイブ数 + ")";
            }

            return RetVal;
        }
        /// <summary>
        /// Parses the default parameters with the same flag grammar as argsCheck. It runs first, so
        /// every value set here can be overridden on the command line. Unlike argsCheck, it never
        /// sets ExecMode, and it accepts an -o3 value only when IsDecimal passes.
        /// </summary>
        private void defaultParamCheck()
        {
            string[] defaultParams = XXComn.GetDefaultParam();
            for (int i = 0; i < defaultParams.Length; i++){
                if (defaultParams[i].IndexOf("-") != 0)
                {
                    // i== 0:　exec.batの共通機能にて付属するため ! Skip.
                }
                else if (defaultParams[i] == "-d"){
                    圧縮前ファイル削除 = "true";
                }
                else if (defaultParams[i] == "-o1"){
                    実施機関単位 = "true";
                }
                else if (defaultParams[i] == "-o2"){
                    保険者単位 = "true";
                }
                else if (defaultParams[i] == "-o3"){
                    提出元事業者 = "true";
                    提出元事業者番号 = "5521111111";
                    if (defaultParams.Length > (i + 1))
                    {
                        // A non-numeric default submitter value is ignored and the fixed default
                        // number stays.
                        if (defaultParams[i + 1].IndexOf("-") != 0 && XXComn.IsDecimal(defaultParams[i + 1]))提出元事業者番号 = defaultParams[i + 1];
                    }
                }
                else if (defaultParams[i] == "-o4"){
                    決済情報ファイル除外 = "true";
                }
                else if (defaultParams[i] == "-z"){
                    圧縮処理フラグ = "false";
                }
                else if (defaultParams[i] == "-sf"){
                    CsvSrcFileNames.Clear();
                    for (int j = i + 1; j < defaultParams.Length; j++){
                        if (defaultParams[j].IndexOf("-") == 0)break;
                        CsvSrcFileNames.Add(defaultParams[j]);
                    }
                }
                else if (defaultParams[i] == "-b"){
                    if (defaultParams[i + 1].IndexOf("-") != 0)交換種別コード = defaultParams[i + 1];
                }
                else if (defaultParams[i] == "-c"){
                    if (defaultParams[i + 1].IndexOf("-") != 0) 同日送信回数 = defaultParams[i + 1];
                }
                else if (defaultParams[i] == "-e"){
                    if (defaultParams[i + 1].IndexOf("-") != 0) 実施区分コード = defaultParams[i + 1];
                }
                else if (defaultParams[i] == "-f"){
                    if (defaultParams[i + 1].IndexOf("-") != 0) 出力フォルダ = defaultParams[i + 1];
                }
                else if (defaultParams[i] == "-p"){
                    if (defaultParams[i + 1].IndexOf("-") != 0) 出力パス = defaultParams[i + 1];
                }
                else if (defaultParams[i] == "-r"){
                    if (defaultParams[i + 1].IndexOf("-") != 0) 提出先機関番号 = defaultParams[i + 1];
                }
                else if (defaultParams[i] == "-s"){
                    if (defaultParams[i + 1].IndexOf("-") != 0) 提出元機関番号 = defaultParams[i + 1];
                }
                else if (defaultParams[i] == "-t"){
                    if (defaultParams[i + 1].IndexOf("-") != 0) 提出年月日 = defaultParams[i + 1];
                }
                else if (defaultParams[i] == "-th"){
                    int _th = 0;
                    if (defaultParams[i + 1].IndexOf("-") != 0) { if (Int32.TryParse(defaultParams[i + 1], out _th))スレッド数 = _th; }
                }
                else if (defaultParams[i] == "-h"){
                    if (defaultParams[i + 1].IndexOf("-") != 0) 報告年度 = defaultParams[i + 1];
                }
                else if (defaultParams[i] == "-tc"){
                    if (defaultParams[i + 1].IndexOf("-") != 0) 総ファイル数 = defaultParams[i + 1];
                }
                else if (defaultParams[i] == "-an"){
                    if (defaultParams[i + 1].IndexOf("-") != 0) アーカイブ識別番号 = defaultParams[i + 1];
                }
                else if (defaultParams[i] == "-ac"){
                    if (defaultParams[i + 1].IndexOf("-") != 0) アーカイブ数 = defaultParams[i + 1];
                }
            }
        }
#endregion

/**********************************************************************/
/*                                                                    */
/*  　文書種別による振り分け                                          */
/*                                                                    */
/**********************************************************************/
#region "文書種別による振り分け"
        /// <summary>
        /// distributeXmlFile
        /// </summary>
        private void distributeXmlFile()
        {
            // The data prefix "h" and claim prefix "c" change to "g" and "p" in 特定保健指導 mode. The
            // prefixes select source files and also start the names of the moved files.
            string XmlType = "h";
            string claimFilevalue = "c";
            if (XXComn.実行モード == "特定保健指導_アーカイブ")
            {
                XmlType = "g";
                claimFilevalue = "p";
            }

            // Schema files copied into the XSD subfolder of each newly created root folder.
            string[] Xsds ={"datatypes-base_hcgv08.xsd","datatypes_hcgv08.xsd","voc_hcgv08.xsd","narrativeBlock_hcgv08.xsd","ix08_V08.xsd","su08_V08.xsd","cc08_V08.xsd","gc08_V08.xsd","co08_V08.xsd","hc08_V08.xsd","hg08_V08.xsd" };

            // The loop below reads DataFileNameList and ClaimFileNameList, so they must be filled
            // for these prefixes before it runs.
            getFileNameList(XmlType, claimFilevalue);

            // Only root folders created during this call are recorded. A folder that already
            // existed is not added, so it is not compressed per unit in Exec.
            RootFolderNameList = new List<string>();
            int claimIndex;
            string folderName;
            string fileName;
            int dirCount;

            for (int i = 0; i < DataFileNameList.Count; i++)
            {
                //決済情報ファイル有、無の場合に振分け
                claimIndex = ClaimFileNameList.FindIndex(delegate(string e) { return e.Split(new char[] { '_' })[1] == DataFileNameList[i].Split(new char[] { '_' })[1]; });
                // Unless -o4 is set, data files without a matching claim file are skipped and stay
                // where they are.
                if (決済情報ファイル除外.ToLower() != "true" && claimIndex == -1) continue;

                //ルートフォルダ名 作成
                folderName = createRootFolderName(DataFileNameList[i]);
                //証跡フォルダ以下の作成
                if (!Directory.Exists(XXComn.Xml_DataFolderPath + folderName))
                {
                    // A new root gets DATA, CLAIMS and XSD subfolders, and the schemas are copied
                    // in once.
                    Directory.CreateDirectory(XXComn.Xml_DataFolderPath + folderName);
                    Directory.CreateDirectory(XXComn.Xml_DataFolderPath + folderName + @"\DATA");
                    Directory.CreateDirectory(XXComn.Xml_DataFolderPath + folderName + @"\CLAIMS");
                    directoryCopy(XXComn.XSDFolderPath, XXComn.Xml_DataFolderPath + folderName + @"\XSD", Xsds);
                    RootFolderNameList.Add(folderName);
                }
                //DATAフォルダ移動先ファイル名作成
                DirectoryInfo di = new DirectoryInfo(XXComn.Xml_DataFolderPath + folderName + @"\DATA");
                // Numbering continues from the files already in DATA. Two existing files make the
                // next sequence "000003".
                dirCount = di.GetFiles().Length + 1;
                // The body is characters 1–18 of the source name (dropping its one-letter prefix),
                // then 同日送信回数, 実施区分コード and the six-digit sequence. With "0", "1" and sequence 3,
                // the name ends "01000003.xml".
                fileName = DataFileNameList[i].Substring(1, 18) + 同日送信回数 + 実施区分コード + dirCount.ToString("000000") + ".xml";

                // With -o3, the submitter number replaces source characters 1–10, and characters
                // 11–18 are kept.
                if (提出元事業者.ToLower() == "true")
                    fileName = 提出元事業者番号 + DataFileNameList[i].Substring(11, 8) + 同日送信回数 + 実施区分コード + dirCount.ToString("000000") + ".xml";

                //ファイル移動
                string fromDataFileName = XXComn.Xml_DataFolderPath + DataFileNameList[i];
                // The data and claim files share one body and differ only in prefix, so a pair
                // stays matched after the move.
                string toDataFileName = XXComn.Xml_DataFolderPath + folderName + @"\DATA\" + XmlType +fileName;
                // File.Move throws if the destination exists. Exec's catch handler turns that into
                // an aborted run.
                System.IO.File.Move(fromDataFileName, toDataFileName);
                if (決済情報ファイル除外.ToLower() != "true"){
                    string fromClaimFileName = XXComn.Xml_DataFolderPath + ClaimFileNameList[claimIndex];
                    string toClaimFileName = XXComn.Xml_DataFolderPath + folderName + @"\CLAIMS\" + claimFilevalue + fileName;
                    System.IO.File.Move(fromClaimFileName, toClaimFileName);
                }
                // The SuccessList entry with the same key gets the two relative destinations
                // joined by a comma, and this string appears in the log list.
                string key = DataFileNameList[i].Split(new char[] { '_' })[1];
                int j = SuccessList.Key.FindIndex(delegate(string e) { return e == key; });
                if (j >= 0){
                    SuccessList.Comment[j] = folderName + @"\DATA\" + XmlType + fileName + "," + folderName + @"\CLAIMS\" + claimFilevalue + fileName;
                }
            }
        }

#endregion

    }
}
