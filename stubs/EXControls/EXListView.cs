// Stand-in for the third-party EXControls list view library: a details list view that draws itself
// (header in HeadColor, every second row in RowBackColor2, the selected row in SelectedColor) and
// can host a control in a cell (an EXControlListViewSubItem): AddControlToSubItem puts the control
// in the list, and each time the cell is drawn the control is placed on it, ControlPadding pixels
// inside the cell's edges.
using System.Drawing;
using System.Windows.Forms;

namespace EXControls
{
    public class EXListView : ListView
    {
        public EXListView()
        {
            HeadColor = SystemColors.Control;
            RowBackColor2 = SystemColors.Window;
            SelectedColor = SystemColors.Highlight;
        }

        public int ControlPadding { get; set; }
        public Color HeadColor { get; set; }
        public Color RowBackColor2 { get; set; }
        public Color SelectedColor { get; set; }

        public void AddControlToSubItem(Control control, EXControlListViewSubItem subItem)
        {
            subItem.MyControl = control;
            Controls.Add(control);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            using (Brush b = new SolidBrush(HeadColor))
                e.Graphics.FillRectangle(b, e.Bounds);
            ControlPaint.DrawBorder(e.Graphics, e.Bounds, ControlPaint.Light(HeadColor), ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, e.Header.Text, Font, e.Bounds, HeadColor.GetBrightness() < 0.5f ? Color.White : Color.Black,
                Align(e.Header.TextAlign) | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            bool selected = e.Item.Selected;
            Color back = selected ? SelectedColor : e.ItemIndex % 2 == 1 ? RowBackColor2 : BackColor;
            using (Brush b = new SolidBrush(back))
                e.Graphics.FillRectangle(b, e.Bounds);
            EXControlListViewSubItem host = e.SubItem as EXControlListViewSubItem;
            if (host != null && host.MyControl != null)
            {
                Rectangle cell = Rectangle.Inflate(e.Bounds, -ControlPadding, -ControlPadding);
                if (host.MyControl.Bounds != cell) host.MyControl.Bounds = cell;
                if (!host.MyControl.Visible) host.MyControl.Visible = true;
            }
            else
                TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, e.Bounds, selected ? Color.White : ForeColor,
                    Align(e.Header.TextAlign) | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            base.OnDrawSubItem(e);
        }

        private static TextFormatFlags Align(HorizontalAlignment a)
        {
            return a == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter
                : a == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
        }
    }

    public class EXListViewItem : ListViewItem
    {
        public EXListViewItem(string text) : base(text)
        {
        }
    }

    public class EXListViewSubItem : ListViewItem.ListViewSubItem
    {
        public EXListViewSubItem(string text)
        {
            Text = text;
        }
    }

    /// <summary>A cell that hosts a control (placed by EXListView.AddControlToSubItem).</summary>
    public class EXControlListViewSubItem : ListViewItem.ListViewSubItem
    {
        internal Control MyControl { get; set; }
    }
}
