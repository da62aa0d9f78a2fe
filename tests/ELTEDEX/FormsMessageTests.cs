using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ELTEDEX;
using Xunit;

namespace Tests.ELTEDEX
{
    /// <summary>
    /// The message list reads TaskNews.xml beside the program, and "view" on a row opens the link
    /// message in TaskForm and the picture message in TaskFormPic.
    /// </summary>
    [Collection("simulated mouse")]
    public class FormsMessageTests
    {
        /// <summary>
        /// The {0} is filled with the picture's base64 by string.Format, so the template must hold
        /// no other braces. Message 1 has a URL and no image, and message 2 has an image and no
        /// URL.
        /// </summary>
        const string News =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><NewsHistoryList>" +
            "<Message><MessageID>1</MessageID><MessageType>1</MessageType><MessageTitle>T_Link</MessageTitle><MessageContent>link text</MessageContent>" +
            "<ReceviceTime>2020-01-01 00:00</ReceviceTime><MessageUrl>http://127.0.0.1/</MessageUrl><MessageBase64Img></MessageBase64Img></Message>" +
            "<Message><MessageID>2</MessageID><MessageType>2</MessageType><MessageTitle>T_Pic</MessageTitle><MessageContent>picture text</MessageContent>" +
            "<ReceviceTime>2020-01-02 00:00</ReceviceTime><MessageUrl></MessageUrl><MessageBase64Img>{0}</MessageBase64Img></Message>" +
            "</NewsHistoryList>";

        static void View(FrmMessageList list, string title)
        {
            // Finds the row whose Tag, a MessageEntity, has this title. First throws if no row has
            // it, and every row control must carry a MessageEntity in its Tag.
            Control row = ((Control)typeof(FrmMessageList).GetField("lvList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list))
                .Controls.Cast<Control>().First(c => ((MessageEntity)c.Tag).MessageTitle == title);
            // The row itself is handed in as sender.
            typeof(FrmMessageList).GetMethod("btnReg_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { row, EventArgs.Empty });
        }

        static object Shown(Form form, string name)
        {
            // The field is looked up on TaskForm first and then on TaskFormPic. A null value from
            // TaskForm also falls through to TaskFormPic.
            return typeof(TaskForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form)
                ?? typeof(TaskFormPic).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void ViewOpensEachKindOfMessage()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataFile/UpdateFile/TaskNews.xml");
            string img = Path.Combine(Path.GetTempPath(), "T_Pic-" + Guid.NewGuid().ToString("N") + ".png");
            // Read before the try, so a missing TaskNews.xml fails the test before anything is
            // overwritten.
            string saved = File.ReadAllText(path);
            try
            {
                // A real image file, so the picture message's base64 decodes to a picture.
                using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(8, 8)) b.Save(img);
                File.WriteAllText(path, string.Format(News, Convert.ToBase64String(File.ReadAllBytes(img))));
                FrmMessageList list = new FrmMessageList();
                list.Show();
                View(list, "T_Link");
                View(list, "T_Pic");
                // TaskFormPic is itself a TaskForm, so it is filtered out. Single fails if any
                // other TaskForm is still open.
                TaskForm link = Application.OpenForms.OfType<TaskForm>().Single(f => !(f is TaskFormPic));
                TaskFormPic pic = Application.OpenForms.OfType<TaskFormPic>().Single();
                Assert.Equal("T_Link", ((Label)Shown(link, "labTitle")).Text);
                Assert.Equal("http://127.0.0.1/", ((LinkLabel)Shown(link, "linkUrl")).Text);
                Assert.Equal("picture text", ((TextBox)Shown(pic, "txtContent")).Text);
                Assert.NotNull(((PictureBox)Shown(pic, "picImg")).Image);
                pic.taskEntity.img.Dispose();
                link.Close();
                pic.Close();
                list.Close();
            }
            finally
            {
                // Runs even when an assert fails, so the program's own message list is always put
                // back.
                File.WriteAllText(path, saved);
                File.Delete(img);
            }
        }
    }
}
