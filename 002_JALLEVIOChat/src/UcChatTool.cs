/*
 * Runs a single chat session as a user control. It pairs an input box (rtx_InfoDisp) with a web
 * browser that shows the conversation, which is kept as one growing HTML string in _documentText.
 * Sending goes through sbtn_UCT_SendInfo_Click: it builds an XMPP chat message, or raises
 * onSendQQMsg when a QQ number is bound, then calls SendInfo to append the entry and saveRecord to
 * store it. Incoming messages take a matching path through ReceiveInfo. Entries are separated by
 * "<!---->" so that CheckMsg can drop the oldest ones. File, audio/video, form, history and close
 * actions are not handled here; they are raised as events for the host to act on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using agsXMPP;
using JALLEVIO.Chat.ChatFace;
using JALLEVIO.Login;
using IxdaVia;
using IxdaVia.UserControl;
using DataHandler;
using DataHandler.Handler;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Model;

namespace JALLEVIO.Chat
{
	/// <summary>
	/// Keeps the control out of the designer toolbox; it is only created in code, with its
	/// constructor arguments.
	/// </summary>
	[ToolboxItem(false)]
	public class UcChatTool : XtraUserControl
	{
		/// <summary>
		/// Raised in place of an XMPP send when a QQ number is bound. The arguments are the bound
		/// QQ user, the peer's user part, the raw input text and the temporary-session flag.
		/// </summary>
		public delegate void SendQQMsgHandler(string myQQ, string fromQQ, string msg, bool isTemp);

		public delegate void tableaddSendEventHandler(string userJid);

		/// <summary>
		/// filePath is null when raised from the button or FileTransfer, which leaves the host to
		/// choose a file; it holds the dropped path when raised from DragDrop.
		/// </summary>
		public delegate void FileTransferEventHandler(string jid, string filePath);

		public delegate void historyOnClickEventHandler(object sender, string jid, string nick);

		public delegate void close_FromEventHandler(string ucChatTool, EventArgs e);

		public delegate void AudioDVEventHandler(string jid);

		public delegate void PhraseAndNetWorkEventHandler(OftenType oftenType);

		public delegate void CloseSessionHandler(Jid userJid);

		/// <summary>
		/// Raised once from Load for sessions that are not request sessions, carrying an entity
		/// built from the control's Name.
		/// </summary>
		public delegate void TransmitHandler(UserLogonInfoEntity user);

		/// <summary>
		/// Marker used as the body of image messages. ReceiveInfo treats any body containing it as
		/// a picture notice and reads the picture's file name from the message Value.
		/// </summary>
		private const string REPLACEPICCODE = "!@#$%^&**&^%sender_name@mail.example$#@!!@#$%^&*(";

		/// <summary>
		/// Input limit enforced in rtx_InfoDisp_TextChanged. The designer's MaxLength is 600, so
		/// longer text can enter briefly and is then cut back to this length.
		/// </summary>
		private const int _LETTER_NUM = 500;

		/// <summary>
		/// Image last handed to setImage; the send click saves it to disk when the input box holds
		/// an image.
		/// </summary>
		private Image _Image;

		private DateTime _requestTime;

		/// <summary>
		/// True from setImage until the image is sent or deleted; while it is set, KeyDown blocks
		/// ordinary typing.
		/// </summary>
		private bool _haveIMG;

		/// <summary>
		/// Counts sent and received messages; CheckMsg starts trimming old entries once it passes
		/// 50.
		/// </summary>
		private int m_MsgCount;

		private string _nickName;

		/// <summary>
		/// True only when the peer is on this server and its resource is a web jid, mobile, office
		/// or "client". Such peers receive HTML bodies with links, and their incoming bodies are
		/// shown as given. Other peers get plain text, and their incoming text is formatted here.
		/// </summary>
		private bool isFlag = true;

		private Jid _fromJid;

		private Jid _myQqJid;

		/// <summary>
		/// The full HTML shown in webBrow_Disp. Every display method appends to it and then
		/// reassigns DocumentText, which reloads the whole page.
		/// </summary>
		private string _documentText = "";

		/// <summary>
		/// Set by SetToTemp and passed along with every QQ send.
		/// </summary>
		private bool m_isTemp;

		private FaqLocalDBHelper _fldb = FaqLocalDBHelper.Current;

		/// <summary>
		/// Set in Load when Ht_UserInfo carries a wait time; saveChatContentCallBack only stores
		/// web-client content while it is true.
		/// </summary>
		private bool waitTime_bool;

		private bool _isonLine;

		/// <summary>
		/// Archive acts only when this is true; Load skips onTransmitEvent when it is true.
		/// </summary>
		private bool _isRequestUser;

		private bool _isManager;

		/// <summary>
		/// Read once in Load for the "WaitTime" and "RequestTime" entries, so it must be filled
		/// before the control is first shown.
		/// </summary>
		private Hashtable _ht_UserInfo = new Hashtable();

		/// <summary>
		/// Holds the userJid of the last record passed to saveRecord.
		/// </summary>
		private string m_userJid;

		/// <summary>
		/// While true, saveRecord also forwards every record as an IQ to _superviseJid.
		/// </summary>
		private bool _isSuperviseIng;

		private Jid _superviseJid;

		/// <summary>
		/// Key used by saveChatContentCallBack and Archive to update and store the web-client
		/// request.
		/// </summary>
		private string _requestId = string.Empty;

		/// <summary>
		/// Fixed in the constructor from the peer jid; it chooses which store saveRecord writes to.
		/// </summary>
		private DataType m_dataType;

		/// <summary>
		/// Used only for Uc_ManageList.getServiceTimeByJid when service time is written back.
		/// </summary>
		private UcChatControlAdd m_ucChatControlAdd;

		/// <summary>
		/// Snapshot of the input taken before the first translation, so that "cancel" in the
		/// translation combo can restore it.
		/// </summary>
		private string InputText = string.Empty;

		/// <summary>
		/// Ensures that only the first translation in a chain saves InputText; it is reset after a
		/// send or a cancel.
		/// </summary>
		private bool BeginTranslate = false;

		public bool di_s;

		private IContainer components;

		private PanelControl panelControl9;

		private PanelControl panelControl8;

		private SimpleButton sbtn_UCT_HotKey_Setting;

		private SimpleButton sbtn_UCT_SendInfo;

		private SimpleButton sbtn_UCT_CloseForm;

		private PanelControl panelControl1;

		private SimpleButton sbtn_UCT_Phrase;

		private SimpleButton sbtn_UCT_Form;

		private SimpleButton sbtn_UCT_Video;

		private SimpleButton sbtn_UCT_SendFile;

		private SimpleButton sbtn_UCT_CutImg;

		private SimpleButton sbtn_UCT_Font;

		private LabelControl lblLetterNum;

		private SimpleButton sbtn_UCT_shape;

		private ImageList imglst_FontStyle;

		private PanelControl panelControl3;

		private SplitterControl splitterControl1;

		private BarManager barManagerChatTool;

		private BarDockControl barDockControlTop;

		private BarDockControl barDockControlBottom;

		private BarDockControl barDockControlLeft;

		private BarDockControl barDockControlRight;

		private PanelControl panelControl2;

		private ExWebBrowser webBrow_Disp;

		private BarButtonItem btnItem_copy;

		private BarButtonItem btnItem_cut;

		private BarButtonItem btnItem_affix;

		private PopupMenu popMenu_TextOperation;

		private BarButtonItem barBtnIem_Enter;

		private BarButtonItem barBtnIem_Ctrl_Enter;

		private PopupMenu popMenu_SendInfo;

		public ExRichTextBox rtx_InfoDisp;

		private ContextMenuStrip cntxtMenuStrp;

		private ContextMenuStrip cntxtMnStrpCopy;

		private ToolStripMenuItem 复制ToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem 全部复制ToolStripMenuItem;

		private SimpleButton sbtn_UCT_NetWork;

		private BarButtonItem barButtonItem1;

		private SimpleButton btnFace;

		internal LabelControl lblBindQQ;

		private SimpleButton btnGetURL;

		internal LabelControl lblQQInfo;

		private ContextMenuStrip contextMenuStrip_Translate;

		private ToolStripMenuItem toolStripMenuItem_Scn2Tcn;

		private ToolStripMenuItem toolStripMenuItem_Tcn2Scn;

		private ToolStripMenuItem toolStripMenuItem_Scn2En;

		private ToolStripMenuItem toolStripMenuItem_En2Scn;

		private ComboBoxEdit comboBoxEdit_Translation;

		private SimpleButton btn_GTranslation;

		public string NickName => _nickName;

		/// <summary>
		/// The setter recomputes isFlag with the same rule as the constructor, so both places must
		/// be changed together.
		/// </summary>
		public Jid FromJid
		{
			get
			{
				return _fromJid;
			}
			set
			{
				_fromJid = value;
				if (_fromJid.Server.Equals(AgsConnection.CurrentAgsConnection.Server))
				{
					if (_fromJid.Resource != null && (Util.CheckIsWebJid(_fromJid) || _fromJid.Resource.Equals(XmppResourseType.mobile.ToString()) || _fromJid.Resource.Equals(XmppResourseType.office.ToString()) || _fromJid.Resource.Equals("client")))
					{
						isFlag = true;
					}
					else
					{
						isFlag = false;
					}
				}
				else
				{
					isFlag = false;
				}
			}
		}

		public Jid MyQqJid => _myQqJid;

		/// <summary>
		/// Setting this only stores the string; the browser shows it only after the next method
		/// that reassigns DocumentText.
		/// </summary>
		public string DocumentText
		{
			get
			{
				return _documentText;
			}
			set
			{
				_documentText = value;
			}
		}

		public bool IsonLine
		{
			get
			{
				return _isonLine;
			}
			set
			{
				_isonLine = value;
			}
		}

		public bool IsRequestUser
		{
			get
			{
				return _isRequestUser;
			}
			set
			{
				_isRequestUser = value;
			}
		}

		public bool IsManager
		{
			get
			{
				return _isManager;
			}
			set
			{
				_isManager = value;
			}
		}

		public Hashtable Ht_UserInfo
		{
			get
			{
				return _ht_UserInfo;
			}
			set
			{
				_ht_UserInfo = value;
			}
		}

		/// <summary>
		/// Load copies this flag into the entity passed to onTransmitEvent, and Archive clears it.
		/// </summary>
		public bool IsSuperviseIng
		{
			get
			{
				return _isSuperviseIng;
			}
			set
			{
				_isSuperviseIng = value;
			}
		}

		public Jid SuperviseJid
		{
			get
			{
				return _superviseJid;
			}
			set
			{
				_superviseJid = value;
			}
		}

		public string RequestId
		{
			get
			{
				return _requestId;
			}
			set
			{
				_requestId = value;
			}
		}

		public event SendQQMsgHandler onSendQQMsg;

		public event historyOnClickEventHandler historySeeEventArgs;

		public event close_FromEventHandler close_FromEventArgs;

		public event FileTransferEventHandler FileTransferEventArgs;

		public event AudioDVEventHandler AudioDVEventArgs;

		public event tableaddSendEventHandler tableaddSendEventArgs;

		public event PhraseAndNetWorkEventHandler PhraseAndNetWorkEventArgs;

		public event CloseSessionHandler onCloseSessionEvent;

		public event TransmitHandler onTransmitEvent;

		/// <summary>
		/// The order matters. m_dataType and isFlag are fixed before the controls exist.
		/// InitTraditionalInfo and SetRights touch buttons, so they must run after
		/// InitializeComponent. A null myqq means there is no QQ binding.
		/// </summary>
		public UcChatTool(Jid form, string nickName, string myqq, UcChatControlAdd ucChatControlAdd)
		{
			m_ucChatControlAdd = ucChatControlAdd;
			m_dataType = DataAssembly.GetDataType(form);
			if (myqq != null)
			{
				_myQqJid = new Jid(myqq + "@qq.com");
			}
			_fromJid = form;
			_nickName = nickName;
			// Example: a peer whose server differs from the connection's server always gets isFlag
			// false, whatever its resource.
			if (form.Server.Equals(AgsConnection.CurrentAgsConnection.Server))
			{
				if (form.Resource != null && (Util.CheckIsWebJid(form) || form.Resource.Equals(XmppResourseType.mobile.ToString()) || form.Resource.Equals(XmppResourseType.office.ToString()) || form.Resource.Equals("client")))
				{
					isFlag = true;
				}
				else
				{
					isFlag = false;
				}
			}
			else
			{
				isFlag = false;
			}
			InitializeComponent();
			InitTraditionalInfo();
			Agent agent = Util.MyUser;
			// A null user or an admin skips the rights check, which leaves every tool button
			// enabled.
			if ((object)agent != null && agent.Role != Role.Admin)
			{
				SetRights();
			}
		}

		/// <summary>
		/// In QQ mode, unsupported tools are hidden and the method returns early. So for QQ
		/// sessions waitTime_bool stays false, _requestTime is never set and onTransmitEvent is
		/// never raised.
		/// </summary>
		private void UcChatTool_Load(object sender, EventArgs e)
		{
			if ((object)_myQqJid != null)
			{
				lblBindQQ.Text = _myQqJid.User;
				lblQQInfo.Visible = true;
				sbtn_UCT_Font.Visible = false;
				sbtn_UCT_SendFile.Visible = false;
				sbtn_UCT_CutImg.Visible = false;
				sbtn_UCT_Video.Visible = false;
				sbtn_UCT_Form.Visible = false;
				btnFace.Visible = false;
				return;
			}
			// When a wait time is present, the request time is taken from the "RequestTime" entry,
			// and waitTime_bool enables web-client saving.
			if (_ht_UserInfo != null && _ht_UserInfo["WaitTime"] != null && _ht_UserInfo["WaitTime"] != null)
			{
				_requestTime = Convert.ToDateTime(_ht_UserInfo["RequestTime"]);
				waitTime_bool = true;
			}
			else
			{
				_requestTime = DateTime.Now.ToLocalTime();
				waitTime_bool = false;
			}
			// A jid with an underscore anywhere after its first character hides the form button.
			if (_fromJid.ToString().IndexOf('_') > 0)
			{
				sbtn_UCT_Form.Visible = false;
			}
			// Web peers lose file, screenshot and face tools. Other-IM peers lose nearly all tools
			// and keep faces only for the QQ type. All remaining peers get the saved font and file
			// drag-and-drop.
			if (_fromJid.Resource != null && Util.CheckIsWebJid(_fromJid))
			{
				sbtn_UCT_SendFile.Visible = false;
				sbtn_UCT_CutImg.Visible = false;
				btnFace.Visible = false;
			}
			else if (Util.CheckIsOtherIm(_fromJid))
			{
				sbtn_UCT_Font.Visible = false;
				sbtn_UCT_SendFile.Visible = false;
				sbtn_UCT_CutImg.Visible = false;
				sbtn_UCT_Video.Visible = false;
				sbtn_UCT_Form.Visible = false;
				if (new FaceOperation().GetImTypeByJid(_fromJid) != ImType.qq)
				{
					btnFace.Visible = false;
				}
			}
			else
			{
				rtx_InfoDisp.Font = Util.CruuFont.ToFont();
				rtx_InfoDisp.ForeColor = Util.CruuFont.FontColor;
				rtx_InfoDisp.AllowDrop = true;
				rtx_InfoDisp.DragDrop += new DragEventHandler(rtx_InfoDisp_DragDrop);
				rtx_InfoDisp.DragEnter += new DragEventHandler(rtx_InfoDisp_DragEnter);
			}
			// The entity's jid comes from the control's Name, so Name must hold the peer jid
			// string before Load runs. The user part decides between the two labels: it is checked
			// for an underscore.
			if (!IsRequestUser)
			{
				UserLogonInfoEntity userLogonInfoEntity = new UserLogonInfoEntity();
				userLogonInfoEntity.UserJid = new Jid(Name);
				userLogonInfoEntity.NickName = _nickName;
				if (new Jid(Name).User.Contains("_"))
				{
					userLogonInfoEntity.NetworkType = "同事";
					userLogonInfoEntity.AccessIp = "同事";
				}
				else
				{
					userLogonInfoEntity.NetworkType = "好友";
					userLogonInfoEntity.AccessIp = "好友";
				}
				((agsXMPP.Xml.Dom.Node)userLogonInfoEntity).Value = _isSuperviseIng.ToString();
				if (this.onTransmitEvent != null)
				{
					this.onTransmitEvent(userLogonInfoEntity);
				}
			}
		}

		/// <summary>
		/// Only file drops are accepted; any other data shows the no-drop cursor.
		/// </summary>
		private void rtx_InfoDisp_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetData(DataFormats.FileDrop) != null)
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Each dropped path that is not a directory is logged and raised as a separate transfer to
		/// the peer; dropped directories are skipped silently.
		/// </summary>
		private void rtx_InfoDisp_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetData(DataFormats.FileDrop) != null)
			{
				string[] array = (string[])e.Data.GetData(DataFormats.FileDrop);
				foreach (string path in array)
				{
					if (!Directory.Exists(path))
					{
						Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，拖入文件，对方Jid是：" + _fromJid.ToString(), "文件传输调试.log");
						if (this.FileTransferEventArgs != null)
						{
							this.FileTransferEventArgs(_fromJid.ToString(), path);
						}
					}
				}
			}
		}

		/// <summary>
		/// Moves the page to its latest entry by setting ScrollTop well past the document height
		/// once each reload finishes.
		/// </summary>
		public void webBrow_Disp_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			webBrow_Disp.Document.Body.ScrollTop = 999999999;
			webBrow_Disp.Document.Body.ScrollTop = 99999999;
		}

		/// <summary>
		/// Before the menu opens, image index 2 of imglst_FontStyle marks the active send key and
		/// -1 clears the other item.
		/// </summary>
		private void sbtn_UCT_HotKey_Setting_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (Util.CtrlEnter)
				{
					barBtnIem_Enter.ImageIndex = -1;
					barBtnIem_Ctrl_Enter.ImageIndex = 2;
				}
				else
				{
					barBtnIem_Enter.ImageIndex = 2;
					barBtnIem_Ctrl_Enter.ImageIndex = -1;
				}
				popMenu_SendInfo.ShowPopup(Cursor.Position);
			}
		}

		/// <summary>
		/// While an image is present, only Back, Delete, Left and Right get through. Back anywhere,
		/// or Delete with the caret at position 0, clears the box and the image flag.
		/// </summary>
		private void rtx_InfoDisp_KeyDown(object sender, KeyEventArgs e)
		{
			if (_haveIMG)
			{
				rtx_InfoDisp.ReadOnly = false;
				if (rtx_InfoDisp.SelectionStart == 0 && e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
				{
					_haveIMG = false;
					rtx_InfoDisp.ReadOnly = false;
					rtx_InfoDisp.Clear();
				}
				if (e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
				{
					rtx_InfoDisp.ReadOnly = true;
					e.SuppressKeyPress = true;
				}
			}
			// Clearing a bitmap from the clipboard before the box handles Ctrl+V keeps pasted
			// images out of the input; images arrive only through setImage.
			if (e.Control && e.KeyCode == Keys.V && Clipboard.GetDataObject().GetDataPresent(DataFormats.Bitmap))
			{
				Clipboard.Clear();
			}
			// In Ctrl+Enter mode only Ctrl+Return sends, and plain Return inserts a newline. In
			// the other mode plain Return sends. SuppressKeyPress stops the newline from going
			// into the cleared box.
			if (Util.CtrlEnter)
			{
				if (e.Control && e.KeyCode == Keys.Return)
				{
					sbtn_UCT_SendInfo_Click(sender, EventArgs.Empty);
					rtx_InfoDisp.Clear();
					e.SuppressKeyPress = true;
				}
			}
			else if (!e.Control && e.KeyCode == Keys.Return)
			{
				sbtn_UCT_SendInfo_Click(sender, EventArgs.Empty);
				rtx_InfoDisp.Clear();
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Util.CtrlEnter is read by every session's KeyDown, so the choice applies to all open
		/// chats; SetSendMsgConfig also persists it.
		/// </summary>
		private void barBtnIem_Ctrl_Enter_ItemClick(object sender, ItemClickEventArgs e)
		{
			Util.CtrlEnter = true;
			barBtnIem_Ctrl_Enter.ImageIndex = 2;
			barBtnIem_Enter.ImageIndex = -1;
			popMenu_TextOperation.HidePopup();
			SetSendMsgConfig(1);
		}

		private void barBtnIem_Enter_ItemClick(object sender, ItemClickEventArgs e)
		{
			Util.CtrlEnter = false;
			barBtnIem_Enter.ImageIndex = 2;
			barBtnIem_Ctrl_Enter.ImageIndex = -1;
			popMenu_TextOperation.HidePopup();
			SetSendMsgConfig(0);
		}

		/// <summary>
		/// The dialog starts from the saved font. The chosen font and color are saved and broadcast
		/// through Util.ChangTS, so other sessions refresh their input boxes. Sizes above 42 or
		/// below 8.25 points only raise a warning and are kept.
		/// </summary>
		private void sbtn_UCT_Font_Click(object sender, EventArgs e)
		{
			FontDialog fontDialog = new FontDialog();
			fontDialog.Font = Util.CruuFont.ToFont();
			fontDialog.Color = Util.CruuFont.FontColor;
			fontDialog.ShowColor = true;
			fontDialog.MaxSize = 300;
			if (fontDialog.ShowDialog() == DialogResult.OK)
			{
				Util.CruuFont.SetFont(fontDialog.Font);
				rtx_InfoDisp.ForeColor = (Util.CruuFont.FontColor = fontDialog.Color);
				rtx_InfoDisp.Font = Util.CruuFont.ToFont();
				rtx_InfoDisp.SelectionStart = rtx_InfoDisp.Text.Length;
				Util.ChangTS(sbtn_UCT_shape.ImageIndex.ToString());
				Util.SaveFont(Util.CruuFont);
				if (Util.CruuFont.FontSize > 42f)
				{
					XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, " 您设置的字体过大，可能影响交流 ！！ ", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				if (Util.CruuFont.FontSize < 8.25f)
				{
					XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, " 您设置的字体太小，可能影响交流 ！！ ", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Three checks run before capturing: the peer is online, the box holds no image yet, and
		/// it holds no text, since text and image cannot be mixed. The button stays disabled until
		/// setImage re-enables it.
		/// </summary>
		private void sbtn_UCT_CutImg_Click(object sender, EventArgs e)
		{
			if (!Util.GetUserStatus(Util.CheckIsWebJid(_fromJid.ToString())))
			{
				ShowSuggestiveInfo("系统提示：对方不在线，请稍后再发！", _fromJid.ToString());
				return;
			}
			if (rtx_InfoDisp.IsContainsImage())
			{
				ShowSuggestiveInfo("系统提示：一次只能发送一张图片！", _fromJid.ToString());
				return;
			}
			if (rtx_InfoDisp.Text.Length > 0)
			{
				ShowSuggestiveInfo("系统提示：不能图文混发！", _fromJid.ToString());
				return;
			}
			// Only the first screen in Screen.AllScreens is captured; the bitmap becomes the
			// background of the cutting window.
			Rectangle bounds = Screen.AllScreens[0].Bounds;
			Image image = new Bitmap(bounds.Width, Screen.AllScreens[0].Bounds.Height);
			Graphics graphics = Graphics.FromImage(image);
			graphics.CopyFromScreen(new System.Drawing.Point(0, 0), new System.Drawing.Point(0, 0), Screen.AllScreens[0].Bounds.Size);
			IntPtr hdc = graphics.GetHdc();
			graphics.ReleaseHdc(hdc);
			Frm_CutScreen frm_CutScreen = new Frm_CutScreen(this);
			frm_CutScreen.BackgroundImage = image;
			frm_CutScreen.Show();
			sbtn_UCT_CutImg.Enabled = false;
		}

		/// <summary>
		/// A null path leaves it to the host to choose the file.
		/// </summary>
		private void sbtn_UCT_SendFile_Click(object sender, EventArgs e)
		{
			if (this.FileTransferEventArgs != null)
			{
				this.FileTransferEventArgs(Name, null);
			}
		}

		private void sbtn_UCT_Video_Click(object sender, EventArgs e)
		{
			if (this.AudioDVEventArgs != null)
			{
				this.AudioDVEventArgs(Name);
			}
		}

		private void sbtn_UCT_Form_Click(object sender, EventArgs e)
		{
			if (this.tableaddSendEventArgs != null)
			{
				this.tableaddSendEventArgs(Name);
			}
		}

		/// <summary>
		/// The shape button starts in step with the saved IsTraditional: image index 1 means
		/// traditional is active. The Util.onChangTS subscription is removed in Dispose.
		/// </summary>
		private void InitTraditionalInfo()
		{
			if (Util.CruuFont.IsTraditional)
			{
				SetTraditionalInfo(1, "转换成简体中文");
			}
			else
			{
				SetTraditionalInfo(0, "转换成繁体中文");
			}
			Util.onChangTS += new EventHandler(Util_onChangTS);
		}

		/// <summary>
		/// The sender is the shape image index string of the session that changed. A session with a
		/// different index toggles itself. Example: A goes from 0 to 1 and broadcasts "1"; B at 0
		/// toggles and broadcasts "1"; A already matches, so the chain stops. B's toggle gets a "0"
		/// or "1" sender, so it does not save the font again.
		/// </summary>
		private void Util_onChangTS(object sender, EventArgs e)
		{
			rtx_InfoDisp.Font = Util.CruuFont.ToFont();
			rtx_InfoDisp.ForeColor = Util.CruuFont.FontColor;
			if (!sender.ToString().Equals(sbtn_UCT_shape.ImageIndex.ToString()))
			{
				sbtn_UCT_shape_Click(sender, e);
			}
		}

		private void SetTraditionalInfo(int imageIndex, string info)
		{
			sbtn_UCT_shape.ImageIndex = imageIndex;
			sbtn_UCT_shape.ToolTip = info;
		}

		/// <summary>
		/// Toggles the input text and the saved flag between simplified and traditional, then
		/// broadcasts the new index. SaveFont runs only when the sender is not the string "0" or
		/// "1", which means a real click rather than a broadcast.
		/// </summary>
		private void sbtn_UCT_shape_Click(object sender, EventArgs e)
		{
			int selectionStart = rtx_InfoDisp.SelectionStart;
			string text = string.Empty;
			if (sbtn_UCT_shape.ImageIndex == 1)
			{
				Util.CruuFont.IsTraditional = false;
				text = Util.ToSimplifiedChinese(rtx_InfoDisp.Text);
				SetTraditionalInfo(0, "转换成繁体中文");
			}
			else
			{
				Util.CruuFont.IsTraditional = true;
				text = Util.ToTraditionalChinese(rtx_InfoDisp.Text);
				SetTraditionalInfo(1, "转换成简体中文");
			}
			rtx_InfoDisp.SelectionStart = selectionStart;
			rtx_InfoDisp.Text = text;
			Util.ChangTS(sbtn_UCT_shape.ImageIndex.ToString());
			if (!sender.ToString().Equals("0") && !sender.ToString().Equals("1"))
			{
				Util.SaveFont(Util.CruuFont);
			}
		}

		/// <summary>
		/// Wired to sbtn_UCT_Phrase; it raises the phrase request, not anything named WhiteBoard.
		/// </summary>
		private void sbtn_UCT_WhiteBoard_Click(object sender, EventArgs e)
		{
			if (this.PhraseAndNetWorkEventArgs != null)
			{
				this.PhraseAndNetWorkEventArgs(OftenType.Phrase);
			}
		}

		private void sbtn_UCT_NetWork_Click(object sender, EventArgs e)
		{
			if (this.PhraseAndNetWorkEventArgs != null)
			{
				this.PhraseAndNetWorkEventArgs(OftenType.NetWork);
			}
		}

		private void sbtn_UCT_CloseForm_Click(object sender, EventArgs e)
		{
			if (this.close_FromEventArgs != null)
			{
				this.close_FromEventArgs(Name, e);
			}
		}

		/// <summary>
		/// Example: pasting text that grows the box to 520 characters cuts it back to the first
		/// 500, puts the caret at the end and shows 0 remaining. Assigning Text here raises this
		/// handler again, and the second pass finds nothing to cut. With an image present the count
		/// shows 0 and the box turns read-only.
		/// </summary>
		private void rtx_InfoDisp_TextChanged(object sender, EventArgs e)
		{
			if (rtx_InfoDisp.Text.Length > _LETTER_NUM)
			{
				rtx_InfoDisp.ReadOnly = true;
			}
			else
			{
				rtx_InfoDisp.ReadOnly = false;
			}
			if (rtx_InfoDisp.Text.Length > _LETTER_NUM)
			{
				rtx_InfoDisp.Text = rtx_InfoDisp.Text.Substring(0, _LETTER_NUM);
				rtx_InfoDisp.SelectionStart = _LETTER_NUM;
			}
			string text = (_LETTER_NUM - rtx_InfoDisp.Text.Length).ToString();
			if (rtx_InfoDisp.IsContainsImage())
			{
				lblLetterNum.Text = "您还可以输入[0]个字";
				rtx_InfoDisp.ReadOnly = true;
			}
			else
			{
				rtx_InfoDisp.ReadOnly = false;
				lblLetterNum.Text = "您还可以输入[" + text + "]个字";
				// In traditional mode every edit is converted again and the caret jumps to the end
				// of the text.
				if (Util.CruuFont.IsTraditional)
				{
					rtx_InfoDisp.Text = Util.ToTraditionalChinese(rtx_InfoDisp.Text);
					rtx_InfoDisp.SelectionStart = rtx_InfoDisp.Text.Length;
				}
			}
			rtx_InfoDisp.ImeMode = ImeMode.On;
		}

		/// <summary>
		/// Makes sure the target folder exists, then writes the image as JPEG. It returns false on
		/// any exception instead of throwing, and the send click reports that as a save failure.
		/// </summary>
		private bool SavePic(Image image, string picName, string picPath)
		{
			if (!global::System.IO.File.Exists(picPath))
			{
				Directory.CreateDirectory(picPath);
			}
			picPath = Path.Combine(picPath, picName);
			ImageFormat imageFormat = ImageFormat.Jpeg;
			try
			{
				// Through a stream: the managed file calls take the Windows path under Mono too.
				using (FileStream stream = global::System.IO.File.Create(picPath))
				{
					image.Save(stream, imageFormat);
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Escapes the text, then wraps it in b, i, s and u in that order, so underline ends up
		/// outermost. Example: "a&lt;b" in bold 9-point Arial colored Red gives &lt;font face=Arial
		/// color=Red style=font-size:12.5px&gt;&lt;b&gt;a&amp;lt;b&lt;/b&gt;&lt;/font&gt;. A null
		/// font gives a fixed 12.5px with no face or color.
		/// </summary>
		private string GetFormatInfo(string sendInfo, global::System.Drawing.Font font, Color color)
		{
			sendInfo = StringToHTMLString(sendInfo);
			if (font != null)
			{
				if (font.Bold)
				{
					sendInfo = "<b>" + sendInfo + "</b>";
				}
				if (font.Italic)
				{
					sendInfo = "<i>" + sendInfo + "</i>";
				}
				if (font.Strikeout)
				{
					sendInfo = "<s>" + sendInfo + "</s>";
				}
				if (font.Underline)
				{
					sendInfo = "<u>" + sendInfo + "</u>";
				}
				sendInfo = "<font face=" + font.FontFamily.Name + " color=" + color.Name + " style=font-size:" + letterBigToSmall(font) + "px>" + sendInfo + "</font>";
			}
			else
			{
				sendInfo = "<font style=font-size:" + 12.5f + "px>" + sendInfo + "</font>";
			}
			return sendInfo;
		}

		/// <summary>
		/// Escapes quotes, angle brackets and ampersands, and turns spaces into &amp;nbsp;. Each
		/// newline becomes a break plus four &amp;nbsp; so that continuation lines line up with the
		/// indented message body. Example: "a b\nc" gives
		/// "a&amp;nbsp;b&lt;br/&gt;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;c". A carriage return
		/// passes through unchanged.
		/// </summary>
		public string StringToHTMLString(string stringMsg)
		{
			StringBuilder stringBuilder = new StringBuilder();
			char[] array = stringMsg.ToCharArray();
			for (int i = 0; (stringMsg != null) && i < array.Length; i++)
			{
				char c = array[i];
				if (c == '\'')
				{
					stringBuilder.Append("&#039;");
				}
				else if (c == '"')
				{
					stringBuilder.Append("&#034;");
				}
				else if (c == '<')
				{
					stringBuilder.Append("&lt;");
				}
				else if (c == '>')
				{
					stringBuilder.Append("&gt;");
				}
				else if (c == '&')
				{
					stringBuilder.Append("&amp;");
				}
				else if (c == ' ')
				{
					stringBuilder.Append("&nbsp;");
				}
				else if (c == '\n')
				{
					stringBuilder.Append("<br/>&nbsp;&nbsp;&nbsp;&nbsp;");
				}
				else
				{
					stringBuilder.Append(c);
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Maps the point sizes in a fixed list to pixel sizes by adding a per-size offset; the
		/// match is on Size.ToString(). Example: 10.5 gives 15 and 12 gives 16.8. Any size not in
		/// the list is returned unchanged, so the initial 12 is always overwritten.
		/// </summary>
		private float letterBigToSmall(global::System.Drawing.Font font)
		{
			float result = 12f;
			switch (font.Size.ToString())
			{
			case "5.25":
				result = Convert.ToSingle(font.Size) + 2.5f;
				break;
			case "6.75":
				result = Convert.ToSingle(font.Size) + 3f;
				break;
			case "7.5":
				result = Convert.ToSingle(font.Size) + 3f;
				break;
			case "8.25":
				result = Convert.ToSingle(font.Size) + 3.5f;
				break;
			case "9":
				result = Convert.ToSingle(font.Size) + 3.5f;
				break;
			case "10.5":
				result = Convert.ToSingle(font.Size) + 4.5f;
				break;
			case "11.25":
				result = Convert.ToSingle(font.Size) + 4.5f;
				break;
			case "12":
				result = Convert.ToSingle(font.Size) + 4.8f;
				break;
			case "14.25":
				result = Convert.ToSingle(font.Size) + 5.25f;
				break;
			case "15":
				result = Convert.ToSingle(font.Size) + 5.5f;
				break;
			case "15.75":
				result = Convert.ToSingle(font.Size) + 6.25f;
				break;
			case "18":
				result = Convert.ToSingle(font.Size) + 6.5f;
				break;
			case "20.25":
				result = Convert.ToSingle(font.Size) + 7f;
				break;
			case "21.75":
				result = Convert.ToSingle(font.Size) + 7.25f;
				break;
			case "26.25":
				result = Convert.ToSingle(font.Size) + 8.75f;
				break;
			case "27.75":
				result = Convert.ToSingle(font.Size) + 2.5f;
				break;
			case "36":
				result = Convert.ToSingle(font.Size) + 12f;
				break;
			case "42":
				result = Convert.ToSingle(font.Size) + 15.5f;
				break;
			case "48":
				result = Convert.ToSingle(font.Size) + 15f;
				break;
			default:
				result = font.Size;
				break;
			}
			return result;
		}

		/// <summary>
		/// Notices are added without the "&lt;!----&gt;" separator and without counting, so
		/// CheckMsg removes each one together with the message entry that follows it. They are not
		/// saved to any record.
		/// </summary>
		public void ShowSuggestiveInfo(string suggestiveInfo, string jid)
		{
			string text = "<font color=red face=宋体 size=2>" + suggestiveInfo + "</font><br>";
			_documentText += text;
			webBrow_Disp.DocumentText = _documentText;
		}

		/// <summary>
		/// Appends to the input box; rtx_InfoDisp_TextChanged then applies the length limit and any
		/// traditional conversion.
		/// </summary>
		public void ChatContentAdd(string content)
		{
			rtx_InfoDisp.Text += content;
		}

		/// <summary>
		/// The header's sender name is the control's Tag, so updateTag must have set it.
		/// Tag.ToString() throws on a null Tag. ParseFace replaces face codes before the entry is
		/// displayed.
		/// </summary>
		private void SendInfo(string message)
		{
			m_MsgCount++;
			string text = Tag.ToString();
			new FaceOperation().ParseFace(ref message, _fromJid);
			string text2 = "<font color=#008080 face=宋体 size=2>" + text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + DateTime.Now.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss") + "</font><br>&nbsp;&nbsp;&nbsp;&nbsp;" + message + "<br>";
			_documentText = _documentText + text2 + "<!---->";
			CheckMsg();
			webBrow_Disp.DocumentText = _documentText;
			rtx_InfoDisp.Clear();
			try
			{
				// The stored copy swaps this user's local picture folder for a fixed placeholder
				// token; only the displayed copy keeps the absolute path. Save errors show a
				// message box and are not rethrown.
				text2 = text2.Replace(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName, "!@#$%norvito_SavePicMsgPath%$#@!");
				saveRecord(_fromJid.ToString(), text2, isSend: true);
			}
			catch (Exception ex)
			{
				global::System.Windows.Forms.MessageBox.Show("保存聊天记录 = " + ex.ToString());
			}
		}

		/// <summary>
		/// The screenshot button is re-enabled even when img is null, so a cancelled capture does
		/// not leave it disabled.
		/// </summary>
		public void setImage(Image img)
		{
			sbtn_UCT_CutImg.Enabled = true;
			if (img != null)
			{
				rtx_InfoDisp.InsertImage(img);
				_haveIMG = true;
				_Image = img;
			}
		}

		private void MessageBox_Show(string str)
		{
			XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, str, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// After copying, the caret moves to the end of the text.
		/// </summary>
		private void btnItem_copy_ItemClick(object sender, ItemClickEventArgs e)
		{
			Clipboard.SetDataObject(rtx_InfoDisp.SelectedText);
			rtx_InfoDisp.SelectionStart = rtx_InfoDisp.Text.Length;
		}

		private void btnItem_cut_ItemClick(object sender, ItemClickEventArgs e)
		{
			Clipboard.SetDataObject(rtx_InfoDisp.SelectedText);
			int selectionStart = 0;
			selectionStart = rtx_InfoDisp.SelectionStart;
			rtx_InfoDisp.Text = rtx_InfoDisp.Text.Remove(rtx_InfoDisp.SelectionStart, rtx_InfoDisp.SelectionLength);
			rtx_InfoDisp.SelectionStart = selectionStart;
		}

		/// <summary>
		/// With a selection, every occurrence of the selected string in the text is replaced. The
		/// caret goes after the pasted text, or to 0 when the clipboard holds no text.
		/// </summary>
		private void btnItem_affix_ItemClick(object sender, ItemClickEventArgs e)
		{
			int num = 0;
			if (Clipboard.ContainsText())
			{
				num = rtx_InfoDisp.SelectionStart + Clipboard.GetText().Length;
				if (rtx_InfoDisp.SelectedText.Length > 0)
				{
					rtx_InfoDisp.Text = rtx_InfoDisp.Text.Replace(rtx_InfoDisp.SelectedText, Clipboard.GetText());
				}
				else
				{
					rtx_InfoDisp.Text = rtx_InfoDisp.Text.Insert(rtx_InfoDisp.SelectionStart, Clipboard.GetText());
				}
			}
			rtx_InfoDisp.SelectionStart = num;
		}

		/// <summary>
		/// The browser's own shortcuts are disabled in InitializeComponent, so Ctrl+C is handled
		/// here by running the document's Copy command.
		/// </summary>
		private void webBrow_Disp_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.Control && (e.KeyCode.ToString().Equals("C") || e.KeyCode.ToString().Equals("c")))
			{
				Clipboard.Clear();
				webBrow_Disp.Document.ExecCommand("Copy", true, "");
			}
		}

		private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			webBrow_Disp.Document.ExecCommand("Copy", true, "");
		}

		/// <summary>
		/// Copies the outer text of the page's active element, not the HTML.
		/// </summary>
		private void AllCopyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Clipboard.SetDataObject(webBrow_Disp.Document.ActiveElement.OuterText.ToString(), copy: false);
		}

		private void rtx_InfoDisp_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				popMenu_TextOperation.ShowPopup(Cursor.Position);
			}
		}

		/// <summary>
		/// Appends raw HTML with no separator and no count, so these entries are trimmed together
		/// with the next counted message.
		/// </summary>
		public void dispForwardHistoryRecord(string content)
		{
			_documentText += content;
			webBrow_Disp.DocumentText = _documentText;
		}

		/// <summary>
		/// Returns the browser's current DocumentText rather than _documentText; the two differ
		/// until the browser has loaded the latest assignment.
		/// </summary>
		public string GetChatContent()
		{
			return webBrow_Disp.DocumentText;
		}

		/// <summary>
		/// Swaps the loading placeholder that ReceiveInfo inserted for the real picture. fileName
		/// must be the same sanitized id ReceiveInfo used, or the Replace finds nothing. A null
		/// fileName just reloads the page.
		/// </summary>
		public void RestHttp(string fileName)
		{
			string text = "";
			string text2 = "";
			if (fileName != null)
			{
				string text3 = Util.AppPath;
				text = "<img id=" + fileName + " src='" + text3 + "loading.gif'>";
				text2 = "<img src='" + Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\cutPic\\" + fileName + "'>";
				_documentText = _documentText.Replace(text, text2);
			}
			webBrow_Disp.DocumentText = _documentText;
		}

		private void sbtn_UCT_SendInfo_Click(object sender, EventArgs e)
		{
			// The image path saves the picture under a file name built from the current time. The
			// XMPP message carries the marker body and the file name in Value, TransferPic sends
			// the file itself, and the local view shows the full local path.
			if (rtx_InfoDisp.IsContainsImage())
			{
				DateTime now = DateTime.Now;
				string text = now.ToString("yyyyMMddHHmmss") + ".jpg";
				string path = Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\cutPic";
				if (SavePic(_Image, text, path))
				{
					string body = REPLACEPICCODE;
					agsXMPP.protocol.client.Message message = new agsXMPP.protocol.client.Message();
					message.GenerateId();
					message.Type = agsXMPP.protocol.client.MessageType.chat;
					// A "%" in the peer jid is rewritten to the escape "\40" before addressing.
					message.To = new Jid(_fromJid.ToString().Replace("%", "\\40"));
					message.Body = body;
					if (Tag.ToString().Trim().Length > 0)
					{
						message.Attributes.Add("nickName", Tag.ToString());
					}
					((agsXMPP.Xml.Dom.Node)message).Value = text;
					message.Attributes.Add(typeof(FaqMessageType).Name, FaqMessageType.ChatMessage.ToString());
					message.Attributes.Add("sendTime", DateTime.Now.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss"));
					AgsConnection.CurrentAgsConnection.Send(message);
					_haveIMG = false;
					SendInfo("<br/><img src='" + Path.Combine(path, text) + "' border='0' >");
					new TransferPic(_fromJid, text).SendPic();
				}
				else
				{
					MessageBox_Show("保存失败");
				}
			}
			else
			{
				// Empty input returns at once, which also leaves the translation state as it was.
				if (rtx_InfoDisp.Text.Length < 1)
				{
					return;
				}
				agsXMPP.protocol.client.Message message2 = new agsXMPP.protocol.client.Message();
				message2.GenerateId();
				message2.Type = agsXMPP.protocol.client.MessageType.chat;
				message2.To = new Jid(_fromJid.ToString().Replace("%", "\\40"));
				string text2 = string.Empty;
				string text3 = rtx_InfoDisp.Text;
				if (isFlag)
				{
					// For isFlag peers, text that contains any www, http or https resource token
					// is split on spaces. Words starting with a token become anchors, empty pieces
					// become a space, and every other word is formatted on its own. The body is
					// then HTML.
					if (text3.IndexOf(global::SydeTix.Properties.Resources.www) != -1 || text3.IndexOf(global::SydeTix.Properties.Resources.http) != -1 || text3.IndexOf(global::SydeTix.Properties.Resources.https) != -1)
					{
						string[] array = text3.Split(' ');
						for (int i = 0; i < array.Length; i++)
						{
							global::System.Windows.Forms.Application.DoEvents();
							if (array[i].IndexOf(global::SydeTix.Properties.Resources.www) == 0)
							{
								text2 = text2 + global::SydeTix.Properties.Resources.space + global::SydeTix.Properties.Resources.href_http + array[i] + global::SydeTix.Properties.Resources.target + GetFormatInfo(array[i], Util.CruuFont.ToFont(), Util.CruuFont.FontColor) + global::SydeTix.Properties.Resources.endhref + global::SydeTix.Properties.Resources.space;
							}
							else if (array[i].IndexOf(global::SydeTix.Properties.Resources.http) == 0 || array[i].IndexOf(global::SydeTix.Properties.Resources.https) == 0)
							{
								text2 = text2 + global::SydeTix.Properties.Resources.space + global::SydeTix.Properties.Resources.href + array[i] + global::SydeTix.Properties.Resources.target + GetFormatInfo(array[i], Util.CruuFont.ToFont(), Util.CruuFont.FontColor) + global::SydeTix.Properties.Resources.endhref + global::SydeTix.Properties.Resources.space;
							}
							else if (array[i].Equals(""))
							{
								text2 += global::SydeTix.Properties.Resources.space;
							}
							else
							{
								text2 = text2 + global::SydeTix.Properties.Resources.space + GetFormatInfo(array[i], Util.CruuFont.ToFont(), Util.CruuFont.FontColor);
							}
						}
						message2.Body = text2;
					}
					else
					{
						text2 = GetFormatInfo(text3, Util.CruuFont.ToFont(), Util.CruuFont.FontColor);
						message2.Body = text2;
					}
				}
				else
				{
					// For other peers the body is the raw text; the formatted HTML is used only
					// for the local display and the record.
					text2 = GetFormatInfo(text3, rtx_InfoDisp.Font, rtx_InfoDisp.ForeColor);
					message2.Body = rtx_InfoDisp.Text;
				}
				message2.Attributes.Add(typeof(FaqMessageType).Name, FaqMessageType.ChatMessage.ToString());
				if (Tag.ToString().Trim().Length > 0)
				{
					message2.Attributes.Add("nickName", Tag.ToString());
				}
				// The "value" attribute always carries the raw input, whatever form the body took.
				message2.Attributes.Add("value", rtx_InfoDisp.Text.ToString());
				message2.Attributes.Add("sendTime", DateTime.Now.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss"));
				// QQ sessions never send over XMPP; the raw text goes to onSendQQMsg instead, and
				// it is still shown locally and recorded.
				if ((object)_myQqJid == null)
				{
					AgsConnection.CurrentAgsConnection.Send(message2);
				}
				else if (this.onSendQQMsg != null)
				{
					this.onSendQQMsg(_myQqJid.User, _fromJid.User, rtx_InfoDisp.Text, m_isTemp);
				}
				SendInfo(text2);
			}
			// Every successful send returns focus to the box and resets the translation combo, so
			// the next message starts untranslated.
			rtx_InfoDisp.Focus();
			BeginTranslate = false;
			InputText = "";
			comboBoxEdit_Translation.SelectedIndex = -1;
			comboBoxEdit_Translation.Text = "翻译";
		}

		/// <summary>
		/// After more than 50 messages, each call drops everything up to and including the first
		/// seven-character separator. The count is never reduced. Example: the 51st message
		/// triggers one removal, and every later message removes one more of the oldest entries.
		/// </summary>
		private void CheckMsg()
		{
			if (m_MsgCount > 50)
			{
				_documentText = _documentText.Substring(_documentText.IndexOf("<!---->") + 7);
			}
		}

		/// <summary>
		/// Marks a QQ session as temporary; the flag goes with each onSendQQMsg and the label shows
		/// the suffix.
		/// </summary>
		public void SetToTemp()
		{
			m_isTemp = true;
			lblBindQQ.Text += " [此会话为临时会话]";
		}

		/// <summary>
		/// Other-IM senders use the session nickname. Otherwise, if both bare jids contain an
		/// underscore and the text after the first one matches case-insensitively, the sender's
		/// user part is used, or its nickName attribute when present. Any exception while resolving
		/// the name is swallowed.
		/// </summary>
		public void ReceiveInfo(agsXMPP.protocol.client.Message msg)
		{
			m_MsgCount++;
			string nickName = string.Empty;
			if (Util.CheckIsOtherIm(msg.From))
			{
				nickName = _nickName;
			}
			else
			{
				try
				{
					int fromSep = msg.From.Bare.IndexOf("_");
					int mySep = AgsConnection.CurrentAgsConnection.MyJid.Bare.IndexOf("_");
					if (fromSep > 0 && mySep > 0 && msg.From.Bare.Substring(fromSep + 1).ToLower() == AgsConnection.CurrentAgsConnection.MyJid.Bare.Substring(mySep + 1).ToLower())
					{
						nickName = msg.From.User;
						if (msg.GetAttribute("nickName").ToString().Length > 0)
						{
							nickName = msg.GetAttribute("nickName").ToString();
						}
					}
					else
					{
						nickName = _nickName;
						// Example: the user "u1_g_7" splits into three parts, giving "u1", unless
						// Util.AgentAll holds a non-empty nickname for that jid.
						string[] userParts = msg.From.User.Split('_');
						if (userParts.Length == 3)
						{
							nickName = userParts[0];
							if (Util.AgentAll.ContainsKey(Util.CheckIsWebJid(msg.From.ToString())) && !string.IsNullOrEmpty(((AgentStatus)Util.AgentAll[Util.CheckIsWebJid(msg.From.ToString())]).NickName))
							{
								nickName = ((AgentStatus)Util.AgentAll[Util.CheckIsWebJid(msg.From.ToString())]).NickName;
							}
						}
					}
				}
				catch
				{
				}
			}
			// An empty name falls back to Util.CheckReplaceJid applied to the sender's user part.
			string senderName = ((nickName != null && nickName.Length > 0) ? nickName : Util.CheckReplaceJid(msg.From.User));
			string recordHtml = "";
			if (msg.Body.Contains(REPLACEPICCODE))
			{
				// The picture id comes from Value with both kinds of slash replaced and the result
				// escaped. The view gets a loading placeholder for RestHttp to swap, while the
				// record gets the final picture path straight away.
				string picId = StringToHTMLString((msg.Value ?? "").Replace("\\", "_").Replace("/", "_"));
				string loadingImg = "<img id=" + picId + " src='" + Util.AppPath + "loading.gif'>";
				string pictureImg = "<img id=" + picId + " src='" + Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\cutPic\\" + picId + "'>";
				_documentText = _documentText + "<font color=blue face=宋体 size=2>" + senderName + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + ((msg.GetAttribute("sendTime") == null) ? DateTime.Now.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss") : msg.GetAttribute("sendTime")) + "</font><br>&nbsp;&nbsp;&nbsp;&nbsp;" + loadingImg + "<br><!---->";
				recordHtml = "<font color=blue face=宋体 size=2>" + senderName + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + ((msg.GetAttribute("sendTime") == null) ? DateTime.Now.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss") : msg.GetAttribute("sendTime")) + "</font><br>&nbsp;&nbsp;&nbsp;&nbsp;" + pictureImg + "<br>";
				CheckMsg();
				webBrow_Disp.DocumentText = _documentText;
			}
			else
			{
				string body = msg.Body;
				// Non-isFlag peers send plain text, so it is formatted here with the input box's
				// current font; isFlag bodies are already HTML.
				if (!isFlag)
				{
					body = GetFormatInfo(body, rtx_InfoDisp.Font, rtx_InfoDisp.ForeColor);
				}
				new FaceOperation().ParseFace(ref body, _fromJid);
				recordHtml = "<font color=blue face=宋体 size=2>" + senderName + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + ((msg.GetAttribute("sendTime") == null) ? DateTime.Now.ToString() : msg.GetAttribute("sendTime")) + "</font><br>&nbsp;&nbsp;&nbsp;&nbsp;" + body + "<br>";
				_documentText = _documentText + recordHtml + "<!---->";
				CheckMsg();
				webBrow_Disp.DocumentText = _documentText;
			}
			saveRecord(msg.From.ToString(), recordHtml, isSend: false);
		}

		/// <summary>
		/// Supervised sessions first forward the record HTML in the IQ's "cont" attribute. Then the
		/// record is stored according to m_dataType: agent chats keep only sent messages, IM and QQ
		/// chats keep both directions with the nickname, and web-client chats are saved on the
		/// thread pool.
		/// </summary>
		public void saveRecord(string userJid, string cMsg, bool isSend)
		{
			m_userJid = userJid;
			if (_isSuperviseIng)
			{
				agsXMPP.protocol.client.IQ iQ = new agsXMPP.protocol.client.IQ(agsXMPP.protocol.client.IqType.result);
				iQ.GenerateId();
				iQ.To = _superviseJid;
				iQ.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.SuperviseChat.ToString());
				iQ.Attributes.Add("cont", cMsg);
				iQ.Attributes.Add("userJid", Name);
				AgsConnection.CurrentAgsConnection.Send(iQ);
			}
			ChatContent chatContent = new ChatContent();
			chatContent.ChatTime = DateTime.Now;
			chatContent.Content = cMsg;
			if (m_dataType == DataType.Agents)
			{
				if (isSend)
				{
					chatContent.MyJid = new Jid(Name);
					chatContent.FromJid = AgsConnection.CurrentAgsConnection.MyJid;
					DataAssembly.AgentToAgent.SaveChatContent(chatContent);
				}
			}
			else if (m_dataType == DataType.Im)
			{
				chatContent.MyJid = AgsConnection.CurrentAgsConnection.MyJid;
				chatContent.FromJid = new Jid(Name);
				DataAssembly.AgentToIm.SaveChatContent(chatContent, _nickName);
			}
			else if (m_dataType == DataType.QQ)
			{
				chatContent.MyJid = _myQqJid;
				chatContent.FromJid = new Jid(Name);
				DataAssembly.AgentToQQ.SaveChatContent(chatContent, _nickName);
			}
			else if (m_dataType == DataType.WebClient)
			{
				chatContent.MyJid = AgsConnection.CurrentAgsConnection.MyJid;
				chatContent.FromJid = new Jid(Name);
				ThreadPool.QueueUserWorkItem(saveChatContentCallBack, chatContent);
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread. It writes nothing unless waitTime_bool was set in Load;
		/// when it was, it updates the request's service time and then stores the content under
		/// _requestId.
		/// </summary>
		private void saveChatContentCallBack(object o)
		{
			ChatContent chatContent = (ChatContent)o;
			if (waitTime_bool)
			{
				string serviceTimeByJid = m_ucChatControlAdd.Uc_ManageList.getServiceTimeByJid(Util.CheckIsWebJid(chatContent.FromJid.ToString()));
				DataAssembly.Request.UpdateRequest(_requestId, null, null, null, serviceTimeByJid, null);
				DataAssembly.AgentToWebClient.SaveChatContent(chatContent, _requestId);
			}
		}

		/// <summary>
		/// Acts only for request sessions. It ends supervision, raises onCloseSessionEvent, and
		/// marks the request with "1" along with its service time. If the request exists, it also
		/// fills an AgentResponse from its transfer history and stored conversation. Any exception
		/// is shown in a message box.
		/// </summary>
		public void Archive()
		{
			try
			{
				if (_isRequestUser)
				{
					_isSuperviseIng = false;
					_superviseJid = null;
					if (this.onCloseSessionEvent != null)
					{
						this.onCloseSessionEvent(new Jid(Name));
					}
					ServiceRequest serviceRequest = DataAssembly.Request.GetServiceRequest(_requestId);
					string serviceTimeByJid = m_ucChatControlAdd.Uc_ManageList.getServiceTimeByJid(Util.CheckIsWebJid(_fromJid.ToString()));
					DataAssembly.Request.UpdateRequest(_requestId, "1", null, null, serviceTimeByJid, null);
					Agent agent = Util.MyUser as Agent;
					if ((object)serviceRequest != null)
					{
						StopService(_requestId);
						AgentResponse agentResponse = new AgentResponse(serviceRequest.RequestID);
						if ((object)agent != null)
						{
							agentResponse.AgentNo = agent.AgentID;
						}
						foreach (RouteInfo item in serviceRequest.GetTransferHistory())
						{
							agentResponse.AddTransferHistory(item);
						}
						agentResponse.ConversationDetail = DataAssembly.AgentToWebClient.GetContentByRequestId(_requestId);
						agentResponse.IsOnlineRequest = true;
						agentResponse.ResponserJid = AgsConnection.CurrentAgsConnection.MyJid;
					}
				}
			}
			catch (Exception e)
			{
				global::System.Windows.Forms.MessageBox.Show("归档 - " + e.ToString());
			}
		}

		private void StopService(string requestID)
		{
		}

		/// <summary>
		/// GetChatStatus reads the send button back, so both methods must change together.
		/// </summary>
		public void SetChatStatus(bool b)
		{
			panelControl1.Enabled = b;
			rtx_InfoDisp.Enabled = b;
			sbtn_UCT_SendInfo.Enabled = b;
		}

		public bool GetChatStatus()
		{
			return sbtn_UCT_SendInfo.Enabled;
		}

		/// <summary>
		/// Tag is the local display name used in sent headers and in the nickName attribute.
		/// </summary>
		public void updateTag(string tagString)
		{
			Tag = tagString;
		}

		/// <summary>
		/// 0 selects Enter and 1 selects Ctrl+Enter. The value is written to "Enter" in the user's
		/// PersonalConfig.Data. A failed write is ignored, and the in-memory setting still changes.
		/// </summary>
		private void SetSendMsgConfig(int opertionType)
		{
			try
			{
				switch (opertionType)
				{
				case 0:
					Util.CtrlEnter = false;
					XmlUpdate.SetXmlString(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data", "Enter", null, "0", false);
					break;
				case 1:
					Util.CtrlEnter = true;
					XmlUpdate.SetXmlString(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data", "Enter", null, "1", false);
					break;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs the screenshot handler as if the button were clicked, so its online, image and text
		/// checks still apply.
		/// </summary>
		public void execJieTu()
		{
			InvokeOnClick(sbtn_UCT_CutImg, EventArgs.Empty);
		}

		/// <summary>
		/// Applies the same peer restrictions that Load uses when it hides the file button, for
		/// callers that bypass the toolbar.
		/// </summary>
		public void FileTransfer()
		{
			if (_fromJid.Resource != null && Util.CheckIsWebJid(_fromJid))
			{
				return;
			}
			if (Util.CheckIsOtherIm(_fromJid))
			{
				return;
			}
			if (this.FileTransferEventArgs != null)
			{
				this.FileTransferEventArgs(Name, null);
			}
		}

		public void AudioDV()
		{
			if (_fromJid.Resource != null && Util.CheckIsWebJid(_fromJid))
			{
				return;
			}
			if (Util.CheckIsOtherIm(_fromJid))
			{
				return;
			}
			if (this.AudioDVEventArgs != null)
			{
				this.AudioDVEventArgs(Name);
			}
		}

		public void historySee()
		{
			if (this.historySeeEventArgs != null)
			{
				this.historySeeEventArgs(null, Name, _nickName);
			}
		}

		/// <summary>
		/// Opens the face picker just above the cursor. A picked code is inserted at the caret, and
		/// closing the picker returns focus to the input box.
		/// </summary>
		private void btnFace_Click(object sender, EventArgs e)
		{
			Frm_Face frm_Face = new Frm_Face(_fromJid);
			System.Drawing.Point location = Cursor.Position;
			frm_Face.Location = new System.Drawing.Point(location.X, location.Y - frm_Face.Height);
			frm_Face.onClickPic += new Frm_Face.ClickPicHander(frm_face_onClickPic);
			frm_Face.onCloseed += new Frm_Face.CloseHander(frm_face_onCloseed);
			frm_Face.Show();
		}

		private void frm_face_onCloseed()
		{
			rtx_InfoDisp.Focus();
		}

		/// <summary>
		/// Example: with the text "ab", the caret at 1 and the code "/x", the text becomes "a/xb"
		/// and the caret moves to 3.
		/// </summary>
		private void frm_face_onClickPic(string code)
		{
			StringBuilder stringBuilder = new StringBuilder(rtx_InfoDisp.Text);
			int selectionStart = rtx_InfoDisp.SelectionStart;
			stringBuilder.Insert(selectionStart, code);
			rtx_InfoDisp.Text = stringBuilder.ToString();
			selectionStart += code.Length;
			rtx_InfoDisp.SelectionStart = selectionStart;
			rtx_InfoDisp.Focus();
		}

		/// <summary>
		/// The returned string "error" signals failure; any other value replaces the whole input
		/// with the URL.
		/// </summary>
		private void btnGetURL_Click(object sender, EventArgs e)
		{
			SydeTix.Frm_InputText frm_InputText = new SydeTix.Frm_InputText("请输入对方昵称:");
			frm_InputText.ShowDialog();
			string text = frm_InputText.text;
			string uploadURL = DataAssembly.Upload.GetUploadURL(text);
			if (uploadURL.Equals("error"))
			{
				global::System.Windows.Forms.MessageBox.Show("获取上传地址失败");
			}
			else
			{
				rtx_InfoDisp.Text = uploadURL;
			}
		}

		/// <summary>
		/// Only disables tools the current jid lacks rights for; it never enables anything.
		/// </summary>
		private void SetRights()
		{
			RightsOperation rightsOperation = new RightsOperation();
			rightsOperation.GetRight(AgsConnection.CurrentAgsConnection.MyJid.ToString());
			if (!rightsOperation.HaveSendFile())
			{
				sbtn_UCT_SendFile.Enabled = false;
			}
			if (!rightsOperation.HaveAudioAndVideo())
			{
				sbtn_UCT_Video.Enabled = false;
			}
			if (!rightsOperation.HaveCutMap())
			{
				sbtn_UCT_CutImg.Enabled = false;
			}
			if (!rightsOperation.HaveManagementdoc())
			{
				btnGetURL.Enabled = false;
			}
		}

		private void toolStripMenuItem_Scn2Tcn_Click(object sender, EventArgs e)
		{
			rtx_InfoDisp.Text = Util.ToTraditionalChinese(rtx_InfoDisp.Text);
		}

		private void toolStripMenuItem_Tcn2Scn_Click(object sender, EventArgs e)
		{
			rtx_InfoDisp.Text = Util.ToSimplifiedChinese(rtx_InfoDisp.Text);
		}

		private void toolStripMenuItem_Scn2En_Click(object sender, EventArgs e)
		{
			TranslateEC.TransEngine transEngine = new TranslateEC.TransEngine();
			rtx_InfoDisp.Text = transEngine.Cn2En(rtx_InfoDisp.Text);
		}

		private void toolStripMenuItem_En2Scn_Click(object sender, EventArgs e)
		{
			TranslateEC.TransEngine transEngine = new TranslateEC.TransEngine();
			rtx_InfoDisp.Text = transEngine.En2Cn(rtx_InfoDisp.Text);
		}

		private void comboBoxEdit_Translation_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Empty input is ignored. Items 0 and 1 translate the current text; item 2 restores
		/// InputText. Example: type a sentence, pick 0, then 1: InputText still holds the original,
		/// so picking 2 brings it back. Setting SelectedIndex to -1 raises the event again, but -1
		/// matches no branch.
		/// </summary>
		private void comboBoxEdit_Translation_SelectedValueChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(rtx_InfoDisp.Text.Trim()))
			{
				return;
			}
			if (comboBoxEdit_Translation.SelectedIndex == 0)
			{
				if (!BeginTranslate)
				{
					BeginTranslate = true;
					InputText = rtx_InfoDisp.Text;
				}
				TranslateEC.TransEngine transEngine = new TranslateEC.TransEngine();
				rtx_InfoDisp.Text = transEngine.Cn2En(rtx_InfoDisp.Text);
				rtx_InfoDisp.Focus();
				rtx_InfoDisp.Select(rtx_InfoDisp.Text.Length, 1);
			}
			if (comboBoxEdit_Translation.SelectedIndex == 1)
			{
				if (!BeginTranslate)
				{
					BeginTranslate = true;
					InputText = rtx_InfoDisp.Text;
				}
				TranslateEC.TransEngine transEngine2 = new TranslateEC.TransEngine();
				rtx_InfoDisp.Text = transEngine2.En2Cn(rtx_InfoDisp.Text);
				rtx_InfoDisp.Focus();
				rtx_InfoDisp.Select(rtx_InfoDisp.Text.Length, 1);
			}
			if (comboBoxEdit_Translation.SelectedIndex == 2)
			{
				BeginTranslate = false;
				comboBoxEdit_Translation.SelectedIndex = -1;
				comboBoxEdit_Translation.Text = "翻译";
				rtx_InfoDisp.Text = InputText;
				rtx_InfoDisp.Select(rtx_InfoDisp.Text.Length, 1);
				rtx_InfoDisp.Focus();
			}
		}

		private void comboBoxEdit_Translation_Click(object sender, EventArgs e)
		{
		}

		private void btn_GTranslation_Click(object sender, EventArgs e)
		{
			Frm_Translater frm_Translater = Frm_Translater.GetFrm();
			frm_Translater.Show();
		}

		/// <summary>
		/// Removes the Util.onChangTS subscription so the shared event stops calling into this
		/// control once it is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Util.onChangTS -= new EventHandler(Util_onChangTS);
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The combo item order must match the indices that SelectedValueChanged
		/// checks. The translation combo and the upload-URL button start hidden, and the input
		/// box's MaxLength is 600, above _LETTER_NUM.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(UcChatTool));
			panelControl8 = new PanelControl();
			lblQQInfo = new LabelControl();
			lblBindQQ = new LabelControl();
			lblLetterNum = new LabelControl();
			sbtn_UCT_HotKey_Setting = new SimpleButton();
			sbtn_UCT_SendInfo = new SimpleButton();
			sbtn_UCT_CloseForm = new SimpleButton();
			panelControl9 = new PanelControl();
			rtx_InfoDisp = new ExRichTextBox();
			panelControl1 = new PanelControl();
			btn_GTranslation = new SimpleButton();
			comboBoxEdit_Translation = new ComboBoxEdit();
			btnGetURL = new SimpleButton();
			sbtn_UCT_NetWork = new SimpleButton();
			sbtn_UCT_Phrase = new SimpleButton();
			sbtn_UCT_Form = new SimpleButton();
			sbtn_UCT_shape = new SimpleButton();
			imglst_FontStyle = new ImageList(components);
			sbtn_UCT_Video = new SimpleButton();
			sbtn_UCT_SendFile = new SimpleButton();
			sbtn_UCT_CutImg = new SimpleButton();
			btnFace = new SimpleButton();
			sbtn_UCT_Font = new SimpleButton();
			contextMenuStrip_Translate = new ContextMenuStrip(components);
			toolStripMenuItem_Scn2Tcn = new ToolStripMenuItem();
			toolStripMenuItem_Tcn2Scn = new ToolStripMenuItem();
			toolStripMenuItem_Scn2En = new ToolStripMenuItem();
			toolStripMenuItem_En2Scn = new ToolStripMenuItem();
			panelControl3 = new PanelControl();
			splitterControl1 = new SplitterControl();
			barManagerChatTool = new BarManager(components);
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			btnItem_copy = new BarButtonItem();
			btnItem_cut = new BarButtonItem();
			btnItem_affix = new BarButtonItem();
			barBtnIem_Enter = new BarButtonItem();
			barBtnIem_Ctrl_Enter = new BarButtonItem();
			barButtonItem1 = new BarButtonItem();
			cntxtMnStrpCopy = new ContextMenuStrip(components);
			复制ToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			全部复制ToolStripMenuItem = new ToolStripMenuItem();
			popMenu_TextOperation = new PopupMenu(components);
			webBrow_Disp = new ExWebBrowser();
			panelControl2 = new PanelControl();
			popMenu_SendInfo = new PopupMenu(components);
			((ISupportInitialize)panelControl8).BeginInit();
			panelControl8.SuspendLayout();
			((ISupportInitialize)panelControl9).BeginInit();
			panelControl9.SuspendLayout();
			((ISupportInitialize)panelControl1).BeginInit();
			panelControl1.SuspendLayout();
			((ISupportInitialize)comboBoxEdit_Translation.Properties).BeginInit();
			contextMenuStrip_Translate.SuspendLayout();
			((ISupportInitialize)panelControl3).BeginInit();
			panelControl3.SuspendLayout();
			((ISupportInitialize)barManagerChatTool).BeginInit();
			cntxtMnStrpCopy.SuspendLayout();
			((ISupportInitialize)popMenu_TextOperation).BeginInit();
			((ISupportInitialize)panelControl2).BeginInit();
			panelControl2.SuspendLayout();
			((ISupportInitialize)popMenu_SendInfo).BeginInit();
			SuspendLayout();
			panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			panelControl8.Controls.Add(lblQQInfo);
			panelControl8.Controls.Add(lblBindQQ);
			panelControl8.Controls.Add(lblLetterNum);
			panelControl8.Controls.Add(sbtn_UCT_HotKey_Setting);
			panelControl8.Controls.Add(sbtn_UCT_SendInfo);
			panelControl8.Controls.Add(sbtn_UCT_CloseForm);
			panelControl8.Dock = DockStyle.Bottom;
			panelControl8.Location = new System.Drawing.Point(2, 142);
			panelControl8.Name = "panelControl8";
			panelControl8.Size = new System.Drawing.Size(608, 28);
			panelControl8.TabIndex = 7;
			lblQQInfo.Location = new System.Drawing.Point(6, 7);
			lblQQInfo.Name = "lblQQInfo";
			lblQQInfo.Size = new System.Drawing.Size(78, 14);
			lblQQInfo.TabIndex = 3;
			lblQQInfo.Text = "当前绑定QQ：";
			lblQQInfo.Visible = false;
			lblBindQQ.Location = new System.Drawing.Point(86, 7);
			lblBindQQ.Name = "lblBindQQ";
			lblBindQQ.Size = new System.Drawing.Size(0, 14);
			lblBindQQ.TabIndex = 3;
			lblLetterNum.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			lblLetterNum.Location = new System.Drawing.Point(267, 6);
			lblLetterNum.Name = "lblLetterNum";
			lblLetterNum.Size = new System.Drawing.Size(127, 14);
			lblLetterNum.TabIndex = 2;
			lblLetterNum.Text = "您还可以输入[500]个字";
			sbtn_UCT_HotKey_Setting.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			sbtn_UCT_HotKey_Setting.Location = new System.Drawing.Point(589, 2);
			sbtn_UCT_HotKey_Setting.LookAndFeel.SkinName = "Office 2007 Black";
			sbtn_UCT_HotKey_Setting.Name = "sbtn_UCT_HotKey_Setting";
			sbtn_UCT_HotKey_Setting.Size = new System.Drawing.Size(14, 23);
			sbtn_UCT_HotKey_Setting.TabIndex = 0;
			sbtn_UCT_HotKey_Setting.Text = "↓";
			sbtn_UCT_HotKey_Setting.MouseUp += new MouseEventHandler(sbtn_UCT_HotKey_Setting_MouseUp);
			sbtn_UCT_SendInfo.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			sbtn_UCT_SendInfo.Location = new System.Drawing.Point(527, 2);
			sbtn_UCT_SendInfo.LookAndFeel.SkinName = "Office 2007 Black";
			sbtn_UCT_SendInfo.Name = "sbtn_UCT_SendInfo";
			sbtn_UCT_SendInfo.Size = new System.Drawing.Size(60, 23);
			sbtn_UCT_SendInfo.TabIndex = 0;
			sbtn_UCT_SendInfo.Text = "发送(&S)";
			sbtn_UCT_SendInfo.Click += new EventHandler(sbtn_UCT_SendInfo_Click);
			sbtn_UCT_CloseForm.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			sbtn_UCT_CloseForm.Location = new System.Drawing.Point(460, 2);
			sbtn_UCT_CloseForm.LookAndFeel.SkinName = "Office 2007 Black";
			sbtn_UCT_CloseForm.Name = "sbtn_UCT_CloseForm";
			sbtn_UCT_CloseForm.Size = new System.Drawing.Size(60, 23);
			sbtn_UCT_CloseForm.TabIndex = 0;
			sbtn_UCT_CloseForm.Text = "关闭(&C)";
			sbtn_UCT_CloseForm.Click += new EventHandler(sbtn_UCT_CloseForm_Click);
			panelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl9.Controls.Add(rtx_InfoDisp);
			panelControl9.Controls.Add(panelControl1);
			panelControl9.Dock = DockStyle.Fill;
			panelControl9.Location = new System.Drawing.Point(2, 2);
			panelControl9.Name = "panelControl9";
			panelControl9.Size = new System.Drawing.Size(608, 140);
			panelControl9.TabIndex = 8;
			rtx_InfoDisp.BorderStyle = BorderStyle.None;
			rtx_InfoDisp.Dock = DockStyle.Fill;
			rtx_InfoDisp.HideSelection = false;
			rtx_InfoDisp.HiglightColor = RtfColor.White;
			rtx_InfoDisp.ImeMode = ImeMode.On;
			rtx_InfoDisp.Location = new System.Drawing.Point(0, 28);
			rtx_InfoDisp.MaxLength = 600;
			rtx_InfoDisp.MinimumSize = new System.Drawing.Size(0, 50);
			rtx_InfoDisp.Name = "rtx_InfoDisp";
			rtx_InfoDisp.Size = new System.Drawing.Size(608, 112);
			rtx_InfoDisp.TabIndex = 9;
			rtx_InfoDisp.Text = "";
			rtx_InfoDisp.TextColor = RtfColor.Black;
			rtx_InfoDisp.KeyDown += new KeyEventHandler(rtx_InfoDisp_KeyDown);
			rtx_InfoDisp.MouseDown += new MouseEventHandler(rtx_InfoDisp_MouseDown);
			rtx_InfoDisp.TextChanged += new EventHandler(rtx_InfoDisp_TextChanged);
			panelControl1.Appearance.BackColor = Color.Transparent;
			panelControl1.Appearance.BackColor2 = Color.Transparent;
			panelControl1.Appearance.BorderColor = Color.Transparent;
			panelControl1.Appearance.Options.UseBackColor = true;
			panelControl1.Appearance.Options.UseBorderColor = true;
			panelControl1.Controls.Add(btn_GTranslation);
			panelControl1.Controls.Add(comboBoxEdit_Translation);
			panelControl1.Controls.Add(btnGetURL);
			panelControl1.Controls.Add(sbtn_UCT_NetWork);
			panelControl1.Controls.Add(sbtn_UCT_Phrase);
			panelControl1.Controls.Add(sbtn_UCT_Form);
			panelControl1.Controls.Add(sbtn_UCT_shape);
			panelControl1.Controls.Add(sbtn_UCT_Video);
			panelControl1.Controls.Add(sbtn_UCT_SendFile);
			panelControl1.Controls.Add(sbtn_UCT_CutImg);
			panelControl1.Controls.Add(btnFace);
			panelControl1.Controls.Add(sbtn_UCT_Font);
			panelControl1.Dock = DockStyle.Top;
			panelControl1.Location = new System.Drawing.Point(0, 0);
			panelControl1.Name = "panelControl1";
			panelControl1.Size = new System.Drawing.Size(608, 28);
			panelControl1.TabIndex = 8;
			btn_GTranslation.Appearance.BackColor = Color.Transparent;
			btn_GTranslation.Appearance.BackColor2 = Color.Transparent;
			btn_GTranslation.Appearance.BorderColor = Color.Transparent;
			btn_GTranslation.Appearance.Options.UseBackColor = true;
			btn_GTranslation.Appearance.Options.UseBorderColor = true;
			btn_GTranslation.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			btn_GTranslation.Cursor = Cursors.Hand;
			btn_GTranslation.Dock = DockStyle.Left;
			btn_GTranslation.Image = (Image)componentResourceManager.GetObject("btn_GTranslation.Image");
			btn_GTranslation.Location = new System.Drawing.Point(381, 2);
			btn_GTranslation.Name = "btn_GTranslation";
			btn_GTranslation.Size = new System.Drawing.Size(30, 24);
			btn_GTranslation.TabIndex = 5;
			btn_GTranslation.ToolTip = "翻译";
			btn_GTranslation.Click += new EventHandler(btn_GTranslation_Click);
			comboBoxEdit_Translation.Dock = DockStyle.Left;
			comboBoxEdit_Translation.EditValue = "翻译";
			comboBoxEdit_Translation.Location = new System.Drawing.Point(297, 2);
			comboBoxEdit_Translation.Name = "comboBoxEdit_Translation";
			comboBoxEdit_Translation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			comboBoxEdit_Translation.Properties.Items.AddRange(new object[3]
			{
				"中文->英文",
				"英文->中文",
				"取消翻译"
			});
			comboBoxEdit_Translation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			comboBoxEdit_Translation.Size = new System.Drawing.Size(84, 21);
			comboBoxEdit_Translation.TabIndex = 4;
			comboBoxEdit_Translation.Visible = false;
			comboBoxEdit_Translation.SelectedValueChanged += new EventHandler(comboBoxEdit_Translation_SelectedValueChanged);
			comboBoxEdit_Translation.Click += new EventHandler(comboBoxEdit_Translation_Click);
			btnGetURL.Appearance.BackColor = Color.Transparent;
			btnGetURL.Appearance.BackColor2 = Color.Transparent;
			btnGetURL.Appearance.BorderColor = Color.Transparent;
			btnGetURL.Appearance.Options.UseBackColor = true;
			btnGetURL.Appearance.Options.UseBorderColor = true;
			btnGetURL.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			btnGetURL.Cursor = Cursors.Hand;
			btnGetURL.Dock = DockStyle.Left;
			btnGetURL.Image = (Image)componentResourceManager.GetObject("btnGetURL.Image");
			btnGetURL.Location = new System.Drawing.Point(267, 2);
			btnGetURL.Name = "btnGetURL";
			btnGetURL.Size = new System.Drawing.Size(30, 24);
			btnGetURL.TabIndex = 3;
			btnGetURL.ToolTip = "获取上传URL";
			btnGetURL.Visible = false;
			btnGetURL.Click += new EventHandler(btnGetURL_Click);
			sbtn_UCT_NetWork.Appearance.BackColor = Color.Transparent;
			sbtn_UCT_NetWork.Appearance.BackColor2 = Color.Transparent;
			sbtn_UCT_NetWork.Appearance.BorderColor = Color.Transparent;
			sbtn_UCT_NetWork.Appearance.Options.UseBackColor = true;
			sbtn_UCT_NetWork.Appearance.Options.UseBorderColor = true;
			sbtn_UCT_NetWork.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			sbtn_UCT_NetWork.Cursor = Cursors.Hand;
			sbtn_UCT_NetWork.Dock = DockStyle.Left;
			sbtn_UCT_NetWork.Image = (Image)componentResourceManager.GetObject("sbtn_UCT_NetWork.Image");
			sbtn_UCT_NetWork.Location = new System.Drawing.Point(237, 2);
			sbtn_UCT_NetWork.Name = "sbtn_UCT_NetWork";
			sbtn_UCT_NetWork.Size = new System.Drawing.Size(30, 24);
			sbtn_UCT_NetWork.TabIndex = 2;
			sbtn_UCT_NetWork.ToolTip = "常用网址";
			sbtn_UCT_NetWork.Click += new EventHandler(sbtn_UCT_NetWork_Click);
			sbtn_UCT_Phrase.Appearance.BackColor = Color.Transparent;
			sbtn_UCT_Phrase.Appearance.BackColor2 = Color.Transparent;
			sbtn_UCT_Phrase.Appearance.BorderColor = Color.Transparent;
			sbtn_UCT_Phrase.Appearance.Options.UseBackColor = true;
			sbtn_UCT_Phrase.Appearance.Options.UseBorderColor = true;
			sbtn_UCT_Phrase.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			sbtn_UCT_Phrase.Cursor = Cursors.Hand;
			sbtn_UCT_Phrase.Dock = DockStyle.Left;
			sbtn_UCT_Phrase.Image = (Image)componentResourceManager.GetObject("sbtn_UCT_Phrase.Image");
			sbtn_UCT_Phrase.Location = new System.Drawing.Point(207, 2);
			sbtn_UCT_Phrase.Name = "sbtn_UCT_Phrase";
			sbtn_UCT_Phrase.Size = new System.Drawing.Size(30, 24);
			sbtn_UCT_Phrase.TabIndex = 0;
			sbtn_UCT_Phrase.ToolTip = "常用短语";
			sbtn_UCT_Phrase.Click += new EventHandler(sbtn_UCT_WhiteBoard_Click);
			sbtn_UCT_Form.Appearance.BackColor = Color.Transparent;
			sbtn_UCT_Form.Appearance.BackColor2 = Color.Transparent;
			sbtn_UCT_Form.Appearance.BorderColor = Color.Transparent;
			sbtn_UCT_Form.Appearance.Options.UseBackColor = true;
			sbtn_UCT_Form.Appearance.Options.UseBorderColor = true;
			sbtn_UCT_Form.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			sbtn_UCT_Form.Cursor = Cursors.Hand;
			sbtn_UCT_Form.Dock = DockStyle.Left;
			sbtn_UCT_Form.Image = (Image)componentResourceManager.GetObject("sbtn_UCT_Form.Image");
			sbtn_UCT_Form.Location = new System.Drawing.Point(177, 2);
			sbtn_UCT_Form.Name = "sbtn_UCT_Form";
			sbtn_UCT_Form.Size = new System.Drawing.Size(30, 24);
			sbtn_UCT_Form.TabIndex = 0;
			sbtn_UCT_Form.ToolTip = "表单";
			sbtn_UCT_Form.Visible = false;
			sbtn_UCT_Form.Click += new EventHandler(sbtn_UCT_Form_Click);
			sbtn_UCT_shape.Appearance.BackColor = Color.Transparent;
			sbtn_UCT_shape.Appearance.BackColor2 = Color.Transparent;
			sbtn_UCT_shape.Appearance.BorderColor = Color.Transparent;
			sbtn_UCT_shape.Appearance.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			sbtn_UCT_shape.Appearance.Options.UseBackColor = true;
			sbtn_UCT_shape.Appearance.Options.UseBorderColor = true;
			sbtn_UCT_shape.Appearance.Options.UseFont = true;
			sbtn_UCT_shape.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			sbtn_UCT_shape.Cursor = Cursors.Hand;
			sbtn_UCT_shape.Dock = DockStyle.Left;
			sbtn_UCT_shape.ImageIndex = 0;
			sbtn_UCT_shape.ImageList = imglst_FontStyle;
			sbtn_UCT_shape.Location = new System.Drawing.Point(152, 2);
			sbtn_UCT_shape.Name = "sbtn_UCT_shape";
			sbtn_UCT_shape.Size = new System.Drawing.Size(25, 24);
			sbtn_UCT_shape.TabIndex = 1;
			sbtn_UCT_shape.ToolTip = "转换成繁体中文";
			sbtn_UCT_shape.Click += new EventHandler(sbtn_UCT_shape_Click);
			imglst_FontStyle.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imglst_FontStyle.ImageStream");
			imglst_FontStyle.TransparentColor = Color.Transparent;
			imglst_FontStyle.Images.SetKeyName(0, "Fan.gif");
			imglst_FontStyle.Images.SetKeyName(1, "Jian.gif");
			imglst_FontStyle.Images.SetKeyName(2, "(01,10).png");
			sbtn_UCT_Video.Appearance.BackColor = Color.Transparent;
			sbtn_UCT_Video.Appearance.BackColor2 = Color.Transparent;
			sbtn_UCT_Video.Appearance.BorderColor = Color.Transparent;
			sbtn_UCT_Video.Appearance.Options.UseBackColor = true;
			sbtn_UCT_Video.Appearance.Options.UseBorderColor = true;
			sbtn_UCT_Video.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			sbtn_UCT_Video.Cursor = Cursors.Hand;
			sbtn_UCT_Video.Dock = DockStyle.Left;
			sbtn_UCT_Video.Image = (Image)componentResourceManager.GetObject("sbtn_UCT_Video.Image");
			sbtn_UCT_Video.Location = new System.Drawing.Point(122, 2);
			sbtn_UCT_Video.Name = "sbtn_UCT_Video";
			sbtn_UCT_Video.Size = new System.Drawing.Size(30, 24);
			sbtn_UCT_Video.TabIndex = 0;
			sbtn_UCT_Video.Tag = "语音视频";
			sbtn_UCT_Video.ToolTip = "语音视频";
			sbtn_UCT_Video.Visible = false;
			sbtn_UCT_Video.Click += new EventHandler(sbtn_UCT_Video_Click);
			sbtn_UCT_SendFile.Appearance.BackColor = Color.Transparent;
			sbtn_UCT_SendFile.Appearance.BackColor2 = Color.Transparent;
			sbtn_UCT_SendFile.Appearance.BorderColor = Color.Transparent;
			sbtn_UCT_SendFile.Appearance.Options.UseBackColor = true;
			sbtn_UCT_SendFile.Appearance.Options.UseBorderColor = true;
			sbtn_UCT_SendFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			sbtn_UCT_SendFile.Cursor = Cursors.Hand;
			sbtn_UCT_SendFile.Dock = DockStyle.Left;
			sbtn_UCT_SendFile.Image = (Image)componentResourceManager.GetObject("sbtn_UCT_SendFile.Image");
			sbtn_UCT_SendFile.Location = new System.Drawing.Point(92, 2);
			sbtn_UCT_SendFile.Name = "sbtn_UCT_SendFile";
			sbtn_UCT_SendFile.Size = new System.Drawing.Size(30, 24);
			sbtn_UCT_SendFile.TabIndex = 0;
			sbtn_UCT_SendFile.ToolTip = "传送文件";
			sbtn_UCT_SendFile.Click += new EventHandler(sbtn_UCT_SendFile_Click);
			sbtn_UCT_CutImg.Appearance.BackColor = Color.Transparent;
			sbtn_UCT_CutImg.Appearance.BackColor2 = Color.Transparent;
			sbtn_UCT_CutImg.Appearance.BorderColor = Color.Transparent;
			sbtn_UCT_CutImg.Appearance.Options.UseBackColor = true;
			sbtn_UCT_CutImg.Appearance.Options.UseBorderColor = true;
			sbtn_UCT_CutImg.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			sbtn_UCT_CutImg.Cursor = Cursors.Hand;
			sbtn_UCT_CutImg.Dock = DockStyle.Left;
			sbtn_UCT_CutImg.Image = (Image)componentResourceManager.GetObject("sbtn_UCT_CutImg.Image");
			sbtn_UCT_CutImg.Location = new System.Drawing.Point(62, 2);
			sbtn_UCT_CutImg.Name = "sbtn_UCT_CutImg";
			sbtn_UCT_CutImg.Size = new System.Drawing.Size(30, 24);
			sbtn_UCT_CutImg.TabIndex = 0;
			sbtn_UCT_CutImg.ToolTip = "截图";
			sbtn_UCT_CutImg.Click += new EventHandler(sbtn_UCT_CutImg_Click);
			btnFace.Appearance.BackColor = Color.Transparent;
			btnFace.Appearance.BackColor2 = Color.Transparent;
			btnFace.Appearance.BorderColor = Color.Transparent;
			btnFace.Appearance.Options.UseBackColor = true;
			btnFace.Appearance.Options.UseBorderColor = true;
			btnFace.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			btnFace.Cursor = Cursors.Hand;
			btnFace.Dock = DockStyle.Left;
			btnFace.Image = (Image)componentResourceManager.GetObject("btnFace.Image");
			btnFace.Location = new System.Drawing.Point(32, 2);
			btnFace.Name = "btnFace";
			btnFace.Size = new System.Drawing.Size(30, 24);
			btnFace.TabIndex = 0;
			btnFace.ToolTip = "表情";
			btnFace.Click += new EventHandler(btnFace_Click);
			sbtn_UCT_Font.Appearance.BackColor = Color.Transparent;
			sbtn_UCT_Font.Appearance.BackColor2 = Color.Transparent;
			sbtn_UCT_Font.Appearance.BorderColor = Color.Transparent;
			sbtn_UCT_Font.Appearance.Options.UseBackColor = true;
			sbtn_UCT_Font.Appearance.Options.UseBorderColor = true;
			sbtn_UCT_Font.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			sbtn_UCT_Font.Cursor = Cursors.Hand;
			sbtn_UCT_Font.Dock = DockStyle.Left;
			sbtn_UCT_Font.Image = (Image)componentResourceManager.GetObject("sbtn_UCT_Font.Image");
			sbtn_UCT_Font.Location = new System.Drawing.Point(2, 2);
			sbtn_UCT_Font.Name = "sbtn_UCT_Font";
			sbtn_UCT_Font.Size = new System.Drawing.Size(30, 24);
			sbtn_UCT_Font.TabIndex = 0;
			sbtn_UCT_Font.ToolTip = "字体";
			sbtn_UCT_Font.Click += new EventHandler(sbtn_UCT_Font_Click);
			contextMenuStrip_Translate.Items.AddRange(new ToolStripItem[4]
			{
				toolStripMenuItem_Scn2Tcn,
				toolStripMenuItem_Tcn2Scn,
				toolStripMenuItem_Scn2En,
				toolStripMenuItem_En2Scn
			});
			contextMenuStrip_Translate.Name = "contextMenuStrip_Translate";
			contextMenuStrip_Translate.Size = new System.Drawing.Size(143, 92);
			toolStripMenuItem_Scn2Tcn.Name = "toolStripMenuItem_Scn2Tcn";
			toolStripMenuItem_Scn2Tcn.Size = new System.Drawing.Size(142, 22);
			toolStripMenuItem_Scn2Tcn.Text = "简体转为繁体";
			toolStripMenuItem_Scn2Tcn.Click += new EventHandler(toolStripMenuItem_Scn2Tcn_Click);
			toolStripMenuItem_Tcn2Scn.Name = "toolStripMenuItem_Tcn2Scn";
			toolStripMenuItem_Tcn2Scn.Size = new System.Drawing.Size(142, 22);
			toolStripMenuItem_Tcn2Scn.Text = "繁体转为简体";
			toolStripMenuItem_Tcn2Scn.Click += new EventHandler(toolStripMenuItem_Tcn2Scn_Click);
			toolStripMenuItem_Scn2En.Name = "toolStripMenuItem_Scn2En";
			toolStripMenuItem_Scn2En.Size = new System.Drawing.Size(142, 22);
			toolStripMenuItem_Scn2En.Text = "简体转为英文";
			toolStripMenuItem_Scn2En.Click += new EventHandler(toolStripMenuItem_Scn2En_Click);
			toolStripMenuItem_En2Scn.Name = "toolStripMenuItem_En2Scn";
			toolStripMenuItem_En2Scn.Size = new System.Drawing.Size(142, 22);
			toolStripMenuItem_En2Scn.Text = "英文转为简体";
			toolStripMenuItem_En2Scn.Click += new EventHandler(toolStripMenuItem_En2Scn_Click);
			panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			panelControl3.Controls.Add(panelControl9);
			panelControl3.Controls.Add(panelControl8);
			panelControl3.Dock = DockStyle.Bottom;
			panelControl3.Location = new System.Drawing.Point(0, 456);
			panelControl3.MinimumSize = new System.Drawing.Size(0, 100);
			panelControl3.Name = "panelControl3";
			panelControl3.Size = new System.Drawing.Size(612, 172);
			panelControl3.TabIndex = 7;
			splitterControl1.Dock = DockStyle.Bottom;
			splitterControl1.Location = new System.Drawing.Point(0, 450);
			splitterControl1.Name = "splitterControl1";
			splitterControl1.Size = new System.Drawing.Size(612, 6);
			splitterControl1.TabIndex = 8;
			splitterControl1.TabStop = false;
			barManagerChatTool.DockControls.Add(barDockControlTop);
			barManagerChatTool.DockControls.Add(barDockControlBottom);
			barManagerChatTool.DockControls.Add(barDockControlLeft);
			barManagerChatTool.DockControls.Add(barDockControlRight);
			barManagerChatTool.Form = this;
			barManagerChatTool.Images = imglst_FontStyle;
			barManagerChatTool.Items.AddRange(new BarItem[6]
			{
				btnItem_copy,
				btnItem_cut,
				btnItem_affix,
				barBtnIem_Enter,
				barBtnIem_Ctrl_Enter,
				barButtonItem1
			});
			barManagerChatTool.MaxItemId = 6;
			btnItem_copy.Caption = "复制";
			btnItem_copy.Id = 0;
			btnItem_copy.Name = "btnItem_copy";
			btnItem_copy.ItemClick += new ItemClickEventHandler(btnItem_copy_ItemClick);
			btnItem_cut.Caption = "剪切";
			btnItem_cut.Id = 1;
			btnItem_cut.Name = "btnItem_cut";
			btnItem_cut.ItemClick += new ItemClickEventHandler(btnItem_cut_ItemClick);
			btnItem_affix.Caption = "粘贴";
			btnItem_affix.Id = 2;
			btnItem_affix.Name = "btnItem_affix";
			btnItem_affix.ItemClick += new ItemClickEventHandler(btnItem_affix_ItemClick);
			barBtnIem_Enter.Caption = "Enter";
			barBtnIem_Enter.Id = 3;
			barBtnIem_Enter.Name = "barBtnIem_Enter";
			barBtnIem_Enter.ItemClick += new ItemClickEventHandler(barBtnIem_Enter_ItemClick);
			barBtnIem_Ctrl_Enter.Caption = "Ctrl+Enter";
			barBtnIem_Ctrl_Enter.Id = 4;
			barBtnIem_Ctrl_Enter.Name = "barBtnIem_Ctrl_Enter";
			barBtnIem_Ctrl_Enter.ItemClick += new ItemClickEventHandler(barBtnIem_Ctrl_Enter_ItemClick);
			barButtonItem1.Caption = "关闭";
			barButtonItem1.Id = 5;
			barButtonItem1.Name = "barButtonItem1";
			cntxtMnStrpCopy.Items.AddRange(new ToolStripItem[3]
			{
				复制ToolStripMenuItem,
				toolStripSeparator1,
				全部复制ToolStripMenuItem
			});
			cntxtMnStrpCopy.Name = "contextMenuStrip1";
			cntxtMnStrpCopy.RenderMode = ToolStripRenderMode.Professional;
			cntxtMnStrpCopy.ShowImageMargin = false;
			cntxtMnStrpCopy.Size = new System.Drawing.Size(94, 54);
			复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
			复制ToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
			复制ToolStripMenuItem.Text = "复制";
			复制ToolStripMenuItem.Click += new EventHandler(CopyToolStripMenuItem_Click);
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(90, 6);
			全部复制ToolStripMenuItem.Name = "全部复制ToolStripMenuItem";
			全部复制ToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
			全部复制ToolStripMenuItem.Text = "全部复制";
			全部复制ToolStripMenuItem.Click += new EventHandler(AllCopyToolStripMenuItem_Click);
			popMenu_TextOperation.LinksPersistInfo.AddRange(new LinkPersistInfo[3]
			{
				new LinkPersistInfo(btnItem_copy),
				new LinkPersistInfo(btnItem_cut),
				new LinkPersistInfo(btnItem_affix)
			});
			popMenu_TextOperation.Manager = barManagerChatTool;
			popMenu_TextOperation.Name = "popMenu_TextOperation";
			webBrow_Disp.AllowWebBrowserDrop = false;
			webBrow_Disp.ContextMenuStrip = cntxtMnStrpCopy;
			webBrow_Disp.Dock = DockStyle.Fill;
			webBrow_Disp.IsWebBrowserContextMenuEnabled = false;
			webBrow_Disp.Location = new System.Drawing.Point(2, 2);
			webBrow_Disp.MinimumSize = new System.Drawing.Size(20, 20);
			webBrow_Disp.Name = "webBrow_Disp";
			webBrow_Disp.Size = new System.Drawing.Size(608, 446);
			webBrow_Disp.TabIndex = 0;
			webBrow_Disp.WebBrowserShortcutsEnabled = false;
			webBrow_Disp.PreviewKeyDown += new PreviewKeyDownEventHandler(webBrow_Disp_PreviewKeyDown);
			webBrow_Disp.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrow_Disp_DocumentCompleted);
			panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			panelControl2.Controls.Add(webBrow_Disp);
			panelControl2.Dock = DockStyle.Fill;
			panelControl2.Location = new System.Drawing.Point(0, 0);
			panelControl2.Name = "panelControl2";
			panelControl2.Size = new System.Drawing.Size(612, 450);
			panelControl2.TabIndex = 6;
			popMenu_SendInfo.LinksPersistInfo.AddRange(new LinkPersistInfo[2]
			{
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, barBtnIem_Enter, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, barBtnIem_Ctrl_Enter, BarItemPaintStyle.CaptionGlyph)
			});
			popMenu_SendInfo.Manager = barManagerChatTool;
			popMenu_SendInfo.Name = "popMenu_SendInfo";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(panelControl2);
			Controls.Add(splitterControl1);
			Controls.Add(panelControl3);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			MinimumSize = new System.Drawing.Size(200, 0);
			Name = "UcChatTool";
			Size = new System.Drawing.Size(612, 628);
			Load += new EventHandler(UcChatTool_Load);
			((ISupportInitialize)panelControl8).EndInit();
			panelControl8.ResumeLayout(false);
			panelControl8.PerformLayout();
			((ISupportInitialize)panelControl9).EndInit();
			panelControl9.ResumeLayout(false);
			((ISupportInitialize)panelControl1).EndInit();
			panelControl1.ResumeLayout(false);
			((ISupportInitialize)comboBoxEdit_Translation.Properties).EndInit();
			contextMenuStrip_Translate.ResumeLayout(false);
			((ISupportInitialize)panelControl3).EndInit();
			panelControl3.ResumeLayout(false);
			((ISupportInitialize)barManagerChatTool).EndInit();
			cntxtMnStrpCopy.ResumeLayout(false);
			((ISupportInitialize)popMenu_TextOperation).EndInit();
			((ISupportInitialize)panelControl2).EndInit();
			panelControl2.ResumeLayout(false);
			((ISupportInitialize)popMenu_SendInfo).EndInit();
			ResumeLayout(false);
		}
	}
}
