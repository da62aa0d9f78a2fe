/*
 * Shows a skinned, always-on-top dialog with a message, an icon and an OK image button that sets
 * the OK result and closes the form. The constructors build the controls first, then override the
 * default text and icon.
 */
using CCWin;
using ELTEDEX.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELTEDEX.MainConfigFileBox
{
    public class MessageBoxEx : SkinMain
    {
        // Methods
        public MessageBoxEx()
        {
            this.InitializeComponent();
            base.SkinShowInTaskbar = false;
            this.TopMost = true;
        }

        /// <summary>
        /// For i, 1 picks the ok icon and 2 the info icon; any other value, such as 3, keeps the ok
        /// icon set in InitializeComponent.
        /// </summary>
        public MessageBoxEx(string Msg, int i)
        {
            this.InitializeComponent();
            base.SkinShowInTaskbar = false;
            this.TopMost = true;
            this.labMsg.Text = Msg;
            switch (i)
            {
                case 1:
                    this.picIcon.Image = Resources.qqmessagebox_ok;
                    break;

                case 2:
                    this.picIcon.Image = Resources.qqmessagebox_infor;
                    break;
            }
        }

        /// <summary>
        /// The button's own DialogResult is None, so this handler alone sets OK, and it does so on
        /// mouse down rather than on click.
        /// </summary>
        private void btnOK_MouseDown(object sender, MouseEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Only a non-null components container is disposed here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(MessageBoxEx));
            this.btnOK = new ControlExs.ImageButton();
            this.picIcon = new PictureBox();
            this.labMsg = new Label();
            ((ISupportInitialize)this.btnOK).BeginInit();
            ((ISupportInitialize)this.picIcon).BeginInit();
            base.SuspendLayout();
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DialogResult = DialogResult.None;
            this.btnOK.DownImage = Resources.MsgOkHover;
            this.btnOK.HoverImage = Resources.MsgOkHover;
            this.btnOK.IsSmall = false;
            this.btnOK.Location = new Point(0x79, 0x63);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = Resources.MsgOkNormal;
            this.btnOK.Size = new Size(0x3a, 0x15);
            this.btnOK.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.ToolTipText = null;
            this.btnOK.MouseDown += new MouseEventHandler(this.btnOK_MouseDown);
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Image = Resources.qqmessagebox_ok;
            this.picIcon.Location = new Point(0x23, 0x33);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(0x31, 0x30);
            this.picIcon.TabIndex = 1;
            this.picIcon.TabStop = false;
            this.labMsg.BackColor = System.Drawing.Color.Transparent;
            this.labMsg.Font = new Font("宋体", 10f);
            this.labMsg.ForeColor = System.Drawing.Color.White;
            this.labMsg.Location = new Point(80, 0x33);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new Size(0xbf, 0x23);
            this.labMsg.TabIndex = 2;
            this.labMsg.Text = "Setting successfully!";
            this.labMsg.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.Msg2;
            base.ClientSize = new Size(300, 150);
            base.Controls.Add(this.labMsg);
            base.Controls.Add(this.picIcon);
            base.Controls.Add(this.btnOK);
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MessageBoxEx";
            base.SkinBack = Resources.Msg2;
            base.SkinShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提示";
            ((ISupportInitialize)this.btnOK).EndInit();
            ((ISupportInitialize)this.picIcon).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        // Fields
        private ControlExs.ImageButton btnOK;
        private PictureBox picIcon;
        private Label labMsg;
        private IContainer components = null;
    }
}
