using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlExs
{
    /// <summary>A row of ListBoxExx: an image at the left, a title and a description.</summary>
    public class ListBoxItem
    {
        public Image ItemImage { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// An owner-drawn list of ListBoxItem rows (the steps of a macro): each row shows its image, its
    /// Title in TitleColor on BodyColor, and its Description in DescriptionColor beside it; the
    /// selected row is drawn in SelectedColor. While canDoubleClick is true, a double-click on a
    /// delay row (Description "ed", Title "&lt;number&gt;ms") opens an editor for the number; Enter or
    /// leaving the editor keeps a valid number, Escape drops the edit.
    /// </summary>
    public class ListBoxExx : ListBox
    {
        private TextBox editor;
        private int editIndex = -1;

        public ListBoxExx()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            BodyColor = Color.White;
            TitleColor = Color.Black;
            DescriptionColor = Color.Gray;
            SelectedColor = Color.LightSteelBlue;
        }

        public Color BodyColor { get; set; }
        public Color TitleColor { get; set; }
        public Color DescriptionColor { get; set; }
        public Color SelectedColor { get; set; }
        public bool canDoubleClick { get; set; }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = ItemHeight;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count) return;
            ListBoxItem item = Items[e.Index] as ListBoxItem;
            Rectangle r = e.Bounds;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? SelectedColor : BodyColor))
                e.Graphics.FillRectangle(back, r);
            int x = r.X + 2;
            if (item != null && item.ItemImage != null)
            {
                int h = Math.Min(item.ItemImage.Height, r.Height - 2);
                int w = item.ItemImage.Height > 0 ? item.ItemImage.Width * h / item.ItemImage.Height : h;
                e.Graphics.DrawImage(item.ItemImage, new Rectangle(x, r.Y + (r.Height - h) / 2, w, h));
                x += w + 4;
            }
            string title = item != null ? item.Title : Convert.ToString(Items[e.Index]);
            Color titleColor = selected ? (SelectedColor.GetBrightness() > 0.5f ? Color.Black : Color.White) : TitleColor;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
            Size titleSize = TextRenderer.MeasureText(e.Graphics, title ?? "", Font, r.Size, flags);
            TextRenderer.DrawText(e.Graphics, title, Font, new Rectangle(x, r.Y, r.Right - x, r.Height), titleColor, flags);
            if (item != null && !string.IsNullOrEmpty(item.Description))
            {
                x += titleSize.Width + 6;
                TextRenderer.DrawText(e.Graphics, item.Description, Font, new Rectangle(x, r.Y, Math.Max(0, r.Right - x), r.Height),
                    DescriptionColor, flags);
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (canDoubleClick) BeginEditDelay(SelectedIndex);
        }

        // Opens the editor for the delay of the double-clicked (selected) row, if it is a delay row.
        private void BeginEditDelay(int index)
        {
            ListBoxItem item = index >= 0 && index < Items.Count ? Items[index] as ListBoxItem : null;
            if (item == null || item.Description != "ed" || item.Title == null || !item.Title.EndsWith("ms")) return;
            EndEditDelay(false);
            editIndex = index;
            Rectangle r = GetItemRectangle(index);
            editor = new TextBox { Bounds = new Rectangle(r.X + r.Height + 4, r.Y, Math.Max(40, r.Width / 3), r.Height), MaxLength = 6,
                Text = item.Title.Substring(0, item.Title.Length - 2) };
            editor.KeyPress += (s, a) => { if (!char.IsDigit(a.KeyChar) && !char.IsControl(a.KeyChar)) a.Handled = true; };
            editor.KeyDown += (s, a) =>
            {
                if (a.KeyCode == Keys.Enter || a.KeyCode == Keys.Escape) { a.Handled = a.SuppressKeyPress = true; EndEditDelay(a.KeyCode == Keys.Enter); }
            };
            editor.Leave += (s, a) => EndEditDelay(true);
            Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
        }

        // Closes the delay editor; with keep, a valid number becomes the row's "<number>ms".
        private void EndEditDelay(bool keep)
        {
            if (editor == null) return;
            TextBox box = editor;
            editor = null;
            int ms;
            if (keep && editIndex < Items.Count && int.TryParse(box.Text, out ms) && ms >= 0)
            {
                ((ListBoxItem)Items[editIndex]).Title = ms + "ms";
                Invalidate(GetItemRectangle(editIndex));
            }
            editIndex = -1;
            Controls.Remove(box);
            box.Dispose();
        }
    }
}
