/*
 * Drives the VelraNo CSV conversion screen through Ui to turn archived XML into CSV, and edits the
 * CSV mapping master before a conversion. MakeArchive first runs the 特定保健指導_アーカイブ batch job in a
 * Batch workspace, copies the zip into the Ui's temp folder and extracts it there. Convert queues
 * the steps that open the screen, set the input and output, confirm the prompt and wait for the
 * finished label. Tests chain these with other steps, call Run once and then assert on the files
 * written.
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
    public class VelraNoConvCsvTests
    {
        /// <summary>CC2xx で g/p を作ってアーカイブし、zip と展開したフォルダを返す。</summary>
        static (string zip, string dir) MakeArchive(string root)
        {
            using (var b = new Batch())
            {
                ArchiveTests.WriteGuidancePairs(b);
                Directory.CreateDirectory(b.P("out"));
                Assert.Equal(0, b.Run("特定保健指導_アーカイブ", "-b", "1", "-d", "-c", "0", "-e", "2", "-p", b.P("out"), "-r", "13999999", "-o3", "1310000001"));
                // Single fails the test unless the job wrote exactly one zip.
                string made = Directory.GetFiles(b.P("out"), "*.zip").Single();
                // The copy keeps its file name and sits outside the Batch workspace, which is
                // disposed when this method returns.
                string zip = Path.Combine(root, Path.GetFileName(made));   // zip 名 = 中のフォルダ名
                File.Copy(made, zip);
                ZipFile.ExtractToDirectory(zip, Path.Combine(root, "folder"));
                // Single requires exactly one top-level folder in the zip; that folder becomes the
                // input for the folder conversion.
                return (zip, Directory.GetDirectories(Path.Combine(root, "folder")).Single());
            }
        }

        /// <summary>
        /// zip selects the file check box and file path label, otherwise the folder ones; state
        /// receives the finished label text once the exec form shows it.
        /// </summary>
        static Ui Convert(Ui ui, bool zip, string input, string output, Action<string> state)
        {
            return ui.Then(() =>
              {
                  // Single requires exactly one MDI child on the menu at this moment.
                  Ui.Get<Button>(ui.Menu, "fkmBtnCsvConv").PerformClick();
                  Form conv = ui.Menu.MdiChildren.Single();
                  Ui.Get<CheckBox>(conv, zip ? "chkFile" : "chkDir").Checked = true;
                  // Paths are written straight into the labels, so no file dialog is opened.
                  Ui.Get<Label>(conv, zip ? "lblInFilePath" : "lblInDirPath").Text = input;
                  Ui.Get<Label>(conv, "lblOutFilePath").Text = output;
                  // The F6 handler shows the confirmation that the following Answer step accepts.
                  Ui.Call(conv, "tsbtnF06_Click");
              })
              .Answer(m => Assert.Equal("CSV変換を行いますか？", m))
              .Until(() =>
              {
                  // Polled on each tick until the exec form shows the finished text; it is closed
                  // before the next step runs.
                  var exec = Application.OpenForms.OfType<VelraNo.frmConvCsvExec>().FirstOrDefault();
                  if (exec == null || Ui.Get<Label>(exec, "lblState").Text != "変換処理が終了しました。") return false;
                  state(Ui.Get<Label>(exec, "lblState").Text);
                  exec.Close();
                  return true;
              });
        }

        [Fact]
        public void XmlToCsv_FromFolderAndFromZip()
        {
            // Both inputs come from one archive, so folder.csv and zip.csv must match line for
            // line.
            var ui = new Ui();
            var (zip, dir) = MakeArchive(ui.AppData);
            string outDir = Directory.CreateDirectory(Path.Combine(ui.AppData, "csv")).FullName;
            string noData = Directory.CreateDirectory(Path.Combine(ui.AppData, "empty")).FullName;
            string again = Path.Combine(Directory.CreateDirectory(Path.Combine(ui.AppData, "again")).FullName, Path.GetFileName(zip));
            File.Copy(zip, again);   // 同じ zip 名で DATA が 1 件少ない
            // Update mode rewrites the copied zip in place, leaving the original intact for the
            // zip conversion.
            using (var z = ZipFile.Open(again, ZipArchiveMode.Update))
                z.Entries.First(e => e.FullName.Contains("/DATA/")).Delete();
            string s1 = null, s2 = null;
            Convert(ui, false, dir, Path.Combine(outDir, "folder.csv"), s => s1 = s);
            Convert(ui, true, zip, Path.Combine(outDir, "zip.csv"), s => s2 = s);
            // This output is checked only by its line count below.
            Convert(ui, true, again, Path.Combine(outDir, "again.csv"), _ => { });
            // The empty folder has no DATA folder, so after confirmation the screen reports an
            // error, no none.csv is written, and the exec form is closed so the run can end.
            ui.Then(() =>
              {
                  Form conv = ui.Menu.MdiChildren.Single();
                  Ui.Get<CheckBox>(conv, "chkDir").Checked = true;
                  Ui.Get<Label>(conv, "lblInDirPath").Text = noData;
                  Ui.Get<Label>(conv, "lblOutFilePath").Text = Path.Combine(outDir, "none.csv");
                  Ui.Call(conv, "tsbtnF06_Click");
              })
              .Answer(m => Assert.Equal("CSV変換を行いますか？", m))
              .Answer(m => Assert.Equal("読込みDATAフォルダが存在しません！", m))
              .Then(() => Application.OpenForms.OfType<VelraNo.frmConvCsvExec>().Single().Close());
            // Four conversions need more than the default 120 seconds, so the limit is raised to
            // 300.
            ui.Run(300);

            Assert.True(ui.Errors.Count == 0, string.Join("\n", ui.Errors));
            // A header plus two data lines, one for each archived record.
            string[] lines = File.ReadAllLines(Path.Combine(outDir, "folder.csv"), Batch.SJis);
            Assert.Equal(3, lines.Length);
            Assert.Contains("保健指導レベル", lines[0]);
            Assert.Contains("窓口負担区分", lines[0]);
            Assert.Contains(lines.Skip(1), l => l.Contains("積極的支援"));
            Assert.Contains(lines.Skip(1), l => l.Contains("動機付け支援"));   // 1020000001 の 2 → 値変換
            Assert.Contains(lines.Skip(1), l => l.Contains("定額負担"));       // 決済の窓口負担区分 2 → 値変換
            Assert.Equal(lines, File.ReadAllLines(Path.Combine(outDir, "zip.csv"), Batch.SJis));
            // One data entry fewer leaves a header and a single line.
            Assert.Equal(2, File.ReadAllLines(Path.Combine(outDir, "again.csv"), Batch.SJis).Length);
            Assert.False(File.Exists(Path.Combine(outDir, "none.csv")));
        }

        /// <summary>
        /// Makes current the row whose XML_XMLITEMCODE equals xmlItemCode; First throws if no row
        /// matches.
        /// </summary>
        static void Select(Form mnt, string xmlItemCode)
        {
            var grid = Ui.Get<DataGridView>(mnt, "dgViewXml");
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["XML_XMLITEMCODE"].Value.ToString() == xmlItemCode).Cells["XML_XMLITEMCODE"];
        }

        [Fact]
        public void CsvMapping_F1AddsAnItemAndTheValueEditorChangesTheNextConversion()
        {
            var ui = new Ui();
            var (zip, dir) = MakeArchive(ui.AppData);
            string output = Path.Combine(ui.AppData, "out.csv");
            Form mnt = null;
            // F1 on the mapping screen opens an item search dialog; the next step waits for it,
            // and F9 there adds item 1042800117.
            ui.Then(() =>
              {
                  Ui.Get<Button>(ui.Menu, "fkmBtnCsvConvMnt").PerformClick();
                  mnt = ui.Menu.MdiChildren.Single();
                  Ui.Call(mnt, "tsbtnF01_Click");
              })
              .Until(() => Application.OpenForms.OfType<VelraNo.frmKensakuXmlItem>().Any())
              .Then(() =>
              {
                  var search = Application.OpenForms.OfType<VelraNo.frmKensakuXmlItem>().Single();
                  var grid = Ui.Get<DataGridView>(search, "dgView");
                  grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["CSV_XMLITEMCODE"].Value.ToString() == "1042800117").Cells["CSV_XMLITEMCODE"];
                  Ui.Call(search, "tsbtnF09_Click");
              })
              .Then(() =>
              {
                  // F2 で削除し、その次の行を ▲ で上げる
                  Select(mnt, "算定金額");
                  Ui.Call(mnt, "tsbtnF02_Click");
              })
              .Answer(m => Assert.Equal("選択項目を削除しますか？", m))
              .Then(() =>
              {
                  // Moves the row that followed the deleted one up by one place; the assertion
                  // below expects it right before 計画上のポイント数.
                  Select(mnt, "窓口負担徴収状況");
                  Ui.Call(mnt, "btnUp_Click");
              })
              .Then(() => Ui.Call(mnt, "tsbtnF04_Click"))
              .Answer(m => Assert.Equal("マスタ登録を行いますか？", m))
              .Then(() =>
              {
                  // After F4 has saved the mapping, F7 on 1020000001 opens the value conversion
                  // editor.
                  Select(mnt, "1020000001");
                  Ui.Call(mnt, "tsbtnF07_Click");
              })
              .Until(() => Application.OpenForms.OfType<VelraNo.frmConvCsvMntSub>().Any())
              .Then(() =>
              {
                  var sub = Application.OpenForms.OfType<VelraNo.frmConvCsvMntSub>().Single();
                  var view = (System.Data.DataView)Ui.Get<DataGridView>(sub, "dgViewValue").DataSource;
                  // Edits the bound DataView directly: the TO of the FROM 1 row becomes 積極, so
                  // converted rows show 積極 instead of 積極的支援.
                  view.Cast<System.Data.DataRowView>().Single(r => (string)r["FROM"] == "1")["TO"] = "積極";
                  Ui.Call(sub, "tsbtnF04_Click");
              })
              .Answer(m => Assert.Equal("保存しました。", m))
              .Then(() => Ui.Call(Application.OpenForms.OfType<VelraNo.frmConvCsvMntSub>().Single(), "tsbtnF12_Click"));
            // The conversion is queued after the edits, so it runs with the saved mapping and
            // value table.
            Convert(ui, false, dir, output, s => { });
            // With fewer steps, 60 seconds is enough.
            ui.Run(60);

            Assert.True(ui.Errors.Count == 0, string.Join("\n", ui.Errors));
            var ds = new System.Data.DataSet();
            // The mapping master is read from the Ui's config folder, where F4 saved it.
            ds.ReadXml(Path.Combine(ui.Defs, "RaldanixCsvDefs", "RaldanixCsvItem_21.xml"));
            Assert.Single(ds.Tables[0].Select("XMLITEMCODE='1042800117'"));
            var codes = ds.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["XMLITEMCODE"].ToString()).ToList();
            Assert.DoesNotContain("算定金額", codes);
            Assert.Equal(codes.IndexOf("計画上のポイント数") - 1, codes.IndexOf("窓口負担徴収状況"));
            string[] lines = File.ReadAllLines(output, Batch.SJis);
            Assert.Contains("実施した継続的支援ポイント合計", lines[0]);
            // The commas on both sides make this match only a whole field.
            Assert.Contains(lines.Skip(1), l => l.Contains(",積極,"));
            Assert.DoesNotContain(lines.Skip(1), l => l.Contains("積極的支援"));
        }
    }
}
