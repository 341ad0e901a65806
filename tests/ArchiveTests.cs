/*
 * Drives the built CC2xx.exe through Batch to turn guidance, claim and report CSVs into XML. It
 * then runs the archive commands and opens the resulting zip to check entry names, and the counts
 * and totals in the index and summary XML. Argument errors are checked through the 255 exit code
 * and the line left in execReport.txt. The last test calls KA.KensinArchive in this process
 * instead. That test works in App_Data and Temp one folder above the test executable, so it
 * refuses to start when either already exists and deletes both afterwards.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ArchiveTests
    {
        /// <summary>
        /// Taken once when the class loads and used in every expected archive and entry name.
        /// </summary>
        static readonly string Today = DateTime.Now.ToString("yyyyMMdd");

        /// <summary>
        /// Prepares the two XML kinds the guidance archive packs. The three guidance CSVs go to one
        /// 特定保健指導 run and the claim CSV to one 特定保健指導_決済 run, each with rows G0001 and G0002. Both
        /// runs must exit 0 before any archive runs.
        /// </summary>
        internal static void WriteGuidancePairs(Batch b)
        {
            b.Write("Temp/Csv_Data/RaldanixData1.csv",
                "G0001,12345678,記号１,１２３,山田太郎,19600401,1,100-0001,12345678901,20270331,98765432109,20261201,1310000002,千代田健康クリニック,100-0005,東京都千代田区丸の内２－２,0398765432,1",
                "G0002,87654321,,４５６,鈴木花子,19700515,2,100-0002,,,,20261202,1310000002,千代田健康クリニック,100-0005,東京都千代田区丸の内２－２,0398765432,2");
            b.Write("Temp/Csv_Data/RaldanixData2.csv", "G0001,20261201,1,30,1,85.0,68.5", "G0002,20261202,2,20,2,,55.0");
            b.Write("Temp/Csv_Data/RaldanixData6.csv", "G0001,180,", "G0002,,");
            // In the claim rows, column 23 holds 8000 and 4000 and the last column holds 5000 and
            // 3600.
            b.Write("Temp/Csv_Data/RaldanixKessaiData1.csv",
                "G0001,1,1,12345678,記号１,１２３,山田太郎,19600401,1,100-0001,1310000002,98765432109,20270331,12345678901,2,3000,,,20000,0.4,,180,8000,1,3000,5000",
                "G0002,2,1,87654321,,４５６,鈴木花子,19700515,2,100-0002,1310000002,,,,3,,0.1,,10000,0.4,,,4000,1,400,3600");
            Assert.Equal(0, b.Run("特定保健指導", "-d", "-e", "2", "-f", "RaldanixData1.csv", "RaldanixData2.csv", "RaldanixData6.csv", "-h", "21", "-v", "1"));
            Assert.Equal(0, b.Run("特定保健指導_決済", "-d", "-e", "2", "-f", "RaldanixKessaiData1.csv", "-v", "1"));
        }

        /// <summary>
        /// Single throws unless exactly one entry ends with the suffix, so each call also proves
        /// the file is in the zip exactly once.
        /// </summary>
        static string Entry(ZipArchive zip, string suffix)
        {
            using (var r = new StreamReader(zip.Entries.Single(e => e.FullName.EndsWith(suffix)).Open()))
                return r.ReadToEnd();
        }

        [Fact]
        public void 特定保健指導_アーカイブ_ZipsDataClaimsIndexAndSummary()
        {
            using (var b = new Batch())
            {
                WriteGuidancePairs(b);
                Directory.CreateDirectory(b.P("out"));
                Assert.Equal(0, b.Run("特定保健指導_アーカイブ", "-b", "1", "-d", "-c", "0", "-e", "2", "-p", b.P("out"), "-r", "13999999", "-o3", "1310000001"));

                // The zip and its top folder share this name: the -o3 number, the -r number,
                // today's date, then 0_2.
                string root = "1310000001_13999999_" + Today + "0_2";
                using (var zip = ZipFile.OpenRead(b.P("out/" + root + ".zip")))
                {
                    string ix = Entry(zip, "/ix08_V08.xml");
                    Assert.Contains("<interactionType code=\"1\" />", ix);
                    // Two people, each with a guidance XML and a claim XML, give four records.
                    Assert.Contains("<totalRecordCount value=\"4\" />", ix);
                    string su = Entry(zip, "/su08_V08.xml");
                    Assert.Contains("<totalSubjectCount value=\"2\" />", su);
                    // 12000 is 8000 + 4000 from column 23 of the claim rows, and 8600 is 5000 +
                    // 3600 from their last column.
                    Assert.Contains("<totalCostAmount value=\"12000\" currency=\"JPY\" />", su);
                    Assert.Contains("<totalClaimAmount value=\"8600\" currency=\"JPY\" />", su);
                    var names = zip.Entries.Select(e => e.FullName).OrderBy(n => n).ToArray();
                    // Packed files are renamed with a prefix letter, the -o3 number, today's date
                    // and a serial. The g files go under DATA and the p files under CLAIMS; only
                    // one of each is checked by name.
                    Assert.Contains(root + "/DATA/g1310000001" + Today + "02000001.xml", names);
                    Assert.Contains(root + "/CLAIMS/p1310000001" + Today + "02000002.xml", names);
                }
                // The success list records the packed path with backslash separators even under
                // Mono.
                Assert.Contains(root + "\\CLAIMS\\p1310000001", b.Read("App_Data/Log/successList.txt"));
                Assert.Empty(Directory.GetFileSystemEntries(b.P("Temp/Xml_Data")));   // -d

                // -o1 と -s で機関ごとに分け、-f の出力フォルダの下に置く
                WriteGuidancePairs(b);
                Assert.Equal(0, b.Run("特定保健指導_アーカイブ", "-b", "1", "-d", "-c", "0", "-e", "2", "-p", b.P("out"), "-r", "13999999", "-o1", "-s", "1310000001", "-f", "sub"));
                // With -o1 the zip lands under out/sub in a folder named after the rows'
                // institution number, 1310000002, while its name still starts with the -s number.
                Assert.True(File.Exists(b.P("out/sub/1310000002/1310000001_13999999_" + Today + "0_2.zip")));
            }
        }

        [Fact]
        public void 実績報告_アーカイブ_WritesIndexAndOneSummaryPerRow()
        {
            using (var b = new Batch())
            {
                // This row yields the one checkup XML the report archive packs; the six CSVs below
                // yield its one guidance XML for R0001.
                b.Write("Temp/Csv_Data/houkoku.csv", "R0001,12345678,19600401,1,100-0001,12345678901,20261201,,170.2,65.0,22.5,80.0");
                Assert.Equal(0, b.Run("特定健診_実績報告", "-f", "houkoku.csv", "-k2", "1310000002"));
                b.Write("Temp/Csv_Data/d1.csv", "R0001,12345678,,,,19600401,1,100-0001,,,,20261201,,,,,,1");
                b.Write("Temp/Csv_Data/d2.csv", "R0001,20260601,1,30,1,85.0,68.5");
                b.Write("Temp/Csv_Data/d3.csv", "R0001,,,,");
                b.Write("Temp/Csv_Data/d4.csv", "R0001,20261201,1,1,84.0,67.0,1,2,");
                b.Write("Temp/Csv_Data/d5.csv", "R0001,,,,,,,,,,");
                b.Write("Temp/Csv_Data/d6.csv", "R0001,180,180");
                Assert.Equal(0, b.Run("特定保健指導_実績報告", "-e", "2", "-f", "d1.csv", "d2.csv", "d3.csv", "d4.csv", "d5.csv", "d6.csv", "-h", "22", "-k2", "1310000002"));
                // The first three fields name the summary file asu08_V08_40_74_1. 100 and 90
                // become this and last year's subject counts, giving a change of 10, and 60.0 and
                // 55.6 give the rate change 4.4.
                b.Write("Temp/Csv_Data/syuukei.csv", "40,74,1,100,90,60,50,60.0,55.6,10,12");
                Directory.CreateDirectory(b.P("out"));
                Assert.Equal(0, b.Run("実績報告_アーカイブ", "-b", "7", "-s", "1310000001", "-h", "2026", "-sf", "syuukei.csv", "-p", b.P("out")));

                // The name holds the -s number and the year from -h. The zip must sit directly in
                // out, because no -f is given here.
                using (var zip = ZipFile.OpenRead(b.P("out/1310000001_94899010_202600001_3.zip")))
                {
                    // Two records: one checkup XML and one guidance XML.
                    Assert.Contains("<totalRecordCount value=\"2\" total=\"2\" />", Entry(zip, "/aix08_V08.xml"));
                    string asu = Entry(zip, "/SUMMARY/asu08_V08_40_74_1.xml");
                    Assert.Contains("<totalSubject thisYear=\"100\" lastYear=\"90\" changes=\"10\" />", asu);
                    Assert.Contains("<consultationRate thisYear=\"60.0\" lastYear=\"55.6\" changes=\"4.4\" />", asu);
                    Assert.Single(zip.Entries, e => e.FullName.Contains("/CHECKUP/h"));
                    Assert.Single(zip.Entries, e => e.FullName.Contains("/GUIDANCE/g"));
                }
            }
        }

        [Fact]
        public void アーカイブ_ArgumentErrors()
        {
            using (var b = new Batch())
            {
                // Without -b the run ends with -1, seen here as 255, and the E line has a blank id
                // field.
                Assert.Equal(255, b.Run("特定保健指導_アーカイブ", "-e", "2", "-d"));
                Assert.Contains(",E,            ,交換種別コードが指定されていません。", b.Read("App_Data/Log/execReport.txt"));
                Assert.Equal(255, b.Run("特定保健指導_アーカイブ", "-b", "1", "-p", b.P("no-such-folder"), "-e", "2"));
                Assert.Contains("パラメータ異常：出力パス(=", b.Read("App_Data/Log/execReport.txt"));
            }
        }

        /// <summary>KA.Exec はテスト実行ファイルの隣の ..\App_Data と ..\Temp を使う。</summary>
        [Fact]
        public void KensinArchive_CopiesPairsIntoAFolderNamedWithTheTimeStamp()
        {
            // App_Data and Temp are resolved against the test runner's own folder, not a Batch
            // folder, because KA runs inside this process.
            string up = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), ".."));
            string appData = Path.Combine(up, "App_Data"), temp = Path.Combine(up, "Temp");
            // The finally block deletes these folders outright, so running over existing ones
            // would destroy them.
            Assert.False(Directory.Exists(appData) || Directory.Exists(temp), "テスト用の App_Data/Temp が既にある: " + up);
            try
            {
                foreach (string d in new[] { "XSD/coreschemas", "Defs/Sys", "Xml" }) Directory.CreateDirectory(Path.Combine(appData, d));
                string xml = Path.Combine(temp, "Xml_Data");
                Directory.CreateDirectory(xml);
                // The names follow the 特定健診 output pattern: h or c, institution, date, 01, then
                // the id and the insurer.
                File.WriteAllText(Path.Combine(xml, "h13100000022026121301_K0001_12345678.xml"), "<h/>");
                File.WriteAllText(Path.Combine(xml, "c13100000022026121301_K0001_12345678.xml"), "<c/>");

                using (var ka = new KA.KensinArchive())
                    Assert.Equal(0, ka.Exec(new[] { "特定健診_アーカイブ" }));

                // The folder takes 1310000002 and 20261213 from the file names. The copies keep
                // their content, while their new names drop the id and insurer parts and gain a
                // serial.
                string folder = Path.Combine(xml, "1310000002_99999999_202612130_1");
                Assert.Equal("<h/>", File.ReadAllText(Path.Combine(folder, "DATA", "h131000000220261213" + "0000001.xml")));
                Assert.Equal("<c/>", File.ReadAllText(Path.Combine(folder, "CLAIMS", "c131000000220261213" + "0000001.xml")));
            }
            finally
            {
                if (Directory.Exists(appData)) Directory.Delete(appData, true);
                if (Directory.Exists(temp)) Directory.Delete(temp, true);
            }
        }
    }
}
