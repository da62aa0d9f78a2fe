/*
 * Reads a saved message history from an XML file and shows up to ten of the newest messages in an
 * owner-drawn list, with a view button on each row. GetMessageList fills listEntity newest-first
 * and is called from the Load handler, which then builds the columns and rows from that list. Each
 * row's button carries its message in Tag, and clicking it opens a link form or a picture form
 * depending on the message type. The update label starts a background thread that checks for a
 * newer driver version and then uses Invoke to show either the update dialog or a "latest version"
 * box on the UI thread. The isClickUpdate flag and the obj lock keep a second check from starting
 * while one is in progress.
 */
using AutoUpdate;
using CommonEntity;
using ControlExs;
using ELTEDEX.MessageBox;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace ELTEDEX
{
    /// <summary>
    /// 消息列表，包含查看消息、检查更新
    /// </summary>
    public class FrmMessageList : Form
    {
        /// <summary>
        /// Details-view list whose fifth cell in each row hosts a PictureBoxEx button through
        /// AddControlToSubItem.
        /// </summary>
        private EXControls.EXListView lvList;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Set to true when a check thread starts and reset on the UI thread after the resulting
        /// dialog closes, so clicks in between start nothing.
        /// </summary>
        private bool isClickUpdate = false;
        private ControlExs.PictureBoxEx picClose;
        private CRD.WinUI.Misc.Label label2;
        private bool _isEnglish;
        private Common commonClass = new Common();//公共方法实例类
        /// <summary>
        /// Filled only by GetMessageList, which adds to whatever the list already holds.
        /// </summary>
        private List<MessageEntity> listEntity = new List<MessageEntity>();
        /// <summary>
        /// Lock object that serializes the bodies of update-check threads.
        /// </summary>
        private object obj = new object();
        private System.ComponentModel.IContainer components = null;

        public FrmMessageList()
        {
            InitializeComponent();
        }

        public bool isEnglish
        {
            get { return _isEnglish; }
            set { _isEnglish = value; }
        }

        private void FrmMessageList_Load(object sender, EventArgs e)
        {
            //窗体设置为圆角
            int rgn = Common.CreateRoundRectRgn(0, 0, ClientRectangle.Width + 1, ClientRectangle.Height + 1, 9, 9);
            // Applies the rounded region to the form's window handle; using the client size plus
            // one keeps the right and bottom edges inside the region.
            Common.SetWindowRgn(Handle, rgn, true);

            //读取文件XML，得到消息列表
            GetMessageList();

            lvList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            // A 1x20 small image list makes every details-view row 20 pixels tall, which leaves
            // room for the hosted button.
            ImageList imgList = new ImageList();
            imgList.ImageSize = new Size(1, 20);
            lvList.SmallImageList = imgList;
            // Items, columns and hosted controls are cleared so the list is rebuilt from empty.
            lvList.Items.Clear();
            lvList.Columns.Clear();
            lvList.Controls.Clear();

            // Five columns: ID, title, content, receive time, and an action column that holds the
            // view button.
            lvList.Columns.Add("消息编号", 100, System.Windows.Forms.HorizontalAlignment.Center);
            lvList.Columns.Add("消息标题", 90, System.Windows.Forms.HorizontalAlignment.Left);
            lvList.Columns.Add("消息内容", 150, System.Windows.Forms.HorizontalAlignment.Left);
            lvList.Columns.Add("接收时间", 150, System.Windows.Forms.HorizontalAlignment.Center);
            lvList.Columns.Add("操作", 80, System.Windows.Forms.HorizontalAlignment.Center);
            string[] cellTexts = new string[7];

            int i = 0;
            if (listEntity.Count > 0)
            {
                foreach (MessageEntity entity in listEntity)
                {
                    // i counts the rows already added, so the loop stops after ten rows; with
                    // fifteen messages, only the first ten in listEntity (the newest) appear.
                    if (i > 9)
                    {
                        break;
                    }
                    cellTexts[0] = entity.MessageID;
                    cellTexts[1] = entity.MessageTitle;
                    // Content is cut to 15 characters plus "...", so 20 characters show as the
                    // first 15 followed by "...".
                    cellTexts[2] = StringTruncat(entity.MessageContent, 15, "...");
                    cellTexts[3] = entity.ReceviceTime;

                    EXControls.EXListViewItem item = new EXControls.EXListViewItem(cellTexts[0]);
                    item.SubItems.Add(new EXControls.EXListViewSubItem(cellTexts[1]));
                    item.SubItems.Add(new EXControls.EXListViewSubItem(cellTexts[2]));
                    item.SubItems.Add(new EXControls.EXListViewSubItem(cellTexts[3]));
                    // An empty control sub-item forms the action cell, and the button below is
                    // placed into it.
                    EXControls.EXControlListViewSubItem subItem0 = new EXControls.EXControlListViewSubItem();
                    item.SubItems.Add(subItem0);
                    ControlExs.PictureBoxEx detailButton = new PictureBoxEx();
                    //不设置下面一句，如果在拉伸窗口状态下，会出现图片变形
                    detailButton.SizeMode = PictureBoxSizeMode.StretchImage;
                    // i is incremented only after the name is built, so the names run from
                    // btnDetail0 to btnDetail9.
                    detailButton.Name = "btnDetail" + i.ToString();
                    // btnReg_Click gets the message back from the sender's Tag.
                    detailButton.Tag = entity;
                    detailButton.Click += btnReg_Click;
                    detailButton.HoverImage = Properties.Resources.LookMessage2;
                    detailButton.Image = Properties.Resources.LookMessage1;
                    detailButton.NormalImage = Properties.Resources.LookMessage1;
                    i++;
                    lvList.AddControlToSubItem(detailButton, subItem0);
                    item.Tag = entity.MessageID;
                    // Index 3 is the receive-time cell, because index 0 is the ID text.
                    item.SubItems[3].Name = "tool";
                    lvList.Items.Add(item);
                }
            }
        }

        /// <summary>
        ///字符串 超出部分处理
        /// </summary>
        /// <param name="oldStr">原字符串</param>
        /// <param name="maxLength">保留字符个数，自己计算</param>
        /// <param name="endWith">超出部分以什么代替</param>
        /// <returns></returns>
        public string StringTruncat(string oldStr, int maxLength, string endWith)
        {
            // Null or empty input returns endWith alone, since concatenating null gives empty
            // text, so an empty message shows as "...".
            if (string.IsNullOrEmpty(oldStr))
                return oldStr + endWith;

            // This range check runs only after the empty case, so empty input with maxLength 0
            // does not throw.
            if (maxLength < 1)
                throw new Exception("返回的字符串长度必须大于[0] ");
            // Only strings longer than maxLength are cut; a string of exactly 15 characters comes
            // back unchanged, with no endWith.
            if (oldStr.Length > maxLength)
            {
                string keep = oldStr.Substring(0, maxLength);
                if (string.IsNullOrEmpty(endWith))
                    return keep;
                return keep + endWith;
            }
            else
                return oldStr;
        }
        /// <summary>
        /// 读取XML文件，得到消息
        /// </summary>
        public void GetMessageList()
        {
            // On systems where IsHighSystemVersion is true, the file lives under the roaming
            // AppData folder; otherwise it is under DataFile beside the executable. If the file is
            // missing, the method returns and the list is left as it was.
            string driverPath = Environment.GetFolderPath(Environment.SpecialFolder.
               ApplicationData) + @"\G90Driver";
            string filePath = string.Empty;
            if (commonClass.IsHighSystemVersion())
                filePath = driverPath + @"\UpdateFile\TaskNews.xml";
            else
                filePath = AppDomain.CurrentDomain.BaseDirectory + @"\DataFile\UpdateFile\TaskNews.xml";
            if (!System.IO.File.Exists(filePath))
                return;
            XmlDocument soapXML = new XmlDocument();
            // A null resolver stops the loader from fetching external resources such as DTDs.
            soapXML.XmlResolver = null;
            soapXML.Load(filePath);
            //得到所有下载列表节点
            XmlNode NewsHistoryListNode = soapXML.SelectSingleNode("//NewsHistoryList");
            MessageEntity entity;
            foreach (XmlNode node in NewsHistoryListNode.ChildNodes)
            {
                entity = new MessageEntity();
                entity.MessageID = node.SelectSingleNode("MessageID").InnerText.ToString();
                entity.MessageType = node.SelectSingleNode("MessageType").InnerText.ToString();
                entity.MessageTitle = node.SelectSingleNode("MessageTitle").InnerText.ToString();
                entity.MessageContent = node.SelectSingleNode("MessageContent").InnerText.ToString();
                entity.ReceviceTime = node.SelectSingleNode("ReceviceTime").InnerText.ToString();
                entity.MessageUrl = node.SelectSingleNode("MessageUrl").InnerText.ToString();
                entity.MessageType = node.SelectSingleNode("MessageType").InnerText.ToString();
                entity.MessageBase64Img = node.SelectSingleNode("MessageBase64Img").InnerText;
                // Inserting at index 0 reverses the file order, so children A, B, C become C, B,
                // A.
                listEntity.Insert(0, entity);
            }
        }
        /// <summary>
        /// 查看消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReg_Click(object sender, EventArgs e)
        {
            PictureBoxEx detailButton = (PictureBoxEx)sender;
            MessageEntity entity = (MessageEntity)detailButton.Tag;
            TaskEntity taskEntity = new TaskEntity();
            try
            {
                if (entity != null)
                {
                    // Any exception in this block, such as a non-numeric ID or invalid Base64, is
                    // caught below, and no form opens.
                    taskEntity.TaskID = int.Parse(entity.MessageID);
                    taskEntity.title = entity.MessageTitle;
                    taskEntity.content = entity.MessageContent;
                    taskEntity.linkUrl = entity.MessageUrl;
                    taskEntity.Base64Img = entity.MessageBase64Img;
                    if (!string.IsNullOrEmpty(taskEntity.Base64Img))
                    {
                        // The image is decoded only when Base64 text is present; otherwise img
                        // stays unset.
                        taskEntity.img = Image.FromStream(new System.IO.MemoryStream(Convert.FromBase64String(taskEntity.Base64Img)));
                    }
                    taskEntity.TaskType = entity.MessageType;
                    taskEntity.creatTime = entity.ReceviceTime;
                    /// 1表示链接消息  2表示图文消息
                    if (taskEntity.TaskType == "1")
                    {
                        new TaskForm { taskEntity = taskEntity }.Show();
                    }
                    else
                    {
                        // Every type other than "1" reaches the picture form, not just "2". Both
                        // forms are shown modeless.
                        new TaskFormPic { taskEntity = taskEntity }.Show();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void FrmMessageList_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border or title bar, so pressing on its background passes the window
            // handle to MoveForm.
            commonClass.MoveForm(this.Handle);
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// 更新驱动标签 鼠标移动进入
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label2_MouseEnter(object sender, EventArgs e)
        {
            label2.Image = Properties.Resources.LittleBtning;
        }
        /// <summary>
        /// 更新驱动标签 鼠标在标签上移动
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label2_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove fires repeatedly while the pointer is over the label, so this image
            // replaces the one set on enter as soon as the pointer moves.
            label2.Image = Properties.Resources.LittleBtn;
        }

        /// <summary>
        /// 更新驱动标签 鼠标点击
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label2_MouseDown(object sender, MouseEventArgs e)
        {
            label2.Image = Properties.Resources.LittleBtned;
        }

        /// <summary>
        /// 进行自动检查更新
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label2_Click(object sender, EventArgs e)
        {
            try
            {
                // The worker thread later calls Invoke, which needs a created window handle.
                if (this.IsHandleCreated)
                {
                    // 进行检查非鼠标项目
                    string vkInfo = commonClass.LoadNowDriverInfro();
                    // A check starts only when LoadNowDriverInfro returns text and no check is
                    // pending. The flag is set before Start, so the reset made by the thread
                    // always comes after it.
                    if (!string.IsNullOrEmpty(vkInfo) && !isClickUpdate)
                    {
                        Thread t = new Thread(new ThreadStart(MyThread));
                        // Because it is a background thread, it does not keep the process alive
                        // after the forms close.
                        t.IsBackground = true;
                        isClickUpdate = true;
                        t.Start();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 进行检查更新线程
        /// </summary>
        private void MyThread()
        {
            lock (obj)
            {
                // 先判断是否有最新更新，没有的话弹窗提示：当前驱动已是最新
                bool isNew = commonClass.CheckNewSoftVersion();
                // If the form was closed during the check, Invoke would fail on the disposed form,
                // so the thread ends here.
                if (this.IsDisposed)
                    return;
                if (isNew)
                {
                    // Invoke blocks the worker, which still holds the lock, until the modal dialog
                    // closes; the flag is then cleared on the UI thread.
                    this.Invoke((MethodInvoker)delegate
                    {
                        // Passes the ServerDriver value that commonClass holds after
                        // CheckNewSoftVersion.
                        new AutoUpdateHit { ServerDriver = commonClass.ServerDriver }.ShowDialog();
                        isClickUpdate = false;
                    });
                }
                else
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        MyMessageBox tipMsgBox = new MyMessageBox("当前驱动已是最新的版本！", QQMessageBoxIcon.OK, QQMessageBoxButtons.OK);
                        tipMsgBox.ShowDialog();
                        isClickUpdate = false;
                    });
                }
            }
        }

        /// <summary>
        /// Builds a 610x310 borderless form that is hidden from the taskbar, places the owner-drawn
        /// details list, and wires the Load, MouseDown, close and label handlers. The constructor
        /// calls it first, so Load runs afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.picClose = new ControlExs.PictureBoxEx();
            this.label2 = new CRD.WinUI.Misc.Label();
            this.lvList = new EXControls.EXListView();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9.5F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(11, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "消息列表:";
            // 
            // picClose
            // 
            this.picClose.DownImage = null;
            this.picClose.HoverBackColor = System.Drawing.Color.Empty;
            this.picClose.HoverImage = Properties.Resources.closePoint;
            this.picClose.Image = Properties.Resources.closeNormal2;
            this.picClose.IsSmall = false;
            this.picClose.LeaveBackColor = System.Drawing.Color.Empty;
            this.picClose.Location = new System.Drawing.Point(585, 3);
            this.picClose.Name = "picClose";
            this.picClose.NormalImage = Properties.Resources.closeNormal2;
            this.picClose.Size = new System.Drawing.Size(18, 20);
            this.picClose.TabIndex = 4;
            this.picClose.TabStop = false;
            this.picClose.ToolTipText = null;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 8.5F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Image = Properties.Resources.LittleBtn;
            this.label2.Location = new System.Drawing.Point(538, 281);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "更新驱动";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label2_MouseDown);
            this.label2.MouseEnter += new System.EventHandler(this.label2_MouseEnter);
            this.label2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label2_MouseMove);
            // 
            // lvList
            // 
            this.lvList.ControlPadding = 6;
            this.lvList.FullRowSelect = true;
            this.lvList.HeadColor = System.Drawing.Color.FromArgb(69, 93, 107);
            this.lvList.Location = new System.Drawing.Point(9, 43);
            this.lvList.Name = "lvList";
            this.lvList.OwnerDraw = true;
            this.lvList.RowBackColor2 = System.Drawing.Color.FromArgb(203, 245, 255);
            this.lvList.SelectedColor = System.Drawing.Color.FromArgb(69, 93, 107);
            this.lvList.Size = new System.Drawing.Size(591, 209);
            this.lvList.TabIndex = 0;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            // 
            // FrmMessageList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(7, 8, 10);
            this.BackgroundImage = Properties.Resources.MessageMain;
            this.ClientSize = new System.Drawing.Size(610, 310);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMessageList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmMessageList";
            this.Load += new System.EventHandler(this.FrmMessageList_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMessageList_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
