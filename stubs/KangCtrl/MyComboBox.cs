// Stand-in for KangCtrl.MyComboBox of the third-party control library KangCtrl: a combo box that,
// when its DrawMode is owner-drawn, draws its own items in its BackColor and ForeColor, the
// selected one in the highlight colours.
using System.Drawing;
using System.Windows.Forms;

namespace KangCtrl
{
    public class MyComboBox : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                bool selected = (e.State & DrawItemState.Selected) != 0;
                using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : BackColor))
                    e.Graphics.FillRectangle(back, e.Bounds);
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds,
                    selected ? SystemColors.HighlightText : ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }
            base.OnDrawItem(e);
        }
    }
}
