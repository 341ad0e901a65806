/*
 * Drives VelraNo's institution master screen and settings-file screen through Ui, reading
 * Common/Iryou.xml under the Ui config folder to see what each action saved. The first test
 * registers, edits, deletes, bulk-imports and rejects a nameless entry, keeping sorted CODE:NAME
 * snapshots between steps and asserting them after Run. The second test damages the saved files,
 * restores them with F6 and compares the result with the copy in the bin BackUp folder.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    [Collection("VelraNo")]
    public class VelraNoMasterTests
    {
        static string[] Codes(Ui ui)
        {
            var ds = new DataSet();
            ds.ReadXml(Path.Combine(ui.Defs, "Common", "Iryou.xml"));
            // Sorted so the comparisons do not depend on the row order in the file.
            return ds.Tables["IryouMstTbl"].Rows.Cast<DataRow>().Select(r => r["CODE"] + ":" + r["NAME"]).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void 機関マスタ_RegisterEditDeleteAndImport()
        {
            var ui = new Ui();
            Form kikan = null;
            string csv = Path.Combine(ui.AppData, "kikan.csv");
            // The import file has a header row and a column holding only "-"; 1310000003 is
            // already registered, and 1310000005 is new.
            File.WriteAllText(csv, "CODE,-,NAME,MAILNO,TELNO,ADDRESS\r\n1310000005,-,港健診所,105-0001,0355550001,東京都港区１－１\r\n1310000003,-,新宿保健センター改,160-0001,0355550002,東京都新宿区２－２\r\n", Batch.SJis);
            string[] afterAdd = null, afterEdit = null, afterDelete = null, afterImport = null;
            string countLabel = null;

            // Sets the code and name, plus a fixed postal code, address and phone number.
            void Fill(string code, string name)
            {
                Ui.Get<TextBox>(kikan, "txtCode").Text = code;
                Ui.Get<TextBox>(kikan, "txtName").Text = name;
                Ui.Get<TextBox>(kikan, "txtMailNo").Text = "160-0001";
                Ui.Get<TextBox>(kikan, "txtAddress").Text = "東京都新宿区１－１";
                Ui.Get<TextBox>(kikan, "txtTelNo").Text = "0311112222";
            }
            void Select(string code)
            {
                var grid = Ui.Get<DataGridView>(kikan, "dgViewXml");
                // First throws if no row has that code.
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["IRYOU_CODE"].Value == code);
                grid.CurrentCell = row.Cells["IRYOU_CODE"];
            }

            // Prompts for an existing code are answered without checking their text; 1310000002 is
            // already in the master, as the snapshot after the two adds shows.
            ui.Then(() => { Ui.Get<Button>(ui.Menu, "fkmBtnMntKikan").PerformClick(); kikan = ui.Menu.MdiChildren.Single(); })
              .Then(() => { Fill("1310000003", "新宿保健センター"); Ui.Call(kikan, "tsbtnF04_Click"); })
              .Answer(m => Assert.Equal("マスタ登録を行いますか？", m))
              .Then(() => { Fill("1310000004", "四谷クリニック"); Ui.Call(kikan, "tsbtnF04_Click"); })
              .Answer(m => Assert.Equal("マスタ登録を行いますか？", m))
              .Then(() => afterAdd = Codes(ui))
              .Then(() => { Fill("1310000004", "四谷第二クリニック"); Ui.Call(kikan, "tsbtnF04_Click"); })
              .Answer(m => { })
              .Then(() => afterEdit = Codes(ui))
              .Then(() => { Select("1310000004"); Ui.Call(kikan, "tsbtnF08_Click"); })
              .Answer(m => Assert.Equal("マスタ削除を行いますか？", m))
              .Then(() => { Select("1310000002"); Ui.Call(kikan, "tsbtnF08_Click"); })
              .Answer(m => { })
              .Then(() => { afterDelete = Codes(ui); countLabel = Ui.Get<Label>(kikan, "lblXmlRecCount").Text; })
              .Then(() =>
              {
                  // On the bulk tab the same F4 imports the file named in lblFilePath.
                  var tab = Ui.Get<TabControl>(kikan, "tabKikanInfo");
                  tab.SelectedTab = Ui.Get<TabPage>(kikan, "tabIkkatu");
                  Ui.Get<Label>(kikan, "lblFilePath").Text = csv;
                  Ui.Call(kikan, "tsbtnF04_Click");
              })
              .Answer(m => { })
              .Then(() => afterImport = Codes(ui))
              .Then(() =>
              {
                  // Back on the single-entry tab, an empty name is refused with a message.
                  Ui.Get<TabControl>(kikan, "tabKikanInfo").SelectedTab = Ui.Get<TabPage>(kikan, "tabKobetu");
                  Fill("1310000009", "");
                  Ui.Call(kikan, "tsbtnF04_Click");
              })
              .Answer(m => Assert.Equal("名称が入力されていません！", m));
            ui.Run();

            Assert.True(ui.Errors.Count == 0, string.Join("\n", ui.Errors));
            Assert.Equal(new[] { "1310000002:千代田健康クリニック", "1310000003:新宿保健センター", "1310000004:四谷クリニック" }, afterAdd);
            Assert.Equal(new[] { "1310000002:千代田健康クリニック", "1310000003:新宿保健センター", "1310000004:四谷第二クリニック" }, afterEdit);
            // Both the added 1310000004 and the existing 1310000002 are gone.
            Assert.Equal(new[] { "1310000003:新宿保健センター" }, afterDelete);
            Assert.Equal("マスタ件数：1件", countLabel);
            // After the import only the file's two codes remain, with 1310000003 under its new
            // name.
            Assert.Equal(new[] { "1310000003:新宿保健センター改", "1310000005:港健診所" }, afterImport);
            Assert.Equal(afterImport, Codes(ui));   // 名称なしの F4 は何も書かない
        }

        [Fact]
        public void 設定ファイル_F6RestoresTheShippedFiles()
        {
            var ui = new Ui();
            // Read before Run from the backup under the bin folder, for comparison.
            string iryou = null, shipped = File.ReadAllText(Path.Combine(Ui.Bin, "BackUp", "VelraNoDefs", "Common", "Iryou.xml"));
            ui.Then(() =>
              {
                  // Damages the master and adds a stray file inside a step, once the menu is
                  // running.
                  File.WriteAllText(Path.Combine(ui.Defs, "Common", "Iryou.xml"), "<NewDataSet />");
                  File.WriteAllText(Path.Combine(ui.Defs, "Common", "extra.txt"), "x");
                  Ui.Get<Button>(ui.Menu, "fkmBtnMntSettingFile").PerformClick();
                  Ui.Call(ui.Menu.MdiChildren.Single(), "tsbtnF06_Click");
              })
              .Answer(m => Assert.EndsWith("をインストール状態に戻しますか？", m))
              .Answer(m => Assert.Equal("処理が終了しました。システムを再起動して下さい！", m))
              .Then(() => iryou = File.ReadAllText(Path.Combine(ui.Defs, "Common", "Iryou.xml")));
            ui.Run();

            Assert.True(ui.Errors.Count == 0, string.Join("\n", ui.Errors));
            Assert.Equal(shipped, iryou);
            // The restore also removes files that are not in the backup.
            Assert.False(File.Exists(Path.Combine(ui.Defs, "Common", "extra.txt")));
        }
    }
}
