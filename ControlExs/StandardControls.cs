using System.Drawing;
using System.Windows.Forms;

namespace ControlExs
{
    /// <summary>The radio button of the forms' style.</summary>
    public class QQRadioButton : RadioButton
    {
    }

    /// <summary>The check box of the forms' style.</summary>
    public class QQCheckBox : CheckBox
    {
    }

    /// <summary>The tab control of the main window and the help pages: the forms switch its pages with
    /// their own buttons, so it shows no tab headers and its pages fill it.</summary>
    public class TabControlEx : TabControl
    {
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, 0, Width, Height); }
        }
    }

    /// <summary>The panel of the forms' style.</summary>
    public class PanelEx : Panel
    {
    }

    /// <summary>The icon of a message box (ELTEDEX.MessageBox.MyMessageBox).</summary>
    public enum QQMessageBoxIcon
    {
        OK,
        Error,
        Warning,
        Information,
        Question,
        Hand,
        Success
    }

    /// <summary>The buttons of a message box (ELTEDEX.MessageBox.MyMessageBox).</summary>
    public enum QQMessageBoxButtons
    {
        OK,
        OKCancel
    }
}
