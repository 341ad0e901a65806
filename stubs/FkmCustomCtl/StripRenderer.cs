// Stand-in for FkmCustomCtl's menu colours (the maker's library can't be had).
using System.Drawing;
using System.Windows.Forms;

namespace FkmCustomCtl.StripRenderer
{
    /// <summary>メインメニューの配色（ToolStripProfessionalRenderer に渡す）。</summary>
    public class mainFormRenderer : ProfessionalColorTable
    {
        public override Color MenuStripGradientBegin => Color.Silver;
        public override Color MenuStripGradientEnd => Color.Silver;
        public override Color MenuItemSelected => Color.LightSteelBlue;
        public override Color MenuItemBorder => Color.Navy;
    }
}
