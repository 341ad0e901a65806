/*
 * Rearranges report XML files from the data folder into a submitter root folder that holds
 * CHECKUP, GUIDANCE, SUMMARY and XSD subfolders, renaming each file with a running sequence
 * number. SuccessList and ErrorList must be filled first, as setLogListRec_Houkoku does, because
 * distributeXmlFile_Houkoku writes each moved file's new paths into SuccessList.Comment by
 * matching keys. createLogList then writes both lists back out as text. Helper methods build root
 * folder names from instance settings, list input files by header prefix, copy directory trees and
 * empty the data folder. Nested structs hold the aggregate report fields and the parallel-list log
 * record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace DA
{
    public partial class DataArchive : IDisposable
    {
        /// <summary>
        /// Checkup and guidance files are paired by list position: the guidance file at index i is
        /// moved together with the checkup file at index i, and both get the same new name apart
        /// from their header letter.
        /// </summary>
        private void distributeXmlFile_Houkoku()
        {
            //報告情報の特定健康診査結果及び保健指導結果XMLファイルを再配置し
            //データアーカイブに組み込む提出元機関ごとのルートディレクトリを作成する
            //ルートディレクトリ内にCHECKUPとGUIDANCEのディレクトリを作成し、それぞれに結果ファイルを
            //再配置する
            String KekkaFileHeader = "h";
            // Each header serves twice, first as the prefix that selects input files and then as
            // the prefix of the renamed file, so moved files keep their prefix.
            String HoshidoFileHeader = "g";

            // Fills CheckUpFileNameList and GuidanceFileNameList, which the loop below reads, so
            // this call must come first.
            getFileNameList_Houkoku(KekkaFileHeader, HoshidoFileHeader);

            // Reset on each run, so the list holds only the root folders this call actually
            // creates. A root that already existed is reused but not added.
            RootFolderNameList = new List<string>();

            // Only these schema names are copied into a new root's XSD folder. The filtering
            // overload of directoryCopy applies the list at every folder level and skips all other
            // files.
            string[] CopyFileName =
            {
                "datatypes-base_hcgv08.xsd"
                , "datatypes_hcgv08.xsd"
                , "voc_hcgv08.xsd"
                , "narrativeBlock_hcgv08.xsd"
                , "aix08_V08.xsd"
                , "asu08_V08.xsd"
                , "co08_V08.xsd"
                , "hc08_V08.xsd"
                , "hg08_V08.xsd"
            };

            //健診結果ファイルリストをもとにファイルを移動する
            for (int i = 0; i < CheckUpFileNameList.Count; i++)
            {
                // The Houkoku root name is built from instance fields only, not from the file
                // name, so every file in one run goes to the same root.
                string RootFolderName = createRootFolderName_Houkoku(CheckUpFileNameList[i]);

                //ルートフォルダがない場合追加
                if (!Directory.Exists(XXComn.Xml_DataFolderPath + RootFolderName))
                {
                    // The subfolders and schema copy are set up only when the root is first
                    // created. An existing root is used as it stands.
                    Directory.CreateDirectory(XXComn.Xml_DataFolderPath + RootFolderName);
                    Directory.CreateDirectory(XXComn.Xml_DataFolderPath + RootFolderName + "\\CHECKUP");
                    Directory.CreateDirectory(XXComn.Xml_DataFolderPath + RootFolderName + "\\GUIDANCE");
                    Directory.CreateDirectory(XXComn.Xml_DataFolderPath + RootFolderName + "\\SUMMARY");

                    directoryCopy(XXComn.XSDFolderPath, XXComn.Xml_DataFolderPath + RootFolderName + "\\XSD", CopyFileName);
                    
                    RootFolderNameList.Add(RootFolderName);
                }

                DirectoryInfo di = new DirectoryInfo(XXComn.Xml_DataFolderPath + RootFolderName + "\\CHECKUP");
                // The sequence number is the count of files already in CHECKUP plus one. With 3
                // files present, fileNum is 4, written as "000004". Each pass moves one file into
                // CHECKUP, so the count rises by one per file.
                int fileNum = di.GetFiles().Length + 1;

                // Takes the first 8 characters of the third underscore segment, then appends 報告年度,
                // アーカイブ識別番号 padded to 2, 実施区分コード and fileNum. With segment "12345678x.xml", ID "5"
                // and fileNum 4, the result is 12345678 + 報告年度 + "05" + 実施区分コード + "000004.xml". A
                // name with fewer than two underscores, or a segment shorter than 8 characters,
                // throws.
                string renameString =   CheckUpFileNameList[i].Split('_')[2].Substring(0, 8)    //健診実施年月日
                                        + 報告年度
                                        + アーカイブ識別番号.PadLeft(2, '0')
                                        + 実施区分コード
                                        + fileNum.ToString("000000") + ".xml";

                // Moves the file out of the flat data folder into the root's CHECKUP folder.
                // File.Move throws if the target name already exists.
                File.Move(XXComn.Xml_DataFolderPath + CheckUpFileNameList[i], 
                            XXComn.Xml_DataFolderPath + RootFolderName + "\\CHECKUP\\" + KekkaFileHeader + renameString);

                // GuidanceFileNameList must have at least as many entries as the checkup list, or
                // this index throws.
                File.Move(XXComn.Xml_DataFolderPath + GuidanceFileNameList[i],
                            XXComn.Xml_DataFolderPath + RootFolderName + "\\GUIDANCE\\" + HoshidoFileHeader + renameString);

                //成功ログにフォルダ名を追加
                //KEYは受診者番号
                var KEY = CheckUpFileNameList[i].Split('_')[1];

                // The key is the second underscore segment of the checkup file name. Only the
                // first matching log entry is updated. Stored keys were trimmed when loaded, while
                // this segment is used as is.
                int listindex = SuccessList.Key.FindIndex(s => s == KEY);
                if (listindex >= 0)
                {
                    // Replaces the empty Comment with the two new relative paths, joined by a
                    // comma. createLogList writes this as the third column. Keys missing from
                    // SuccessList are moved but not logged.
                    SuccessList.Comment[listindex]  = RootFolderName + "\\CHECKUP\\"
                        + KekkaFileHeader + renameString + ","
                        + RootFolderName + "\\GUIDANCE\\"
                        + HoshidoFileHeader + renameString;
                }
            }
        }

        /// <summary>
        /// The name is built from an optional grouping part ending in a backslash, which makes a
        /// nested folder level in paths, then one source ID, "_", then 提出先機関番号 + "_" unless 交換種別コード
        /// is "10", then 提出年月日 + 同日送信回数 + "_" + 実施区分コード.
        /// </summary>
        private string createRootFolderName(string FileName)
        {
            string rootfoldername = "";

            // Both parts stay empty when their file name segment is too short, and then add
            // nothing to the name.
            string 実施機関番号 = "";
            string ファイル名右 = "";

            string[] FileNameableSplit = FileName.Split('_');
                        
            //実施機関番号
            if (FileNameableSplit[0].Length >= 11)
                実施機関番号 = FileNameableSplit[0].Substring(1, 10);

            //ファイル名3番目の先頭8桁
            if (FileNameableSplit.Length >= 3)
            {
                // A third segment of exactly 8 characters fails this test and leaves ファイル名右 empty.
                if(FileNameableSplit[2].Length >= 9)
                    ファイル名右 = FileNameableSplit[2].Substring(0,8);
            }

            //「提出元機関単位でデータグループ化する」が"true"かつ提出元機関番号が入っている場合
            if (実施機関単位.ToLower() == "true" && !string.IsNullOrEmpty(提出元機関番号))
                rootfoldername += 実施機関番号 + "\\";
            else if (保険者単位.ToLower() == "true" && !string.IsNullOrEmpty(提出元機関番号))
                rootfoldername += ファイル名右 + "\\";

            // Exactly one ID follows. For example, with 実施機関単位 "true", 提出元機関番号 "X" and 提出元事業者 not
            // "true", the first block adds 実施機関番号 + "\\" and the final else adds "X", giving
            // 実施機関番号\X_...
            if (提出元事業者.ToLower() == "true")
                rootfoldername += 提出元事業者番号;
            else if (実施機関単位.ToLower() == "true" && string.IsNullOrEmpty(提出元機関番号))
                rootfoldername += 実施機関番号;
            else if (保険者単位.ToLower() == "true" && string.IsNullOrEmpty(提出元機関番号))
                rootfoldername += ファイル名右;
            else
                rootfoldername += 提出元機関番号;

            rootfoldername += "_";
            
            // The comparison is exact, so "10" with surrounding spaces still adds the destination
            // part.
            if (交換種別コード != "10")
                rootfoldername += 提出先機関番号 + "_";

            rootfoldername += 提出年月日 + 同日送信回数 + "_" + 実施区分コード;

            return rootfoldername;
        }

        /// <summary>
        /// Ignores FileName. The result is 提出元機関番号, the fixed "_94899010" segment, "_" + 報告年度,
        /// "000", the ID padded to at least 2 digits ("7" becomes "07"; "123" stays "123", since
        /// PadLeft never truncates), then "_" + 実施区分コード.
        /// </summary>
        private string createRootFolderName_Houkoku(string FileName)
        {
            string rootfoldername = "";

            rootfoldername += 提出元機関番号;
            //実施機関の保険者番号
            rootfoldername += "_94899010";
            rootfoldername += "_" + 報告年度;
            //報告年度アーカイブ回数
            rootfoldername += "000";
            rootfoldername += アーカイブ識別番号.PadLeft(2, '0');
            rootfoldername += "_" + 実施区分コード;

            return rootfoldername;
        }

        /// <summary>
        /// Lists only top-level files with an .xml extension in any letter case. A name is tested
        /// against the data header first, so a name matching both headers goes only into
        /// DataFileNameList.
        /// </summary>
        private void getFileNameList(string DataFileHeader, string ClaimFileHeader)
        {
            DataFileNameList = new List<string>();
            ClaimFileNameList = new List<string>();

            DirectoryInfo di = new DirectoryInfo(XXComn.Xml_DataFolderPath);
            foreach (FileInfo fi in di.GetFiles())
            {
                if (fi.Extension.ToLower() != ".xml")
                    continue;

                if (fi.Name.IndexOf(DataFileHeader) == 0)
                    DataFileNameList.Add(fi.Name);
                else if (fi.Name.IndexOf(ClaimFileHeader) == 0)
                    ClaimFileNameList.Add(fi.Name);
            }
        }
        /// <summary>
        /// Uses two separate ifs rather than else-if, so a name that starts with both headers would
        /// be put in both lists.
        /// </summary>
        private void getFileNameList_Houkoku(string CheckUpFileHeader, string GuidanceFileHeader)
        {
            CheckUpFileNameList = new List<string>();
            GuidanceFileNameList = new List<string>();

            DirectoryInfo di = new DirectoryInfo(XXComn.Xml_DataFolderPath);

            foreach (FileInfo fi in di.GetFiles())
            {
                if (fi.Extension.ToLower() != ".xml")
                    continue;

                if (fi.Name.IndexOf(CheckUpFileHeader) == 0)
                    CheckUpFileNameList.Add(fi.Name);
                if (fi.Name.IndexOf(GuidanceFileHeader) == 0)
                    GuidanceFileNameList.Add(fi.Name);
            }
        }

        /// <summary>
        /// Deletes only files directly in the data folder. Subfolders are removed separately by
        /// deleteDirectory_Xml_DataFolder.
        /// </summary>
        private void deleteFile_Xml_DataFolder()
        {
            DirectoryInfo di = new DirectoryInfo(XXComn.Xml_DataFolderPath);

            foreach (FileInfo fi in di.GetFiles())
            {
                fi.Delete();
            }
        }
        private void deleteDirectory_Xml_DataFolder()
        {
            DirectoryInfo di = new DirectoryInfo(XXComn.Xml_DataFolderPath);

            foreach (DirectoryInfo di_sub in di.GetDirectories())
            {
                // The recursive delete removes each subfolder with all its contents. Files at the
                // top level are left alone.
                di_sub.Delete(true);
            }
        }

        //ディレクトリを階層以下ごとコピー
        public void directoryCopy(string FromDirectory, string ToDirectory)
        {
            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(ToDirectory))
                Directory.CreateDirectory(ToDirectory);

            //ファイルをコピー
            foreach (string fromFile in Directory.GetFiles(FromDirectory))
            {
                // Overwrite is true, so existing files at the destination are replaced.
                File.Copy(fromFile, ToDirectory + @"\" + Path.GetFileName(fromFile), true);
            }

            //フォルダをコピー
            foreach (string fromDir in Directory.GetDirectories(FromDirectory))
            {
                // Recurses into each subfolder, so the destination mirrors the source tree.
                directoryCopy(fromDir, ToDirectory + @"\" + Path.GetFileName(fromDir));
            }
        }
        //ディレクトリを階層以下ごとコピー（ファイル名指定コピー）
        public void directoryCopy(string FromDirectory, string ToDirectory, string[] CopyFileName)
        {
            if (!Directory.Exists(ToDirectory))
                Directory.CreateDirectory(ToDirectory);

            //ファイルをコピー
            foreach (string fromFile in Directory.GetFiles(FromDirectory))
            {
                for (int i = 0; i < CopyFileName.Length; i++)
                {
                    // The name match is exact and case-sensitive. break stops the scan once a file
                    // has matched.
                    if (Path.GetFileName(fromFile) == CopyFileName[i])
                    {
                        File.Copy(fromFile, ToDirectory + @"\" + Path.GetFileName(fromFile), true);
                        break;
                    }
                }

            }

            //フォルダをコピー
            foreach (string fromDir in Directory.GetDirectories(FromDirectory))
            {
                // Each subfolder is created at the destination even if it holds no listed file,
                // because the recursive call creates ToDirectory first.
                directoryCopy(fromDir, ToDirectory + @"\" + Path.GetFileName(fromDir), CopyFileName);
            }
        }

        //成功ログとエラーログを読み込む
        private void setLogListRec()
        {
            // The lists are created even when no log file exists, so later FindIndex and Add calls
            // work on empty lists.
            SuccessList = new LogListRec();
            SuccessList.Key = new List<string>();
            SuccessList.Name = new List<string>();
            SuccessList.Comment = new List<string>();

            String InputText;
            List<String> tmpSuccessKeyList = new List<string>();

            // The K success log filters the S success log. If K exists, only S lines whose first
            // column appears in K are kept; if K is absent, every S line is kept. For example, K
            // with A and B and S with A and C gives SuccessList = [A].
            bool ksuccessExists = File.Exists(XXComn.LogFolderPath + XXComn.KsuccessListFileName);

            //成功ログ探索
            if (ksuccessExists)
            {
                using (StreamReader sr = new StreamReader(XXComn.LogFolderPath + XXComn.KsuccessListFileName
                                                              , Encoding.GetEncoding("Shift-Jis")))
                {

                    while ((InputText = sr.ReadLine()) != null)
                    {
                        if (string.IsNullOrEmpty(InputText))
                        {
                            continue;
                        }

                        var splitstring = InputText.Split(',');

                        // Lines with fewer than two comma-separated fields are skipped.
                        if (splitstring.Length < 2)
                            continue;

                        tmpSuccessKeyList.Add(splitstring[0]);
                    }
                }

                //古いログを削除
                File.Delete(XXComn.LogFolderPath + XXComn.KsuccessListFileName);
            }


            // Each log file is deleted after it is read, so a second call finds no files and
            // yields empty lists.
            if (File.Exists(XXComn.LogFolderPath + XXComn.SsuccessListFileName))
            {
                using (StreamReader sr = new StreamReader(XXComn.LogFolderPath + XXComn.SsuccessListFileName
                                                              , Encoding.GetEncoding("Shift-Jis")))
                {
                    
                    while ((InputText = sr.ReadLine()) != null)
                    {
                        if (string.IsNullOrEmpty(InputText))
                        {
                            continue;
                        }

                        var splitstring = InputText.Split(',');

                        if (splitstring.Length < 2)
                            continue;

                        bool exist = false;

                        if (ksuccessExists)
                        {
                            if (tmpSuccessKeyList.FindIndex(s => s == splitstring[0]) >= 0)
                                exist = true;
                        }
                        else
                            exist = true;

                        if (exist)
                        {
                            // Comment starts empty for each entry and is filled later by the
                            // distribution step.
                            SuccessList.Key.Add(splitstring[0].Trim());
                            SuccessList.Name.Add(splitstring[1]);
                            SuccessList.Comment.Add("");
                        }
                    }
                }

                //古いログを削除
                File.Delete(XXComn.LogFolderPath + XXComn.SsuccessListFileName);
            }

            //エラーログ
            ErrorList = new LogListRec();
            ErrorList.Key = new List<string>();
            ErrorList.Name = new List<string>();
            ErrorList.Comment = new List<string>();

            // Every valid S error line is added, including duplicate keys within that file.
            if (File.Exists(XXComn.LogFolderPath + XXComn.SerrorListFileName))
            {
                using (StreamReader sr = new StreamReader(XXComn.LogFolderPath + XXComn.SerrorListFileName
                                                              , Encoding.GetEncoding("Shift-Jis")))
                {
                    while ((InputText = sr.ReadLine()) != null)
                    {
                        if (string.IsNullOrEmpty(InputText))
                        {
                            continue;
                        }

                        var splitstring = InputText.Split(',');

                        if (splitstring.Length < 2)
                            continue;

                        ErrorList.Key.Add(splitstring[0].Trim());
                        ErrorList.Name.Add(splitstring[1]);
                        ErrorList.Comment.Add("");
                    }
                }

                //古いログを削除
                File.Delete(XXComn.LogFolderPath + XXComn.SerrorListFileName);
            }

            if (File.Exists(XXComn.LogFolderPath + XXComn.KerrorListFileName))
            {
                using (StreamReader sr = new StreamReader(XXComn.LogFolderPath + XXComn.KerrorListFileName
                                                              , Encoding.GetEncoding("Shift-Jis")))
                {
                    while ((InputText = sr.ReadLine()) != null)
                    {
                        if (string.IsNullOrEmpty(InputText))
                        {
                            continue;
                        }

                        var splitstring = InputText.Split(',');

                        if (splitstring.Length < 2)
                            continue;

                        // A K error line is added only if its raw first column does not match a
                        // key already loaded. The stored keys are trimmed, so a key written with
                        // spaces around it is added again.
                        if (ErrorList.Key.FindIndex(s => s == splitstring[0]) == -1)
                        {
                            ErrorList.Key.Add(splitstring[0].Trim());
                            ErrorList.Name.Add(splitstring[1]);
                            ErrorList.Comment.Add("");
                        }
                    }
                }

                //古いログを削除
                File.Delete(XXComn.LogFolderPath + XXComn.KerrorListFileName);
            }
        }

        
        /// <summary>
        /// Follows the same scheme as setLogListRec using the H files. Success file 2 filters
        /// success file 1, error file 1 is taken whole, and error file 2 adds only keys not already
        /// present. Each file is deleted after reading.
        /// </summary>
        private void setLogListRec_Houkoku()
        {
            SuccessList = new LogListRec();
            SuccessList.Key = new List<string>();
            SuccessList.Name = new List<string>();
            SuccessList.Comment = new List<string>();

            String InputText;
            List<String> tmpSuccessKeyList = new List<string>();

            // If file 2 is absent, every entry in file 1 is kept.
            bool hsuccess2Exists = File.Exists(XXComn.LogFolderPath + XXComn.HsuccessListFileName2);

            //成功ログ探索
            if (hsuccess2Exists)
            {
                using (StreamReader sr = new StreamReader(XXComn.LogFolderPath + XXComn.HsuccessListFileName2
                                                              , Encoding.GetEncoding("Shift-Jis")))
                {

                    while ((InputText = sr.ReadLine()) != null)
                    {
                        if (string.IsNullOrEmpty(InputText))
                        {
                            continue;
                        }

                        var splitstring = InputText.Split(',');

                        if (splitstring.Length < 2)
                            continue;

                        tmpSuccessKeyList.Add(splitstring[0]);
                    }
                }

                //古いログを削除
                File.Delete(XXComn.LogFolderPath + XXComn.HsuccessListFileName2);
            }


            if (File.Exists(XXComn.LogFolderPath + XXComn.HsuccessListFileName1))
            {
                using (StreamReader sr = new StreamReader(XXComn.LogFolderPath + XXComn.HsuccessListFileName1
                                                              , Encoding.GetEncoding("Shift-Jis")))
                {
                    
                    while ((InputText = sr.ReadLine()) != null)
                    {
                        if (string.IsNullOrEmpty(InputText))
                        {
                            continue;
                        }

                        var splitstring = InputText.Split(',');

                        if (splitstring.Length < 2)
                            continue;

                        bool exist = false;

                        if (hsuccess2Exists)
                        {
                            if (tmpSuccessKeyList.FindIndex(s => s == splitstring[0]) >= 0)
                                exist = true;
                        }
                        else
                            exist = true;

                        if (exist)
                        {
                            SuccessList.Key.Add(splitstring[0].Trim());
                            SuccessList.Name.Add(splitstring[1]);
                            SuccessList.Comment.Add("");
                        }
                    }
                }

                //古いログを削除
                File.Delete(XXComn.LogFolderPath + XXComn.HsuccessListFileName1);
            }

            //エラーログ
            ErrorList = new LogListRec();
            ErrorList.Key = new List<string>();
            ErrorList.Name = new List<string>();
            ErrorList.Comment = new List<string>();

            if (File.Exists(XXComn.LogFolderPath + XXComn.HerrorListFileName1))
            {
                using (StreamReader sr = new StreamReader(XXComn.LogFolderPath + XXComn.HerrorListFileName1
                                                              , Encoding.GetEncoding("Shift-Jis")))
                {
                    while ((InputText = sr.ReadLine()) != null)
                    {
                        if (string.IsNullOrEmpty(InputText))
                        {
                            continue;
                        }

                        var splitstring = InputText.Split(',');

                        if (splitstring.Length < 2)
                            continue;

                        ErrorList.Key.Add(splitstring[0].Trim());
                        ErrorList.Name.Add(splitstring[1]);
                        ErrorList.Comment.Add("");
                    }
                }

                //古いログを削除
                File.Delete(XXComn.LogFolderPath + XXComn.HerrorListFileName1);
            }

            if (File.Exists(XXComn.LogFolderPath + XXComn.HerrorListFileName2))
            {
                using (StreamReader sr = new StreamReader(XXComn.LogFolderPath + XXComn.HerrorListFileName2
                                                              , Encoding.GetEncoding("Shift-Jis")))
                {
                    while ((InputText = sr.ReadLine()) != null)
                    {
                        if (string.IsNullOrEmpty(InputText))
                        {
                            continue;
                        }

                        var splitstring = InputText.Split(',');

                        if (splitstring.Length < 2)
                            continue;

                        // Duplicate keys are checked against entries from error file 1 and earlier
                        // lines of this file.
                        if (ErrorList.Key.FindIndex(s => s == splitstring[0]) == -1)
                        {
                            ErrorList.Key.Add(splitstring[0].Trim());
                            ErrorList.Name.Add(splitstring[1]);
                            ErrorList.Comment.Add("");
                        }
                    }
                }

                //古いログを削除
                File.Delete(XXComn.LogFolderPath + XXComn.HerrorListFileName2);
            }
        }

        /// <summary>
        /// Writes SuccessList as key, name and comment lines, and ErrorList as key and name lines.
        /// Each file is overwritten in Shift-JIS. The loops index Name and Comment by Key's count,
        /// so the parallel lists must be the same length.
        /// </summary>
        private void createLogList()
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < SuccessList.Key.Count; i++)
            {
                // The key is right-aligned in 12 characters. Longer keys are written in full,
                // without truncation.
                sb.Append(SuccessList.Key[i].PadLeft(12, ' ')).Append(",");
                // The name is padded on the right to 20 characters with the ideographic space
                // U+3000. Longer names are left as they are.
                sb.Append(SuccessList.Name[i].PadRight(20,'　')).Append(",");
                sb.Append(SuccessList.Comment[i]).Append(Environment.NewLine);
            }
            
            File.WriteAllText(XXComn.LogFolderPath + XXComn.SuccessListFileName, sb.ToString(), Encoding.GetEncoding("Shift-Jis"));

            sb = new StringBuilder();

            for (int i = 0; i < ErrorList.Key.Count; i++)
            {
                sb.Append(ErrorList.Key[i].PadLeft(12, ' ')).Append(",");
                sb.Append(ErrorList.Name[i]).Append(Environment.NewLine);
            }

            File.WriteAllText(XXComn.LogFolderPath + XXComn.ErrorListFileName, sb.ToString(), Encoding.GetEncoding("Shift-Jis"));
        }

        #region 構造体
        private struct IxDataRec
        {
            public String 提出元機関番号;
            public String 提出先機関番号;
            /// <summary>
            /// Unlike the other record fields, this count is a Decimal rather than a String.
            /// </summary>
            public Decimal 総ファイル数;
        }
        private struct AixDataRec
        {
            public String 提出元機関番号;
            public String 提出先機関番号;
            public Decimal ファイル数;
        }
        /// <summary>
        /// Groups an age range and sex with sub-records for each aggregate section. All their
        /// values are held as strings.
        /// </summary>
        private struct AsuDataRec
        {
            public String 年齢範囲下限;
            public String 年齢範囲上限;
            public String 性別;

            public AsuTotalDataRec 全体;
            public AsuMetabolicDataRec 内臓脂肪症候群;
            public AsuMedicationDataRec 服薬中の者;
            public AsuReductionRateHighRiskDataRec 内臓脂肪症候群該当者減少率;
            public AsuReductionRateMiddleRiskDataRec 内臓脂肪症候群予備群減少率;
            public AsuReductionRateGuidanceDataRec 保健指導対象者減少率;
            public AsuHealthGuidanceDataRec 保健指導;
        }
        private struct AsuTotalDataRec
        {
            public String 特定健康診査対象者数;
            public String 特定健康診査の対象となる被扶養者の数;
            public String 被扶養者中受診券を配布した者の数;
            public String 特定健康診査受診者数;
            public String 健診受診率;
            public String 評価対象者数;
        }
        private struct AsuMetabolicDataRec
        {
            public String 該当者数;
            public String 該当者割合;
            public String 予備群者数;
            public String 予備群者割合;
        }
        private struct AsuMedicationDataRec
        {
            public String 高血圧症薬剤服用者数;
            public String 高血圧症薬剤服用者割合;
            public String 脂質異常症薬剤服用者数;
            public String 脂質異常症薬剤服用者割合;
            public String 糖尿病薬剤服用者数;
            public String 糖尿病薬剤服用者割合;
        }
        private struct AsuReductionRateHighRiskDataRec
        {
            public String 昨年度該当者数;
            public String 今年度予備群数;
            public String 今年度予備群割合;
            public String 昨年度該当者中今年度該当者数;
            public String 昨年度該当者中今年度予備群数;
            public String 減少率;
            public String 非該当移行者数;   // 非該当へ移行した数 (movedToNoRiskGroup)
            public String 非該当移行者割合;   // 同割合 (movedToNoRiskGroupRate)
        }

        private struct AsuReductionRateMiddleRiskDataRec
        {
            public String 昨年度予備群数;
            public String 昨年度予備群中今年度非該当者数;
            public String 減少率;
            public String 非該当移行者数;   // 非該当へ移行した数 (movedToNoRiskGroup)
            public String 非該当移行者割合;   // 同割合 (movedToNoRiskGroupRate)
        }

        private struct AsuReductionRateGuidanceDataRec
        {
            public String 昨年度対象者数;
            public String 昨年度対象者中今年度非対象者数;
            public String 対象者減少率;
            public String 昨年度利用者数;
            public String 昨年度利用者中今年度非対象者数;
            public String 保健指導による対象者減少率;
        }

        private struct AsuHealthGuidanceDataRec
        {
            public String 積極的支援対象者数;
            public String 積極的支援対象者割合;
            public String 積極的支援服薬除外者数;
            public String 積極的支援利用者数;
            public String 積極的支援利用者割合;
            public String 積極的支援終了者数;
            public String 積極的支援終了者割合;
            public String 動機付け支援対象者数;
            public String 動機付け支援対象者割合;
            public String 動機付け支援服薬除外者数;
            public String 動機付け支援利用者数;
            public String 動機付け支援利用者割合;
            public String 動機付け支援終了者数;
            public String 動機付け支援終了者割合;
            public String 対象者小計;
            public String 終了者小計;
            public String 終了者小計割合;
        }


        /// <summary>
        /// Three parallel lists where index i across Key, Name and Comment forms one log entry.
        /// Every add site appends to all three together, so their counts stay equal.
        /// </summary>
        struct LogListRec
        {
            public List<String> Key;
            public List<String> Name;
            public List<String> Comment;
        }


        //報告情報集計用構造体
        private struct HoukokuSyuukeiDefRec
        {
            public int FileNo;
            public List<HoukokuSyuukeiDefListRec> Item;
        }

        private struct HoukokuSyuukeiDefListRec
        {
            /// <summary>
            /// One column definition: its column number, section code, and XML item code and name.
            /// </summary>
            public int ColNo;
            public string SectionCode;
            public string XmlItemCode;
            public string XmlItemName;
        }

        #endregion
    }
}
