// Stand-in for the controls of the third-party skin library CRD.WinUI (namespace CRD.WinUI.Misc):
// skinned subclasses of the WinForms controls of the same names, with the members the callers use.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CRD.WinUI.Misc
{
    /// <summary>A right-click menu; IsMarginColor says whether the image margin at its left is shaded.</summary>
    public class ContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
        private bool isMarginColor = true;

        public ContextMenuStrip(IContainer container) : base(container) { Renderer = new MarginRenderer(this); }

        [DefaultValue(true)]
        public bool IsMarginColor
        {
            get { return isMarginColor; }
            set { isMarginColor = value; Invalidate(); }
        }

        private class MarginRenderer : ToolStripProfessionalRenderer
        {
            private readonly ContextMenuStrip owner;

            public MarginRenderer(ContextMenuStrip owner) { this.owner = owner; }

            // The skin's dark menu colour, under the white item texts the forms give their menus.
            private static readonly Color PlainBack = Color.FromArgb(38, 42, 50);

            // Without margin colour the whole menu is one plain colour: the image margin gets no shade.
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                if (owner.IsMarginColor)
                    base.OnRenderToolStripBackground(e);
                else
                    using (Brush b = new SolidBrush(PlainBack))
                        e.Graphics.FillRectangle(b, e.AffectedBounds);
            }

            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
            {
                if (owner.IsMarginColor)
                    base.OnRenderImageMargin(e);
            }
        }
    }

    /// <summary>A text box of the skin.</summary>
    public class TextBox : System.Windows.Forms.TextBox
    {
    }

    /// <summary>A label of the skin.</summary>
    public class Label : System.Windows.Forms.Label
    {
    }

    /// <summary>A vertical scroll bar of the skin.</summary>
    public class CustomScrollbar : VScrollBar
    {
    }
}
