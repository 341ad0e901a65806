/*
 * Runs 特定健診 and 特定健診_実績報告 on Shift_JIS CSVs through Batch. The tests check the XML each row
 * becomes, the success and error lists, and the execReport.txt lines for a bad birth date and for
 * a missing KC_Setting.xml.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class KensinTests
    {
        /// <summary>
        /// These are 17-field checkup rows. Person2 has a 4-digit insurer number and leaves fields
        /// 3, 10 and 11 empty.
        /// </summary>
        const string Person1 = "K0001,12345678,記号１,１２３,山田太郎,19600401,1,100-0001,東京都千代田区１－１,12345678901,20270331,20261201,,170.25,65.0,22.5,80.0";
        const string Person2 = "K0002,1234,,４５６,鈴木花子,19700515,2,100-0002,東京都港区２－２,,,20261202,,155.0,50.0,20.8,72.5";

        [Fact]
        public void 特定健診_WritesOneXmlPerLineAndTheSuccessList()
        {
            using (var b = new Batch())
            {
                b.Write("Temp/Csv_Data/kensin.csv", Person1, Person2);
                // The -k2 number and the -t date go into each XML name: h, 1310000002, 20261213,
                // 01, then the id and the insurer.
                Assert.Equal(0, b.Run("特定健診", "-f", "kensin.csv", "-k1", "1310000001", "-k2", "1310000002", "-t", "20261213", "-m", "r", "-DeleteLogFile"));

                string x1 = b.Read("Temp/Xml_Data/h13100000022026121301_K0001_12345678.xml");
                Assert.Contains("<id root=\"1.2.392.200119.6.101\" extension=\"12345678\" />", x1);
                Assert.Contains("<id root=\"1.2.392.200119.6.102\" extension=\"1310000001\" />", x1);
                // Neither institution name is in the CSV row, so both come from the copied
                // App_Data.
                Assert.Contains("<name>東京健診センター</name>", x1);
                Assert.Contains("<name>千代田健康クリニック</name>", x1);
                // The height 170.25 is written with one decimal, as 170.3.
                Assert.Contains("<value xsi:type=\"PQ\" value=\"170.3\" unit=\"cm\" />", x1);
                // 保険者番号は 8 桁に 0 詰めされてファイル名に入る
                Assert.True(File.Exists(b.P("Temp/Xml_Data/h13100000022026121301_K0002_00001234.xml")));
                // Each success line is the id right-aligned in 12 characters, then a comma and the
                // name; K0001 gets 7 leading spaces.
                Assert.Equal(new[] { "       K0001,山田太郎", "       K0002,鈴木花子" },
                    b.Lines("App_Data/Log/SsuccessList.txt"));
            }
        }

        [Fact]
        public void 特定健診_実績報告_UsesXcSettingAndTheReportLists()
        {
            using (var b = new Batch())
            {
                // A 12-field report row whose eighth field is empty.
                b.Write("Temp/Csv_Data/houkoku.csv", "R0001,12345678,19600401,1,100-0001,12345678901,20261201,,170.2,65.0,22.5,80.0");
                Assert.Equal(0, b.Run("特定健診_実績報告", "-f", "houkoku.csv", "-k2", "1310000002", "-t", "20261213"));

                string x = b.Read("Temp/Xml_Data/h13100000022026121301_R0001_12345678.xml");
                Assert.Contains("<name>千代田健康クリニック</name>", x);
                // This command writes the institution name but no telecom element.
                Assert.DoesNotContain("<telecom", x);
                // The height 170.2 already has one decimal and is written unchanged.
                Assert.Contains("value=\"170.2\"", x);
                Assert.Contains("R0001", b.Read("App_Data/Log/HsuccessListFileName1.txt"));
            }
        }

        [Fact]
        public void 特定健診_ErrorPaths()
        {
            using (var b = new Batch())
            {
                // 生年月日が日付でない → E 行、-v 0 ならエラーリストに入り XML は作られない
                b.Write("Temp/Csv_Data/bad.csv", Person1.Replace("19600401", "19601301"));
                // The bad row still leaves exit code 0. With -v 0 it goes to SerrorList.txt, and
                // no XML is written for it.
                Assert.Equal(0, b.Run("特定健診", "-f", "bad.csv", "-k2", "1310000002", "-v", "0"));
                // Report lines are a comma, the level E or W, a comma, the id right-aligned in 12
                // characters, a comma and the message.
                Assert.Contains(",E,       K0001,項目異常：受診者生年月日(=19601301) 日付が不正です。", b.Read("App_Data/Log/execReport.txt"));
                Assert.Contains("K0001", b.Read("App_Data/Log/SerrorList.txt"));
                Assert.Empty(Directory.GetFiles(b.P("Temp/Xml_Data")));

                // 設定ファイルがない → -1 と理由
                File.Delete(b.P("App_Data/Defs/KC_Setting.xml"));
                b.Write("Temp/Csv_Data/kensin.csv", Person1);
                Assert.Equal(255, b.Run("特定健診", "-f", "kensin.csv", "-k2", "1310000002"));
                Assert.Contains("KC_Setting.xml ファイルがありません。", b.Read("App_Data/Log/execReport.txt"));
            }
        }
    }
}
