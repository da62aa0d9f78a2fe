/*
 * Shows a message with an image. The base constructor builds TaskForm's controls, and this one
 * adds a zoomed picture box above them and enlarges the window. On load, the base fills in the
 * text before the image is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELTEDEX
{
    /// <summary>
    /// 查看一条图文消息：在链接消息的内容之上显示图片。
    /// </summary>
    public class TaskFormPic : TaskForm
    {
        protected PictureBox picImg;

        public TaskFormPic()
        {
            this.picImg = new System.Windows.Forms.PictureBox();
            this.picImg.BackColor = System.Drawing.Color.Transparent;
            this.picImg.Location = new System.Drawing.Point(15, 42);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(370, 200);
            this.picImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Controls.Add(this.picImg);
            // 图片占上部，其余控件下移
            this.ClientSize = new System.Drawing.Size(400, 460);
            // Moves the content from 42 to 252, the time from 200 to 410 and the link from 222 to
            // 432, which clears the picture's band from 42 to 242.
            foreach (Control c in new Control[] { txtContent, labTime, linkUrl })
            {
                c.Top += 210;
            }
            this.Name = "TaskFormPic";
        }

        protected override void TaskForm_Load(object sender, EventArgs e)
        {
            base.TaskForm_Load(sender, e);
            picImg.Image = taskEntity.img;
        }
    }
}
