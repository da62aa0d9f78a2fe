using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlExs
{
    /// <summary>
    /// An image button: the state images of ImageStateBox with its Text drawn over them in Font and
    /// ForeColor (centred; for IsSmall buttons left-aligned after the icon). A click closes its form
    /// with DialogResult unless that is None.
    /// </summary>
    public class ImageButton : ImageStateBox
    {
        [DefaultValue(DialogResult.None)]
        public DialogResult DialogResult { get; set; }

        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (string.IsNullOrEmpty(Text)) return;
            Rectangle r = ClientRectangle;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            if (IsSmall)
                r = new Rectangle(r.Height + 2, 0, Math.Max(0, r.Width - r.Height - 2), r.Height);
            else
                flags |= TextFormatFlags.HorizontalCenter;
            TextRenderer.DrawText(pe.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Invalidate(); }

        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); Invalidate(); }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
            base.OnClick(e);
        }
    }
}
