/*
 * Shows a help window whose topic tree and seven tabbed web pages follow the language and mouse
 * model set in the main form. The constructor reads the language, builds the help folder path,
 * shows the matching tree and calls Startup, which loads every page and fills selectAllNode with
 * that tree's nodes in order. The home, previous and next buttons and mouse picks in the tree all
 * move index and call ShowModle, which reloads the topic's page, selects its tab and repoints
 * document. Search walks the selected tab's page with mshtml text ranges, and the update button
 * runs a version check on a background thread that reports back through Invoke. FromClose stops
 * that thread and disposes the form.
 */
using System;
using System.Management;
using System.Diagnostics;
using System.Threading;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration;
using ELTEDEX.Properties;
using AlSkin.AlControl.AlButton;
using ControlExs;
using ELTEDEX.MessageBox;

namespace ELTEDEX
{
    /// <summary>
    /// Help window with one topic tree per language and seven tab pages, each holding one
    /// WebBrowser. Tree node i and tab page i belong together, and ShowModle joins them by the
    /// node's Index.
    /// </summary>
    public class HelpForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the language read in the constructor and also serves the version check, the server
        /// driver value and window dragging. MyThread uses the same instance from the background
        /// thread.
        /// </summary>
        private Common _myCommon = new Common();        // 公共类
        /// <summary>
        /// Reassigned for each message shown, both by the search and by the update thread's
        /// delegate, which runs on the UI thread.
        /// </summary>
        public MyMessageBox helpformMsgBox;           // 自定义消息提示窗体
        #region 析构函数
        ~HelpForm()
        {
        }
        #endregion

        #region 代码区域
        /// <summary>
        /// Topic nodes of the visible tree in display order, filled once in Startup. Previous and
        /// next move through this list, and index is the current position in it.
        /// </summary>
        private List<TreeNode> selectAllNode = new List<TreeNode>();
        /// <summary>
        /// Help folder of the current language, with no trailing backslash. Page names are appended
        /// as "\1.html" and so on.
        /// </summary>
        private string HelpFolderDir = string.Empty;
        /// <summary>
        /// Compared against "Chinese", "English" and "Spanish" in every switch. A value matching
        /// none of them selects no tree and leaves selectAllNode empty.
        /// </summary>
        private string Curlanguage = string.Empty;
        /// <summary>
        /// Position in selectAllNode. The previous and next guards keep it within 0 to Count - 1,
        /// which is 0 to 6 for seven topics.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// After a successful search it holds the match that was selected. The next search starts
        /// just past that selection.
        /// </summary>
        private mshtml.IHTMLTxtRange searchRange = null;
        /// <summary>
        /// DOM that the search button works on. ShowModle points it at the page of the tab it
        /// selects.
        /// </summary>
        private mshtml.IHTMLDocument2 document = null;
        /// <summary>
        /// Opening tag that btnHilight_Click puts before each match, giving it a yellow background
        /// and black text. tagAfter closes it.
        /// </summary>
        private string tagBefore = "<span style='background-color:yellow;color:black'>";
        private string tagAfter = "</span>";
        #endregion

        /// <summary>
        /// Set on the UI thread before the check thread starts. It is cleared only inside the
        /// delegates that MyThread invokes, so clicks made before then start no second check.
        /// </summary>
        private bool isClickUpdate = false;     // 是否已经点击软件升级
        /// <summary>
        /// Thread started by the update button. FromClose reads its state to decide whether to
        /// abort it.
        /// </summary>
        private Thread thread;               // 线程对象
        /// <summary>
        /// Lock object that lets only one MyThread body run at a time.
        /// </summary>
        private object obj = new object();
        #region //关闭窗体的Dispose()
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and owns the image list used by both
            // trees.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Order matters here: the controls must exist before the language switch touches the
        /// trees, and Curlanguage and HelpFolderDir must be set before Startup builds page paths
        /// from them.
        /// </summary>
        public HelpForm()
        {
            InitializeComponent();
            SetFrmStyle();
            // The language read here decides both the help folder and which tree is shown for the
            // rest of the form's life.
            _myCommon.CurrentLan = _myCommon.GetLanguage();
            // An empty language setting falls back to the default, so the help folder path always
            // names a language.
            if (_myCommon.CurrentLan == "")
            {
                _myCommon.CurrentLan = _myCommon.DefaultLanName;
            }
            // Curlanguage and HelpFolderDir must be set before Startup, which navigates every
            // page. For example, with a help folder of C:\Help and English, pages load from
            // C:\Help\English\1.html.
            Curlanguage = _myCommon.CurrentLan;
            // Reads the help folder from the main form's static instance, so that form must
            // already exist when this one is built.
            HelpFolderDir = FrmMain.FrmMy.m_sHelpFolderDir + "\\" + Curlanguage;
            // Chinese uses treeView, while English and Spanish share treeView1. The same three-way
            // switch appears in Startup and the navigation handlers, so a new language needs a
            // case in each.
            switch (Curlanguage)
            {
                case "Chinese":
                    // Both trees have the same location and size, (15,120) and 215 x 378, so the
                    // visible one is also brought to the top of the z-order.
                    treeView.BringToFront();
                    treeView.Visible = true;
                    treeView1.Visible = false;
                    break;
                case "English":
                    treeView1.BringToFront();
                    treeView1.Visible = true;
                    treeView.Visible = false;
                    break;
                case "Spanish":
                    treeView1.BringToFront();
                    treeView1.Visible = true;
                    treeView.Visible = false;
                    break;
            }
            // Runs in the constructor, before Load, so the pages start loading before the form is
            // shown.
            Startup();
        }
        /// <summary>
        /// Must run in the constructor so the styles are in place before the first paint.
        /// </summary>
        private void SetFrmStyle()
        {
            // 窗体重绘模式，以减少窗体更新频率使之流畅不闪烁
            SetStyle(ControlStyles.UserPaint, true);   // 使用户代码来完成控件重绘，而不是操作系统来完成控件重绘。
            // DoubleBuffer is set after UserPaint, because it only has an effect when UserPaint is
            // set.
            SetStyle(ControlStyles.DoubleBuffer, true); // 指定需要双缓存。只有设置了UserPaint位，才能设置该位。
            SetStyle(ControlStyles.ResizeRedraw, true);  //  在调整控件大小时重绘控件。
            SetStyle(ControlStyles.AllPaintingInWmPaint, true); // 忽略 WM_ERASEBKGND 窗口消息以减少闪烁
        }
        #region 防止控件闪烁
        /// <summary>
        /// 重载基类的CreateParams属性，通过设置WS_EX_COMPOSITED样式，实现先把控件内容画到双缓冲里，
        /// 而不是直接画到窗体控件中，因为缓冲绘图比直接在窗体上绘图的效率无疑要高。
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                if (!DesignMode)
                {
                    // Skipped at design time so the designer draws the form normally.
                    parms.ExStyle |= 0x02000000;
                }
                return parms;
            }
        }
        #endregion

        #region 加载
        private void HelpForm_Load(object sender, EventArgs e)
        {
			// Texts and fonts come from the main form's language list, so this runs on Load, after
			// the constructor has built the controls.
			SetLanguage();
            // CheckForIllegalCrossThreadCalls is a static Control property, so turning it off
            // affects every control in the process, not just this form.
            CheckForIllegalCrossThreadCalls = false;
            // The first page's DOM matches tab 0, which is shown on open.
            document = (mshtml.IHTMLDocument2)webOne.Document.DomDocument;
            // The region is inset 1 px and has 12 px corner ellipses. For the 1035 x 720 client
            // area it spans (1,1) to (1033,718). The form has no border, so this region is its
            // whole visible outline.
            int region = Common.CreateRoundRectRgn(1, 1, this.ClientRectangle.Width - 2, this.ClientRectangle.Height - 2, 12, 12);
            // The last argument asks Windows to redraw the window at once with its new outline.
            Common.SetWindowRgn(this.Handle, region, true);
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Startup()
        {
            // Sets the form's text colour and gives the search box a dark background with matching
            // grey text.
            ForeColor = System.Drawing.Color.FromArgb(118, 120, 123);// 改变字体颜色
            txtSearch.BackColor = System.Drawing.Color.FromArgb(34, 27, 27);            // 改变背景色
            txtSearch.ForeColor = System.Drawing.Color.FromArgb(118, 120, 123);

            // All seven pages are loaded up front so every tab has content before its topic is
            // picked.
            webOne.Navigate(HelpFolderDir + @"\1.html");
            webThree.Navigate(HelpFolderDir + @"\3.html");
            webFour.Navigate(HelpFolderDir + @"\4.html");
            webFive.Navigate(HelpFolderDir + @"\5.html");
            webSeven.Navigate(HelpFolderDir + @"\7.html");
            // mousemodel 1 picks the ELTEDEX pages for topics 2 and 6, and any other value picks
            // FS600.
            if (FrmMain.FrmMy._myHid.mousemodel == 1)
            {
                // The same mousemodel test is repeated in ShowModle, so both places must agree on
                // which file each value picks.
                webTwo.Navigate(HelpFolderDir + @"\2_ELTEDEX.html");
                webSix.Navigate(HelpFolderDir + @"\6_ELTEDEX.html");
            }
            else
            {
                webTwo.Navigate(HelpFolderDir + @"\2_FS600.html");
                webSix.Navigate(HelpFolderDir + @"\6_FS600.html");
            }
            // Assumes each tree has exactly seven root nodes, as built in InitializeComponent.
            // Inside this switch, continue only moves on to the next i, the same as break would.
            for (int i = 0; i < 7; i++)
            {
                switch (Curlanguage)
                {
                    case "Chinese":
                        selectAllNode.Add(treeView.Nodes[i]);
                        continue;
                    case "English":
                        selectAllNode.Add(treeView1.Nodes[i]);
                        continue;
                    case "Spanish":
                        selectAllNode.Add(treeView1.Nodes[i]);
                        continue;
                }
            }
            // Kept in step with the selection of Nodes[0] just below, so previous and next start
            // from the first topic.
            index = 0;
            // Selecting a node from code raises AfterSelect with a non-mouse action, so ShowModle
            // is not called here. Tab 0 is shown because the designer sets SelectedIndex to 0.
            switch (Curlanguage)
            {
                case "Chinese":
                    treeView.SelectedNode = treeView.Nodes[0];
                    treeView.Focus();
                    break;
                case "English":
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    treeView1.Focus();
                    break;
                case "Spanish":
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    treeView1.Focus();
                    break;
            }
        }
        #endregion
        #region 窗体控制按钮事件
        /// <summary>
        /// 主页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHome_Click(object sender, MouseEventArgs e)
        {
            // Wired to MouseDown rather than Click, so any mouse button press goes home.
            switch (Curlanguage)
            {
                case "Chinese":
                    treeView.SelectedNode = treeView.Nodes[0];
                    index = 0;
                    // The code selection above does not trigger ShowModle through AfterSelect, so
                    // the page is shown here directly. The same holds for previous and next.
                    ShowModle(treeView.SelectedNode.Index);
                    treeView.Focus();
                    break;
                case "English":
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    index = 0;
                    ShowModle(treeView1.SelectedNode.Index);
                    treeView1.Focus();
                    break;
                case "Spanish":
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    index = 0;
                    ShowModle(treeView1.SelectedNode.Index);
                    treeView1.Focus();
                    break;
            }
        }
        /// <summary>
        /// 上一步按钮（向前）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPre_Click(object sender, MouseEventArgs e)
        {
            // On the first topic the press only gives the tree focus back.
            switch (Curlanguage)
            {
                case "Chinese":
                    // Nothing happens when index is 0, so previous never goes below the first
                    // topic.
                    if (index > 0)
                    {
                        index--;
                        // selectAllNode holds this same tree's nodes in order, so
                        // SelectedNode.Index equals index. For example, from index 3 a press gives
                        // index 2, node 2 and ShowModle(2), which shows tab 2 with 3.html.
                        treeView.SelectedNode = selectAllNode[index];
                        ShowModle(treeView.SelectedNode.Index);
                    }
                    treeView.Focus();
                    break;
                case "English":
                    if (index > 0)
                    {
                        index--;
                        treeView1.SelectedNode = selectAllNode[index];
                        ShowModle(treeView1.SelectedNode.Index);
                    }
                    treeView1.Focus();
                    break;
                case "Spanish":
                    if (index > 0)
                    {
                        index--;
                        treeView1.SelectedNode = selectAllNode[index];
                        ShowModle(treeView1.SelectedNode.Index);
                    }
                    treeView1.Focus();
                    break;
            }
        }
        /// <summary>
        /// 下一步按钮（向后）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, MouseEventArgs e)
        {
            switch (Curlanguage)
            {
                case "Chinese":
                    // On the last topic, index 6, the press only gives the tree focus back.
                    if (index < selectAllNode.Count - 1)
                    {
                        index++;
                        treeView.SelectedNode = selectAllNode[index];
                        ShowModle(treeView.SelectedNode.Index);
                    }
                    treeView.Focus();
                    break;
                case "English":
                    if (index < selectAllNode.Count - 1)
                    {
                        index++;
                        treeView1.SelectedNode = selectAllNode[index];
                        ShowModle(treeView1.SelectedNode.Index);
                    }
                    treeView1.Focus();
                    break;
                case "Spanish":
                    if (index < selectAllNode.Count - 1)
                    {
                        index++;
                        treeView1.SelectedNode = selectAllNode[index];
                        ShowModle(treeView1.SelectedNode.Index);
                    }
                    treeView1.Focus();
                    break;
            }
        }
        /// <summary>
        /// Both trees raise AfterSelect into this one handler, as wired in InitializeComponent.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only mouse selections move index and show a page. Selections made from code or the
            // keyboard are ignored here.
            if ((null != e.Node) && (TreeViewAction.ByMouse == e.Action))
            {
                // Matches by node identity so that index follows the same order that previous and
                // next use.
                for (int i = 0; i < 7; i++)
                {
                    // Nodes of the hidden tree never match, since selectAllNode holds only the
                    // visible tree's nodes.
                    if (selectAllNode[i] == e.Node)
                    {
                        index = i;
                        // The list was filled from Nodes[i] in order, so e.Node.Index equals i
                        // here and the tab shown matches the new index.
                        ShowModle(e.Node.Index);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 显示对应帮助内容，并设置索引
        /// </summary>
        /// <param name="id"></param>
        public void ShowModle(int id)
        {
            // id is the node's Index, which equals the tab page index 0 to 6. Any other value
            // changes nothing.
            switch (id)
            {
                // Every call navigates the page again, so the page reloads and any earlier search
                // selection or highlight on it is lost.
                case 0:
                    webOne.Navigate(HelpFolderDir + @"\1.html");
                    tabControlEx.SelectedIndex = 0;
                    document = (mshtml.IHTMLDocument2)webOne.Document.DomDocument;
                    break;
                case 1:
                    // Uses the same mousemodel choice as Startup, so topic 2 always reloads the
                    // same file that was loaded at start.
                    if (FrmMain.FrmMy._myHid.mousemodel == 1)
                    {
                        webTwo.Navigate(HelpFolderDir + @"\2_ELTEDEX.html");
                    }
                    else
                    {
                        webTwo.Navigate(HelpFolderDir + @"\2_FS600.html");
                    }
                    tabControlEx.SelectedIndex = 1;
                    document = (mshtml.IHTMLDocument2)webTwo.Document.DomDocument;
                    break;
                case 2:
                    webThree.Navigate(HelpFolderDir + @"\3.html");
                    tabControlEx.SelectedIndex = 2;
                    document = (mshtml.IHTMLDocument2)webThree.Document.DomDocument;
                    break;
                case 3:
                    webFour.Navigate(HelpFolderDir + @"\4.html");
                    tabControlEx.SelectedIndex = 3;
                    document = (mshtml.IHTMLDocument2)webFour.Document.DomDocument;
                    break;
                case 4:
                    webFive.Navigate(HelpFolderDir + @"\5.html");
                    tabControlEx.SelectedIndex = 4;
                    document = (mshtml.IHTMLDocument2)webFive.Document.DomDocument;
                    break;
                case 5:
                    if (FrmMain.FrmMy._myHid.mousemodel == 1)
                    {
                        webSix.Navigate(HelpFolderDir + @"\6_ELTEDEX.html");
                    }
                    else
                    {
                        webSix.Navigate(HelpFolderDir + @"\6_FS600.html");
                    }
                    tabControlEx.SelectedIndex = 5;
                    document = (mshtml.IHTMLDocument2)webSix.Document.DomDocument;
                    break;
                case 6:
                    webSeven.Navigate(HelpFolderDir + @"\7.html");
                    tabControlEx.SelectedIndex = 6;
                    document = (mshtml.IHTMLDocument2)webSeven.Document.DomDocument;
                    break;
                // Ignores any id outside 0 to 6 and leaves both the tab and document as they were.
                default:
                    break;
            }
        }

        #region 其他事件
        /// <summary>
        /// 按钮悬挂
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCommon_MouseEnter(object sender, EventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.Hand;     //鼠标进入按钮时，让鼠标变成手的形状
        }
        /// <summary>
        /// 按钮离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCommon_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;     //鼠标离开按钮时，让鼠标还原原始状态
        }
        #endregion

        /// <summary>
        /// Both this handler and btnClose_Click close the form through FromClose.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            FromClose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {

            FromClose();
        }
        /// <summary>
        /// Ends the form: it stops the update thread, disposes the browsers, then closes and
        /// disposes the form.
        /// </summary>
        private void FromClose()
        {
            // Stops an unfinished update check before the form goes away. Otherwise MyThread could
            // still try to Invoke on the disposed form.
            if ((thread != null) && (thread.ThreadState != System.Threading.ThreadState.Stopped))
            {
                thread.Abort();
            }
            // The browsers not listed here, webTwo and webSix, are disposed with their tab pages
            // when the form is disposed below.
            webOne.Dispose();
            webThree.Dispose();
            webFour.Dispose();
            webFive.Dispose();
            webSeven.Dispose();
            this.Close();            //关闭程序
            // A form shown with ShowDialog is only hidden by Close, so Dispose is called as well
            // to release it.
            this.Dispose(true);      //释放对象
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are dropped, and blank input does nothing.
            string searchText = txtSearch.Text.Trim();
            if (searchText == "")
                return;
            // Each tab page holds one WebBrowser as its only child, so Controls[0] is the page on
            // the visible tab and the search follows tab changes.
            document = (mshtml.IHTMLDocument2)((WebBrowser)tabControlEx.SelectedTab.Controls[0]).Document.DomDocument;
            // A non-empty selection is the match selected last time. The range is collapsed to its
            // start and moved on one character, so the next click finds the following match
            // instead of the same one.
            if( document.selection.type.ToLower() != "none" )
	        {
		        searchRange = (mshtml.IHTMLTxtRange)document.selection.createRange();
		        searchRange.collapse(true);
		        searchRange.moveStart("character",1);
	        }
	        else
	        {
		        // With no selection, the search covers the whole body from its start.
		        mshtml.IHTMLBodyElement body = (mshtml.IHTMLBodyElement)document.body;
		        searchRange = (mshtml.IHTMLTxtRange)body.createTextRange();
	        }
	        // A count of 1 searches forward from the range start toward the end of the page.
	        if(searchRange.findText(searchText,1,0))
	        {
		        // Selecting the match makes it the document's selection, which the next click
		        // reads back to continue past it.
		        searchRange.select();
	        }
	        else
	        {
		       // With no further match, the range is reset to the whole body before the user is
		       // told.
		       mshtml.IHTMLBodyElement body = (mshtml.IHTMLBodyElement)document.body;
		       searchRange = (mshtml.IHTMLTxtRange)body.createTextRange();
               // Entry 180 of the main form's language list is the warning shown when no further
               // match exists. The next click then starts from the top again.
               helpformMsgBox = new MyMessageBox(FrmMain.FrmMy.liCurrentLan[180], QQMessageBoxIcon.Warning, QQMessageBoxButtons.OK);
               helpformMsgBox.ShowDialog();
	        }
        }
        /// <summary>
        /// Marks every match in webOne, whatever tab is showing, by replacing each match with a
        /// highlighted span.
        /// </summary>
        private void btnHilight_Click(object sender, EventArgs e)
        {
            HtmlDocument doc = this.webOne.Document;
            string searchText = txtSearch.Text.Trim();
            if (searchText == "")
                return;
            // Gets a text range over the whole body by calling createTextRange on the body element
            // through InvokeMember.
            object objRange = doc.Body.InvokeMember("createTextRange");     //创建一个文本范围对象
            mshtml.IHTMLTxtRange range = objRange as mshtml.IHTMLTxtRange;  //类型转换
            //执行循环点亮所有要查询的值
            while (range.findText(searchText, 1, 0x4))                 //执行查找完整文本值，并且反复执行操作，匹配网页中所有符合条件的文本值
            {
                try
                {
                    // A failed paste for one match is ignored, and the loop goes on to the next
                    // match.
                    range.pasteHTML(tagBefore + searchText + tagAfter);      //把要显示的信息写到<span>标签中
                }
                catch
                {
                }
                // Collapsing to the end moves the range past the inserted span, so the next
                // findText cannot find the same text again. For "abc abc", the first match is
                // wrapped, the range moves past it, and then the second is found.
                range.collapse(false); //使文本范围与网页断开，这样查找出来的结果就可以挨个显示出来
            }
        }

        private void btnSearch_MouseEnter(object sender, EventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.Hand;     //鼠标进入按钮时，让鼠标变成手的形状
        }

        private void btnSearch_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;     //鼠标离开按钮时，让鼠标还原原始状态
        }

        private void HelpForm_VisibleChanged(object sender, EventArgs e)
        {
            // Gives the visible tree keyboard focus whenever the form is shown or hidden. The
            // Spanish language has no case here.
            switch (Curlanguage)
            {
                case "Chinese":
                    treeView.Focus();
                    break;
                case "English":
                    treeView1.Focus();
                    break;
            }
        }

        private void HelpForm_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border or title bar, so a mouse press on its background is passed to
            // MoveForm.
            _myCommon.MoveForm(Handle);
        }



        #region 设置多语言时界面显示风格
        /// <summary>
        /// 设置字体风格
        /// </summary>
        /// <param name="fontSize">字体大小</param>
        /// <param name="fontName">字体名称</param>
        private void SetFont(float fontSize, string fontName)
        {
            // Charset 134 is the same value the designer uses for these fonts.
            Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labHelpTitle.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMenu.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPre.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNext.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSure.Font = new System.Drawing.Font(fontName, fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

        }
        /// <summary>
        /// 设置多语言显示
        /// </summary>
        private void SetLanguage()
        {
            // Texts are taken from liCurrentLan by fixed position, so these numbers must match
            // that list's order.
            labHelpTitle.Text = FrmMain.FrmMy.liCurrentLan[164];
            labMenu.Text = FrmMain.FrmMy.liCurrentLan[165];
            btnPre.ToolTipText = FrmMain.FrmMy.liCurrentLan[173];
            btnNext.ToolTipText = FrmMain.FrmMy.liCurrentLan[174];
            btnSure.Text = FrmMain.FrmMy.liCurrentLan[85];
            // FontSize and FontName come from the main form, so the help window uses the same font
            // as the main form.
            SetFont(FrmMain.FrmMy.FontSize, FrmMain.FrmMy.FontName);
        }  
        #endregion

        /// <summary>
        /// 升级按钮事件，从服务器获取最新版本信息，点击回弹出最新信息对比提示框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imBtnUpdate_Click(object sender, EventArgs e)
        {
            // Any exception from reading the driver information or from starting the thread is
            // swallowed, and the click then does nothing.
            try
            {
                // MyThread reports back through Invoke, which needs the window handle to exist.
                if (IsHandleCreated)
                {
                    // The driver information is only tested for presence. It is not passed on to
                    // the thread.
                    string str = _myCommon.LoadNowDriverInfro();
                    // No check starts when LoadNowDriverInfro returns null or empty, or when a
                    // check is already pending.
                    if (!string.IsNullOrEmpty(str) && !isClickUpdate)
                    {
                        // MyThread runs the version check off the UI thread, so the window keeps
                        // responding while the server is asked.
                        thread = new System.Threading.Thread(MyThread);
                        // As a background thread it does not keep the process alive after the main
                        // form exits.
                        thread.IsBackground = true;
                        isClickUpdate = true;       // 已激活点击事件
                        thread.Start();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        // 线程实体函数
        private void MyThread()
        {
            // Lets a second thread body wait until the first one has finished, including its
            // dialog.
            lock (obj)
            {
                // Runs on the background thread. The update dialog then reads ServerDriver from
                // the same Common instance on the UI thread.
                bool isNew = _myCommon.CheckNewSoftVersion();
                // The form may have been closed while the version check ran. Returning here avoids
                // calling Invoke on a disposed form.
                if (this.IsDisposed) return;
                if (isNew)
                {
                    MethodInvoker UpdateMi = () =>
                    {
                        // The update dialog is shown modally on the UI thread and receives the
                        // server driver value found by the check.
                        new AutoUpdate.AutoUpdateHit() { ServerDriver = _myCommon.ServerDriver }.ShowDialog();
                        // Reset on the UI thread only after the dialog closes, which lets the
                        // update button start a new check.
                        isClickUpdate = false;
                    };
                    // Invoke blocks this thread until the modal dialog closes, so the lock is held
                    // until then.
                    this.Invoke(UpdateMi);
                }
                else
                {
                    MethodInvoker UpdateMi = () =>
                    {

                        // Shows a fixed Chinese message, not an entry from the language list,
                        // saying that the driver is already the newest version.
                        helpformMsgBox = new MyMessageBox("当前驱动已是最新的版本！", QQMessageBoxIcon.Information, QQMessageBoxButtons.OK);
                        helpformMsgBox.ShowDialog();
                        isClickUpdate = false;
                    };
                    // As in the other branch, this thread waits here until the user closes the
                    // message box.
                    this.Invoke(UpdateMi);
                }
            }
             
        }

        /// <summary>
        /// 消息按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMessage_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the message list modally, and any exception from opening it is swallowed.
                FrmMessageList msgform = new FrmMessageList();
                msgform.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("关于本驱动");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("界面说明");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("按键功能设置");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("命令编辑器使用方法");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("命令库使用方法");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("设置说明");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("配置文件");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("About the driver");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("The interface instruction");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("The button function instruction");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("The use of command editor");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("The use of command library");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Setup instructions");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Configuration files");
            this.labHelpTitle = new System.Windows.Forms.Label();
            this.btnPre = new ControlExs.ImageButton();
            this.btnNext = new ControlExs.ImageButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnSure = new ControlExs.ImageButton();
            this.treeView = new System.Windows.Forms.TreeView();
            this.labMenu = new System.Windows.Forms.Label();
            this.tabControlEx = new ControlExs.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.webOne = new System.Windows.Forms.WebBrowser();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.webTwo = new System.Windows.Forms.WebBrowser();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.webThree = new System.Windows.Forms.WebBrowser();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.webFour = new System.Windows.Forms.WebBrowser();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.webFive = new System.Windows.Forms.WebBrowser();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.webSix = new System.Windows.Forms.WebBrowser();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.webSeven = new System.Windows.Forms.WebBrowser();
            this.panel1 = new ControlExs.PanelEx();
            this.btnSearch = new ControlExs.ImageButton();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.btn_close = new AlSkin.AlControl.AlButton.AlButton();
            this.btnMessage = new ControlExs.ImageButton();
            this.imBtnUpdate = new ControlExs.ImageButton();
            this.btnhome = new ControlExs.PictureBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.btnPre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
            this.tabControlEx.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imBtnUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnhome)).BeginInit();
            this.SuspendLayout();
            // 
            // labHelpTitle
            // 
            this.labHelpTitle.BackColor = System.Drawing.Color.Transparent;
            this.labHelpTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labHelpTitle.ForeColor = System.Drawing.Color.FromArgb(0, 157, 209);
            this.labHelpTitle.Location = new System.Drawing.Point(36, 17);
            this.labHelpTitle.Name = "labHelpTitle";
            this.labHelpTitle.Size = new System.Drawing.Size(121, 15);
            this.labHelpTitle.TabIndex = 48;
            this.labHelpTitle.Text = "帮助";
            this.labHelpTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPre
            // 
            this.btnPre.BackColor = System.Drawing.Color.Transparent;
            this.btnPre.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPre.DownImage = null;
            this.btnPre.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPre.HoverImage = global::ELTEDEX.Properties.Resources.goHover;
            this.btnPre.IsSmall = false;
            this.btnPre.Location = new System.Drawing.Point(867, 12);
            this.btnPre.Name = "btnPre";
            this.btnPre.NormalImage = global::ELTEDEX.Properties.Resources.go;
            this.btnPre.Size = new System.Drawing.Size(23, 19);
            this.btnPre.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPre.TabIndex = 46;
            this.btnPre.TabStop = false;
            this.btnPre.ToolTipText = "上一页";
            this.btnPre.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPre_Click);
            this.btnPre.MouseEnter += new System.EventHandler(this.btnCommon_MouseEnter);
            this.btnPre.MouseLeave += new System.EventHandler(this.btnCommon_MouseLeave);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNext.DownImage = null;
            this.btnNext.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNext.HoverImage = global::ELTEDEX.Properties.Resources.backHover;
            this.btnNext.IsSmall = false;
            this.btnNext.Location = new System.Drawing.Point(894, 14);
            this.btnNext.Name = "btnNext";
            this.btnNext.NormalImage = global::ELTEDEX.Properties.Resources.back;
            this.btnNext.Size = new System.Drawing.Size(23, 19);
            this.btnNext.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnNext.TabIndex = 45;
            this.btnNext.TabStop = false;
            this.btnNext.ToolTipText = "下一页";
            this.btnNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNext_Click);
            this.btnNext.MouseEnter += new System.EventHandler(this.btnCommon_MouseEnter);
            this.btnNext.MouseLeave += new System.EventHandler(this.btnCommon_MouseLeave);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "menuBtn.png");
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.White;
            this.btnSure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSure.DownImage = global::ELTEDEX.Properties.Resources.LittleBtned;
            this.btnSure.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSure.HoverImage = global::ELTEDEX.Properties.Resources.LittleBtning;
            this.btnSure.IsSmall = false;
            this.btnSure.Location = new System.Drawing.Point(965, 695);
            this.btnSure.Name = "btnSure";
            this.btnSure.NormalImage = global::ELTEDEX.Properties.Resources.LittleBtn;
            this.btnSure.Size = new System.Drawing.Size(60, 20);
            this.btnSure.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnSure.TabIndex = 58;
            this.btnSure.TabStop = false;
            this.btnSure.Text = "确认";
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // treeView
            // 
            this.treeView.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView.ForeColor = System.Drawing.Color.FromArgb(0, 157, 209);
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.imageList;
            this.treeView.Indent = 28;
            this.treeView.ItemHeight = 21;
            this.treeView.Location = new System.Drawing.Point(15, 120);
            this.treeView.Name = "treeView";
            treeNode1.Name = "Node0";
            treeNode1.Text = "关于本驱动";
            treeNode2.Name = "Node1";
            treeNode2.Text = "界面说明";
            treeNode3.Name = "Node2";
            treeNode3.Text = "按键功能设置";
            treeNode4.Name = "Node3";
            treeNode4.Text = "命令编辑器使用方法";
            treeNode5.Name = "Node4";
            treeNode5.Text = "命令库使用方法";
            treeNode6.Name = "Node6";
            treeNode6.Text = "设置说明";
            treeNode7.Name = "Node7";
            treeNode7.Text = "配置文件";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7});
            this.treeView.SelectedImageIndex = 0;
            this.treeView.ShowRootLines = false;
            this.treeView.Size = new System.Drawing.Size(215, 378);
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // labMenu
            // 
            this.labMenu.BackColor = System.Drawing.Color.Transparent;
            this.labMenu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMenu.ForeColor = System.Drawing.Color.FromArgb(0, 157, 209);
            this.labMenu.Location = new System.Drawing.Point(15, 94);
            this.labMenu.Name = "labMenu";
            this.labMenu.Size = new System.Drawing.Size(139, 15);
            this.labMenu.TabIndex = 59;
            this.labMenu.Text = "目录";
            this.labMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControlEx
            // 
            this.tabControlEx.Controls.Add(this.tabPage1);
            this.tabControlEx.Controls.Add(this.tabPage2);
            this.tabControlEx.Controls.Add(this.tabPage3);
            this.tabControlEx.Controls.Add(this.tabPage4);
            this.tabControlEx.Controls.Add(this.tabPage5);
            this.tabControlEx.Controls.Add(this.tabPage6);
            this.tabControlEx.Controls.Add(this.tabPage7);
            this.tabControlEx.Location = new System.Drawing.Point(235, 120);
            this.tabControlEx.Name = "tabControlEx";
            this.tabControlEx.SelectedIndex = 0;
            this.tabControlEx.Size = new System.Drawing.Size(790, 566);
            this.tabControlEx.TabIndex = 60;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.tabPage1.Controls.Add(this.webOne);
            this.tabPage1.ForeColor = System.Drawing.Color.White;
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(782, 541);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // webOne
            // 
            this.webOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webOne.Location = new System.Drawing.Point(0, 0);
            this.webOne.MinimumSize = new System.Drawing.Size(20, 20);
            this.webOne.Name = "webOne";
            this.webOne.Size = new System.Drawing.Size(782, 541);
            this.webOne.TabIndex = 0;
            this.webOne.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.tabPage2.Controls.Add(this.webTwo);
            this.tabPage2.ForeColor = System.Drawing.Color.White;
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(782, 541);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // webTwo
            // 
            this.webTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webTwo.Location = new System.Drawing.Point(0, 0);
            this.webTwo.MinimumSize = new System.Drawing.Size(20, 20);
            this.webTwo.Name = "webTwo";
            this.webTwo.Size = new System.Drawing.Size(782, 540);
            this.webTwo.TabIndex = 0;
            this.webTwo.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.tabPage3.Controls.Add(this.webThree);
            this.tabPage3.ForeColor = System.Drawing.Color.White;
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(782, 541);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            // 
            // webThree
            // 
            this.webThree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webThree.Location = new System.Drawing.Point(0, 0);
            this.webThree.MinimumSize = new System.Drawing.Size(20, 20);
            this.webThree.Name = "webThree";
            this.webThree.Size = new System.Drawing.Size(782, 540);
            this.webThree.TabIndex = 0;
            this.webThree.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.tabPage4.Controls.Add(this.webFour);
            this.tabPage4.ForeColor = System.Drawing.Color.White;
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(782, 541);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            // 
            // webFour
            // 
            this.webFour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webFour.Location = new System.Drawing.Point(0, 0);
            this.webFour.MinimumSize = new System.Drawing.Size(20, 20);
            this.webFour.Name = "webFour";
            this.webFour.Size = new System.Drawing.Size(782, 540);
            this.webFour.TabIndex = 0;
            this.webFour.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.tabPage5.Controls.Add(this.webFive);
            this.tabPage5.ForeColor = System.Drawing.Color.White;
            this.tabPage5.Location = new System.Drawing.Point(4, 21);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(782, 541);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "tabPage5";
            // 
            // webFive
            // 
            this.webFive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webFive.Location = new System.Drawing.Point(0, 0);
            this.webFive.MinimumSize = new System.Drawing.Size(20, 20);
            this.webFive.Name = "webFive";
            this.webFive.Size = new System.Drawing.Size(782, 540);
            this.webFive.TabIndex = 0;
            this.webFive.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.tabPage6.Controls.Add(this.webSix);
            this.tabPage6.ForeColor = System.Drawing.Color.White;
            this.tabPage6.Location = new System.Drawing.Point(4, 21);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(782, 541);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "tabPage6";
            // 
            // webSix
            // 
            this.webSix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webSix.Location = new System.Drawing.Point(0, 0);
            this.webSix.MinimumSize = new System.Drawing.Size(20, 20);
            this.webSix.Name = "webSix";
            this.webSix.Size = new System.Drawing.Size(782, 540);
            this.webSix.TabIndex = 0;
            this.webSix.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.tabPage7.Controls.Add(this.webSeven);
            this.tabPage7.ForeColor = System.Drawing.Color.White;
            this.tabPage7.Location = new System.Drawing.Point(4, 21);
            this.tabPage7.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(782, 541);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "tabPage7";
            // 
            // webSeven
            // 
            this.webSeven.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webSeven.Location = new System.Drawing.Point(0, 0);
            this.webSeven.MinimumSize = new System.Drawing.Size(20, 20);
            this.webSeven.Name = "webSeven";
            this.webSeven.Size = new System.Drawing.Size(782, 540);
            this.webSeven.TabIndex = 0;
            this.webSeven.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ELTEDEX.Properties.Resources.searchText;
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.txtSearch);
            this.panel1.Location = new System.Drawing.Point(235, 79);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(144, 30);
            this.panel1.TabIndex = 222;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.DownImage = null;
            this.btnSearch.HoverImage = global::ELTEDEX.Properties.Resources.HomeSearchHover;
            this.btnSearch.IsSmall = false;
            this.btnSearch.Location = new System.Drawing.Point(4, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormalImage = global::ELTEDEX.Properties.Resources.HomeSearch;
            this.btnSearch.Size = new System.Drawing.Size(22, 27);
            this.btnSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnSearch.TabIndex = 1;
            this.btnSearch.TabStop = false;
            this.btnSearch.ToolTipText = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.MouseEnter += new System.EventHandler(this.btnSearch_MouseEnter);
            this.btnSearch.MouseLeave += new System.EventHandler(this.btnSearch_MouseLeave);
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Location = new System.Drawing.Point(33, 9);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(104, 14);
            this.txtSearch.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ELTEDEX.Properties.Resources.HelpIcon;
            this.pictureBox1.Location = new System.Drawing.Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 27);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 223;
            this.pictureBox1.TabStop = false;
            // 
            // picLine
            // 
            this.picLine.Image = global::ELTEDEX.Properties.Resources.HelpLine;
            this.picLine.Location = new System.Drawing.Point(0, 88);
            this.picLine.Name = "picLine";
            this.picLine.Size = new System.Drawing.Size(14, 269);
            this.picLine.TabIndex = 224;
            this.picLine.TabStop = false;
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView1.ForeColor = System.Drawing.Color.FromArgb(0, 157, 209);
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList;
            this.treeView1.Indent = 28;
            this.treeView1.ItemHeight = 21;
            this.treeView1.Location = new System.Drawing.Point(15, 120);
            this.treeView1.Name = "treeView1";
            treeNode8.Name = "Node0";
            treeNode8.Text = "About the driver";
            treeNode9.Name = "Node1";
            treeNode9.Text = "The interface instruction";
            treeNode10.Name = "Node2";
            treeNode10.Text = "The button function instruction";
            treeNode11.Name = "Node3";
            treeNode11.Text = "The use of command editor";
            treeNode12.Name = "Node4";
            treeNode12.Text = "The use of command library";
            treeNode13.Name = "Node6";
            treeNode13.Text = "Setup instructions";
            treeNode14.Name = "Node7";
            treeNode14.Text = "Configuration files";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.ShowRootLines = false;
            this.treeView1.Size = new System.Drawing.Size(215, 378);
            this.treeView1.TabIndex = 225;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.BackImg = ((System.Drawing.Bitmap)(resources.GetObject("btn_close.BackImg")));
            this.btn_close.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btn_close.IsTabFocus = false;
            this.btn_close.Location = new System.Drawing.Point(1004, 6);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(22, 16);
            this.btn_close.TabIndex = 226;
            this.btn_close.UseVisualStyleBackColor = false;
            this.btn_close.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMessage
            // 
            this.btnMessage.BackColor = System.Drawing.Color.Transparent;
            this.btnMessage.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMessage.DownImage = null;
            this.btnMessage.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnMessage.HoverImage")));
            this.btnMessage.IsSmall = false;
            this.btnMessage.Location = new System.Drawing.Point(813, 8);
            this.btnMessage.Name = "btnMessage";
            this.btnMessage.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnMessage.NormalImage")));
            this.btnMessage.Size = new System.Drawing.Size(40, 35);
            this.btnMessage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnMessage.TabIndex = 227;
            this.btnMessage.TabStop = false;
            this.btnMessage.ToolTipText = "查看新闻";
            this.btnMessage.Click += new System.EventHandler(this.btnMessage_Click);
            // 
            // imBtnUpdate
            // 
            this.imBtnUpdate.BackColor = System.Drawing.Color.Transparent;
            this.imBtnUpdate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imBtnUpdate.DownImage = null;
            this.imBtnUpdate.HoverImage = ((System.Drawing.Image)(resources.GetObject("imBtnUpdate.HoverImage")));
            this.imBtnUpdate.IsSmall = false;
            this.imBtnUpdate.Location = new System.Drawing.Point(766, 9);
            this.imBtnUpdate.Name = "imBtnUpdate";
            this.imBtnUpdate.NormalImage = ((System.Drawing.Image)(resources.GetObject("imBtnUpdate.NormalImage")));
            this.imBtnUpdate.Size = new System.Drawing.Size(35, 35);
            this.imBtnUpdate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imBtnUpdate.TabIndex = 228;
            this.imBtnUpdate.TabStop = false;
            this.imBtnUpdate.ToolTipText = "升级程序";
            this.imBtnUpdate.Click += new System.EventHandler(this.imBtnUpdate_Click);
            // 
            // btnhome
            // 
            this.btnhome.DownImage = null;
            this.btnhome.HoverBackColor = System.Drawing.Color.Empty;
            this.btnhome.HoverImage = global::ELTEDEX.Properties.Resources.HelpHomeHover;
            this.btnhome.Image = global::ELTEDEX.Properties.Resources.HelpHome;
            this.btnhome.IsSmall = false;
            this.btnhome.LeaveBackColor = System.Drawing.Color.Empty;
            this.btnhome.Location = new System.Drawing.Point(933, 12);
            this.btnhome.Name = "btnhome";
            this.btnhome.NormalImage = global::ELTEDEX.Properties.Resources.HelpHome;
            this.btnhome.Size = new System.Drawing.Size(22, 27);
            this.btnhome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnhome.TabIndex = 229;
            this.btnhome.TabStop = false;
            this.btnhome.ToolTipText = null;
            this.btnhome.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHome_Click);
            this.btnhome.MouseEnter += new System.EventHandler(this.btnCommon_MouseEnter);
            this.btnhome.MouseLeave += new System.EventHandler(this.btnCommon_MouseLeave);
            // 
            // HelpForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(34, 34, 61);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1035, 720);
            this.Controls.Add(this.btnhome);
            this.Controls.Add(this.imBtnUpdate);
            this.Controls.Add(this.btnMessage);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.picLine);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.labMenu);
            this.Controls.Add(this.tabControlEx);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.labHelpTitle);
            this.Controls.Add(this.btnPre);
            this.Controls.Add(this.btnNext);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.HelpForm_Load);
            this.VisibleChanged += new System.EventHandler(this.HelpForm_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HelpForm_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnPre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            this.tabControlEx.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imBtnUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnhome)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ControlExs.ImageButton btnPre;
        private ControlExs.ImageButton btnNext;
        private System.Windows.Forms.Label labHelpTitle;
        /// <summary>
        /// Its Click is wired to btnClose_Click in InitializeComponent, so pressing it closes the
        /// form.
        /// </summary>
        private ControlExs.ImageButton btnSure;
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Chinese topic tree. It is shown only when the language is Chinese, and its seven root
        /// nodes line up with the seven tab pages.
        /// </summary>
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Label labMenu;
        /// <summary>
        /// Holds the seven topic pages. ShowModle picks a page by setting SelectedIndex, and the
        /// search reads the selected page.
        /// </summary>
        private ControlExs.TabControlEx tabControlEx;
        private System.Windows.Forms.TabPage tabPage1;
        private ControlExs.PanelEx panel1;
        private ControlExs.ImageButton btnSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// First topic page. Besides tab 0, it is also the page the highlight handler always works
        /// on.
        /// </summary>
        private System.Windows.Forms.WebBrowser webOne;
        private System.Windows.Forms.WebBrowser webTwo;
        private System.Windows.Forms.WebBrowser webThree;
        private System.Windows.Forms.WebBrowser webFour;
        private System.Windows.Forms.WebBrowser webFive;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.WebBrowser webSix;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.WebBrowser webSeven;
        private System.Windows.Forms.PictureBox picLine;
        /// <summary>
        /// Topic tree shared by English and Spanish, with the same seven roots in the same order as
        /// treeView.
        /// </summary>
        private System.Windows.Forms.TreeView treeView1;
        private AlSkin.AlControl.AlButton.AlButton btn_close;
        private ControlExs.ImageButton btnMessage;
        private ControlExs.ImageButton imBtnUpdate;
        /// <summary>
        /// Home button. It is wired to MouseDown, so any mouse button press returns to the first
        /// topic.
        /// </summary>
        private ControlExs.PictureBoxEx btnhome;
        #endregion
    }
}
