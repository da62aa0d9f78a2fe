// Stand-in for CCWin.SkinMain of the third-party skin library CCWin: a borderless, skinned form.
// SkinBack is the picture the window shows as its face; the window is moved by dragging that face;
// SkinShowInTaskbar says whether it has a taskbar button.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    public class SkinMain : Form
    {
        private Image skinBack;
        private Point dragStart;
        private bool dragging;

        public SkinMain()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        public bool SkinShowInTaskbar
        {
            get { return ShowInTaskbar; }
            set { ShowInTaskbar = value; }
        }

        public Image SkinBack
        {
            get { return skinBack; }
            set { skinBack = value; BackgroundImage = value; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            dragging = true;
            dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging) Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }
    }
}
