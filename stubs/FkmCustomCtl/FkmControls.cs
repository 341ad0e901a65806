// Stand-in for the maker's control library FkmCustomCtl, which can't be had: the controls
// VelraNo's designers create, with only the members they set.
using System.Drawing;
using System.Windows.Forms;

namespace FkmCustomCtl
{
    /// <summary>見出し（TitleText）を上端に描くパネル。子コントロールは 48px 下から置かれる。</summary>
    public class FkmPanel : Panel
    {
        private string titleText = "";

        public string TitleText
        {
            get { return titleText; }
            set { titleText = value ?? ""; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (titleText.Length == 0) return;
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(titleText, Font, brush, new RectangleF(0, 0, ClientSize.Width, 48),
                    new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
        }
    }

    public class FkmButton : Button
    {
    }

    /// <summary>NumberOnly が真のときは数字と制御キーだけを受け付けるテキストボックス。</summary>
    public class FkmTextBox : TextBox
    {
        public bool NumberOnly { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (NumberOnly && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public class FkmComboBox : ComboBox
    {
    }
}
