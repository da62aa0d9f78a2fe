/*
 * Draws a progress bar itself instead of the system style: an optional one-pixel frame in
 * BoxColor, then a fill in Color whose width follows Value over Maximum.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ControlExs
{
 public class ProgressBarEx : System.Windows.Forms.ProgressBar
    {
        public int ValueEx;//进度值
        [Category("Appearance")]
       [Description("cplor to show when the button is hovered over.")]
        private bool isDraw=false;
        [Description("cplor to show when the button is hovered over.")]
       [Category("Appearance")]
      private Color _color;
      [Category("Appearance")]
      [Description("cplor to show when the button is hovered over.")]
      private Color _boxColor;
      public bool IsDraw
      {
          get { return isDraw; }
          set { isDraw = value; }
      }
      public Color Color
      {
          get { return _color; }
          set { _color = value; }
      }
      public Color BoxColor
      {
          get { return _boxColor; }
          set { _boxColor = value; }
      }
        public  ProgressBarEx()
        {
            // UserPaint makes the control do its drawing through OnPaint; the other two styles add
            // double buffering and allow a transparent BackColor.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

       protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush brush_a = null;
            Rectangle r = new Rectangle(0, 0, this.Width + 1, this.Height);
            // The frame is drawn before the fill, so near Maximum the fill covers its right edge.
            if(isDraw)
            {
              Rectangle r_box = new Rectangle(0, 0, this.Width - 1, this.Height - 2);
              Pen pen = new Pen(new SolidBrush(BoxColor), 1f);
              e.Graphics.DrawRectangle(pen, r_box);
            }
            r.Height -= 5;
            // With Width 100, Value 50 and Maximum 100, this gives 101 × 0.5 = 50, minus 4 = 46;
            // the fill then adds 8, painting 54 pixels.
            r.Width = (int)(r.Width * (Value * 1.0 / Maximum)) - 4;

            brush_a = new SolidBrush(_color);
            e.Graphics.FillRectangle(brush_a, 1, 2, r.Width + 8, r.Height);
           
            base.OnPaint(e);
        }
    }
}
