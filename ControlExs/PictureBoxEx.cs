using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlExs
{
    /// <summary>
    /// A hover picture: the state images of ImageStateBox, and the back colour changes to
    /// HoverBackColor while the mouse is over it and to LeaveBackColor when it leaves (Color.Empty
    /// keeps the back colour as it is).
    /// </summary>
    public class PictureBoxEx : ImageStateBox
    {
        public Color HoverBackColor { get; set; }
        public Color LeaveBackColor { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (!HoverBackColor.IsEmpty) BackColor = HoverBackColor;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (!LeaveBackColor.IsEmpty) BackColor = LeaveBackColor;
            base.OnMouseLeave(e);
        }
    }
}
