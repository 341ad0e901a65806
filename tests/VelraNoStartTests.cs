/*
 * Starts the menu through the Ui helper and waits until its date label is filled. It then reads
 * the version label and the auth form's ID, and clicks six buttons in turn, recording which MDI
 * screen each opens. After ui.Run it checks for errors, copied definition files and every captured
 * value.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    [Collection("VelraNo")]
    public class VelraNoStartTests
    {
        [Fact]
        public void MenuLoadsCopiesDefsShowsTheNoticeAndEachButtonOpensItsScreen()
        {
            var ui = new Ui();
            // These are filled inside the steps and asserted only after ui.Run returns.
            string authText = null, version = null;
            var opened = new System.Collections.Generic.List<string>();
            ui.Until(() => !string.IsNullOrEmpty(Ui.Get<ToolStripStatusLabel>(ui.Menu, "lblDateNow").Text))
              .Then(() =>
              {
                  version = Ui.Get<ToolStripStatusLabel>(ui.Menu, "lblVersion").Text;
                  authText = Application.OpenForms.OfType<VelraNo.frmAuth>().Single().lblAuthId.Text;
              });
            foreach (string button in new[] { "fkmBtnXmlConv", "fkmBtnCsvConv", "fkmBtnXmlConvMnt", "fkmBtnCsvConvMnt", "fkmBtnMntKikan", "fkmBtnMntSettingFile" })
            {
                ui.Then(() => Ui.Get<Button>(ui.Menu, button).PerformClick())
                  .Then(() =>
                  {
                      // BlueViolet marks the pressed button; on failure, every open form's type
                      // and caption is listed.
                      Assert.True(Color.BlueViolet == Ui.Get<Button>(ui.Menu, button).ForeColor, button + ": " + string.Join(" / ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + f.Text)));
                      // Single demands exactly one MDI child after each click, so each screen must
                      // replace the last.
                      opened.Add(ui.Menu.MdiChildren.Single().GetType().Name);
                  });
            }
            ui.Run();

            Assert.True(ui.Errors.Count == 0, string.Join("\n", ui.Errors));
            Assert.True(File.Exists(Path.Combine(ui.Defs, "Common", "Iryou.xml")));
            Assert.True(File.Exists(Path.Combine(ui.Defs, "Defs", "bin", "CC2xx.exe")));
            // Expects the label's version-read-failure text.
            Assert.Equal("Version：バージョン読込失敗", version);
            Assert.StartsWith("認証番号：", authText);
            // Requires some ID after the prefix.
            Assert.True(authText.Length > "認証番号：".Length);
            // The order follows the button array above.
            Assert.Equal(new[] { "frmConvXml", "frmConvCsv", "frmConvXmlMnt", "frmConvCsvMnt", "frmMntKikan", "frmMntSettingFile" }, opened);
        }
    }
}
