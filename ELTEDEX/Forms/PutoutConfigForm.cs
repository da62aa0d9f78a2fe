using System;
using System.IO;
using System.Windows.Forms;
using ControlExs;
using ELTEDEX.MessageBox;

namespace ELTEDEX
{
    /// <summary>
    /// 导出所选配置文件到用户选择的位置（界面与导入相同，名称不可改）。
    /// </summary>
    public class PutoutConfigForm : PutinConfigForm
    {
        public MyMessageBox putoutconfigMsgBox;

        protected override void SetLanguage()
        {
            base.SetLanguage();
            labTitle.Text = FrmMain.FrmMy.liCurrentLan[15];
            this.BackgroundImage = FrmMain.FrmMy.CurPutoutConfigImg;
            txtName.Text = _mycommandFrm.m_sSeltCogName;
            txtName.ReadOnly = true;
            txtPath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), txtName.Text + ".xml");
        }

        protected override void btnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "配置文件|*.xml";
                dlg.FileName = txtName.Text + ".xml";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    txtPath.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// 复制所选配置文件，导出的文件的明细带有名称和图标
        /// </summary>
        protected override bool Save()
        {
            string dst = txtPath.Text.Trim();
            if (dst.Length == 0)
            {
                ShowMsg("请选择导出的位置");
                return false;
            }
            try
            {
                File.Copy(_mycommandFrm.m_sSeltCogDir, dst, true);
            }
            catch (Exception)
            {
                ShowMsg("无法写入该文件");
                return false;
            }
            putoutconfigMsgBox = new MyMessageBox("导出成功", QQMessageBoxIcon.Success, QQMessageBoxButtons.OK);
            putoutconfigMsgBox.ShowDialog();
            return true;
        }

        protected override void ShowMsg(string text)
        {
            putoutconfigMsgBox = new MyMessageBox(text, QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
            putoutconfigMsgBox.ShowDialog();
        }
    }
}
