using System;
using System.IO;
using System.Windows.Forms;
using ControlExs;
using ELTEDEX.MessageBox;

namespace ELTEDEX.MainChildForms
{
    /// <summary>
    /// 快捷键（打开程序、文件、文件夹或网址）列表，界面与快捷文本相同，多一个浏览按钮；
    /// 改动后通知 CommandEditForm.ReceveExData(2, 序号)。
    /// </summary>
    public class SetOpenForm : SetTextForm
    {
        public MyMessageBox setopenMsgBox;

        public SetOpenForm()
        {
            txtCommand.Multiline = false;
            txtCommand.Size = new System.Drawing.Size(150, 21);
            btnBrowse.Visible = true;
            btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
        }

        protected override int ExType { get { return 2; } }
        protected override int LowerLimit { get { return Common.limit[7]; } }
        protected override int UpperLimit { get { return Common.limit[8]; } }

        protected override int ReadList()
        {
            int n = _myXml.ReadOpens(DeviceXMLDir);
            m_liName = _myXml.liOpenName;
            m_liCommand = _myXml.liOpenCommand;
            return n;
        }
        protected override void WriteItem(string name, string command) { _myXml.WriteOpen(DeviceXMLDir, name, command); }
        protected override void EditItem(int index, string name, string command) { _myXml.EditOpen(DeviceXMLDir, index, name, command); }
        protected override void DeleteItem(int index) { _myXml.DeleteOpen(DeviceXMLDir, index); }

        //与执行时相同：网址，或存在的文件、文件夹
        protected override bool CheckCommand(string command)
        {
            return command.Length > 0 && (_myCommon.IsUrl(command) || File.Exists(command) || Directory.Exists(command));
        }

        protected override string CommandText { get { return txtCommand.Text.Trim(); } }

        protected override void SetLanguage()
        {
            labTitle.Text = FrmMain.FrmMy.liCurrentLan[44];
            labCommand.Text = "路径:";
            this.BackgroundImage = FrmMain.FrmMy.CurSetOpenFormImg;
        }

        protected override DialogResult ShowMsg(string text, QQMessageBoxButtons buttons)
        {
            setopenMsgBox = new MyMessageBox(text, QQMessageBoxIcon.Warning, buttons);
            setopenMsgBox.ShowDialog();
            return setopenMsgBox.DialogResult;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "所有文件|*.*";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    txtCommand.Text = dlg.FileName;
                    if (txtName.Text.Trim().Length == 0)
                    {
                        txtName.Text = Path.GetFileNameWithoutExtension(dlg.FileName);
                    }
                }
            }
        }
    }
}
