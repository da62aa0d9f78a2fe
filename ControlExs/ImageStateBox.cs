using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlExs
{
    /// <summary>
    /// A picture box with three image states, shared by ImageButton and PictureBoxEx: it shows
    /// NormalImage at rest, HoverImage while the mouse is over it and DownImage while the left button
    /// is pressed on it. A state without its own image shows NormalImage; with no NormalImage either,
    /// the Image set from outside stays. Disabling it returns it to rest.
    /// </summary>
    public abstract class ImageStateBox : PictureBox
    {
        private Image normalImage, hoverImage, downImage;
        private string toolTipText;
        private ToolTip toolTip;

        private bool hovered, pressed;

        public Image NormalImage { get { return normalImage; } set { normalImage = value; ShowState(); } }
        public Image HoverImage { get { return hoverImage; } set { hoverImage = value; ShowState(); } }
        public Image DownImage { get { return downImage; } set { downImage = value; ShowState(); } }

        /// <summary>True for the small command buttons: the caption starts after the square icon at the left.</summary>
        [DefaultValue(false)]
        public bool IsSmall { get; set; }

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                if (toolTip == null && !string.IsNullOrEmpty(value)) toolTip = new ToolTip();
                if (toolTip != null) toolTip.SetToolTip(this, value);
            }
        }

        private void ShowState()
        {
            Image img = (pressed ? downImage : hovered ? hoverImage : null) ?? normalImage;
            if (img != null && !ReferenceEquals(Image, img)) Image = img;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hovered = true;
            ShowState();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hovered = false;
            ShowState();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) pressed = true;
            ShowState();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            hovered = ClientRectangle.Contains(e.Location);
            ShowState();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            hovered = pressed = false;
            ShowState();
            base.OnEnabledChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
