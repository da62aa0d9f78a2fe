using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Arm7;

namespace MapSerialPort
{
    /// <summary>
    /// 多语言: opens the language file that config.xml names (Config/language, a file in the
    /// Language folder) and puts its texts on the two forms. In the section named after the form,
    /// the key "Text" is the title and every other key is the name of one of the form's public
    /// labels or buttons; a control without a key keeps its text.
    /// </summary>
    public class loadFormHelp
    {
        public IniFile ini;

        public loadFormHelp()
        {
            string language = LoadingForm.ReadText(Path.Combine(Application.StartupPath, "config.xml"), "Config/language").Trim();
            ini = new IniFile(Path.Combine(Path.Combine(Application.StartupPath, "Language"), language));
        }

        public void loadLoadingForm(LoadingForm form)
        {
            loadForm(form, "LoadingForm");
        }

        public void loadMainForm(MainForm form)
        {
            loadForm(form, "MainForm");
        }

        private void loadForm(Form form, string section)
        {
            string title = ini.ReadValue(section, "Text");
            if (title != "")
            {
                form.Text = title;
            }
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Control control = field.GetValue(form) as Control;
                string text = ini.ReadValue(section, field.Name);
                if ((control is Label || control is ButtonBase) && text != "")
                {
                    control.Text = text.Replace("¡¡", "  ");
                }
            }
        }
    }
}
