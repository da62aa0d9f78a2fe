// Stand-in for CRD.WinUI.Forms.FunctionFormBase of the third-party skin library CRD.WinUI: a borderless
// window with its own frame. The top 31 pixels are the title bar (icon, Text, minimize and close
// buttons; dragging it moves the window), pnlBackGroup is the body panel that the derived form places
// and fills, and the bottom 37 pixels are a strip of ptbBottomMiddle between two 10-pixel corners.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CRD.WinUI.Forms
{
    public class FunctionFormBase : Form
    {
        private const int TitleHeight = 31;
        private const int BottomHeight = 37;
        private const int CornerWidth = 10;
        private const int ButtonWidth = 28;

        protected Panel pnlBackGroup;
        protected PictureBox ptbBottomMiddle;
        private readonly PictureBox ptbBottomLeft;
        private readonly PictureBox ptbBottomRight;
        private Point dragStart;
        private bool dragging;

        public FunctionFormBase()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            SetStyle(ControlStyles.ResizeRedraw, true);
            pnlBackGroup = new Panel { Name = "pnlBackGroup" };
            ptbBottomMiddle = new PictureBox { Name = "ptbBottomMiddle" };
            ptbBottomLeft = new PictureBox { Name = "ptbBottomLeft", Width = CornerWidth };
            ptbBottomRight = new PictureBox { Name = "ptbBottomRight", Width = CornerWidth };
            Controls.Add(ptbBottomLeft);
            Controls.Add(ptbBottomMiddle);
            Controls.Add(ptbBottomRight);
        }

        private Rectangle CloseBox { get { return new Rectangle(ClientSize.Width - ButtonWidth - 4, 4, ButtonWidth, TitleHeight - 10); } }

        private Rectangle MinBox { get { return new Rectangle(CloseBox.Left - ButtonWidth - 2, 4, ButtonWidth, TitleHeight - 10); } }

        // The bottom strip follows the window's size: corners at the two ends, the middle between them.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int top = ClientSize.Height - BottomHeight;
            ptbBottomLeft.Bounds = new Rectangle(0, top, CornerWidth, BottomHeight);
            ptbBottomMiddle.Bounds = new Rectangle(CornerWidth, top, Math.Max(0, ClientSize.Width - 2 * CornerWidth), BottomHeight);
            ptbBottomRight.Bounds = new Rectangle(ClientSize.Width - CornerWidth, top, CornerWidth, BottomHeight);
            ptbBottomLeft.BackColor = ptbBottomRight.BackColor = ptbBottomMiddle.BackColor = BackColor;
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle title = new Rectangle(0, 0, ClientSize.Width, TitleHeight);
            using (Brush back = new System.Drawing.Drawing2D.LinearGradientBrush(title, ControlPaint.Light(BackColor), BackColor, 90f))
                g.FillRectangle(back, title);
            int x = 6;
            if (Icon != null)
            {
                g.DrawIcon(Icon, new Rectangle(x, (TitleHeight - 16) / 2, 16, 16));
                x += 20;
            }
            TextRenderer.DrawText(g, Text, Font, new Rectangle(x, 0, MinBox.Left - x, TitleHeight), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            using (Pen pen = new Pen(ForeColor, 2))
            {
                Rectangle c = CloseBox, m = MinBox;
                int cx = c.Left + c.Width / 2, cy = c.Top + c.Height / 2;
                g.DrawLine(pen, cx - 5, cy - 5, cx + 5, cy + 5);
                g.DrawLine(pen, cx - 5, cy + 5, cx + 5, cy - 5);
                g.DrawLine(pen, m.Left + m.Width / 2 - 6, cy + 5, m.Left + m.Width / 2 + 6, cy + 5);
            }
            ControlPaint.DrawBorder(g, ClientRectangle, ControlPaint.Dark(BackColor), ButtonBorderStyle.Solid);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || e.Y >= TitleHeight) return;
            if (CloseBox.Contains(e.Location)) Close();
            else if (MinBox.Contains(e.Location)) WindowState = FormWindowState.Minimized;
            else
            {
                dragging = true;
                dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
                Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, ClientSize.Width, TitleHeight));
        }
    }
}
