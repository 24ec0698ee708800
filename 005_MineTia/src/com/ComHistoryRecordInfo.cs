using System;
using System.Net;
using NorvoVik.UserInfo;
using SydeTix;
using IxdaVia;
using IxdaVia.UI;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.client;
using Model;

namespace MineTia.com
{
	public class ComHistoryRecordInfo
	{
		private Frm_Main m_Frm_Main = null;
		private UserInfo_HistoryRecord _historyRecord;

		public Frm_Bulletin m_Frm_Bulletin = null;
		public void CloseBulletinManage(object sender, EventArgs e)
		{
			m_Frm_Bulletin = null;
		}

		public UserInfo_HistoryRecord UserInfo_HistoryRecord
		{
			get
			{
				// Reading this property creates and subscribes the history panel on first access.
				SubscribeEvent();
				return _historyRecord;
			}
		}

		internal ComHistoryRecordInfo(Frm_Main frm_Main)
		{
			m_Frm_Main = frm_Main;
		}

		//订阅事件
		public void SubscribeEvent()
		{
			// Guarded so the handlers are attached once; a second subscription would show every
			// notice and send every IQ twice.
			if (_historyRecord == null)
			{
				_historyRecord = new UserInfo_HistoryRecord();
				_historyRecord.Dock = System.Windows.Forms.DockStyle.Fill;

				_historyRecord.On_FileTransferOverorCancel += new UserInfo_HistoryRecord.FileTransferOver(_historyRecord_On_FileTransferOverorCancel);
				_historyRecord.On_FileTransferRequestClick += new UserInfo_HistoryRecord.FileTransferRequestClick(_historyRecord_On_FileTransferRequestClick);
				_historyRecord.On_ReceiveFile += new UserInfo_HistoryRecord.OnReceiveFile(_historyRecord_On_ReceiveFile);
				_historyRecord.On_SendFile += new UserInfo_HistoryRecord.OnSendFile(_historyRecord_On_SendFile);
				_historyRecord.OnShowTransferInfo += new UserInfo_HistoryRecord.ShowTransferInfo(_historyRecord_OnShowTransferInfo);
				_historyRecord.On_VAoverClick += new UserInfo_HistoryRecord.AVStop(_historyRecord_On_VAoverClick);
				_historyRecord.On_VARequestClick += new UserInfo_HistoryRecord.VARequest(_historyRecord_On_VARequestClick);
				_historyRecord.OnKBSCopyText += new UserInfo_HistoryRecord.On_KBSCopyText(_historyRecord_OnKBSCopyText);
			}
		}

		#region 处理事件
		/// <summary>
		/// Visitor-supplied names and file names go into HTML notices, so they are encoded before
		/// being joined in.
		/// </summary>
		private static string HtmlText(string text)
		{
			return WebUtility.HtmlEncode(text);
		}

		void _historyRecord_OnShowTransferInfo(string msg, string jid)
		{
			this.m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo(msg, jid);
		}
		//附加到文本框
		void _historyRecord_OnKBSCopyText(string selectedText)
		{
			m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ChatContentAdd(selectedText);
		}

		//打开message弹出的公告事件
		public void openBulletin(MessageInfo msgInfo, agsXMPP.Jid jid, RemindType remindType)
		{
			m_Frm_Main.m_NotifyIcon_DoubleClick(null, null);
			// Relies on _historyRecord already existing, so SubscribeEvent or the property must
			// have run first.
			_historyRecord.InitBulletin();
		}

		//视频请求
		private void _historyRecord_On_VARequestClick(UserInfo_HistoryRecord.RequestType index, agsXMPP.Jid jId, string nick)
		{
            IQ iqFileReceive = new IQ();
			iqFileReceive.GenerateId();
			iqFileReceive.To = jId;
			// The answer to the visitor's video request goes out as a result IQ; the FaqIqType
			// attribute says accept or refuse.
			iqFileReceive.Type =  IqType.result;
			if (index == UserInfo_HistoryRecord.RequestType.NormalAccept)
			{
				// Marks a video session as active until the stop handler clears it.
				Util.IsAvOrRemotHelp = true;
				iqFileReceive.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.AcceptVideo.ToString());//用去区分Iq类型
				m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo("系统提示：您接受了来自" + HtmlText(jId.User) + "的视频请求[" + Util.GetNowTime() + "]", jId + "");
			}
			else
			{
                iqFileReceive.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.RefuseVideo.ToString());
				m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo("系统提示：您拒绝了来自" + HtmlText(jId.User) + "的视频请求[" + Util.GetNowTime() + "]", jId + "");
				// On refusal the user is dropped from the Util list kept by DelVAFRuser; on
				// acceptance the entry stays until the call is stopped.
				Util.DelVAFRuser(jId + "");

			}
			// Sent after the notice on both branches, so the other party always gets a reply.
			AgsConnection.CurrentAgsConnection.Send(iqFileReceive);
		}
		//视频结束
		private void _historyRecord_On_VAoverClick(agsXMPP.Jid jId, string nick)
		{
			// Clears the flag and list entry before notifying, so local state is reset even if the
			// send fails.
			Util.IsAvOrRemotHelp = false;

			Util.DelVAFRuser(jId + "");
            IQ iqFileReceive = new IQ();
			iqFileReceive.GenerateId();
			iqFileReceive.To = jId;
			// Stopping is our own request, so the IQ is of type set instead of result.
			iqFileReceive.Type =  IqType.set;
			iqFileReceive.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.CancelVideo.ToString());//用去区分Iq类型
			AgsConnection.CurrentAgsConnection.Send(iqFileReceive);
			m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo("系统提示：您停止了视频[" + Util.GetNowTime() + "]", jId + "");
		}

		//发送文件请求
		private void _historyRecord_On_SendFile(agsXMPP.Jid jid, string nickName, string fileName, long fileSize)
		{
			m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo("系统提示：您准备发送文件：“" + HtmlText(fileName) + "”，大小：“" + Util.HRSize(fileSize) + "”给" + HtmlText(nickName) + "正在等待对方接收[" + Util.GetNowTime() + "]", jid + "");
		}

		//接收文件请求
		private void _historyRecord_On_ReceiveFile(agsXMPP.Jid jid, string nickName, string fileName, long fileSize)
		{
			m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo("系统提示：" + HtmlText(nickName) + "给你传来文件：“" + HtmlText(fileName) + "”，大小：“" + Util.HRSize(fileSize) + "”[" + Util.GetNowTime() + "]", jid + "");
		}

		//响应文件请求
		void _historyRecord_On_FileTransferRequestClick(agsXMPP.Jid jId, string nickName, string fileName, UserInfo_HistoryRecord.OprationType oIndex, UserInfo_HistoryRecord.TransferType tIndex)
		{
			string info = "系统提示：" + HtmlText(nickName);
			// Any other operation type leaves only the nickname prefix in the notice.
			if (oIndex == UserInfo_HistoryRecord.OprationType.OprationremoteuseraccessMes)
			{
				info += " 同意接收文件“" + HtmlText(fileName) + "”的传输[" + Util.GetNowTime() + "]";
			}
			else if (oIndex == UserInfo_HistoryRecord.OprationType.OprationremoteuserRefuseMes)
			{
				info += " 拒绝接收文件“" + HtmlText(fileName) + "”的传输[" + Util.GetNowTime() + "]";
			}
			m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo(info, jId + "");
		}

		/// <summary>
		/// 传输完成事件
		/// </summary>
		/// <param name="jId">jid</param>
		/// <param name="oIndex">传输状态</param>
		/// <param name="tIndex">传输类型</param>
		void _historyRecord_On_FileTransferOverorCancel(agsXMPP.Jid jId, string nickName, string fileid, long fileSize, string filePath, string fileName, bool isCancel, UserInfo_HistoryRecord.OprationType oIndex, UserInfo_HistoryRecord.TransferType tIndex)
		{
			string info = "系统提示：文件" + HtmlText(fileName);
			if (tIndex == UserInfo_HistoryRecord.TransferType.Send)
			{
				info += "发送";
			}
			else
			{
				info += "接收";
			}

			// The user is removed from the DelVAFRuser list for every outcome, including a normal
			// finish.
			Util.DelVAFRuser(jId + "");
			//添加取消原因
            IQ iqCancel;
            Element CancelTypeNode;
            Element CancelFileId;
            Element CancelFileStyle;
			// Only when isCancel is true does this side send a cancel IQ; otherwise the other
			// party cancelled and we only report it.
			if (oIndex == UserInfo_HistoryRecord.OprationType.OperationByOtherAbnormal)
			{
				if (isCancel)
				{
					iqCancel = new IQ();
					iqCancel.GenerateId();
					iqCancel.To = jId;
					iqCancel.Type =  IqType.set;
                    iqCancel.Attributes.Add(typeof(Model.FaqIqType).Name, Model.FaqIqType.Cancel.ToString());//用去区分Iq类型，是否接收任意文件
					// "Err" here versus "Normal" below tells the receiver whether the cancel came
					// from an error or from the user.
					iqCancel.Attributes.Add("CancelType", "Err");

					// fileName, siId and fileStyle child elements let the receiver match the
					// cancel to its own transfer.
					CancelTypeNode = new Element("fileName");
					CancelTypeNode.Value = fileName;
					iqCancel.AddChild(CancelTypeNode);
					CancelFileId = new Element("siId");
					CancelFileId.Value = fileid;
					iqCancel.AddChild(CancelFileId);
					CancelFileStyle = new Element("fileStyle");
					if (tIndex == UserInfo_HistoryRecord.TransferType.Send)
					{
						CancelFileStyle.Value = "发送文件";
					}
					else
					{
						CancelFileStyle.Value = "接收文件";
					}

					iqCancel.AddChild(CancelFileStyle);

					AgsConnection.CurrentAgsConnection.Send(iqCancel);
					info += "因异常原因被您取消传输";
				}
				else
				{
					info += "因异常原因被" + HtmlText(nickName) + "取消传输";
				}
				m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo(info + "[" + Util.GetNowTime() + "]", jId + "");
			}
			else if (oIndex == UserInfo_HistoryRecord.OprationType.OprationremoteuserCancelMes)
			{
				if (isCancel)
				{
					iqCancel = new IQ();
					iqCancel.GenerateId();
					iqCancel.To = jId;
					iqCancel.Type =  IqType.set;
					iqCancel.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.Cancel.ToString());//用去区分Iq类型，是否接收任意文件
					iqCancel.Attributes.Add("CancelType", "Normal");

					CancelTypeNode = new Element("fileName");
					CancelTypeNode.Value = fileName;
					iqCancel.AddChild(CancelTypeNode);

					CancelFileId = new Element("siId");
					CancelFileId.Value = fileid;
					iqCancel.AddChild(CancelFileId);
					CancelFileStyle = new Element("fileStyle");
					if (tIndex == UserInfo_HistoryRecord.TransferType.Send)
					{
						CancelFileStyle.Value = "发送文件";
					}
					else
					{
						CancelFileStyle.Value = "接收文件";
					}
					iqCancel.AddChild(CancelFileStyle);

					AgsConnection.CurrentAgsConnection.Send(iqCancel);
					info += "被您取消";
				}
				else
				{
					info += "被" + HtmlText(nickName) + "取消";
				}
				m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo(info + "[" + Util.GetNowTime() + "]", jId + "");
			}
			else if (oIndex == UserInfo_HistoryRecord.OprationType.OprationFileTransferOver)
			{
				if (tIndex == UserInfo_HistoryRecord.TransferType.Send)
				{
					m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo(info + "完成[" + Util.GetNowTime() + "]", jId + "");
				}
				else
				{
					// Received files show the saved path; it is HTML-encoded because it is
					// embedded in markup.
					m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo(info + "完成(<font color=blue>" + HtmlText(filePath) + "</font>)[" + Util.GetNowTime() + "]", jId + "");
				}
			}
		}

		#endregion
	}
}
