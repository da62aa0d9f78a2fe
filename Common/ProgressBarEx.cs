/*
 * Paints a progress bar by hand: a half-transparent white background, then a half-transparent
 * green bar sized by Value as a share of Maximum.
 */
using System.Diagnostics;
using System.Drawing;

using System.Windows.Forms;

namespace Common
{
    public class ProgressBarEx : ProgressBar
    {
        public int ValueEx;

        public ProgressBarEx()
        {

            // UserPaint sends all drawing through OnPaint below; double buffering avoids flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            //Optional; you could keep this as the parent's
            this.BackColor = Color.Transparent;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {

            Rectangle rec = new System.Drawing.Rectangle(0, 0, this.Width + 1, this.Height);

            System.Drawing.SolidBrush backgroundBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(128, System.Drawing.Color.White));


            e.Graphics.FillRectangle(backgroundBrush, 1, 2, this.Width, this.Height);

            // Example: Width 100 makes rec 101 wide; Value 50 of Maximum 100 gives 50, minus 4 is
            // 46, drawn below as 54.
            rec.Width = (int)(rec.Width * ((double)this.Value / (double)this.Maximum)) - 4;
            System.Drawing.SolidBrush fillBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(128, System.Drawing.Color.Green));

            Debug.WriteLine(rec.Width);
            e.Graphics.FillRectangle(fillBrush, 1, 2, rec.Width+8, rec.Height);
            base.OnPaint(e);
        }
    }
}
