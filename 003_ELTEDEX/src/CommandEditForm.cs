/*
 * Dialog that assigns one command to a key. Seven drop-down lists each cover one band of an
 * integer command code: mouse, hotkey, ExOrder, media, hook, text and open. Picking an entry in
 * one list clears the other six, so at most one is chosen. On load it fills the fixed lists from
 * FrmMain.FrmMy.liCurrentLan and the hook, text and open lists from XML in the owning
 * CommandForm's m_sSeltCogDir, then decodes the incoming code in data into a list selection. On
 * confirm, SaveData encodes the selection back into data and _seleName, and btnSure_Click hands
 * both to _mycommandFrm in one of four modes set by m_naddcommandmode; mode 0 first checks the
 * macro against the device's flash size.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ControlExs;
using KangCtrl;
using ELTEDEX.MessageBox;
using ELTEDEX.MainChildForms;
using HIDClass.Entity;

namespace ELTEDEX
{
	/// <summary>
	/// The caller must set _mycommandFrm before the form loads, because Load, confirm and every
	/// list refresh go through it and would throw on null.
	/// </summary>
	public class CommandEditForm : Form
	{
		
		/// <summary>
		/// True when keyTag is below 7. The four-argument constructor sets it; it is passed to
		/// SetHookForm and decides what ReceveExData does when the hook list comes back empty.
		/// </summary>
		public bool openType;

		private XmlRW _myXml = new XmlRW();

		private Common _myCommon = new Common();


		
		public SetHookForm sethookFrm;
		
		public SetTextForm settextFrm;

		public SetOpenForm setopenFrm;

	
		
		public CommandForm _mycommandFrm
		{
			get;
			set;
		}

		/// <summary>
		/// Command code for the key. Mouse codes start at 0 and skip 3, ExOrder codes start at 20,
		/// media at 40, hotkey at 60, hook at 100, text at 200 and open at 300. InitSelectIndex
		/// decodes it and SaveData rewrites it.
		/// </summary>
		public int data = 0;

		public int keyTag = 0;

		public ArrayList krAll = new ArrayList();

		/// <summary>
		/// Records that FLASHSIZE searches for a matching HookName, also passed to ReveData and
		/// SetHookForm. Only the four-argument constructor sets it, so confirm in mode 0 needs that
		/// constructor.
		/// </summary>
		public ArrayList m_sKeyRecord;

		/// <summary>
		/// Text of the chosen list entry, filled by SaveData. It keeps its previous value (null at
		/// first) if no list has a selection on confirm.
		/// </summary>
		public string _seleName;

		/// <summary>
		/// Config folder copied from _mycommandFrm.m_sSeltCogDir in Load. Every XML read in this
		/// form uses it, so it must be set before InitCombo runs.
		/// </summary>
		private string ExConfigXMLDir = string.Empty;

		private int hooksnum = 0;

		private int textsnum = 0;

		private int opensnum = 0;

		/// <summary>
		/// Chooses the confirm path in btnSure_Click: 0 commits to the key with a flash check, 1
		/// and 3 add, and 2 edits then falls back to add. The default of -1 matches no case, so
		/// confirm only runs SaveData.
		/// </summary>
		public int m_naddcommandmode = -1;

		public int allhooksize = 0;

		private ImageButton btnClose;

		private ImageButton btnCancel;

		private ImageButton btnSure;

		private Label labMouse;

		private Label labHotkey;

		private Label labMedia;

		private Label labExOrder;

		private Label labHook1;

		private Label labText;

		private Label labOpen;

		private ImageButton HookBtn;

		private ImageButton OpenBtn;

		private ImageButton TextBtn;

		private MyComboBox comboMouse;

		private MyComboBox comboHotkey;

		private MyComboBox comboExOrder;

		private MyComboBox comboMedia;

		private MyComboBox comboHook;

		private MyComboBox comboText;

		private MyComboBox comboOpen;

		private IContainer components = null;

		public CommandEditForm()
		{
			InitializeComponent();
			SetFrmStyle();
		}

		~CommandEditForm()
		{
		}

		public void SetFrmStyle()
		{
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		}

		protected override CreateParams CreateParams
		{
			get
			{
				var createParams = base.CreateParams;
				// Outside the designer, adds one extended window-style bit to the parameters the
				// window is created with.
				if (!DesignMode)
				{
					createParams.ExStyle |= 33554432;
				}
				return createParams;
			}
		}

		/// <summary>
		/// Example: kTag 6 gives openType true and kTag 7 gives false. addcommandmode is stored
		/// unchanged for btnSure_Click.
		/// </summary>
		public CommandEditForm(int kTag, int DataTem, ArrayList krAllInTem, int addcommandmode) : this()
		{
			keyTag = kTag;
			data = DataTem;
			m_sKeyRecord = krAllInTem;
			if (keyTag < 7)
			{
				openType = true;
			}
			else
			{
				openType = false;
			}
			m_naddcommandmode = addcommandmode;
		}
        

		/// <summary>
		/// Keys 3 and 4 get an eighth mouse entry, so mouse index 7 exists only for them. The hook
		/// count is the return value of ReadHooks, while the text and open counts are read from
		/// TextsNum and OpensNum after their reads.
		/// </summary>
		private void InitCombo()
		{
			if (keyTag == 3 || keyTag == 4)
			{
				comboMouse.Items.AddRange(new object[8]
				{
					FrmMain.FrmMy.liCurrentLan[47],
					FrmMain.FrmMy.liCurrentLan[48],
					FrmMain.FrmMy.liCurrentLan[49],
					FrmMain.FrmMy.liCurrentLan[51],
					FrmMain.FrmMy.liCurrentLan[52],
					FrmMain.FrmMy.liCurrentLan[56],
					FrmMain.FrmMy.liCurrentLan[57],
					FrmMain.FrmMy.liCurrentLan[118]
				});
			}
			else
			{
				comboMouse.Items.AddRange(new object[7]
				{
					FrmMain.FrmMy.liCurrentLan[47],
					FrmMain.FrmMy.liCurrentLan[48],
					FrmMain.FrmMy.liCurrentLan[49],
					FrmMain.FrmMy.liCurrentLan[51],
					FrmMain.FrmMy.liCurrentLan[52],
					FrmMain.FrmMy.liCurrentLan[56],
					FrmMain.FrmMy.liCurrentLan[57]
				});
			}
			comboHotkey.Items.AddRange(new object[10]
			{
				FrmMain.FrmMy.liCurrentLan[58],
				FrmMain.FrmMy.liCurrentLan[59],
				FrmMain.FrmMy.liCurrentLan[60],
				FrmMain.FrmMy.liCurrentLan[61],
				FrmMain.FrmMy.liCurrentLan[62],
				FrmMain.FrmMy.liCurrentLan[63],
				FrmMain.FrmMy.liCurrentLan[64],
				FrmMain.FrmMy.liCurrentLan[65],
				FrmMain.FrmMy.liCurrentLan[66],
				FrmMain.FrmMy.liCurrentLan[67]
			});
			comboExOrder.Items.AddRange(new object[12]
			{
				FrmMain.FrmMy.liCurrentLan[68],
				FrmMain.FrmMy.liCurrentLan[69],
				FrmMain.FrmMy.liCurrentLan[70],
				FrmMain.FrmMy.liCurrentLan[71],
				FrmMain.FrmMy.liCurrentLan[72],
				FrmMain.FrmMy.liCurrentLan[73],
				FrmMain.FrmMy.liCurrentLan[74],
				FrmMain.FrmMy.liCurrentLan[188],
				FrmMain.FrmMy.liCurrentLan[189],
				FrmMain.FrmMy.liCurrentLan[190],
				FrmMain.FrmMy.liCurrentLan[191],
				FrmMain.FrmMy.liCurrentLan[192]
			});
			comboMedia.Items.AddRange(new object[12]
			{
				FrmMain.FrmMy.liCurrentLan[75],
				FrmMain.FrmMy.liCurrentLan[76],
				FrmMain.FrmMy.liCurrentLan[77],
				FrmMain.FrmMy.liCurrentLan[78],
				FrmMain.FrmMy.liCurrentLan[79],
				FrmMain.FrmMy.liCurrentLan[80],
				FrmMain.FrmMy.liCurrentLan[81],
				FrmMain.FrmMy.liCurrentLan[183],
				FrmMain.FrmMy.liCurrentLan[184],
				FrmMain.FrmMy.liCurrentLan[185],
				FrmMain.FrmMy.liCurrentLan[186],
				FrmMain.FrmMy.liCurrentLan[187]
			});
			comboHook.Items.Clear();
            hooksnum = _myXml.ReadHooks(ExConfigXMLDir);
			if (hooksnum > 0)
			{
				int num = 0;
				while (num < hooksnum)
				{
					comboHook.Items.Add(_myXml.liHookName[num]);
					num++;
				}
			}
			if (comboHook.Items.Count > 0)
			{
				// Drop-down height is 20 px per item, so 5 hooks give 100 px; an empty list gets
				// 10 px.
				comboHook.DropDownHeight = comboHook.Items.Count * 20;
			}
			else
			{
				comboHook.DropDownHeight = 10;
			}
			comboText.Items.Clear();
            _myXml.ReadTexts(ExConfigXMLDir);
			textsnum = _myXml.TextsNum;
			if (textsnum > 0)
			{
				int num = 0;
				while (num < textsnum)
				{
					comboText.Items.Add(_myXml.liTextName[num]);
					num++;
				}
			}
			if (comboText.Items.Count > 0)
			{
				comboText.DropDownHeight = comboText.Items.Count * 20;
			}
			else
			{
				comboText.DropDownHeight = 10;
			}
			comboOpen.Items.Clear();
            _myXml.ReadOpens(ExConfigXMLDir);
			opensnum = _myXml.OpensNum;
			if (opensnum > 0)
			{
				int num = 0;
				while (num < opensnum)
				{
					comboOpen.Items.Add(_myXml.liOpenName[num]);
					num++;
				}
			}
			if (comboOpen.Items.Count > 0)
			{
				comboOpen.DropDownHeight = comboOpen.Items.Count * 20;
			}
			else
			{
				comboOpen.DropDownHeight = 10;
			}
		}

		/// <summary>
		/// Maps data to one list index using the band boundaries in Common.limit and clears every
		/// other list. The offsets subtracted here match those SaveData adds. A code outside every
		/// tested band leaves the selections unchanged.
		/// </summary>
		private void InitSelectIndex()
		{
			if (data >= Common.limit[0] && data < Common.limit[1])
			{
				// Mouse codes skip 3, so codes from 3 up move down one place: code 5 selects index
				// 4. This also changes data itself.
				if (data >= 3)
				{
					data--;
				}
				comboMouse.SelectedIndex = data;
				comboHotkey.SelectedIndex = -1;
				comboExOrder.SelectedIndex = -1;
				comboMedia.SelectedIndex = -1;
				comboHook.SelectedIndex = -1;
				comboOpen.SelectedIndex = -1;
				comboText.SelectedIndex = -1;
			}
			if (data >= Common.limit[1] && data < Common.limit[2])
			{
				comboMouse.SelectedIndex = -1;
				comboHotkey.SelectedIndex = -1;
				comboExOrder.SelectedIndex = data - 20;
				comboMedia.SelectedIndex = -1;
				comboHook.SelectedIndex = -1;
				comboOpen.SelectedIndex = -1;
				comboText.SelectedIndex = -1;
			}
			if (data >= Common.limit[2] && data < Common.limit[3])
			{
				comboMouse.SelectedIndex = -1;
				comboHotkey.SelectedIndex = -1;
				comboExOrder.SelectedIndex = -1;
				comboMedia.SelectedIndex = data - 40;
				comboHook.SelectedIndex = -1;
				comboOpen.SelectedIndex = -1;
				comboText.SelectedIndex = -1;
			}
			if (data >= Common.limit[3] && data < Common.limit[4])
			{
				comboMouse.SelectedIndex = -1;
				comboHotkey.SelectedIndex = data - 60;
				comboExOrder.SelectedIndex = -1;
				comboMedia.SelectedIndex = -1;
				comboHook.SelectedIndex = -1;
				comboOpen.SelectedIndex = -1;
				comboText.SelectedIndex = -1;
			}
			if (data >= Common.limit[5] && data < Common.limit[6])
			{
				comboMouse.SelectedIndex = -1;
				comboHotkey.SelectedIndex = -1;
				comboExOrder.SelectedIndex = -1;
				comboMedia.SelectedIndex = -1;
				comboHook.SelectedIndex = data - 100;
				comboOpen.SelectedIndex = -1;
				comboText.SelectedIndex = -1;
			}
			if (data >= Common.limit[6] && data < Common.limit[7])
			{
				comboMouse.SelectedIndex = -1;
				comboHotkey.SelectedIndex = -1;
				comboExOrder.SelectedIndex = -1;
				comboMedia.SelectedIndex = -1;
				comboHook.SelectedIndex = -1;
				comboText.SelectedIndex = data - 200;
				comboOpen.SelectedIndex = -1;
			}
			if (data >= Common.limit[7] && data < Common.limit[8])
			{
				comboMouse.SelectedIndex = -1;
				comboHotkey.SelectedIndex = -1;
				comboExOrder.SelectedIndex = -1;
				comboMedia.SelectedIndex = -1;
				comboHook.SelectedIndex = -1;
				comboText.SelectedIndex = -1;
				comboOpen.SelectedIndex = data - 300;
			}
		}

		
		/// <summary>
		/// Order matters here. Texts and fonts are set first, the XML folder must be set before
		/// InitCombo reads from it, and InitSelectIndex runs only after the lists are filled so its
		/// indexes are in range.
		/// </summary>
		private void CommandEditForm_Load(object sender, EventArgs e)
		{
			SetLanguage();
			BitmapRegion.CreateControlRegion(this, new Bitmap(FrmMain.FrmMy.CurCommandEditImg));
			ExConfigXMLDir = _mycommandFrm.m_sSeltCogDir;
			InitCombo();
			InitSelectIndex();
			// Asks the command form for the flash size of the current hook entry (empty text if
			// none is selected), passing a 1-based key number.
			_mycommandFrm.FindFLASHSize(comboHook.Text, keyTag + 1);
		}

		/// <summary>
		/// Encodes the selected entry. The lists are tested in order and a later one would
		/// overwrite an earlier one, but the change handlers keep at most one selected. Examples:
		/// media index 2 gives 42, mouse index 4 gives 5, and mouse index 2 gives 2.
		/// </summary>
		private void SaveData()
		{
			if (comboMouse.SelectedIndex != -1)
			{
				if (comboMouse.SelectedIndex >= 3)
				{
					data = comboMouse.SelectedIndex + 1;
				}
				else
				{
					data = comboMouse.SelectedIndex;
				}
				_seleName = comboMouse.SelectedItem.ToString();
			}
			if (comboHotkey.SelectedIndex != -1)
			{
				data = comboHotkey.SelectedIndex + 60;
				_seleName = comboHotkey.SelectedItem.ToString();
			}
			if (comboExOrder.SelectedIndex != -1)
			{
				data = comboExOrder.SelectedIndex + 20;
				_seleName = comboExOrder.SelectedItem.ToString();
			}
			if (comboMedia.SelectedIndex != -1)
			{
				data = comboMedia.SelectedIndex + 40;
				_seleName = comboMedia.SelectedItem.ToString();
			}
			if (comboHook.SelectedIndex != -1)
			{
				data = 100 + comboHook.SelectedIndex;
				_seleName = comboHook.SelectedItem.ToString();
			}
			if (comboText.SelectedIndex != -1)
			{
				data = 200 + comboText.SelectedIndex;
				_seleName = comboText.SelectedItem.ToString();
			}
			if (comboOpen.SelectedIndex != -1)
			{
				data = 300 + comboOpen.SelectedIndex;
				_seleName = comboOpen.SelectedItem.ToString();
			}
		}

		/// <summary>
		/// Manages wheel-mode state in _conKeyVar[17], which takes the values 0 and 2. From 0,
		/// giving key 5 any code but 6 or key 6 any code but 7 switches it to 2 and reapplies the
		/// wheel mode.
		/// </summary>
		public void isPointerNormal()
		{
			if (_mycommandFrm._conKeyVar[17] == 0)
			{
				if ((keyTag == 5 && data != 6) || (keyTag == 6 && data != 7))
				{
					_mycommandFrm._conKeyVar[17] = 2;
					FrmMain.FrmMy.setupFrm.RestoreWheelMode(_mycommandFrm._conKeyVar[17]);
				}
			}
			// In state 2 with a pending flag, writing code 6 to key 5 or code 7 to key 6 is
			// recorded in commandData. Once both defaults are back, the flags clear and the state
			// returns to 0. This block also runs in the same call that just moved the state to 2.
			if (_mycommandFrm._conKeyVar[17] == 2 && (_mycommandFrm.isUpPointNormal || _mycommandFrm.isDownPointNormal))
			{
				if (keyTag == 5 && data == 6)
				{
					_mycommandFrm.commandData[5] = 6;
				}
				else if (keyTag == 6 && data == 7)
				{
					_mycommandFrm.commandData[6] = 7;
				}
				if (_mycommandFrm.commandData[5] == 6 && _mycommandFrm.commandData[6] == 7)
				{
					_mycommandFrm.isUpPointNormal = false;
					_mycommandFrm.isDownPointNormal = false;
					_mycommandFrm._conKeyVar[17] = 0;
					FrmMain.FrmMy.setupFrm.RestoreWheelMode(_mycommandFrm._conKeyVar[17]);
				}
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Returns false when the named macro's hookWho count is larger than the device's
		/// FLASHSize. Each item in m_sKeyRecord is cast to CmdHookWholeEntity as it is read.
		/// </summary>
		public bool FLASHSIZE(string macroName)
		{
			CmdHookWholeEntity cmdHook = new CmdHookWholeEntity();
			foreach (CmdHookWholeEntity temp in this.m_sKeyRecord)
			{
				if (macroName == temp.HookName)
				{
					cmdHook = temp;
					break;
				}
			}
			// If no record matches the name, the newly constructed entity is measured instead.
			if (cmdHook.hookWho.Count > FrmMain.FrmMy._myHid.FLASHSize)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// SaveData must run first so data and _seleName reflect the current selection before any
		/// mode uses them.
		/// </summary>
		private void btnSure_Click(object sender, EventArgs e)
		{
			bool flag = false;
			SaveData();
			switch (m_naddcommandmode)
			{
			case 0:
				if (FLASHSIZE(_seleName))
				{
					_mycommandFrm.ReveData(keyTag, data, _seleName, m_sKeyRecord);
					isPointerNormal();
					_mycommandFrm.panelCommandName.Controls.Clear();
					_mycommandFrm.LoadCmd(_mycommandFrm.m_sSeltCogDir);
					_mycommandFrm.SaveFile(false);
				}
				else
				{
					// First size check failed: after ExitfindMyDevice, the flash size is queried
					// again and the check is retried after a 100 ms pause.
					FrmMain.FrmMy._myHid.ExitfindMyDevice();
					_mycommandFrm.FindFLASHSize(comboHook.Text, keyTag + 1);
					Thread.Sleep(100);
					if (FLASHSIZE(_seleName))
					{
						_mycommandFrm.ReveData(keyTag, data, _seleName, m_sKeyRecord);
						isPointerNormal();
						_mycommandFrm.panelCommandName.Controls.Clear();
						_mycommandFrm.LoadCmd(_mycommandFrm.m_sSeltCogDir);
						_mycommandFrm.SaveFile(false);
					}
					else
					{
						_mycommandFrm.commandMsgBox = new MyMessageBox("memory space is full！", QQMessageBoxIcon.Hand, QQMessageBoxButtons.OK);
						_mycommandFrm.commandMsgBox.ShowDialog();
					}
					// Both outcomes of the retry leave the switch here, so the form stays open and
					// the FlashCanWrite check below is not reached.
					break;
				}
				// Reached only when the first size check passed. If flash cannot be written, the
				// message is shown, the key selection stored in picCommon.Tag is restored, and the
				// form stays open.
				if (!FrmMain.FrmMy.FlashCanWrite())
				{
					int temp = Convert.ToInt16(_mycommandFrm.picCommon.Tag);
					_mycommandFrm.commandMsgBox = new MyMessageBox("memory space is full！", QQMessageBoxIcon.Hand, QQMessageBoxButtons.OK);
					_mycommandFrm.commandMsgBox.ShowDialog();
					_mycommandFrm.RestoreSelectedKey(temp);
				}
				else
				{
					Close();
				}
				break;
			// In modes 1, 2 and 3 the form closes only when the command form reports success;
			// otherwise it stays open for another choice.
			case 1:
				flag = _mycommandFrm.addCommand(data, _seleName);
				if (flag)
				{
					Close();
				}
				break;
			case 2:
				flag = _mycommandFrm.editCommand(data, _seleName);
				if (flag)
				{
					Close();
				}
				else
				{
					// Mode 2 tries an edit first and, if that returns false, adds the command
					// instead.
					flag = _mycommandFrm.addCommand(data, _seleName);
					if (flag)
					{
						Close();
					}
				}
				break;
			case 3:
				flag = _mycommandFrm.addCommand(data, _seleName);
				if (flag)
				{
					Close();
				}
				break;
			}
		}

		/// <summary>
		/// Clearing the other lists raises their change handlers with -1, which they ignore, so the
		/// chain stops after one level. The same pattern repeats in all seven list handlers.
		/// </summary>
		private void comboMouse_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboMouse.SelectedIndex != -1)
			{
				comboHotkey.SelectedIndex = -1;
				comboHotkey.Invalidate();
				comboExOrder.SelectedIndex = -1;
				comboExOrder.Invalidate();
				comboMedia.SelectedIndex = -1;
				comboMedia.Invalidate();
				comboHook.SelectedIndex = -1;
				comboHook.Invalidate();
				comboText.SelectedIndex = -1;
				comboText.Invalidate();
				comboOpen.SelectedIndex = -1;
				comboOpen.Invalidate();
			}
		}

		private void comboHotkey_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboHotkey.SelectedIndex != -1)
			{
				comboMouse.SelectedIndex = -1;
				comboMouse.Invalidate();
				comboExOrder.SelectedIndex = -1;
				comboExOrder.Invalidate();
				comboMedia.SelectedIndex = -1;
				comboMedia.Invalidate();
				comboHook.SelectedIndex = -1;
				comboHook.Invalidate();
				comboText.SelectedIndex = -1;
				comboText.Invalidate();
				comboOpen.SelectedIndex = -1;
				comboOpen.Invalidate();
			}
		}

		private void comboExOrder_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboExOrder.SelectedIndex != -1)
			{
				comboMouse.SelectedIndex = -1;
				comboMouse.Invalidate();
				comboHotkey.SelectedIndex = -1;
				comboHotkey.Invalidate();
				comboMedia.SelectedIndex = -1;
				comboMedia.Invalidate();
				comboHook.SelectedIndex = -1;
				comboHook.Invalidate();
				comboText.SelectedIndex = -1;
				comboText.Invalidate();
				comboOpen.SelectedIndex = -1;
				comboOpen.Invalidate();
			}
		}

		private void comboMedia_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboMedia.SelectedIndex != -1)
			{
				comboMouse.SelectedIndex = -1;
				comboMouse.Invalidate();
				comboHotkey.SelectedIndex = -1;
				comboHotkey.Invalidate();
				comboExOrder.SelectedIndex = -1;
				comboExOrder.Invalidate();
				comboHook.SelectedIndex = -1;
				comboHook.Invalidate();
				comboText.SelectedIndex = -1;
				comboText.Invalidate();
				comboOpen.SelectedIndex = -1;
				comboOpen.Invalidate();
			}
		}

		private void comboHook_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboHook.SelectedIndex != -1)
			{
				comboMouse.SelectedIndex = -1;
				comboMouse.Invalidate();
				comboHotkey.SelectedIndex = -1;
				comboHotkey.Invalidate();
				comboExOrder.SelectedIndex = -1;
				comboExOrder.Invalidate();
				comboMedia.SelectedIndex = -1;
				comboMedia.Invalidate();
				comboText.SelectedIndex = -1;
				comboText.Invalidate();
				comboOpen.SelectedIndex = -1;
				comboOpen.Invalidate();
			}
		}

		private void comboText_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboText.SelectedIndex != -1)
			{
				comboMouse.SelectedIndex = -1;
				comboMouse.Invalidate();
				comboHotkey.SelectedIndex = -1;
				comboHotkey.Invalidate();
				comboExOrder.SelectedIndex = -1;
				comboExOrder.Invalidate();
				comboMedia.SelectedIndex = -1;
				comboMedia.Invalidate();
				comboHook.SelectedIndex = -1;
				comboHook.Invalidate();
				comboOpen.SelectedIndex = -1;
				comboOpen.Invalidate();
			}
		}

		private void comboOpen_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboOpen.SelectedIndex != -1)
			{
				comboMouse.SelectedIndex = -1;
				comboMouse.Invalidate();
				comboHotkey.SelectedIndex = -1;
				comboHotkey.Invalidate();
				comboExOrder.SelectedIndex = -1;
				comboExOrder.Invalidate();
				comboMedia.SelectedIndex = -1;
				comboMedia.Invalidate();
				comboHook.SelectedIndex = -1;
				comboHook.Invalidate();
				comboText.SelectedIndex = -1;
				comboText.Invalidate();
			}
		}

		/// <summary>
		/// The designer-set Tag picks the dialog: "0" for hooks, "1" for texts and "2" for opens.
		/// Each dialog is shown modally and receives both this form and the command form.
		/// </summary>
		private void MoreBtn_Click(object sender, EventArgs e)
		{
			ImageButton btn = (ImageButton)sender;
			int temp = Convert.ToInt16(btn.Tag);
			switch (temp)
			{
			case 0:
				sethookFrm = new SetHookForm(m_sKeyRecord, openType);
				sethookFrm._mycommandeditFrm = this;
				sethookFrm._mycommandFrm = _mycommandFrm;
				sethookFrm.ShowDialog();
				break;
			case 1:
				settextFrm = new SetTextForm();
				settextFrm._mycommandeditFrm = this;
				settextFrm._mycommandFrm = _mycommandFrm;
				settextFrm.ShowDialog();
				break;
			case 2:
				setopenFrm = new SetOpenForm();
				setopenFrm._mycommandeditFrm = this;
				setopenFrm._mycommandFrm = _mycommandFrm;
				setopenFrm.ShowDialog();
				break;
			}
		}

		/// <summary>
		/// Reloads one list from XML. ExType 0 reloads hooks, 1 texts and 2 opens, and selectIndex
		/// chooses the entry to select afterwards.
		/// </summary>
		public void ReceveExData(int ExType, int selectIndex)
		{
			switch (ExType)
			{
			case 0:
				comboHook.Items.Clear();
				hooksnum = _myXml.ReadHooks(ExConfigXMLDir);
				if (hooksnum > 0)
				{
					int num = 0;
					while (num < hooksnum)
					{
						comboHook.Items.Add(_myXml.liHookName[num]);
						num++;
					}
					if (selectIndex == -1)
					{
						// -1 selects the last hook, so with 4 hooks the index is 3.
						selectIndex = hooksnum - 1;
					}
					comboHook.SelectedIndex = selectIndex;
					if (comboHook.Items.Count > 0)
					{
						comboHook.DropDownHeight = comboHook.Items.Count * 20;
					}
					else
					{
						comboHook.DropDownHeight = 10;
					}
				}
				else
				{
					// With no hooks left, keys below 7 get their code restored through
					// RestoreSelectedKey and re-selected, other keys fall back to the first mouse
					// entry, and the file is saved.
					comboHook.DropDownHeight = 10;
					if (openType)
					{
						data = _mycommandFrm.RestoreSelectedKey(keyTag);
						InitSelectIndex();
					}
					else
					{
						comboMouse.SelectedIndex = 0;
					}
					_mycommandFrm.SaveFile(false);
				}
				break;
			case 1:
				comboText.Items.Clear();
                _myXml.ReadTexts(ExConfigXMLDir);
				textsnum = _myXml.TextsNum;
				if (textsnum > 0)
				{
					int num = 0;
					while (num < textsnum)
					{
						comboText.Items.Add(_myXml.liTextName[num]);
						num++;
					}
					// selectIndex is used as given, so -1 leaves no text entry selected.
					comboText.SelectedIndex = selectIndex;
					if (comboText.Items.Count > 0)
					{
						comboText.DropDownHeight = comboText.Items.Count * 20;
					}
					else
					{
						comboText.DropDownHeight = 10;
					}
				}
				else if (keyTag < 7)
				{
					// An empty text list restores the code only for keys below 7; for other keys
					// nothing more happens.
					comboText.DropDownHeight = 10;
					data = _mycommandFrm.RestoreSelectedKey(keyTag);
					_mycommandFrm.SaveFile(false);
					InitSelectIndex();
				}
				break;
			case 2:
				comboOpen.Items.Clear();
                _myXml.ReadOpens(ExConfigXMLDir);
				opensnum = _myXml.OpensNum;
				if (opensnum > 0)
				{
					int num = 0;
					while (num < opensnum)
					{
						comboOpen.Items.Add(_myXml.liOpenName[num]);
						num++;
					}
					comboOpen.SelectedIndex = selectIndex;
					if (comboOpen.Items.Count > 0)
					{
						comboOpen.DropDownHeight = comboOpen.Items.Count * 20;
					}
					else
					{
						comboOpen.DropDownHeight = 10;
					}
				}
				else
				{
					// An empty open list always restores the key's code, saves the file and
					// re-selects.
					comboOpen.DropDownHeight = 10;
					data = _mycommandFrm.RestoreSelectedKey(keyTag);
					_mycommandFrm.SaveFile(false);
					InitSelectIndex();
				}
				break;
			}
		}

		/// <summary>
		/// Raised by the form and by each label, so a press on any of them passes the window handle
		/// to MoveForm.
		/// </summary>
		private void CommandEditForm_MouseDown(object sender, MouseEventArgs e)
		{
			_myCommon.MoveForm(Handle);
		}

		private void SetImage()
		{
			BackgroundImage = FrmMain.FrmMy.CurCommandEditImg;
		}

		/// <summary>
		/// Each label, list and the two bottom buttons receive their own new Font with the same
		/// settings.
		/// </summary>
		private void SetFont(float fontSize, string fontName)
		{
			Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			labMouse.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			labHotkey.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			labExOrder.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			labMedia.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			labHook1.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			labOpen.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			labText.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			comboMouse.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			comboHotkey.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			comboExOrder.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			comboMedia.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			comboHook.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			comboOpen.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			comboText.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			btnSure.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
			btnCancel.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
		}

		/// <summary>
		/// Label and button texts come from fixed indexes in liCurrentLan and replace the designer
		/// text. The current font name and size are applied afterwards.
		/// </summary>
		private void SetLanguage()
		{
            labMouse.Text = FrmMain.FrmMy.liCurrentLan[39];
			labHotkey.Text = FrmMain.FrmMy.liCurrentLan[40];
			labExOrder.Text = FrmMain.FrmMy.liCurrentLan[41];
			labMedia.Text = FrmMain.FrmMy.liCurrentLan[42];
			labHook1.Text = FrmMain.FrmMy.liCurrentLan[43];
			labOpen.Text = FrmMain.FrmMy.liCurrentLan[44];
			labText.Text = FrmMain.FrmMy.liCurrentLan[45];
			btnSure.Text = FrmMain.FrmMy.liCurrentLan[85];
			btnCancel.Text = FrmMain.FrmMy.liCurrentLan[86];
			SetFont(FrmMain.FrmMy.FontSize, FrmMain.FrmMy.FontName);
		}

		/// <summary>
		/// Closes the hook dialog if one was ever created.
		/// </summary>
		private void CommandEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (sethookFrm != null)
			{
				sethookFrm.Close();
			}
		}

		/// <summary>
		/// Disposes the designer component container only when called from Dispose, not from
		/// finalization.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. btnCancel and btnClose share btnClose_Click, and the three More
		/// buttons carry the Tags that MoreBtn_Click switches on. The lists are DropDownList, so
		/// only listed entries can be chosen. The text and open lists, their labels and their
		/// buttons start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandEditForm));
			this.labMouse = new System.Windows.Forms.Label();
			this.labHotkey = new System.Windows.Forms.Label();
			this.labMedia = new System.Windows.Forms.Label();
			this.labExOrder = new System.Windows.Forms.Label();
			this.btnClose = new ControlExs.ImageButton();
			this.btnCancel = new ControlExs.ImageButton();
			this.btnSure = new ControlExs.ImageButton();
			this.labHook1 = new System.Windows.Forms.Label();
			this.labText = new System.Windows.Forms.Label();
			this.labOpen = new System.Windows.Forms.Label();
			this.HookBtn = new ControlExs.ImageButton();
			this.OpenBtn = new ControlExs.ImageButton();
			this.TextBtn = new ControlExs.ImageButton();
			this.comboMouse = new KangCtrl.MyComboBox();
			this.comboHotkey = new KangCtrl.MyComboBox();
			this.comboExOrder = new KangCtrl.MyComboBox();
			this.comboMedia = new KangCtrl.MyComboBox();
			this.comboHook = new KangCtrl.MyComboBox();
			this.comboText = new KangCtrl.MyComboBox();
			this.comboOpen = new KangCtrl.MyComboBox();
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HookBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OpenBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBtn)).BeginInit();
			this.SuspendLayout();
			// 
			// labMouse
			// 
			this.labMouse.BackColor = System.Drawing.Color.Transparent;
			this.labMouse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labMouse.ForeColor = System.Drawing.Color.White;
			this.labMouse.Location = new System.Drawing.Point(20, 30);
			this.labMouse.Name = "labMouse";
			this.labMouse.Size = new System.Drawing.Size(220, 20);
			this.labMouse.TabIndex = 86;
			this.labMouse.Text = "鼠标功能";
			this.labMouse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labMouse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
			// 
			// labHotkey
			// 
			this.labHotkey.BackColor = System.Drawing.Color.Transparent;
			this.labHotkey.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labHotkey.ForeColor = System.Drawing.Color.White;
			this.labHotkey.Location = new System.Drawing.Point(20, 77);
			this.labHotkey.Name = "labHotkey";
			this.labHotkey.Size = new System.Drawing.Size(234, 20);
			this.labHotkey.TabIndex = 83;
			this.labHotkey.Text = "热键命令";
			this.labHotkey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labHotkey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
			// 
			// labMedia
			// 
			this.labMedia.BackColor = System.Drawing.Color.Transparent;
			this.labMedia.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labMedia.ForeColor = System.Drawing.Color.White;
			this.labMedia.Location = new System.Drawing.Point(20, 171);
			this.labMedia.Name = "labMedia";
			this.labMedia.Size = new System.Drawing.Size(220, 20);
			this.labMedia.TabIndex = 85;
			this.labMedia.Text = "媒体命令";
			this.labMedia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labMedia.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
			// 
			// labExOrder
			// 
			this.labExOrder.BackColor = System.Drawing.Color.Transparent;
			this.labExOrder.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labExOrder.ForeColor = System.Drawing.Color.White;
			this.labExOrder.Location = new System.Drawing.Point(20, 124);
			this.labExOrder.Name = "labExOrder";
			this.labExOrder.Size = new System.Drawing.Size(220, 20);
			this.labExOrder.TabIndex = 84;
			this.labExOrder.Text = "附加命令";
			this.labExOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labExOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnClose.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormClosed;
			this.btnClose.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormClosing;
			this.btnClose.IsSmall = false;
			this.btnClose.Location = new System.Drawing.Point(234, 18);
			this.btnClose.Name = "btnClose";
			this.btnClose.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormClose;
			this.btnClose.Size = new System.Drawing.Size(11, 12);
			this.btnClose.TabIndex = 78;
			this.btnClose.TabStop = false;
			this.btnClose.ToolTipText = null;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCancel.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormBtned1;
			this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnCancel.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormBtning1;
			this.btnCancel.IsSmall = false;
			this.btnCancel.Location = new System.Drawing.Point(141, 364);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormBtn1;
			this.btnCancel.Size = new System.Drawing.Size(101, 24);
			this.btnCancel.TabIndex = 77;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "取消";
			this.btnCancel.ToolTipText = null;
			this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSure
			// 
			this.btnSure.BackColor = System.Drawing.Color.Transparent;
			this.btnSure.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSure.DownImage = global::ELTEDEX.Properties.Resources.ConfigFormBtned1;
			this.btnSure.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnSure.HoverImage = global::ELTEDEX.Properties.Resources.ConfigFormBtning1;
			this.btnSure.IsSmall = false;
			this.btnSure.Location = new System.Drawing.Point(51, 364);
			this.btnSure.Name = "btnSure";
			this.btnSure.NormalImage = global::ELTEDEX.Properties.Resources.ConfigFormBtn1;
			this.btnSure.Size = new System.Drawing.Size(101, 24);
			this.btnSure.TabIndex = 76;
			this.btnSure.TabStop = false;
			this.btnSure.Text = "确认";
			this.btnSure.ToolTipText = null;
			this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
			// 
			// labHook1
			// 
			this.labHook1.BackColor = System.Drawing.Color.Transparent;
			this.labHook1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labHook1.ForeColor = System.Drawing.Color.White;
			this.labHook1.Location = new System.Drawing.Point(20, 218);
			this.labHook1.Name = "labHook1";
			this.labHook1.Size = new System.Drawing.Size(220, 20);
			this.labHook1.TabIndex = 87;
			this.labHook1.Text = "键盘宏";
			this.labHook1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labHook1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
			// 
			// labText
			// 
			this.labText.BackColor = System.Drawing.Color.Transparent;
			this.labText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labText.ForeColor = System.Drawing.Color.White;
			this.labText.Location = new System.Drawing.Point(20, 265);
			this.labText.Name = "labText";
			this.labText.Size = new System.Drawing.Size(220, 20);
			this.labText.TabIndex = 89;
			this.labText.Text = "快捷文本";
			this.labText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labText.Visible = false;
			this.labText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
			// 
			// labOpen
			// 
			this.labOpen.BackColor = System.Drawing.Color.Transparent;
			this.labOpen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labOpen.ForeColor = System.Drawing.Color.White;
			this.labOpen.Location = new System.Drawing.Point(20, 312);
			this.labOpen.Name = "labOpen";
			this.labOpen.Size = new System.Drawing.Size(220, 20);
			this.labOpen.TabIndex = 90;
			this.labOpen.Text = "快捷键";
			this.labOpen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labOpen.Visible = false;
			this.labOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
			// 
			// HookBtn
			// 
			this.HookBtn.BackColor = System.Drawing.Color.Transparent;
			this.HookBtn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.HookBtn.DownImage = global::ELTEDEX.Properties.Resources.MoreBtned;
			this.HookBtn.HoverImage = global::ELTEDEX.Properties.Resources.MoreBtning;
			this.HookBtn.IsSmall = false;
			this.HookBtn.Location = new System.Drawing.Point(204, 242);
			this.HookBtn.Name = "HookBtn";
			this.HookBtn.NormalImage = global::ELTEDEX.Properties.Resources.MoreBtn;
			this.HookBtn.Size = new System.Drawing.Size(20, 20);
			this.HookBtn.TabIndex = 91;
			this.HookBtn.TabStop = false;
			this.HookBtn.Tag = "0";
			this.HookBtn.ToolTipText = null;
			this.HookBtn.Click += new System.EventHandler(this.MoreBtn_Click);
			// 
			// OpenBtn
			// 
			this.OpenBtn.BackColor = System.Drawing.Color.Transparent;
			this.OpenBtn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.OpenBtn.DownImage = global::ELTEDEX.Properties.Resources.MoreBtned;
			this.OpenBtn.HoverImage = global::ELTEDEX.Properties.Resources.MoreBtning;
			this.OpenBtn.IsSmall = false;
			this.OpenBtn.Location = new System.Drawing.Point(204, 335);
			this.OpenBtn.Name = "OpenBtn";
			this.OpenBtn.NormalImage = global::ELTEDEX.Properties.Resources.MoreBtn;
			this.OpenBtn.Size = new System.Drawing.Size(20, 20);
			this.OpenBtn.TabIndex = 92;
			this.OpenBtn.TabStop = false;
			this.OpenBtn.Tag = "2";
			this.OpenBtn.ToolTipText = null;
			this.OpenBtn.Visible = false;
			this.OpenBtn.Click += new System.EventHandler(this.MoreBtn_Click);
			// 
			// TextBtn
			// 
			this.TextBtn.BackColor = System.Drawing.Color.Transparent;
			this.TextBtn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.TextBtn.DownImage = global::ELTEDEX.Properties.Resources.MoreBtned;
			this.TextBtn.HoverImage = global::ELTEDEX.Properties.Resources.MoreBtning;
			this.TextBtn.IsSmall = false;
			this.TextBtn.Location = new System.Drawing.Point(204, 289);
			this.TextBtn.Name = "TextBtn";
			this.TextBtn.NormalImage = global::ELTEDEX.Properties.Resources.MoreBtn;
			this.TextBtn.Size = new System.Drawing.Size(20, 20);
			this.TextBtn.TabIndex = 93;
			this.TextBtn.TabStop = false;
			this.TextBtn.Tag = "1";
			this.TextBtn.ToolTipText = null;
			this.TextBtn.Visible = false;
			this.TextBtn.Click += new System.EventHandler(this.MoreBtn_Click);
			// 
			// comboMouse
			// 
			this.comboMouse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
			this.comboMouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMouse.ForeColor = System.Drawing.SystemColors.Window;
			this.comboMouse.FormattingEnabled = true;
			this.comboMouse.Location = new System.Drawing.Point(25, 50);
			this.comboMouse.Name = "comboMouse";
			this.comboMouse.Size = new System.Drawing.Size(176, 24);
			this.comboMouse.TabIndex = 94;
			this.comboMouse.SelectedIndexChanged += new System.EventHandler(this.comboMouse_SelectedIndexChanged);
			// 
			// comboHotkey
			// 
			this.comboHotkey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
			this.comboHotkey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboHotkey.ForeColor = System.Drawing.SystemColors.Window;
			this.comboHotkey.FormattingEnabled = true;
			this.comboHotkey.Location = new System.Drawing.Point(25, 97);
			this.comboHotkey.Name = "comboHotkey";
			this.comboHotkey.Size = new System.Drawing.Size(176, 24);
			this.comboHotkey.TabIndex = 94;
			this.comboHotkey.SelectedIndexChanged += new System.EventHandler(this.comboHotkey_SelectedIndexChanged);
			// 
			// comboExOrder
			// 
			this.comboExOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
			this.comboExOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboExOrder.ForeColor = System.Drawing.SystemColors.Window;
			this.comboExOrder.FormattingEnabled = true;
			this.comboExOrder.Location = new System.Drawing.Point(25, 144);
			this.comboExOrder.Name = "comboExOrder";
			this.comboExOrder.Size = new System.Drawing.Size(176, 24);
			this.comboExOrder.TabIndex = 94;
			this.comboExOrder.SelectedIndexChanged += new System.EventHandler(this.comboExOrder_SelectedIndexChanged);
			// 
			// comboMedia
			// 
			this.comboMedia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
			this.comboMedia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMedia.ForeColor = System.Drawing.SystemColors.Window;
			this.comboMedia.FormattingEnabled = true;
			this.comboMedia.Location = new System.Drawing.Point(25, 194);
			this.comboMedia.Name = "comboMedia";
			this.comboMedia.Size = new System.Drawing.Size(176, 24);
			this.comboMedia.TabIndex = 94;
			this.comboMedia.SelectedIndexChanged += new System.EventHandler(this.comboMedia_SelectedIndexChanged);
			// 
			// comboHook
			// 
			this.comboHook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
			this.comboHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboHook.ForeColor = System.Drawing.SystemColors.Window;
			this.comboHook.FormattingEnabled = true;
			this.comboHook.Location = new System.Drawing.Point(25, 239);
			this.comboHook.Name = "comboHook";
			this.comboHook.Size = new System.Drawing.Size(176, 24);
			this.comboHook.TabIndex = 94;
			this.comboHook.SelectedIndexChanged += new System.EventHandler(this.comboHook_SelectedIndexChanged);
			// 
			// comboText
			// 
			this.comboText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
			this.comboText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboText.ForeColor = System.Drawing.SystemColors.Window;
			this.comboText.FormattingEnabled = true;
			this.comboText.Location = new System.Drawing.Point(25, 286);
			this.comboText.Name = "comboText";
			this.comboText.Size = new System.Drawing.Size(176, 24);
			this.comboText.TabIndex = 94;
			this.comboText.Visible = false;
			this.comboText.SelectedIndexChanged += new System.EventHandler(this.comboText_SelectedIndexChanged);
			// 
			// comboOpen
			// 
			this.comboOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(63)))), ((int)(((byte)(98)))));
			this.comboOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboOpen.ForeColor = System.Drawing.SystemColors.Window;
			this.comboOpen.FormattingEnabled = true;
			this.comboOpen.Location = new System.Drawing.Point(25, 332);
			this.comboOpen.Name = "comboOpen";
			this.comboOpen.Size = new System.Drawing.Size(176, 24);
			this.comboOpen.TabIndex = 94;
			this.comboOpen.Visible = false;
			this.comboOpen.SelectedIndexChanged += new System.EventHandler(this.comboOpen_SelectedIndexChanged);
			// 
			// CommandEditForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Black;
			this.BackgroundImage = global::ELTEDEX.Properties.Resources.CommandEditForm;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(250, 396);
			this.ControlBox = false;
			this.Controls.Add(this.comboOpen);
			this.Controls.Add(this.comboText);
			this.Controls.Add(this.comboHook);
			this.Controls.Add(this.comboMedia);
			this.Controls.Add(this.comboExOrder);
			this.Controls.Add(this.comboHotkey);
			this.Controls.Add(this.comboMouse);
			this.Controls.Add(this.TextBtn);
			this.Controls.Add(this.OpenBtn);
			this.Controls.Add(this.HookBtn);
			this.Controls.Add(this.btnSure);
			this.Controls.Add(this.labOpen);
			this.Controls.Add(this.labText);
			this.Controls.Add(this.labHook1);
			this.Controls.Add(this.labMouse);
			this.Controls.Add(this.labHotkey);
			this.Controls.Add(this.labMedia);
			this.Controls.Add(this.labExOrder);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnCancel);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CommandEditForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommandEditForm_FormClosing);
			this.Load += new System.EventHandler(this.CommandEditForm_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommandEditForm_MouseDown);
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HookBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OpenBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBtn)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
