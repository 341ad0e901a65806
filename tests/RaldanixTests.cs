/*
 * Runs the 特定保健指導 batch jobs against CSV files written into a temporary Batch workspace, then
 * checks the XML files, log lists and execution report they leave behind. WriteType21 and Args21
 * build the shared type 21 input: the first row of the second data file changes per test, while
 * the other rows and files stay fixed. Each test opens its own Batch in a using block, so it is
 * disposed even when an assertion fails.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class RaldanixTests
    {
        /// <summary>
        /// Rows for the first input file; the second row leaves its third, ninth, tenth and
        /// eleventh columns empty.
        /// </summary>
        static readonly string[] Data1 =
        {
            "G0001,12345678,記号１,１２３,山田太郎,19600401,1,100-0001,12345678901,20270331,98765432109,20261201,1310000002,千代田健康クリニック,100-0005,東京都千代田区丸の内２－２,0398765432,1",
            "G0002,87654321,,４５６,鈴木花子,19700515,2,100-0002,,,,20261202,1310000002,千代田健康クリニック,100-0005,東京都千代田区丸の内２－２,0398765432,2",
        };

        /// <summary>
        /// Writes the three files that Args21 names after -f, in the same order; data2First becomes
        /// the G0001 row of the second file, so a test can blank one of its fields.
        /// </summary>
        static void WriteType21(Batch b, string data2First)
        {
            b.Write("Temp/Csv_Data/RaldanixData1.csv", Data1);
            b.Write("Temp/Csv_Data/RaldanixData2.csv", data2First, "G0002,20261202,2,20,2,,55.0");
            b.Write("Temp/Csv_Data/RaldanixData6.csv", "G0001,180,", "G0002,,");
        }

        /// <summary>
        /// The -f list must match the file names written by WriteType21; v is passed after -v, and
        /// the tests use 1 and 0.
        /// </summary>
        static string[] Args21(string v) =>
            new[] { "特定保健指導", "-d", "-e", "2", "-f", "RaldanixData1.csv", "RaldanixData2.csv", "RaldanixData6.csv", "-h", "21", "-v", v };

        [Fact]
        public void 特定保健指導_Type21WithVelraNoArguments()
        {
            using (var b = new Batch())
            {
                WriteType21(b, "G0001,20261201,1,30,1,85.0,68.5");
                Assert.Equal(0, b.Run(Args21("1")));

                // The expected name joins the institution number from the Data1 row, today's date,
                // 02 and the member's first two columns, giving g1310000002 + yyyyMMdd +
                // 02_G0001_12345678.xml.
                string x = b.Read("Temp/Xml_Data/g1310000002" + System.DateTime.Now.ToString("yyyyMMdd") + "02_G0001_12345678.xml");
                Assert.Contains("<id root=\"1.2.392.200119.6.205\" extension=\"１２３\" />", x);
                Assert.Contains("<value xsi:type=\"CD\" code=\"1\" codeSystem=\"1.2.392.200119.6.3005\" />", x);   // 90010
                Assert.Contains("<width value=\"30\" unit=\"min\" />", x);                                           // 90030
                Assert.Contains("<value xsi:type=\"PQ\" value=\"68.5\" unit=\"kg\" />", x);
                Assert.Contains("<value xsi:type=\"INT\" value=\"180\" />", x);                                      // 90070
                // Both members reach the success list, each key padded with seven leading spaces.
                Assert.Equal(new[] { "       G0001,山田太郎", "       G0002,鈴木花子" }, b.Lines("App_Data/Log/SsuccessList.txt"));
                // The input file no longer exists, which is the effect expected from the -d switch
                // in Args21.
                Assert.False(File.Exists(b.P("Temp/Csv_Data/RaldanixData1.csv")));   // -d
            }
        }

        [Fact]
        public void 特定保健指導_実績報告_Type22WithXcSetting()
        {
            using (var b = new Batch())
            {
                // Type 22 takes six input files, and d1 leaves the institution columns empty; the
                // output name below carries the -k2 number and the -t date instead.
                b.Write("Temp/Csv_Data/d1.csv", "H0001,12345678,,,,19600401,1,100-0001,,,,20261201,,,,,,1");
                b.Write("Temp/Csv_Data/d2.csv", "H0001,20260601,1,30,1,85.0,68.5");
                b.Write("Temp/Csv_Data/d3.csv", "H0001,,,,");
                b.Write("Temp/Csv_Data/d4.csv", "H0001,20261201,1,1,84.0,67.0,1,2,");
                b.Write("Temp/Csv_Data/d5.csv", "H0001,,,,,,,,,,");
                b.Write("Temp/Csv_Data/d6.csv", "H0001,180,180");
                Assert.Equal(0, b.Run("特定保健指導_実績報告", "-e", "2", "-f", "d1.csv", "d2.csv", "d3.csv", "d4.csv", "d5.csv", "d6.csv", "-h", "22", "-k2", "1310000002", "-t", "20261213"));

                string x = b.Read("Temp/Xml_Data/g13100000022026121302_H0001_12345678.xml");
                // No input file holds this name, so it is filled in from elsewhere by the -k2
                // number.
                Assert.Contains("<name>千代田健康クリニック</name>", x);
                // The weight is 67.0 from d4.csv, not the 68.5 in d2.csv.
                Assert.Contains("<value xsi:type=\"PQ\" value=\"67.0\" unit=\"kg\" />", x);   // 90060
                Assert.Contains("H0001", b.Read("App_Data/Log/HsuccessListFileName2.txt"));
            }
        }

        [Fact]
        public void 特定保健指導_MissingRequiredItemIsAnErrorWhenTheLevelIsFilled()
        {
            using (var b = new Batch())
            {
                // 初回面接の実施日付（◎）が空、保健指導レベル 1020000001 は入力済み
                WriteType21(b, "G0001,,1,30,1,85.0,68.5");
                // The exit code stays 0 even though one member fails; the failure shows up only in
                // the log files.
                Assert.Equal(0, b.Run(Args21("0")));

                Assert.Contains(",E,       G0001,項目欠落：1022000011 初回面接の実施日付 必須項目です。", b.Read("App_Data/Log/execReport.txt"));
                Assert.Equal(new[] { "       G0001,山田太郎" }, b.Lines("App_Data/Log/SerrorList.txt"));
                Assert.Single(Directory.GetFiles(b.P("Temp/Xml_Data")));   // G0002 だけ
            }
        }
    }
}
