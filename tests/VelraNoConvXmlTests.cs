/*
 * Drives the VelraNo XML conversion screen through Ui to turn a CSV into a zip archive, and edits
 * the XML mapping master before a conversion. InputRow builds a 60-column row with fixed values at
 * the column positions noted below. Convert queues the steps that fill in the screen, confirm the
 * prompt and wait for the exec form's finished text. DataXml joins the text of every /DATA/ entry
 * in the resulting zip, so tests can check the generated XML with plain string searches.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    [Collection("VelraNo")]
    public class VelraNoConvXmlTests
    {
        // 入力 CSV の列（RaldanixXmlItem_21.xml の CSVNO）: 0-15 基本情報、16 1020000001、17-24 初回面接と集計、47-59 決済
        public static string InputRow(string no, string name, string sex, string firstDate)
        {
            // Starts from 60 empty fields so that unused columns stay present but empty; head has
            // 12 values, so columns 12 to 15 stay empty.
            var f = Enumerable.Repeat("", 60).ToArray();
            string[] head = { "1234" + no, "記号", "番号" + no, name, "19600401", sex, "100-0001", "", "", "", "20261201", "1310000002" };
            head.CopyTo(f, 0);
            // firstDate lands in column 17; an empty value makes that row fail the required item
            // check, as the first UI conversion test shows.
            string[] body = { "積極的支援", firstDate, "1", "30", "1", "85.0", "68.5", "180", "" };
            body.CopyTo(f, 16);
            string[] kessai = { "1", "2", "3000", "", "", "20000", "0.4", "", "180", "8000", "1", "3000", "5000" };
            kessai.CopyTo(f, 47);
            // No quoting is added, so no value may contain a comma.
            return string.Join(",", f);
        }

        /// <summary>frmConvXml から変換を流し、終了表示を返す手順を足す。</summary>
        public static Ui Convert(Ui ui, string input, string outDir, Action<string> state)
        {
            return ui.Then(() =>
              {
                  Ui.Get<Button>(ui.Menu, "fkmBtnXmlConv").PerformClick();
                  Form conv = ui.Menu.MdiChildren.Single();
                  Ui.Get<Label>(conv, "lblInFilePath").Text = input;
                  Ui.Get<Label>(conv, "lblOutFilePath").Text = outDir;
                  Ui.Get<CheckBox>(conv, "chkItemCheck").Checked = true;
                  Ui.Get<CheckBox>(conv, "chkDaikou").Checked = true;
                  Ui.Call(conv, "tsbtnF06_Click");
              })
              .Answer(m => Assert.Equal("XML変換を行いますか？", m))
              .Until(() =>
              {
                  var exec = Application.OpenForms.OfType<VelraNo.frmConvXmlExec>().FirstOrDefault();
                  // Uses StartsWith because, when rows fail, the finished text goes on with a
                  // second line that points at the error file.
                  if (exec == null || !Ui.Get<Label>(exec, "lblState").Text.StartsWith("変換処理が終了しました")) return false;
                  state(Ui.Get<Label>(exec, "lblState").Text);
                  exec.Close();
                  return true;
              });
        }

        /// <summary>
        /// Opens the zip read-only and joins the text of each entry whose path contains /DATA/,
        /// separated by newlines.
        /// </summary>
        static string DataXml(string zipPath)
        {
            using (var zip = ZipFile.OpenRead(zipPath))
                return string.Join("\n", zip.Entries.Where(e => e.FullName.Contains("/DATA/")).Select(e => new StreamReader(e.Open()).ReadToEnd()));
        }

        [Fact]
        public void CsvToXml_ConvertsGoodRowsIntoTheArchiveAndListsTheBadRow()
        {
            var ui = new Ui();
            string inDir = Directory.CreateDirectory(Path.Combine(ui.AppData, "in")).FullName;
            string outDir = Directory.CreateDirectory(Path.Combine(ui.AppData, "out")).FullName;
            string input = Path.Combine(inDir, "input.csv");
            // Written in Shift JIS with CRLF line endings: a header line, four rows and a trailing
            // CRLF.
            File.WriteAllText(input, string.Join("\r\n", new[]
            {
                "header",
                InputRow("1", "山田太郎", "男", "20261201"),
                InputRow("2", "鈴木花子", "女", ""),
                InputRow("3", "佐藤次郎", "男", "20261203"),
                InputRow("4", "高橋三郎", "男", "20261204").Replace("1310000002", "131000000X"),   // 数字でない機関番号
            }) + "\r\n", Batch.SJis);
            string state = null;
            Convert(ui, input, outDir, s => state = s);
            ui.Run(300);

            // The fourth row's non-numeric institution number shows up as a single error box
            // mentioning subItemCheck, which the Ui timer recorded and closed.
            Assert.True(ui.Errors.Count == 1 && ui.Errors[0].Contains("subItemCheck"), string.Join("\n", ui.Errors));   // 高橋三郎 の機関番号
            Assert.Equal("変換処理が終了しました。\r\n入力フォルダ内のエラーファイルを参照してください！", state);
            string error = File.ReadAllText(Path.Combine(inDir, "Error.csv"), Batch.SJis);
            Assert.Contains("鈴木花子", error);
            Assert.Contains("高橋三郎", error);
            Assert.DoesNotContain("山田太郎", error);
            string zipPath = Directory.GetFiles(outDir, "*.zip").Single();
            using (var zip = ZipFile.OpenRead(zipPath))
            {
                var names = zip.Entries.Select(e => e.FullName).ToArray();
                // The two good rows give two g entries under DATA and two p entries under CLAIMS.
                Assert.Equal(2, names.Count(n => n.Contains("/DATA/g")));
                Assert.Equal(2, names.Count(n => n.Contains("/CLAIMS/p")));
                Assert.Contains(names, n => n.EndsWith("/ix08_V08.xml"));
                Assert.Contains(names, n => n.EndsWith("/su08_V08.xml"));
            }
            string data = DataXml(zipPath);
            // 30 is the fourth body value, placed in column 19.
            Assert.Contains("<width value=\"30\" unit=\"min\" />", data);
            Assert.Contains("<value xsi:type=\"CD\" code=\"1\" codeSystem=\"1.2.392.200119.6.3005\" />", data);   // 積極的支援 → 1
        }

        [Fact]
        public void XmlMapping_LinkIsSavedAndValueConversionAppliesToTheNextConversion()
        {
            var ui = new Ui();
            string inDir = Directory.CreateDirectory(Path.Combine(ui.AppData, "in")).FullName;
            string outDir = Directory.CreateDirectory(Path.Combine(ui.AppData, "out")).FullName;
            string input = Path.Combine(inDir, "input.csv");
            // 1022001032（計画上の体重）を列 21（腹囲の値 85.0）に付け替え、1020000001 の「積極」を 1 に変換させる
            File.WriteAllText(input, string.Join(",", Enumerable.Range(0, 60).Select(i => "列" + i)) + "\r\n"
                + InputRow("1", "山田太郎", "男", "20261201").Replace("積極的支援", "積極") + "\r\n", Batch.SJis);
            Form mnt = null;
            string state = null;
            // Makes the row both the current one and the only selected row.
            void SelectXml(string code)
            {
                var grid = Ui.Get<DataGridView>(mnt, "dgViewXml");
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["XML_XMLITEMCODE"].Value.ToString() == code);
                grid.ClearSelection();
                grid.CurrentCell = row.Cells["XML_XMLITEMCODE"];
                row.Selected = true;
            }
            ui.Then(() =>
              {
                  Ui.Get<Button>(ui.Menu, "fkmBtnXmlConvMnt").PerformClick();
                  mnt = ui.Menu.MdiChildren.Single();
                  // The input file is set before F2, so the CSV grid shows its columns.
                  Ui.Get<Label>(mnt, "lblFilePath").Text = input;
                  Ui.Call(mnt, "tsbtnF02_Click");
                  SelectXml("1022001032");
                  Ui.Call(mnt, "tsbtnF06_Click");
                  var csv = Ui.Get<DataGridView>(mnt, "dgViewCsv");
                  // Column 21 holds 85.0 in InputRow, the sixth body value.
                  csv.CurrentCell = csv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["CSV_COLNO"].Value.ToString() == "21").Cells["CSV_COLNO"];
                  Ui.Call(mnt, "tsbtnF05_Click");
                  // Once F5 has linked it, column 21 is no longer offered in the CSV grid.
                  Assert.DoesNotContain(csv.Rows.Cast<DataGridViewRow>(), r => r.Cells["CSV_COLNO"].Value.ToString() == "21");
                  // F4 saves the mapping; the next Answer accepts its confirmation.
                  Ui.Call(mnt, "tsbtnF04_Click");
              })
              .Answer(m => Assert.Equal("マスタ登録を行いますか？", m))
              .Then(() => { SelectXml("1020000001"); Ui.Call(mnt, "tsbtnF07_Click"); })
              .Until(() => Application.OpenForms.OfType<VelraNo.frmConvXmlMntSub>().Any())
              .Then(() =>
              {
                  // F1 で追加した行の FROM・TO に入力し、F8 で「動機付け支援」の行を削除して保存する
                  var sub = Application.OpenForms.OfType<VelraNo.frmConvXmlMntSub>().Single();
                  var grid = Ui.Get<DataGridView>(sub, "dgViewValue");
                  // F1 adds a row and leaves its FROM cell current, which then receives 積極.
                  Ui.Call(sub, "tsbtnF01_Click");
                  grid.CurrentCell.Value = "積極";
                  grid.CurrentCell = grid.CurrentRow.Cells["TO"];
                  grid.CurrentCell.Value = "1";
                  // Single requires exactly one row with FROM 動機付け支援; F8 deletes the current row.
                  grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["FROM"].Value == "動機付け支援").Cells["FROM"];
                  Ui.Call(sub, "tsbtnF08_Click");
                  Ui.Call(sub, "tsbtnF04_Click");
              })
              .Answer(m => Assert.Equal("保存しました。", m))
              .Then(() => Ui.Call(Application.OpenForms.OfType<VelraNo.frmConvXmlMntSub>().Single(), "tsbtnF12_Click"));
            Convert(ui, input, outDir, s => state = s);
            ui.Run(300);

            Assert.True(ui.Errors.Count == 0, string.Join("\n", ui.Errors));
            var ds = new System.Data.DataSet();
            ds.ReadXml(Path.Combine(ui.Defs, "RaldanixXmlDefs", "RaldanixXmlItem_21.xml"));
            // The new link is saved as CSVNO 21.
            Assert.Equal("21", ds.Tables[0].Select("XMLITEMCODE='1022001032'").Single()["CSVNO"].ToString());
            var values = new System.Data.DataSet();
            values.ReadXml(Path.Combine(ui.Defs, "RaldanixXmlDefs", "RaldanixXmlValueConvert_21.xml"));
            // The value table keeps 積極的支援, now also has 積極 in that order, and no longer has
            // 動機付け支援.
            Assert.Equal(new[] { "積極的支援", "積極" }, values.Tables[0].Select("XMLITEMCODE='1020000001'").Select(r => r["FROM"].ToString()));
            // No row fails this time, so the text is exactly the finished line.
            Assert.Equal("変換処理が終了しました。", state);
            string data = DataXml(Directory.GetFiles(outDir, "*.zip").Single());
            // The literal uses CRLF and is switched to the platform newline before matching; 85.0
            // now appears in kg under 1022001032.
            Assert.Contains("<code code=\"1022001032\" />\r\n                  <value xsi:type=\"PQ\" value=\"85.0\" unit=\"kg\" />".Replace("\r\n", Environment.NewLine), data);
            Assert.Contains("<value xsi:type=\"CD\" code=\"1\" codeSystem=\"1.2.392.200119.6.3005\" />", data);
        }
    }
}
