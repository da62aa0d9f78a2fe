/*
 * Edits an existing configuration through the add-configuration form's UI. The constructor fills
 * the name, icon and bind box from the caller and the program path from the configuration file's
 * detail. SaveConfig, called by the base form, renames the XML file when the name changed and
 * rewrites its detail. It then updates the database menu, the command form's selection and button,
 * and, for the current configuration, the main form's file path. The old name, button index and
 * current flag are kept in fields so this save step can find the old file and menu entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ControlExs;
using ELTEDEX.MessageBox;

namespace ELTEDEX
{
    /// <summary>
    /// 编辑所选配置文件的名称、图标和绑定的程序（界面与新增相同）。
    /// </summary>
    public class EditConfigForm : AddConfigForm
    {
        public MyMessageBox editconfigMsgBox;

        private int m_nConfigIndex;
        private string m_sOldName;
        private bool m_bCurrent;

        /// <param name="configIndex">配置按钮序号</param>
        /// <param name="bApp">是否绑定程序（CommandForm.m_bapp）</param>
        /// <param name="selectedConfigName">配置文件名称</param>
        /// <param name="appName">明细[1]</param>
        /// <param name="processName">明细[2]</param>
        /// <param name="icon">图标</param>
        /// <param name="bindFlag">明细[3]，"1" 为绑定</param>
        /// <param name="isCurrent">是否为数据库中的当前配置文件</param>
        public EditConfigForm(int configIndex, bool bApp, string selectedConfigName, string appName, string processName, string icon, string bindFlag, bool isCurrent)
        {
            m_nConfigIndex = configIndex;
            m_sOldName = selectedConfigName;
            m_bCurrent = isCurrent;
            m_sIcon = icon;
            txtName.Text = selectedConfigName;
            // The box is ticked when either the caller's bind state or the detail's bind flag says
            // so.
            chkApp.Checked = bApp || bindFlag == "1";
            // 程序路径记在明细 AppItem 项
            _myXml.ReadConfigDetail(FrmMain.FrmMy.m_sXmlFolderDir + "\\" + selectedConfigName + ".xml");
            // A detail list too short to hold the AppItem entry leaves the path box unchanged.
            if (_myXml.liConfigDetail.Count > AppItem)
            {
                txtApp.Text = _myXml.liConfigDetail[AppItem].Trim();
            }
        }

        protected override void SetImage()
        {
            this.BackgroundImage = FrmMain.FrmMy.CurEditConfigImg;
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            labTitle.Text = FrmMain.FrmMy.liCurrentLan[89];
        }

        /// <summary>
        /// 改名时连同配置文件一起改名，数据库与配置菜单随之更新
        /// </summary>
        protected override bool SaveConfig(string name)
        {
            string dir = FrmMain.FrmMy.m_sXmlFolderDir + "\\";
            string path = dir + name + ".xml";
            if (name != m_sOldName)
            {
                // A change only in letter case, e.g. "Game" to "game", skips the duplicate check
                // and goes straight to the move.
                if (!string.Equals(name, m_sOldName, StringComparison.OrdinalIgnoreCase) && NameExists(name))
                {
                    return false;
                }
                File.Move(dir + m_sOldName + ".xml", path);
            }
            // The detail is read from the new path, so the move must come first.
            _myXml.ReadConfigDetail(path);
            List<string> detail = _myXml.liConfigDetail;
            // The program path is stored only when binding is ticked; otherwise an empty string is
            // written.
            SetDetail(detail, name, m_sIcon, chkApp.Checked, chkApp.Checked ? txtApp.Text.Trim() : string.Empty);
            _myXml.WriteConfigDetail(path, detail.ToArray());
            // The old name goes with the new name and icon so the entry saved under it is the one
            // updated.
            _myXml.EditMenu(_mycommandFrm.m_sDataBaseDir, new string[] { name, m_sIcon, m_sOldName }, false, false);
            _mycommandFrm.m_bapp = chkApp.Checked;
            _mycommandFrm.m_sSeltCogName = name;
            _mycommandFrm.m_sSeltCogDir = path;
            _mycommandFrm.AddConfigImg(m_nConfigIndex, name, m_sIcon, true, false);
            // Only when this was the current configuration does the main form's current-file path
            // follow the rename.
            if (m_bCurrent)
            {
                FrmMain.FrmMy.m_sCurConfigFile = path;
            }
            return true;
        }

        protected override void ShowMsg(string text)
        {
            editconfigMsgBox = new MyMessageBox(text, QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
            editconfigMsgBox.ShowDialog();
        }
    }
}
