/*
 * Checks the claim commands 特定健診_決済 and 特定保健指導_決済. Rows laid out on KensinKessaiDef's 45 columns,
 * and 26-field guidance rows, go in. The tests check values in the claim XML, the KsuccessList and
 * KerrorList lines, and execReport.txt for an error row and a warning row. They also check that -d
 * removes the input CSV.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class KessaiTests
    {
        // KensinKessaiDef.csv の 45 列（1 始まり）に値を置く
        static string KKRow(params (int col, string val)[] cells)
        {
            // Every column starts empty. A fixed C0001 person then fills columns 1 to 12 and 27,
            // and the caller's cells go last, so they can override or blank these.
            var f = new string[45];
            for (int i = 0; i < f.Length; i++) f[i] = "";
            foreach (var c in new (int, string)[] { (1, "C0001"), (2, "12345678"), (3, "記号１"), (4, "１２３"), (5, "山田太郎"), (6, "19600401"), (7, "1"), (8, "100-0001"), (9, "東京都千代田区１－１"), (11, "12345678901"), (12, "20270331"), (27, "1") })
                f[c.Item1 - 1] = c.Item2;
            foreach (var c in cells) f[c.col - 1] = c.val;
            return string.Join(",", f);
        }

        /// <summary>
        /// Column 14 holds the cost 1000. In both rows column 45 equals column 42 minus column 43:
        /// 8000 − 1000 = 7000 and 9500 − 2850 = 6650.
        /// </summary>
        static readonly string KK1 = KKRow((13, "2"), (14, "1000"), (26, "1"), (28, "8000"), (39, "1000"), (42, "8000"), (43, "1000"), (45, "7000"));
        /// <summary>
        /// KK2 clears column 3 and gives the 4-digit insurer 1234, which the XML file name pads to
        /// 00001234.
        /// </summary>
        static readonly string KK2 = KKRow((1, "C0002"), (2, "1234"), (3, ""), (5, "鈴木花子"), (7, "2"), (13, "3"), (15, "0.3"), (16, "3"), (18, "0.3"), (26, "2"), (28, "8000"), (29, "1500"), (30, "1"), (39, "2400"), (40, "450"), (42, "9500"), (43, "2850"), (45, "6650"));

        /// <summary>
        /// Column 16 (3000) and the last column (5000) appear as amount and claimAmount in P0001's
        /// XML.
        /// </summary>
        const string SK1 = "P0001,1,1,12345678,記号１,１２３,山田太郎,19600401,1,100-0001,1310000002,98765432109,20270331,12345678901,2,3000,,,20000,0.4,,180,8000,1,3000,5000";
        const string SK2 = "P0002,2,1,87654321,,４５６,鈴木花子,19700515,2,100-0002,1310000002,,,,3,,0.1,,10000,0.4,,,4000,1,400,3600";

        [Fact]
        public void 特定健診_決済_WritesTheClaimXmlAndTheSuccessList()
        {
            using (var b = new Batch())
            {
                b.Write("Temp/Csv_Data/kessai.csv", KK1, KK2);
                // -k and -t give the institution and date in the file name: c, 1310000002,
                // 20261213, 01.
                Assert.Equal(0, b.Run("特定健診_決済", "-f", "kessai.csv", "-k", "1310000002", "-e", "1", "-t", "20261213", "-DeleteLogFile"));

                string x1 = b.Read("Temp/Xml_Data/c13100000022026121301_C0001_12345678.xml");
                Assert.Contains("<insurerNumber root=\"1.2.392.200119.6.101\" extension=\"12345678\" />", x1);
                // Amount is written as six digits with leading zeros, so 1000 becomes 001000;
                // claimAmount is not padded.
                Assert.Contains("<amount value=\"001000\" currency=\"JPY\" />", x1);
                Assert.Contains("<claimAmount value=\"7000\" currency=\"JPY\" />", x1);
                string x2 = b.Read("Temp/Xml_Data/c13100000022026121301_C0002_00001234.xml");
                Assert.Contains("<observation code=\"1\" codeSystem=\"1.2.392.200119.6.1004\" />", x2);
                // A rate of 0.3 is written as 000300, thousandths padded to six digits.
                Assert.Contains("<rate value=\"000300\" />", x2);
                Assert.Equal(new[] { "       C0001,山田太郎", "       C0002,鈴木花子" }, b.Lines("App_Data/Log/KsuccessList.txt"));
            }
        }

        [Fact]
        public void 特定保健指導_決済_WritesTheClaimXmlWithVelraNoArguments()
        {
            using (var b = new Batch())
            {
                b.Write("Temp/Csv_Data/RaldanixKessaiData1.csv", SK1, SK2);
                // -d makes the run delete its input CSV, which the last assert checks.
                Assert.Equal(0, b.Run("特定保健指導_決済", "-d", "-e", "2", "-f", "RaldanixKessaiData1.csv", "-v", "1", "-t", "20261213"));

                string x1 = b.Read("Temp/Xml_Data/p13100000022026121302_P0001_12345678.xml");
                Assert.Contains("<guidanceLevel code=\"1\" />", x1);
                Assert.Contains("<amount value=\"003000\" currency=\"JPY\" />", x1);
                Assert.Contains("<claimAmount value=\"5000\" currency=\"JPY\" />", x1);
                // SK2's rate 0.1 becomes 000100. Its insurer 87654321 already has 8 digits.
                Assert.Contains("<rate value=\"000100\" />", b.Read("Temp/Xml_Data/p13100000022026121302_P0002_87654321.xml"));
                Assert.Equal(new[] { "       P0001,山田太郎", "       P0002,鈴木花子" }, b.Lines("App_Data/Log/KsuccessList.txt"));
                Assert.False(File.Exists(b.P("Temp/Csv_Data/RaldanixKessaiData1.csv")));
            }
        }

        [Fact]
        public void 決済_ErrorAndWarningRows()
        {
            using (var b = new Batch())
            {
                // 保険者番号に数字以外 → 項目異常、-v 0 ならエラーリストへ、XML なし
                b.Write("Temp/Csv_Data/kessai.csv", KK1.Replace("12345678,記号１", "1234567X,記号１"));
                // Exit stays 0 although the row is rejected; -v 0 sends it to KerrorList.txt.
                Assert.Equal(0, b.Run("特定健診_決済", "-f", "kessai.csv", "-k", "1310000002", "-v", "0"));
                string report = b.Read("App_Data/Log/execReport.txt");
                Assert.Contains(",E,       C0001,項目異常：受診者保険者番号(=1234567X) 半角数字以外が含まれています。", report);
                Assert.Equal(new[] { "       C0001,山田太郎" }, b.Lines("App_Data/Log/KerrorList.txt"));
                Assert.Empty(Directory.GetFiles(b.P("Temp/Xml_Data")));

                // 任意項目（被保険者記号）が空 → 警告だけ
                b.Write("Temp/Csv_Data/RaldanixKessaiData1.csv", SK2);
                // There is no -d here, and the row lacks only column 5. Temp/Xml_Data is still
                // empty after the rejected row above, so the single file counted below is P0002's.
                Assert.Equal(0, b.Run("特定保健指導_決済", "-f", "RaldanixKessaiData1.csv", "-e", "2", "-v", "0"));
                report = b.Read("App_Data/Log/execReport.txt");
                Assert.Contains(",W,       P0002,項目欠落：利用者被保険者記号", report);
                // The warning must not carry the required-field wording, which an error for this
                // column would have.
                Assert.DoesNotContain("項目欠落：利用者被保険者記号 必須項目です。", report);
                Assert.Single(Directory.GetFiles(b.P("Temp/Xml_Data")));
            }
        }
    }
}
