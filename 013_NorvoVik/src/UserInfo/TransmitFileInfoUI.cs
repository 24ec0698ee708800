/*
 * One row for a file transfer: a name label, a progress bar and a strip of link labels. The owner
 * sets the properties and calls ShowFileUI; each link then posts On_FileOperation with Sid, the
 * operation and IsSender. Progress comes from the TransferFile's On_UpdateProcess event and is
 * moved onto the control's thread before the bar is set. SetAcceptFileOK and CancelFile hide links
 * as the transfer moves on, and CancelFile leaves only 关闭.
 */
using System;
using System.Windows.Forms;
using agsXMPP;

namespace NorvoVik.UserInfo
{
    /// <summary>
    /// 文件传输信息行：文件名、大小、进度，发送方可取消，接收方可接收、另存为、拒绝
    /// </summary>
    public class TransmitFileInfoUI : UserControl
    {
        public enum InOprationType { SaveFile, AcceptFile, RefuseFile, CancelFile, CloseFile }
        /// <summary>
        /// The fileID handed to handlers is the row's Sid.
        /// </summary>
        public delegate void FileOperation(string fileID, InOprationType opType, bool isSender);
        public event FileOperation On_FileOperation;

        private readonly Label lblName = new Label { Dock = DockStyle.Top, Height = 18, Name = "lblName" };
        private readonly ProgressBar progress = new ProgressBar { Dock = DockStyle.Top, Height = 12, Name = "progress" };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
        private readonly LinkLabel lnkAccept = new LinkLabel { Text = "接收", AutoSize = true, Name = "lnkAccept" };
        private readonly LinkLabel lnkSave = new LinkLabel { Text = "另存为", AutoSize = true, Name = "lnkSave" };
        private readonly LinkLabel lnkRefuse = new LinkLabel { Text = "拒绝", AutoSize = true, Name = "lnkRefuse" };
        private readonly LinkLabel lnkCancel = new LinkLabel { Text = "取消", AutoSize = true, Name = "lnkCancel" };
        private readonly LinkLabel lnkClose = new LinkLabel { Text = "关闭", AutoSize = true, Name = "lnkClose", Visible = false };

        public bool IsSender { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Size in bytes, used for the label and the percentage; zero or less shows the bar full.
        /// </summary>
        public long FileSzie { get; set; }
        public string Sid { get; set; }
        public Jid FileJid { get; set; }
        public string FileNickName { get; set; }
        public string FilePath { get; set; }

        public TransmitFileInfoUI(TransferFile tf)
        {
            Height = 56;
            // The Fill panel is added first and the label last, so the label docks at the very
            // top, the bar just under it, and the links fill what is left.
            buttons.Controls.AddRange(new Control[] { lnkAccept, lnkSave, lnkRefuse, lnkCancel, lnkClose });
            Controls.Add(buttons);
            Controls.Add(progress);
            Controls.Add(lblName);
            // 接收 keeps the file in the default folder (SaveFile), 另存为 asks where (AcceptFile).
            lnkAccept.Click += delegate { Raise(InOprationType.SaveFile); };
            lnkSave.Click += delegate { Raise(InOprationType.AcceptFile); };
            lnkRefuse.Click += delegate { Raise(InOprationType.RefuseFile); };
            lnkCancel.Click += delegate { Raise(InOprationType.CancelFile); };
            lnkClose.Click += delegate { Raise(InOprationType.CloseFile); };
            // Without a TransferFile the bar never moves.
            if (tf != null)
                tf.On_UpdateProcess += UpdateProcess;
        }

        /// <summary>After the link's click has returned: refusing, cancelling or closing disposes the row.</summary>
        private void Raise(InOprationType type)
        {
            // With no handler attached, a click does nothing.
            if (On_FileOperation != null)
                BeginInvoke(On_FileOperation, Sid, type, IsSender);
        }

        private void UpdateProcess(long size, DateTime startTime)
        {
            if (IsDisposed) return;
            // Progress events may come from a worker thread; the call is posted again on the
            // control's thread.
            if (InvokeRequired) { BeginInvoke(new TransferFile.UpdateProcess(UpdateProcess), size, startTime); return; }
            // The percentage is computed in long before the cast, for example 500 of 2000 bytes
            // gives 500*100/2000 = 25; Min keeps it at 100 if more bytes are reported than
            // FileSzie.
            progress.Value = FileSzie > 0 ? (int)Math.Min(100, size * 100 / FileSzie) : 100;
        }

        public void ShowFileUI()
        {
            ResetFileName();
            // The sender sees only 取消; the receiver also gets 接收, 另存为 and 拒绝.
            lnkAccept.Visible = lnkSave.Visible = lnkRefuse.Visible = !IsSender;
        }

        public void ResetFileName()
        {
            lblName.Text = (IsSender ? "发送给 " : "来自 ") + FileNickName + "：" + FileName + " (" + FileSzie + " 字节)";
        }

        /// <summary>接收方已同意：只留取消</summary>
        public void SetAcceptFileOK()
        {
            lnkAccept.Visible = lnkSave.Visible = lnkRefuse.Visible = false;
        }

        public void CancelFile()
        {
            CancelFile("文件传输已取消");
        }

        public void CancelFile(string info)
        {
            // The label keeps the name and the reason and drops the size.
            lblName.Text = FileName + "：" + info;
            lnkAccept.Visible = lnkSave.Visible = lnkRefuse.Visible = lnkCancel.Visible = false;
            // 关闭 is the only link left, and it raises CloseFile.
            lnkClose.Visible = true;
        }
    }
}
