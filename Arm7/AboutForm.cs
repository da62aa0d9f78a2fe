using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Arm7
{
    /// <summary>
    /// 关于: the program's name and version, opened from MainForm's (hidden) About button.
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            Label lblName = new Label();
            lblName.AutoSize = true;
            lblName.Location = new Point(20, 20);
            // The version is read from the assembly at run time, so the label follows each build.
            lblName.Text = "Arm7 " + Assembly.GetExecutingAssembly().GetName().Version;
            Button btnOK = new Button();
            // Setting DialogResult lets this button close the dialog without a Click handler;
            // AcceptButton lets Enter do the same.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(150, 60);
            btnOK.Size = new Size(70, 25);
            btnOK.Text = "OK";
            this.AcceptButton = btnOK;
            this.ClientSize = new Size(240, 100);
            this.Controls.Add(lblName);
            this.Controls.Add(btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // CenterParent applies only when shown with ShowDialog.
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
        }
    }
}
