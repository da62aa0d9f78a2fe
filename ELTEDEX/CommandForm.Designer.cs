using ControlExs;
using ELTEDEX.MainConfigFileBox;
using System.Windows.Forms;
namespace ELTEDEX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    public partial class CommandForm : System.Windows.Forms.UserControl
    {

        //UserControl 重写 dispose,以清理组件列表
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Windows 窗体设计器所必需的
        private System.ComponentModel.IContainer components;
        //注意: 以下过程是 Windows 窗体设计器所必需的
        //可以使用 Windows 窗体设计器修改它
        //不要使用代码编辑器修改它。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelHong = new System.Windows.Forms.Panel();
            labMode = new System.Windows.Forms.Label();
            panelConfig = new PanelEx(); //设置文件
            this.configSeven = new ImageButton();
            this.configSix = new ImageButton();
            this.configFive = new ImageButton();
            this.configFour = new ImageButton();
            this.configThree = new ImageButton();
            this.configTwo = new ImageButton();
            this.configOne = new ImageButton();
            this.configZero = new ImageButton();//设置文件
            this.btnPutin = new ImageButton();
            this.btnAdd = new ImageButton();
            this.btnPutout = new ImageButton();
            this.btnPrint = new ImageButton();
            this.btnAddCommand = new ImageButton();
            this.btnDelAll = new ImageButton();
            this.btnRight = new ImageButton();
            this.btnLeft = new ImageButton();
            this.MainMenu = new CRD.WinUI.Misc.ContextMenuStrip(this.components); //主窗体右键
            this.toolStripEditMainItem = new ToolStripMenuItem();
            this.toolStripRestoreItem = new ToolStripMenuItem();
            btnUpRoll = new ImageButton();
            btnDownRoll = new ImageButton();
            btnMiddle = new ImageButton();
            btnG1 = new ImageButton();
            btnG2 = new ImageButton();
            btnG3 = new ImageButton();
            btnG4 = new ImageButton();
            CommandMenu = new CRD.WinUI.Misc.ContextMenuStrip(components);
            this.toolStripDelCommandToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripEditCommandToolStripMenuItem = new ToolStripMenuItem();
            panelCommandName = new PanelEx(); //自定义偏移块
            ConfigMenu = new CRD.WinUI.Misc.ContextMenuStrip(components);
            this.ToolStripDelConfig = new ToolStripMenuItem();
            this.ToolStripEditConfig = new ToolStripMenuItem();
            picGif = new AnimatePicture();
            panelHong.SuspendLayout();
            this.panelConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.configSeven).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.configSix).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.configFive).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.configFour).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.configThree).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.configTwo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.configOne).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.configZero).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnPutin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnAdd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnPutout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnPrint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnAddCommand).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnDelAll).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnRight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnLeft).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnUpRoll).BeginInit();
            this.MainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.btnDownRoll).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnMiddle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnG1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnG2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnG3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnG4).BeginInit();
            this.CommandMenu.SuspendLayout();
            this.ConfigMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picGif).BeginInit();
            this.SuspendLayout();
            // 
            // panelHong
            // 
            this.panelHong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.panelHong.Controls.Add(this.labMode);
            this.panelHong.Location = new System.Drawing.Point(444, 518);
            this.panelHong.Name = "panelHong";
            this.panelHong.Size = new System.Drawing.Size(321, 39);
            this.panelHong.TabIndex = 30;
            this.panelHong.Visible = false;
            this.panelHong.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandForm_MouseDown);
            // 
            // labMode
            // 
            this.labMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.labMode.ForeColor = System.Drawing.Color.White;
            this.labMode.Location = new System.Drawing.Point(3, 10);
            this.labMode.Name = "labMode";
            this.labMode.Size = new System.Drawing.Size(68, 20);
            this.labMode.TabIndex = 28;
            this.labMode.Text = "模式转换";
            this.labMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelConfig
            // 
            this.panelConfig.BackColor = System.Drawing.Color.Transparent;
            this.panelConfig.Controls.Add(this.configSeven);
            this.panelConfig.Controls.Add(this.configSix);
            this.panelConfig.Controls.Add(this.configFive);
            this.panelConfig.Controls.Add(this.configFour);
            this.panelConfig.Controls.Add(this.configThree);
            this.panelConfig.Controls.Add(this.configTwo);
            this.panelConfig.Controls.Add(this.configOne);
            this.panelConfig.Controls.Add(this.configZero);
            this.panelConfig.Location = new System.Drawing.Point(560, 390);
            this.panelConfig.Name = "panelConfig";
            this.panelConfig.Size = new System.Drawing.Size(170, 95);
            this.panelConfig.TabIndex = 3;
            // 
            // configSeven
            // 
            this.configSeven.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.configSeven.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
            this.configSeven.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.configSeven.DialogResult = System.Windows.Forms.DialogResult.None;
            this.configSeven.DownImage = null;
            this.configSeven.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.configSeven.HoverImage = null;
            this.configSeven.IsSmall = false;
            this.configSeven.Location = new System.Drawing.Point(134, 54);
            this.configSeven.Name = "configSeven";
            this.configSeven.NormalImage = null;
            this.configSeven.Size = new System.Drawing.Size(34, 34);
            this.configSeven.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.configSeven.TabIndex = 62;
            this.configSeven.TabStop = false;
            this.configSeven.Tag = "7";
            this.configSeven.ToolTipText = null;
            this.configSeven.MouseDown += new System.Windows.Forms.MouseEventHandler(this.configIcon_MouseDown);
            // 
            // configSix
            // 
            this.configSix.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.configSix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
            this.configSix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.configSix.DialogResult = System.Windows.Forms.DialogResult.None;
            this.configSix.DownImage = null;
            this.configSix.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.configSix.HoverImage = null;
            this.configSix.IsSmall = false;
            this.configSix.Location = new System.Drawing.Point(90, 54);
            this.configSix.Name = "configSix";
            this.configSix.NormalImage = null;
            this.configSix.Size = new System.Drawing.Size(34, 34);
            this.configSix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.configSix.TabIndex = 61;
            this.configSix.TabStop = false;
            this.configSix.Tag = "6";
            this.configSix.ToolTipText = null;
            this.configSix.MouseDown += new System.Windows.Forms.MouseEventHandler(this.configIcon_MouseDown);
            // 
            // configFive
            // 
            this.configFive.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));            
            this.configFive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
            this.configFive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.configFive.DialogResult = System.Windows.Forms.DialogResult.None;
            this.configFive.DownImage = null;
            this.configFive.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.configFive.HoverImage = null;
            this.configFive.IsSmall = false;
            this.configFive.Location = new System.Drawing.Point(46, 54);
            this.configFive.Name = "configFive";
            this.configFive.NormalImage = null;
            this.configFive.Size = new System.Drawing.Size(34, 34);
            this.configFive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.configFive.TabIndex = 60;
            this.configFive.TabStop = false;
            this.configFive.Tag = "5";
            this.configFive.ToolTipText = null;
            this.configFive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.configIcon_MouseDown);
            // 
            // configFour
            // 
            this.configFour.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.configFour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
            this.configFour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.configFour.DialogResult = System.Windows.Forms.DialogResult.None;
            this.configFour.DownImage = null;
            this.configFour.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.configFour.HoverImage = null;
            this.configFour.IsSmall = false;
            this.configFour.Location = new System.Drawing.Point(2, 54);
            this.configFour.Name = "configFour";
            this.configFour.NormalImage = null;
            this.configFour.Size = new System.Drawing.Size(34, 34);
            this.configFour.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.configFour.TabIndex = 59;
            this.configFour.TabStop = false;
            this.configFour.Tag = "4";
            this.configFour.ToolTipText = null;
            this.configFour.MouseDown += new System.Windows.Forms.MouseEventHandler(this.configIcon_MouseDown);
            // 
            // configThree
            // 
            this.configThree.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));            
            this.configThree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
            this.configThree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.configThree.DialogResult = System.Windows.Forms.DialogResult.None;
            this.configThree.DownImage = null;
            this.configThree.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.configThree.HoverImage = null;
            this.configThree.IsSmall = false;
            this.configThree.Location = new System.Drawing.Point(134, 10);
            this.configThree.Name = "configThree";
            this.configThree.NormalImage = null;
            this.configThree.Size = new System.Drawing.Size(34, 34);
            this.configThree.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.configThree.TabIndex = 58;
            this.configThree.TabStop = false;
            this.configThree.Tag = "3";
            this.configThree.ToolTipText = null;
            this.configThree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.configIcon_MouseDown);
            // 
            // configTwo
            // 
            this.configTwo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.configTwo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
            this.configTwo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.configTwo.DialogResult = System.Windows.Forms.DialogResult.None;
            this.configTwo.DownImage = null;
            this.configTwo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.configTwo.HoverImage = null;
            this.configTwo.IsSmall = false;
            this.configTwo.Location = new System.Drawing.Point(90, 10);
            this.configTwo.Name = "configTwo";
            this.configTwo.NormalImage = null;
            this.configTwo.Size = new System.Drawing.Size(34, 34);
            this.configTwo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.configTwo.TabIndex = 57;
            this.configTwo.TabStop = false;
            this.configTwo.Tag = "2";
            this.configTwo.ToolTipText = null;
            this.configTwo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.configIcon_MouseDown);
            // 
            // configOne
            // 
            this.configOne.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.configOne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
            this.configOne.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.configOne.DialogResult = System.Windows.Forms.DialogResult.None;
            this.configOne.DownImage = null;
            this.configOne.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.configOne.HoverImage = null;
            this.configOne.IsSmall = false;
            this.configOne.Location = new System.Drawing.Point(46, 10);
            this.configOne.Name = "configOne";
            this.configOne.NormalImage = null;
            this.configOne.Size = new System.Drawing.Size(34, 34);
            this.configOne.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.configOne.TabIndex = 56;
            this.configOne.TabStop = false;
            this.configOne.Tag = "1";
            this.configOne.ToolTipText = null;
            this.configOne.MouseDown += new System.Windows.Forms.MouseEventHandler(this.configIcon_MouseDown);
            // 
            // configZero
            // 
            this.configZero.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.configZero.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
            this.configZero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.configZero.DialogResult = System.Windows.Forms.DialogResult.None;
            this.configZero.DownImage = null;
            this.configZero.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.configZero.HoverImage = null;
            this.configZero.IsSmall = false;
            this.configZero.Location = new System.Drawing.Point(2, 10);
            this.configZero.Name = "configZero";
            this.configZero.NormalImage = null;
            this.configZero.Padding = new System.Windows.Forms.Padding(1);
            this.configZero.Size = new System.Drawing.Size(34, 34);
            this.configZero.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.configZero.TabIndex = 55;
            this.configZero.TabStop = false;
            this.configZero.Tag = "0";
            this.configZero.ToolTipText = null;
            this.configZero.MouseDown += new System.Windows.Forms.MouseEventHandler(this.configIcon_MouseDown);
            // 
            // btnPutin
            // 
            this.btnPutin.BackColor = System.Drawing.Color.Transparent;
            this.btnPutin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPutin.DownImage = global::ELTEDEX.Properties.Resources.LoadConfiging;
            this.btnPutin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPutin.HoverImage = global::ELTEDEX.Properties.Resources.LoadConfiging;
            this.btnPutin.IsSmall = false;
            this.btnPutin.Location = new System.Drawing.Point(654, 362);
            this.btnPutin.Name = "btnPutin";
            this.btnPutin.NormalImage = global::ELTEDEX.Properties.Resources.LoadConfig;
            this.btnPutin.Size = new System.Drawing.Size(21, 20);
            this.btnPutin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnPutin.TabIndex = 60;
            this.btnPutin.TabStop = false;
            this.btnPutin.ToolTipText = "导入";
            this.btnPutin.Click += new System.EventHandler(this.btnPutin_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd.DownImage = global::ELTEDEX.Properties.Resources.NewConfiging;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.HoverImage = global::ELTEDEX.Properties.Resources.NewConfiging;
            this.btnAdd.IsSmall = false;
            this.btnAdd.Location = new System.Drawing.Point(520, 421);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormalImage = global::ELTEDEX.Properties.Resources.NewConfig;
            this.btnAdd.Size = new System.Drawing.Size(35, 34);
            this.btnAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnAdd.TabIndex = 58;
            this.btnAdd.TabStop = false;
            this.btnAdd.ToolTipText = "新增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnPutout
            // 
            this.btnPutout.BackColor = System.Drawing.Color.Transparent;
            this.btnPutout.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPutout.DownImage = global::ELTEDEX.Properties.Resources.PutConfiging;
            this.btnPutout.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPutout.HoverImage = global::ELTEDEX.Properties.Resources.PutConfiging;
            this.btnPutout.IsSmall = false;
            this.btnPutout.Location = new System.Drawing.Point(681, 362);
            this.btnPutout.Name = "btnPutout";
            this.btnPutout.NormalImage = global::ELTEDEX.Properties.Resources.PutConfig;
            this.btnPutout.Size = new System.Drawing.Size(21, 20);
            this.btnPutout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnPutout.TabIndex = 61;
            this.btnPutout.TabStop = false;
            this.btnPutout.ToolTipText = "导出";
            this.btnPutout.Click += new System.EventHandler(this.btnPutout_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrint.DownImage = global::ELTEDEX.Properties.Resources.PrintConfiging;
            this.btnPrint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.HoverImage = global::ELTEDEX.Properties.Resources.PrintConfiging;
            this.btnPrint.IsSmall = false;
            this.btnPrint.Location = new System.Drawing.Point(708, 366);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.NormalImage = global::ELTEDEX.Properties.Resources.PrintConfig;
            this.btnPrint.Size = new System.Drawing.Size(29, 12);
            this.btnPrint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnPrint.TabIndex = 59;
            this.btnPrint.TabStop = false;
            this.btnPrint.ToolTipText = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnAddCommand
            // 
            this.btnAddCommand.BackColor = System.Drawing.Color.Transparent;
            this.btnAddCommand.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddCommand.DownImage = global::ELTEDEX.Properties.Resources.AddCommanded;
            this.btnAddCommand.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddCommand.HoverImage = global::ELTEDEX.Properties.Resources.AddCommanded;
            this.btnAddCommand.IsSmall = false;
            this.btnAddCommand.Location = new System.Drawing.Point(464, 362);
            this.btnAddCommand.Name = "btnAddCommand";
            this.btnAddCommand.NormalImage = global::ELTEDEX.Properties.Resources.AddCommand;
            this.btnAddCommand.Size = new System.Drawing.Size(20, 20);
            this.btnAddCommand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnAddCommand.TabIndex = 55;
            this.btnAddCommand.TabStop = false;
            this.btnAddCommand.ToolTipText = "新增";
            this.btnAddCommand.Click += new System.EventHandler(this.btnAddCommand_Click);
            // 
            // btnDelAll
            // 
            this.btnDelAll.BackColor = System.Drawing.Color.Transparent;
            this.btnDelAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelAll.DownImage = global::ELTEDEX.Properties.Resources.DelCommanded;
            this.btnDelAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelAll.HoverImage = global::ELTEDEX.Properties.Resources.DelCommanded;
            this.btnDelAll.IsSmall = false;
            this.btnDelAll.Location = new System.Drawing.Point(438, 362);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.NormalImage = global::ELTEDEX.Properties.Resources.DelCommand;
            this.btnDelAll.Size = new System.Drawing.Size(20, 20);
            this.btnDelAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnDelAll.TabIndex = 56;
            this.btnDelAll.TabStop = false;
            this.btnDelAll.ToolTipText = "一键清空";
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRight.DownImage = global::ELTEDEX.Properties.Resources.RightBtn;
            this.btnRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRight.HoverImage = global::ELTEDEX.Properties.Resources.RightBtn;
            this.btnRight.IsSmall = false;
            this.btnRight.Location = new System.Drawing.Point(510, 62);
            this.btnRight.Name = "btnRight";
            this.btnRight.NormalImage = global::ELTEDEX.Properties.Resources.RightBtn;
            this.btnRight.Size = new System.Drawing.Size(220, 27);
            this.btnRight.TabIndex = 50;
            this.btnRight.TabStop = false;
            this.btnRight.Tag = "8";
            this.btnRight.Text = "右键";
            this.btnRight.ToolTipText = null;
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLeft.DownImage = global::ELTEDEX.Properties.Resources.LeftBtn;
            this.btnLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLeft.HoverImage = global::ELTEDEX.Properties.Resources.LeftBtn;
            this.btnLeft.IsSmall = false;
            this.btnLeft.Location = new System.Drawing.Point(510, 30);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.NormalImage = global::ELTEDEX.Properties.Resources.LeftBtn;
            this.btnLeft.Size = new System.Drawing.Size(220, 27);
            this.btnLeft.TabIndex = 49;
            this.btnLeft.TabStop = false;
            this.btnLeft.Tag = "7";
            this.btnLeft.Text = "左键";
            this.btnLeft.ToolTipText = null;
            // 
            // btnUpRoll
            // 
            this.btnUpRoll.BackColor = System.Drawing.Color.Transparent;
            this.btnUpRoll.ContextMenuStrip = this.MainMenu;
            this.btnUpRoll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUpRoll.DownImage = global::ELTEDEX.Properties.Resources.OtherOneBtn;
            this.btnUpRoll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpRoll.HoverImage = global::ELTEDEX.Properties.Resources.OtherOneBtning;
            this.btnUpRoll.IsSmall = false;
            this.btnUpRoll.Location = new System.Drawing.Point(510, 126);
            this.btnUpRoll.Name = "btnUpRoll";
            this.btnUpRoll.NormalImage = global::ELTEDEX.Properties.Resources.OtherOneBtn;
            this.btnUpRoll.Size = new System.Drawing.Size(220, 27);
            this.btnUpRoll.TabIndex = 47;
            this.btnUpRoll.TabStop = false;
            this.btnUpRoll.Tag = "5";
            this.btnUpRoll.Text = "上滚";
            this.btnUpRoll.ToolTipText = null;
            this.btnUpRoll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCommon_MouseDown);
            // 
            // MainMenu
            // 
            this.MainMenu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MainMenu.IsMarginColor = false;
            this.MainMenu.Items.AddRange(new ToolStripItem[] {
            this.toolStripEditMainItem,
            this.toolStripRestoreItem});
            this.MainMenu.Name = "CommandMenu";
            this.MainMenu.Size = new System.Drawing.Size(95, 48);
            // 
            // toolStripEditMainItem
            // 
            this.toolStripEditMainItem.ForeColor = System.Drawing.Color.White;
            this.toolStripEditMainItem.Name = "toolStripEditMainItem";
            this.toolStripEditMainItem.Size = new System.Drawing.Size(94, 22);
            this.toolStripEditMainItem.Text = "编辑";
            this.toolStripEditMainItem.Click += new System.EventHandler(this.toolStripEditMainItem_Click);
            // 
            // toolStripRestoreItem
            // 
            this.toolStripRestoreItem.ForeColor = System.Drawing.Color.White;
            this.toolStripRestoreItem.Name = "toolStripRestoreItem";
            this.toolStripRestoreItem.Size = new System.Drawing.Size(94, 22);
            this.toolStripRestoreItem.Text = "还原";
            this.toolStripRestoreItem.Click += new System.EventHandler(this.toolStripRestoreItem_Click);
            // 
            // btnDownRoll
            // 
            this.btnDownRoll.BackColor = System.Drawing.Color.Transparent;
            this.btnDownRoll.ContextMenuStrip = this.MainMenu;
            this.btnDownRoll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDownRoll.DownImage = global::ELTEDEX.Properties.Resources.OtherTwoBtn;
            this.btnDownRoll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDownRoll.HoverImage = global::ELTEDEX.Properties.Resources.OtherTwoBtning;
            this.btnDownRoll.IsSmall = false;
            this.btnDownRoll.Location = new System.Drawing.Point(510, 158);
            this.btnDownRoll.Name = "btnDownRoll";
            this.btnDownRoll.NormalImage = global::ELTEDEX.Properties.Resources.OtherTwoBtn;
            this.btnDownRoll.Size = new System.Drawing.Size(220, 27);
            this.btnDownRoll.TabIndex = 48;
            this.btnDownRoll.TabStop = false;
            this.btnDownRoll.Tag = "6";
            this.btnDownRoll.Text = "下滚";
            this.btnDownRoll.ToolTipText = null;
            this.btnDownRoll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCommon_MouseDown);
            // 
            // btnMiddle
            // 
            this.btnMiddle.BackColor = System.Drawing.Color.Transparent;
            this.btnMiddle.ContextMenuStrip = this.MainMenu;
            this.btnMiddle.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMiddle.DownImage = global::ELTEDEX.Properties.Resources.MidBtn;
            this.btnMiddle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMiddle.HoverImage = global::ELTEDEX.Properties.Resources.MidBtning;
            this.btnMiddle.IsSmall = false;
            this.btnMiddle.Location = new System.Drawing.Point(510, 94);
            this.btnMiddle.Name = "btnMiddle";
            this.btnMiddle.NormalImage = global::ELTEDEX.Properties.Resources.MidBtn;
            this.btnMiddle.Size = new System.Drawing.Size(220, 27);
            this.btnMiddle.TabIndex = 33;
            this.btnMiddle.TabStop = false;
            this.btnMiddle.Tag = "0";
            this.btnMiddle.Text = "中键";
            this.btnMiddle.ToolTipText = null;
            this.btnMiddle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCommon_MouseDown);
            // 
            // btnG1
            // 
            this.btnG1.BackColor = System.Drawing.Color.Transparent;
            this.btnG1.ContextMenuStrip = this.MainMenu;
            this.btnG1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnG1.DownImage = global::ELTEDEX.Properties.Resources.OneBtn;
            this.btnG1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnG1.HoverImage = global::ELTEDEX.Properties.Resources.OneBtning;
            this.btnG1.IsSmall = false;
            this.btnG1.Location = new System.Drawing.Point(510, 190);
            this.btnG1.Name = "btnG1";
            this.btnG1.NormalImage = global::ELTEDEX.Properties.Resources.OneBtn;
            this.btnG1.Size = new System.Drawing.Size(220, 27);
            this.btnG1.TabIndex = 34;
            this.btnG1.TabStop = false;
            this.btnG1.Tag = "1";
            this.btnG1.Text = "4键";
            this.btnG1.ToolTipText = null;
            this.btnG1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCommon_MouseDown);
            // 
            // btnG2
            // 
            this.btnG2.BackColor = System.Drawing.Color.Transparent;
            this.btnG2.ContextMenuStrip = this.MainMenu;
            this.btnG2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnG2.DownImage = global::ELTEDEX.Properties.Resources.TwoBtn;
            this.btnG2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnG2.HoverImage = global::ELTEDEX.Properties.Resources.TwoBtning;
            this.btnG2.IsSmall = false;
            this.btnG2.Location = new System.Drawing.Point(510, 222);
            this.btnG2.Name = "btnG2";
            this.btnG2.NormalImage = global::ELTEDEX.Properties.Resources.TwoBtn;
            this.btnG2.Size = new System.Drawing.Size(220, 27);
            this.btnG2.TabIndex = 35;
            this.btnG2.TabStop = false;
            this.btnG2.Tag = "2";
            this.btnG2.Text = "5键";
            this.btnG2.ToolTipText = null;
            this.btnG2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCommon_MouseDown);
            // 
            // btnG3
            // 
            this.btnG3.BackColor = System.Drawing.Color.Transparent;
            this.btnG3.ContextMenuStrip = this.MainMenu;
            this.btnG3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnG3.DownImage = global::ELTEDEX.Properties.Resources.ThreeBtn;
            this.btnG3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnG3.HoverImage = global::ELTEDEX.Properties.Resources.ThreeBtning;
            this.btnG3.IsSmall = false;
            this.btnG3.Location = new System.Drawing.Point(510, 254);
            this.btnG3.Name = "btnG3";
            this.btnG3.NormalImage = global::ELTEDEX.Properties.Resources.ThreeBtn;
            this.btnG3.Size = new System.Drawing.Size(220, 27);
            this.btnG3.TabIndex = 36;
            this.btnG3.TabStop = false;
            this.btnG3.Tag = "3";
            this.btnG3.Text = "默认功能";
            this.btnG3.ToolTipText = null;
            this.btnG3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCommon_MouseDown);
            // 
            // btnG4
            // 
            this.btnG4.BackColor = System.Drawing.Color.Transparent;
            this.btnG4.ContextMenuStrip = this.MainMenu;
            this.btnG4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnG4.DownImage = global::ELTEDEX.Properties.Resources.FourBtn;
            this.btnG4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnG4.HoverImage = global::ELTEDEX.Properties.Resources.FourBtning;
            this.btnG4.IsSmall = false;
            this.btnG4.Location = new System.Drawing.Point(510, 286);
            this.btnG4.Name = "btnG4";
            this.btnG4.NormalImage = global::ELTEDEX.Properties.Resources.FourBtn;
            this.btnG4.Size = new System.Drawing.Size(220, 27);
            this.btnG4.TabIndex = 37;
            this.btnG4.TabStop = false;
            this.btnG4.Tag = "4";
            this.btnG4.Text = "默认功能";
            this.btnG4.ToolTipText = null;
            this.btnG4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCommon_MouseDown);
            // 
            // CommandMenu
            // 
            this.CommandMenu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CommandMenu.IsMarginColor = false;
            this.CommandMenu.Items.AddRange(new ToolStripItem[] {
            this.toolStripDelCommandToolStripMenuItem,
            this.toolStripEditCommandToolStripMenuItem});
            this.CommandMenu.Name = "CommandMenu";
            this.CommandMenu.Size = new System.Drawing.Size(95, 48);
            // 
            // toolStripDelCommandToolStripMenuItem
            // 
            this.toolStripDelCommandToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.toolStripDelCommandToolStripMenuItem.Name = "toolStripDelCommandToolStripMenuItem";
            this.toolStripDelCommandToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.toolStripDelCommandToolStripMenuItem.Text = "删除";
            this.toolStripDelCommandToolStripMenuItem.Click += new System.EventHandler(this.ToolStripDelCommand_Click);
            // 
            // toolStripEditCommandToolStripMenuItem
            // 
            this.toolStripEditCommandToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.toolStripEditCommandToolStripMenuItem.Name = "toolStripEditCommandToolStripMenuItem";
            this.toolStripEditCommandToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.toolStripEditCommandToolStripMenuItem.Text = "编辑";
            this.toolStripEditCommandToolStripMenuItem.Click += new System.EventHandler(this.ToolStripEditCommand_Click);
            // 
            // panelCommandName
            // 
            this.panelCommandName.AutoScroll = true;
            this.panelCommandName.BackColor = System.Drawing.Color.Transparent;
            this.panelCommandName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelCommandName.Location = new System.Drawing.Point(19, 388);
            this.panelCommandName.Name = "panelCommandName";
            this.panelCommandName.Size = new System.Drawing.Size(453, 100);
            this.panelCommandName.TabIndex = 3;
            // 
            // ConfigMenu
            // 
            this.ConfigMenu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ConfigMenu.IsMarginColor = false;
            this.ConfigMenu.Items.AddRange(new ToolStripItem[] {
            this.ToolStripDelConfig,
            this.ToolStripEditConfig});
            this.ConfigMenu.Name = "ConfigMenu";
            this.ConfigMenu.Size = new System.Drawing.Size(95, 48);
            // 
            // ToolStripDelConfig
            // 
            this.ToolStripDelConfig.ForeColor = System.Drawing.Color.White;
            this.ToolStripDelConfig.Name = "ToolStripDelConfig";
            this.ToolStripDelConfig.Size = new System.Drawing.Size(94, 22);
            this.ToolStripDelConfig.Text = "删除";
            this.ToolStripDelConfig.Click += new System.EventHandler(this.ToolStripDelConfig_Click);
            // 
            // ToolStripEditConfig
            // 
            this.ToolStripEditConfig.ForeColor = System.Drawing.Color.White;
            this.ToolStripEditConfig.Name = "ToolStripEditConfig";
            this.ToolStripEditConfig.Size = new System.Drawing.Size(94, 22);
            this.ToolStripEditConfig.Text = "编辑";
            this.ToolStripEditConfig.Click += new System.EventHandler(this.ToolStripEditConfig_Click);
            // 
            // picGif
            // 
            this.picGif.animateImage = null;
            this.picGif.BackColor = System.Drawing.Color.Transparent;
            this.picGif.liImg = null;
            this.picGif.Location = new System.Drawing.Point(327, 72);
            this.picGif.Name = "picGif";
            this.picGif.Size = new System.Drawing.Size(70, 70);
            this.picGif.TabIndex = 62;
            this.picGif.TabStop = false;
            this.picGif.Tag = "1";
            this.picGif.Click += new System.EventHandler(this.picGif_Click);
            // 
            // CommandForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::ELTEDEX.Properties.Resources.CommandtabBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.panelCommandName);
            this.Controls.Add(this.panelConfig);
            this.Controls.Add(this.btnPutin);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnPutout);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.picGif);
            this.Controls.Add(this.btnAddCommand);
            this.Controls.Add(this.btnDelAll);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnUpRoll);
            this.Controls.Add(this.btnDownRoll);
            this.Controls.Add(this.btnMiddle);
            this.Controls.Add(this.btnG1);
            this.Controls.Add(this.btnG2);
            this.Controls.Add(this.btnG3);
            this.Controls.Add(this.btnG4);
            this.Controls.Add(this.panelHong);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "CommandForm";
            this.Size = new System.Drawing.Size(765, 516);
            this.Load += new System.EventHandler(this.CommandForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandForm_MouseDown);
            this.panelHong.ResumeLayout(false);
            this.panelConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.configSeven).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.configSix).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.configFive).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.configFour).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.configThree).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.configTwo).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.configOne).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.configZero).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnPutin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnAdd).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnPutout).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnPrint).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnAddCommand).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnDelAll).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnRight).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnLeft).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnUpRoll).EndInit();
            this.MainMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.btnDownRoll).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnMiddle).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnG1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnG2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnG3).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnG4).EndInit();
            this.CommandMenu.ResumeLayout(false);
            this.ConfigMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.picGif).EndInit();
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.Panel panelHong;
        private System.Windows.Forms.Label labMode;
        private ImageButton btnG4;
        private ImageButton btnG3;
        private ImageButton btnG2;
        private ImageButton btnG1;
        private ImageButton btnMiddle;
        private ImageButton btnUpRoll;
        private ImageButton btnDownRoll;
        private ImageButton btnRight;
        private ImageButton btnLeft;
        private ToolStripMenuItem ToolStripDelCommand;
        private ToolStripMenuItem ToolStripEditCommand;
        private ImageButton btnAddCommand;
        private ImageButton btnDelAll;
        private CRD.WinUI.Misc.ContextMenuStrip CommandMenu;
        private ImageButton btnPutin;
        private ImageButton btnAdd;
        private ImageButton btnPutout;
        private ImageButton btnPrint;
        public PanelEx panelConfig;
        private CRD.WinUI.Misc.CustomScrollbar customScrollbar1;
        private ImageButton configZero;
        public PanelEx panelCommandName;//偏移块
        public ImageButton configSeven;
        public ImageButton configSix;
        public ImageButton configFive;
        public ImageButton configFour;
        public ImageButton configThree;
        public ImageButton configTwo;
        public ImageButton configOne;
        private ToolStripMenuItem toolStripDelCommandToolStripMenuItem;
        private ToolStripMenuItem toolStripEditCommandToolStripMenuItem;
        private CRD.WinUI.Misc.ContextMenuStrip ConfigMenu;
        private ToolStripMenuItem ToolStripDelConfig;
        private ToolStripMenuItem ToolStripEditConfig;
        private CRD.WinUI.Misc.ContextMenuStrip MainMenu;//主窗体右键
        private ToolStripMenuItem toolStripEditMainItem;
        private ToolStripMenuItem toolStripRestoreItem;
        //增加动态GIF显示的类
        public AnimatePicture picGif;
    }
}
