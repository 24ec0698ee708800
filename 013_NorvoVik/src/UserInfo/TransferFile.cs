/*
 * Sends or receives one file over XMPP, using stream initiation to offer it and a SOCKS5
 * bytestream to carry it. On the sending side, SendSiIq offers the file, then SiIqResult,
 * SendStreamHosts and SendStreamHostsResult run in turn, with ActivateBytestream added when a
 * proxy is used, and they end in SendFile, which pushes the file through chained asynchronous
 * sends. On the receiving side, the constructor hooks every incoming IQ and AcceptFile or
 * RefuseFile answers the offer. A matching bytestream IQ then starts HandleStreamHost on its own
 * thread, and the socket events write the data to disk. Both sides use m_Sid to match messages and
 * m_BytesTransmitted for progress and completion, report results only through the public events,
 * and need Dispose to release sockets, streams and the receiver's IQ hook.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using agsXMPP.protocol.client;
using agsXMPP.protocol.extensions.filetransfer;
using agsXMPP.protocol.extensions.si;
using agsXMPP.protocol.extensions.featureneg;
using agsXMPP.protocol.extensions.bytestreams;
using agsXMPP.protocol.x.data;
using agsXMPP;
using System.Threading;
using System.Net.Sockets;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.Base;
using System.IO;
using Model;
using JALLEVIO.Login;
using IxdaVia;
namespace NorvoVik.UserInfo
{
    /// <summary>
    /// Holds the state of one file transfer in one direction. The constructor used sets m_IsSender
    /// and decides which group of methods applies: the sender region or the receiver region.
    /// </summary>
    public class TransferFile : IDisposable
    {
        #region Attributes
        private bool m_IsSender;   //发送文件或接受文件标识
        private agsXMPP.Jid m_FileJid;  //发送文件的jid
        private string m_FileNickName;//发送文件者的昵称
        /// <summary>
        /// Every bytestream IQ and SOCKS5 socket of this transfer carries this value, and the
        /// receiver ignores bytestream IQs with a different Sid. The sender must set it through Sid
        /// before SendSiIq, while the receiver copies it from the offer.
        /// </summary>
        private string m_Sid;  //标识文件的唯一标识，类似QQ的CM
        /// <summary>
        /// The sender opens this path for reading in SendFile. The receiver creates or overwrites
        /// it in s5Sock_OnConnect, so FilePath must be set before the connection is made.
        /// </summary>
        private string m_FilePath;  //发送文件的文件路径
        private string m_FileName;  //发送文件的文件名
        /// <summary>
        /// The sender announces this size in the offer, and both sides compare m_BytesTransmitted
        /// against it to decide when the transfer is complete.
        /// </summary>
        private long m_FileSzie = 0;  //文件的大小
        private string m_FileIp;  //IP
        private int m_FilePort;  //端口
        /// <summary>
        /// Read only by SetAttributes, which writes these attributes back onto m_FilePath when
        /// m_FileIsReadOnly is true.
        /// </summary>
        private FileAttributes m_FattrbFileAttributes;//源文件的属性
        private bool m_FileIsReadOnly = false;//源文件是否是只读
        /// <summary>
        /// Kept so AcceptFile and RefuseFile can answer with the offer's Id and send to the offer's
        /// From address.
        /// </summary>
        private IQ m_SiIq;//接收文件中的请求文件的IQ
        private SI m_Si;
        /// <summary>
        /// The sender adds each chunk read from the file and the receiver adds each chunk written.
        /// Both pass the running total to On_UpdateProcess.
        /// </summary>
        private long m_BytesTransmitted = 0;  //已经发送的数据
        private bool m_Disposed = false;//是否被释放
        /// <summary>
        /// The proxy host name serves both as the stream host address and as its JID.
        /// SendStreamHostsResult recognises the proxy by comparing the chosen host against new
        /// Jid(m_PROXY).
        /// </summary>
        private string m_PROXY; //代理服务器域名
        private int m_PROXYPort;//代理服务器端口
        /// <summary>
        /// The sender listens on this port and advertises it together with each local IPv4-looking
        /// address.
        /// </summary>
        private int m_LocalPort;//本地开启文件传输服务的端口
        /// <summary>
        /// Receiver side: the socket that HandleStreamHost connects to whichever advertised host is
        /// reachable, local or proxy. Its connect and receive events drive the file writing.
        /// </summary>
        private FaqJEP65Socket m_ProxySocks5Socket;
        /// <summary>
        /// Sender side: first the listener opened in SendStreamHosts, replaced by an outgoing proxy
        /// connection if the receiver picks the proxy. SendFile always writes to whatever this
        /// field holds.
        /// </summary>
        private FaqJEP65Socket m_P2pSocks5Socket;
        private FileStream m_SendFileStream;//流对象
        private FileStream m_ReceiveFileStream;//流对象
        /// <summary>
        /// Set when the data phase starts and passed with each progress report, so a subscriber can
        /// work out elapsed time or speed.
        /// </summary>
        private DateTime m_StartDateTime;
        /// <summary>
        /// Created in s5Sock_OnConnect. SaveDataToFile locks on it, so it must exist before the
        /// first chunk arrives.
        /// </summary>
        private object m_Lock;

        #endregion
        #region Events
        /// <summary>
        /// Raised on the sender with AcceptFile after a result reply that selects bytestreams, or
        /// with RefuseFile after an error with code 403.
        /// </summary>
        public event InFileTransferRequestClick On_InFileTransferRequestClick;
        /// <summary>
        /// Raised by TransferErr, with the direction taken from m_IsSender.
        /// </summary>
        public event TransferException OnTransferException;
        /// <summary>
        /// Raised after each completed send chunk and after each written receive chunk. Both come
        /// from asynchronous callbacks, so handlers run off the UI thread.
        /// </summary>
        public event UpdateProcess On_UpdateProcess;
        /// <summary>
        /// Raised from SendFile when the whole file has been read and sent, or from TFOver when the
        /// received count equals the announced size.
        /// </summary>
        public event TransferOver On_TransferOver;
        /// <summary>
        /// Carries a user-facing failure message and the peer JID. Raised when the offer times out
        /// and when the receiver cannot reach any stream host.
        /// </summary>
        public event ShowTransferFileInfo OnShowTransferFileInfo;
        #endregion

        #region PublicProperties
        public bool IsSender
        {
            get { return m_IsSender; }
            set { m_IsSender = value; }
        }
        public agsXMPP.Jid FileJid
        {
            get { return m_FileJid; }
            set { m_FileJid = value; }
        }
        public string FileNickName
        {
            get { return m_FileNickName; }
            set { m_FileNickName = value; }
        }
        public string Sid
        {
            get { return m_Sid; }
            set { m_Sid = value; }
        }
        public string FilePath
        {
            get { return m_FilePath; }
            set { m_FilePath = value; }
        }
        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }
        public long FileSzie
        {
            get { return m_FileSzie; }
            set { m_FileSzie = value; }
        }
        public string FileIp
        {
            get { return m_FileIp; }
            set { m_FileIp = value; }
        }
        public int FilePort
        {
            get { return m_FilePort; }
            set { m_FilePort = value; }
        }
        public FileAttributes FattrbFileAttributes
        {
            get { return m_FattrbFileAttributes; }
            set { m_FattrbFileAttributes = value; }
        }
        /// <summary>
        /// Set by the caller together with FattrbFileAttributes, so that SetAttributes can restore
        /// the source file after a refusal.
        /// </summary>
        public bool FileIsReadOnly
        {
            get { return m_FileIsReadOnly; }
            set { m_FileIsReadOnly = value; }
        }
        public IQ SiIq
        {
            get { return m_SiIq; }
            set { m_SiIq = value; }
        }
        public SI Si
        {
            get { return m_Si; }
            set { m_Si = value; }
        }
        public string PROXY
        {
            get { return m_PROXY; }
            set { m_PROXY = value; }
        }
        public int PROXYPort
        {
            get { return m_PROXYPort; }
            set { m_PROXYPort = value; }
        }
        public int LocalPort
        {
            get { return m_LocalPort; }
            set { m_LocalPort = value; }
        }
        #endregion

        #region 发送端
        //构造函数（发送端）
        System.Timers.Timer sendIQTimeoutTimer = new System.Timers.Timer();// 发送文件请求超时
        /// <summary>
        /// Only state 1 lets the timer report a failure. ResponseTransferFileIQ moves to state 3,
        /// so an Elapsed that fires later does nothing.
        /// </summary>
        private int timeOutType = 0; //超时处理的类型。0：没有设超时处理  1：启用超时处理  2：已经超时  3：已经处理

        /// <summary>
        /// Reads the proxy host, proxy port and local listening port from ToolBox. Convert.ToInt32
        /// throws if a port setting is not numeric, and nothing here catches it. An empty nickName
        /// falls back to the JID's user part: user@host with "" gives "user". A null nickName
        /// throws.
        /// </summary>
        public TransferFile(agsXMPP.Jid jid, string nickName)
        {
            m_PROXY = ToolBox.GetFileProxyServer();//得到代理服务器域名
            m_PROXYPort = Convert.ToInt32(ToolBox.GetFileProxyServerPort());//得到代理服务器端口
            m_LocalPort = Convert.ToInt32(ToolBox.GetFileLocalPort());//得到传送文件端口
            m_FileJid = jid;
            if (nickName.Equals(""))
            {
                m_FileNickName = jid.User;
            }
            else
            {
                m_FileNickName = nickName;
            }
            m_IsSender = true;//是发送文件方
            Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，实例化NorvoVik.UserInfo.TransferFile类，m_PROXY=" + m_PROXY + ",m_PROXYPort=" + m_PROXYPort + ",m_LocalPort=" + m_LocalPort, "文件传输调试.log");
        }

        //发送文件请求
        public void SendSiIq()
        {
            // The caller must set FileName, FileSzie and Sid first, because they go straight into
            // the SI element. The receiver's answer comes back through SiIqResult.
            Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，发送文件请求NorvoVik.UserInfo.TransferFile.SendSiIq()，m_FileSzie=" + m_FileSzie, "文件传输调试.log");
            try
            {
                SIIq iq = new SIIq();
                iq.To = m_FileJid;
                iq.Type = IqType.set;
                iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.CS_TransferFile.ToString());
                agsXMPP.protocol.extensions.filetransfer.File file = new agsXMPP.protocol.extensions.filetransfer.File(m_FileName, m_FileSzie);
                file.Description = "文件描述";
                // An empty Range element goes with the offer, but SendFile always starts from byte
                // 0 of the file.
                file.Range = new Range();
                FeatureNeg fn = new FeatureNeg();
                Data d = new Data(XDataFormType.form);
                // A single-choice form with one option: bytestreams is the only method offered,
                // and SelectedByteStream later checks that the receiver picked it.
                Field field = new Field(FieldType.List_Single);
                field.Var = "stream-method";
                field.AddOption().SetValue("http://jabber.org/protocol/bytestreams");
                d.AddField(field);
                fn.Data = d;
                iq.SI.File = file;
                iq.SI.FeatureNeg = fn;
                iq.SI.Profile = "http://jabber.org/protocol/si/profile/file-transfer";
                iq.SI.Id = m_Sid;

                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，发送IQ：" + iq.ToString(), "文件传输调试.log");

                // If ResponseTransferFileIQ is not called within 10000 ms,
                // sendIQTimeoutTimer_Elapsed shows a failure message. No other part of the
                // transfer is stopped by the timeout.
                this.sendIQTimeoutTimer.Interval = 10000;
                this.sendIQTimeoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(sendIQTimeoutTimer_Elapsed);
                this.timeOutType = 1; //启用超时处理
                this.sendIQTimeoutTimer.Start();

                // SendIQGrabber routes the reply carrying this IQ's id to SiIqResult.
                AgsConnection.CurrentAgsConnection.SendIQGrabber(iq, new agsXMPP.IqCB(SiIqResult), null);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，发送文件请求NorvoVik.UserInfo.TransferFile.SendSiIq()出错，jid=" + m_FileJid.User.ToString() + "，出错信息：" + ex.Message, "文件传输调试.log");
            }
        }
        //发送文件请求超时处理
        private void sendIQTimeoutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed runs on a thread-pool thread, so the message event is raised off the UI
            // thread. Stopping first keeps the timer from firing again after this run.
            this.sendIQTimeoutTimer.Stop();
            if (this.timeOutType == 1)
            {
                this.timeOutType = 2;//已经超时
                if (OnShowTransferFileInfo != null)
                {
                    this.OnShowTransferFileInfo("系统提示：发送文件“" + this.m_FileName + "”失败，请检查网络或防火墙设置．", m_FileJid.ToString());
                }
            }


        }

        /// <summary>
        /// 收到对方对文件请求的响应，停止超时处理
        /// </summary>
        public void ResponseTransferFileIQ()
        {
            // Called from outside when the receiver reacts to the offer. State 3 also stops a
            // pending Elapsed from reporting a timeout.
            this.sendIQTimeoutTimer.Stop();//定时器停止响应
            this.timeOutType = 3;//已经处理
        }

        //请求文件IQ的回应
        private void SiIqResult(object sender, IQ iq, object data)
        {
            try
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，收到IQ回应：" + iq.ToString(), "文件传输调试.log");
                // A result means the receiver accepted through AcceptFile. Its SI must select
                // bytestreams before any stream host is offered.
                if (iq.Type == IqType.result)
                {
                    try
                    {
                        SI si = iq.SelectSingleElement(typeof(SI)) as SI;
                        if (si != null)
                        {
                            FeatureNeg featureNeg = si.FeatureNeg;
                            if (SelectedByteStream(featureNeg))
                            {
                                // Stream hosts are sent and the listener is started before the
                                // accept event is raised, so connection setup is already under way
                                // when subscribers hear of the accept.
                                SendStreamHosts();
                                if (On_InFileTransferRequestClick != null)
                                {
                                    On_InFileTransferRequestClick(m_FileJid,
                                                                  m_FileNickName,
                                                                  m_FileName,
                                                                  InOprationType.AcceptFile,
                                                                  m_FileSzie,
                                                                  m_Sid);
                                }
                            }
                        }
                    }
                    catch (Exception tEx)
                    {
                        string tErrMsg = DateTime.Now.ToString() + "  " + m_FileJid.User.ToString() + " 同意接收文件的回复出错：　" + tEx.Message.ToString();
                        Util.WriterLog(tErrMsg, "文件传输.log");
                        return;
                    }
                }

                else if (iq.Type == IqType.error)
                {
                    Error error = iq.Error;
                    if (error != null)
                    {
                        // Only code 403 is handled, which is the code RefuseFile sends. Any other
                        // error code raises no event.
                        switch ((int)error.Code)
                        {
                            case 403:

                                try
                                {
                                    if (On_InFileTransferRequestClick != null)
                                    {
                                        On_InFileTransferRequestClick(m_FileJid,
                                                                      m_FileNickName,
                                                                      m_FileName,
                                                                      InOprationType.RefuseFile,
                                                                      m_FileSzie,
                                                                      m_Sid);
                                    }

                                    // After a refusal, the peer's entry is removed and the source
                                    // file's saved attributes are put back.
                                    Util.DelVAFRuser(m_FileJid.ToString());

                                    SetAttributes();
                                }
                                catch (Exception tEx)
                                {
                                    string tErrMsg = DateTime.Now.ToString() + "  " + m_FileJid.User.ToString() + "拒绝接收文件的回复（拒绝）出错：　" + tEx.Message.ToString();
                                    Util.WriterLog(tErrMsg, "文件传输.log");
                                    return;
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception tEx)
            {
                Util.WriterLog(DateTime.Now.ToString() + "传输内部,发送方处理收到接收方的文件请求回复信息，出错：　" + tEx.Message.ToString(), "文件传输.log");
                return;
            }

        }

        //发送文件服务端的IP和端口

        private void SendStreamHosts()
        {

            try
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，SendStreamHosts()把文件服务器ip,port告诉接收方", "文件传输调试.log");
                // Hosts are advertised in a fixed order: every local address whose text contains a
                // dot, then the proxy last. HandleStreamHost tries them in that order, so direct
                // connections are attempted before the proxy.
                ByteStreamIq bsIq = new ByteStreamIq();
                try
                {
                    bsIq.GenerateId();
                    bsIq.To = m_FileJid;
                    bsIq.Type = IqType.set;
                    bsIq.Query.Sid = m_Sid;
                    // The public IP is fetched once and kept in Util.RemoteIP for later transfers.
                    // It travels as a custom "ip" attribute, which HandleStreamHost passes to
                    // Util.CheckNetWork.
                    if (Util.RemoteIP.Equals(""))
                    {
                        Util.RemoteIP = Util.GetRemoteIp();
                        Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，取公网ip：" + Util.RemoteIP, "文件传输调试.log");
                    }
                    bsIq.Attributes.Add("ip", Util.RemoteIP);//放公网IP
                    Util.WriterLog(DateTime.Now.ToString() + "发送端， 发送方成功取回公网IP，" + AgsConnection.CurrentAgsConnection.UserName + " 把取到的公网IP："
                                                                + Util.RemoteIP + " 发给接收方：" + m_FileJid.User + "，文件名：" + m_FileName, "文件传输调试.log");

                    IPHostEntry iphe = null;
                    String hostName = Dns.GetHostName();
                    iphe = Dns.GetHostEntry(hostName);
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，hostname=" + hostName + "iphe=" + iphe.ToString(), "文件传输调试.log");
                    //获取iphe中的可用IP！！
                    for (int i = 0; i < iphe.AddressList.Length; i++)
                    {
                        if (iphe.AddressList[i].ToString().Contains("."))
                        {
                            bsIq.Query.AddStreamHost(AgsConnection.CurrentAgsConnection.MyJid, iphe.AddressList[i].ToString(), m_LocalPort);
                            Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，本地IP" + i + "值为：" + iphe.AddressList[i].ToString(), "文件传输调试.log");
                        }
                    }
                    // The proxy's host name is used as its JID as well as its address.
                    bsIq.Query.AddStreamHost(new agsXMPP.Jid(m_PROXY), m_PROXY, m_PROXYPort);
                }
                catch (Exception e)
                {
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，" + AgsConnection.CurrentAgsConnection.UserName + "把IP，PORT封装发给" + m_FileJid.User + "出错：" + e.ToString() + "，文件名：" + m_FileName, "文件传输调试.log");
                }
                //启动侦听
                try
                {
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，启动侦听", "文件传输调试.log");
                    // The listener is started before the IQ goes out, because the receiver may
                    // connect to a local address as soon as it reads the list.
                    m_P2pSocks5Socket = new FaqJEP65Socket();
                    m_P2pSocks5Socket.Initiator = AgsConnection.CurrentAgsConnection.MyJid;
                    m_P2pSocks5Socket.Target = m_FileJid;
                    m_P2pSocks5Socket.SID = m_Sid;
                    m_P2pSocks5Socket.OnDisconnect += new agsXMPP.ObjectHandler(socket_OnDisconnect);
                    m_P2pSocks5Socket.Listen(m_LocalPort);
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，启动侦听成功，端口：" + m_LocalPort.ToString() + "，文件名：" + m_FileName, "文件传输调试.log");
                }
                catch (Exception e)
                {
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，启动侦听失败，出错信息：" + e.Message + "，文件名：" + m_FileName, "文件传输调试.log");
                }

                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，发送IQ：" + bsIq.ToString(), "文件传输调试.log");

                // The receiver's StreamHostUsed reply arrives in SendStreamHostsResult.
                AgsConnection.CurrentAgsConnection.SendIQGrabber(bsIq, new agsXMPP.IqCB(SendStreamHostsResult), null);
            }
            catch (Exception e)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，SendStreamHosts()把文件服务器ip,port告诉接收方出错！！！出错信息：" + e.Message, "文件传输调试.log");
                TransferErr(ExceptionType.Exception);
            }
        }

        /// <summary>
        /// Takes no action, so a dropped connection shows up only through SendFile's send calls.
        /// </summary>
        private void socket_OnDisconnect(object sender)
        {

        }
        private void SendStreamHostsResult(object sender, IQ iq, object data)
        {
            try
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，SendStreamHostsResult()，接收方回复所连接的文件传输服务器，IQ：" + iq.ToString(), "文件传输调试.log");

                // The host the receiver used is compared by full JID. The sender's own JID means
                // the receiver reached the listener, so data flows at once. The proxy's JID means
                // the sender must also connect to the proxy and activate the stream. Any other
                // value does nothing.
                if (iq.Type == IqType.result)
                {
                    ByteStream bs = iq.Query as ByteStream;
                    if (bs != null)
                    {
                        Jid usedStreamHost = bs.StreamHostUsed.Jid;
                        if ((usedStreamHost != null) &&
                            (usedStreamHost.Equals(AgsConnection.CurrentAgsConnection.MyJid, new agsXMPP.Collections.FullJidComparer())))
                        {
                            try
                            {
                                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，SendStreamHostsResult()，接收方连的是本地服务器，开始发送数据，文件名：" + m_FileName, "文件传输调试.log");
                                // Passing null marks the first call, which opens the file.
                                SendFile(null);
                            }
                            catch (Exception e)
                            {
                                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，SendStreamHostsResult()，发送数据出错：" + e.Message, "文件传输调试.log");
                            }
                        }

                        if ((usedStreamHost != null) &&
                       (usedStreamHost.Equals(new agsXMPP.Jid(m_PROXY), new agsXMPP.Collections.FullJidComparer())))
                        {
                            Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，SendStreamHostsResult()，接收方连的是代理服务器，启用代理侦听，文件名：" + m_FileName, "文件传输调试.log");
                            try
                            {
                                // The listener is no longer needed once the receiver has chosen
                                // the proxy. Errors while closing it are ignored.
                                if (m_P2pSocks5Socket != null)
                                    m_P2pSocks5Socket.Disconnect();
                            }
                            catch
                            {
                            }
                            m_P2pSocks5Socket = new FaqJEP65Socket();
                            m_P2pSocks5Socket.Address = m_PROXY;
                            m_P2pSocks5Socket.Port = m_PROXYPort;
                            m_P2pSocks5Socket.Target = m_FileJid;
                            m_P2pSocks5Socket.Initiator = AgsConnection.CurrentAgsConnection.MyJid;
                            m_P2pSocks5Socket.SID = m_Sid;
                            // Waits up to 5000 ms. If the connection fails, no activate is sent
                            // and no event is raised.
                            m_P2pSocks5Socket.ConnectTimeout = 5000;
                            m_P2pSocks5Socket.SyncConnect();
                            m_P2pSocks5Socket.OnDisconnect += new agsXMPP.ObjectHandler(socket_OnDisconnect);
                            if (m_P2pSocks5Socket.Connected)
                                ActivateBytestream(new Jid(m_PROXY));

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，传输内部,把文件服务器ip,port告诉接收方，收到对方回复，出错：　" + ex.Message.ToString(), "文件传输调试.log");
                return;
            }

        }

        //向文件服务器开始传输文件
        private void ActivateBytestream(agsXMPP.Jid streamHost)
        {
            try
            {

                // Under SOCKS5 bytestreams, the proxy relays data only after the initiator sends
                // an activate naming the target. The reply comes to ActivateBytestreamResult.
                agsXMPP.protocol.extensions.bytestreams.ByteStreamIq bs = new ByteStreamIq();
                bs.GenerateId();
                bs.To = streamHost;
                bs.Type = IqType.set;
                bs.Query.Sid = m_Sid;
                bs.Query.Activate = new Activate(m_FileJid);
                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，发送方收向代理服务器询问是否可以开始传文件，IQ：" + bs.ToString(), "文件传输调试.log");
                AgsConnection.CurrentAgsConnection.SendIQGrabber(bs, new IqCB(ActivateBytestreamResult), null);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，传输内部,如果是用代理，询问服务器是否可以开始发送文件，出错：　" + ex.Message.ToString(), "文件传输调试.log");
                return;
            }
        }
        private void ActivateBytestreamResult(object sender, IQ iq, object dat)
        {
            Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，收到代理服务器的回复，IQ：" + iq.ToString(), "文件传输调试.log");
            // Only a result starts the data phase. An error reply from the proxy is logged above
            // and nothing else happens.
            if (iq.Type == IqType.result)
            {
                try
                {
                    SendFile(null);
                }
                catch (Exception ex)
                {
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，传输内部,用代理发送文件实际数据时，出错：　" + ex.Message.ToString(), "文件传输调试.log");
                    return;
                }
            }
        }
        //发送文件
        private void SendFile(IAsyncResult ar)
        {

            // Works as its own BeginSend callback: each call finishes the previous send, reports
            // progress, reads the next chunk and starts sending it, so only one send is in flight
            // at a time. Example: a 2500-byte file goes out as 1024, 1024 and 452 bytes. The
            // fourth read returns 0 with 2500 counted, which reaches FileSzie, so the transfer
            // closes and On_TransferOver fires.
            try
            {
                // A new buffer is allocated on each call, so the array handed to BeginSend is
                // never shared with a later read.
                byte[] buffer = new byte[1024]; //传送缓冲区
                if (ar == null)   //第一次发送调用
                {
                    // The start time is taken when data begins to flow, not when the offer was
                    // made.
                    m_StartDateTime = DateTime.Now;
                    // The source is opened for reading only and shared with other programs.
                    // FileIsReadOnly and FattrbFileAttributes let
                    // SetAttributes put the original attributes back.
                    m_SendFileStream = new FileStream(m_FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite); //用文件形成一个文件流

                }
                else  //下面部分是递归执行
                {
                    try
                    {
                        // EndSend completes the previous chunk. Any exception it throws is
                        // ignored.
                        if (m_P2pSocks5Socket.Socket.Connected)
                            m_P2pSocks5Socket.Socket.EndSend(ar);
                    }
                    catch
                    {

                    }
                    // The same stream that was passed as BeginSend state comes back here.
                    m_SendFileStream = ar.AsyncState as FileStream;
                    try
                    {
                        // m_BytesTransmitted already includes the chunk just sent, because it is
                        // added before BeginSend.
                        if (On_UpdateProcess != null)
                            On_UpdateProcess(m_BytesTransmitted, m_StartDateTime);
                    }
                    catch (Exception ex)
                    {
                        CloseTransfer();
                        Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，传输内部,发送方，更新进度出错：　" + ex.Message.ToString(), "文件传输调试.log");
                    }

                }
                // If the read fails, BytesRead stays 0 and the completion branch runs. That branch
                // raises On_TransferOver only if the count had already reached FileSzie.
                int BytesRead = 0;
                try
                {
                    if (m_SendFileStream != null)
                        BytesRead = m_SendFileStream.Read(buffer, 0, 1024);   //从文件流中读出数据，返回读数据的个数
                }
                catch (Exception ex)
                {
                    CloseTransfer();
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，传输内部,发送文件，从文件流里读取数据出错：　" + ex.Message.ToString(), "文件传输调试.log");
                }
                m_BytesTransmitted += BytesRead;
                if (BytesRead > 0)
                {
                    try
                    {
                        m_P2pSocks5Socket.Socket.BeginSend(buffer, 0, BytesRead, SocketFlags.None,
                                                     new AsyncCallback(SendFile), m_SendFileStream);
                    }
                    catch (Exception ex)
                    {
                        CloseTransfer();
                        Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，传输内部,发送文件，发送数据时出错：　" + ex.Message.ToString(), "文件传输调试.log");
                        // A failure to start a send is the only path in SendFile that reports
                        // SocketClosed to subscribers.
                        TransferErr(ExceptionType.SocketClosed);
                        return;
                    }
                }
                else
                {
                    try
                    {
                        // With >=, a file that grew after FileSzie was set still completes. A
                        // 0-byte file completes on the first call, because the first read returns
                        // 0 and 0 >= 0.
                        if (m_BytesTransmitted >= m_FileSzie)
                        {
                            CloseTransfer();
                            if (On_TransferOver != null)
                                On_TransferOver(m_FileJid, m_FileNickName, m_Sid, m_FileSzie, m_FilePath, m_FileName, TransferType.SendFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        CloseTransfer();
                        Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，传输内部,发送方，触发发送完毕事件出错：　" + ex.Message.ToString(), "文件传输调试.log");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                CloseTransfer();
                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送端，传输内部,发送文件过程出错：　" + ex.Message.ToString(), "文件传输调试.log");
                return;
            }
        }

        /// <summary>
        /// 关闭传输管道
        /// </summary>
        private void CloseTransfer()
        {
            // Shared by normal completion and every error path in SendFile. It raises no event
            // itself, and it closes the file before dropping the socket.
            if (m_SendFileStream != null)
            {
                m_SendFileStream.Close();
                m_SendFileStream.Dispose();
            }
            if (m_P2pSocks5Socket != null && m_P2pSocks5Socket.Connected)
                m_P2pSocks5Socket.Disconnect();
        }
        #endregion


        #region  接收端

        //构造方法(接收端)
        public TransferFile(agsXMPP.Jid jid, string nickname, IQ receiveIQ)
        {
            // Hooks every IQ on the shared connection at once, so bytestream IQs are caught even
            // before AcceptFile, and the hook stays until Dispose. A failure, such as an offer
            // with no SI element, is only logged and leaves the object partly filled.
            try
            {
                m_IsSender = false;
                AgsConnection.CurrentAgsConnection.XmppCon.OnIq += new IqHandler(m_FaqXmppCon_OnIq);
                m_FileJid = jid;
                if (nickname.Equals(""))
                {
                    m_FileNickName = jid.User;
                }
                else
                {
                    m_FileNickName = nickname;
                }
                m_SiIq = receiveIQ;
                m_Si = receiveIQ.SelectSingleElement(typeof(SI)) as SI;
                m_Sid = m_Si.Id;
                // Without a File element, the name stays null and the size stays 0.
                if (m_Si.File != null)
                {
                    m_FileSzie = m_Si.File.Size;
                    m_FileName = m_Si.File.Name;
                }
                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，实例化TransferFile，jid=" + jid.ToString() + "，nickname=" + nickname + "，receiveIQ=" + receiveIQ.ToString() + "，m_FileName=" + m_FileName + "，m_FileSzie=" + m_FileSzie, "文件传输调试.log");
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，接收到文件请求出错：　" + ex.Message.ToString(), "文件传输调试.log");
                return;
            }
        }

        //接受文件
        public void AcceptFile()
        {
            // Accepts only when the offer's form has exactly one field and that field lists the
            // bytestreams option. Otherwise nothing is sent. A duplicate option value makes
            // Dictionary.Add throw, and the outer catch logs it.
            try
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，回复发送方：同意接收文件", "文件传输调试.log");
                // Processes pending window messages on the calling thread before the reply is
                // built.
                Application.DoEvents();
                FeatureNeg fn = m_Si.FeatureNeg;
                if (fn != null)
                {
                    Data d = fn.Data;
                    if (d != null)
                    {
                        Field[] fields = d.GetFields();
                        if (fields.Length == 1)
                        {
                            Dictionary<string, string> protocolDic = new Dictionary<string, string>();
                            foreach (Option op in fields[0].GetOptions())
                            {
                                string value = op.GetValue();
                                protocolDic.Add(value, value);
                            }
                            if (protocolDic.ContainsKey("http://jabber.org/protocol/bytestreams"))
                            {
                                SIIq siIq = new SIIq();
                                // The reply reuses the offer's Id, so the sender's SendIQGrabber
                                // delivers it to SiIqResult.
                                siIq.Id = m_SiIq.Id;
                                siIq.To = m_SiIq.From;
                                siIq.Type = IqType.result;
                                siIq.SI.Id = m_Si.Id;
                                siIq.SI.FeatureNeg = new FeatureNeg();
                                Data da = new Data();
                                // A submit form with one value picks bytestreams, which
                                // SelectedByteStream on the sender looks for.
                                da.Type = XDataFormType.submit;
                                Field field = new Field();
                                field.Var = "stream-method";
                                field.AddValue("http://jabber.org/protocol/bytestreams");
                                da.AddField(field);
                                siIq.SI.FeatureNeg.Data = da;
                                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，回复IQ：" + siIq.ToString(), "文件传输调试.log");
                                AgsConnection.CurrentAgsConnection.Send(siIq);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，内部传输，接收方回复同意接收文件，出错：　" + ex.Message.ToString(), "文件传输调试.log");
                return;
            }


        }
        //拒绝接收
        public void RefuseFile()
        {
            try
            {
                // Answers the offer with a forbidden/cancel error carrying code 403. The generated
                // id is replaced by the offer's Id, so the sender's SiIqResult receives it and
                // takes its 403 branch.
                IQ refuse = new IQ();
                refuse.GenerateId();
                refuse.To = m_SiIq.From;
                refuse.Id = m_SiIq.Id;
                refuse.Type = IqType.error;
                refuse.Error = new Error(ErrorCondition.Forbidden);
                refuse.Error.Code = ErrorCode.Forbidden;
                refuse.Error.Type = ErrorType.cancel;

                AgsConnection.CurrentAgsConnection.Send(refuse);
                // Removes the peer's entry, just as the sender does when it receives this refusal.
                Util.DelVAFRuser(m_SiIq.From.ToString());
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "内部传输，接收方回复拒绝接收文件，出错：　" + ex.Message.ToString(), "文件传输.log");
                return;
            }


        }
        //文件传输   
        private void m_FaqXmppCon_OnIq(object sender, Node e)
        {
            // Every receiving instance sees every IQ on the connection, so the Sid check keeps
            // each bytestream IQ with its own transfer. A match runs HandleStreamHost on a new
            // thread, which keeps its blocking connection attempts off the thread that delivers
            // IQs.
            try
            {
                //真正开始接收文件在这个地方
                IQ iq = e as IQ;
                // Requires the query to be exactly a ByteStream, not a subclass of it.
                if (iq.Query != null && iq.Query.GetType() == typeof(ByteStream))
                {
                    ThreadStart threadStart = null;
                    Thread thread;
                    if ((ByteStream)iq.Query != null)
                    {
                        ByteStream bs = (ByteStream)iq.Query;
                        if (bs.Sid == this.m_Sid)
                        {
                            Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，回复同意接收文件后，发送方发来文件服务器的ip,port，e：" + e, "文件传输调试.log");
                            if (threadStart == null)
                                threadStart = delegate { HandleStreamHost(bs, iq); }; 
                            thread = new Thread(threadStart);
                            thread.Name = "LoopStreamHosts";
                            thread.Start();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，文件接收方收取ＩＱ出错：　" + ex.Message.ToString(), "文件传输调试.log");
                return;
            }
        }
        //接收到发送方的IQ之后,接收文件服务端ip和端口
        private void HandleStreamHost(ByteStream bs, IQ iq)
        {
            // Walks the hosts in the order the sender listed them and stops at the first one that
            // Util.CheckNetWork allows and that connects within 3000 ms. The StreamHostUsed reply
            // then tells the sender which path to use. One socket object, with its handlers
            // attached once, is reused for every attempt.
            try
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，启用线程准备接收数据，bs：" + bs.ToString(), "文件传输调试.log");
                if (bs != null)
                {
                    m_ProxySocks5Socket = new FaqJEP65Socket();
                    m_ProxySocks5Socket.OnConnect += new agsXMPP.ObjectHandler(s5Sock_OnConnect);
                    m_ProxySocks5Socket.OnReceive += new agsXMPP.net.BaseSocket.OnSocketDataHandler(s5Sock_OnReceive);
                    m_ProxySocks5Socket.OnDisconnect += new agsXMPP.ObjectHandler(s5Sock_OnDisconnect);
                    StreamHost[] sh = bs.GetStreamHosts();
                    // The sender's public IP from the custom "ip" attribute. It is passed to
                    // CheckNetWork together with each host.
                    string strip = iq.GetAttribute("ip");
                    if (sh.Length > 0)
                    {
                        bool hadSend = false;
                        foreach (StreamHost item in sh)
                        {
                            if (item.Host != null)
                            {
                                if (Util.CheckNetWork(item.Host, strip))
                                {
                                    try
                                    {
                                        Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，与" + item.Host + "建立文件通道", "文件传输调试.log");
                                        m_ProxySocks5Socket.Address = item.Host;
                                        m_ProxySocks5Socket.Port = item.Port;
                                        m_ProxySocks5Socket.Target = AgsConnection.CurrentAgsConnection.MyJid;
                                        m_ProxySocks5Socket.Initiator = m_FileJid;
                                        m_ProxySocks5Socket.SID = m_Sid;
                                        m_ProxySocks5Socket.ConnectTimeout = 3000;
                                        m_ProxySocks5Socket.SyncConnect();
                                        if (m_ProxySocks5Socket.Connected)
                                        {
                                            try
                                            {
                                                // A failure to send this reply is only logged. The
                                                // connection still counts as made, so no cancel IQ
                                                // follows.
                                                SendStreamHostUsedResponse(item, iq);
                                                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，传文件，与" + item.Host + "的Socket连接成功！，文件名：" + m_FileName, "文件传输调试.log");
                                            }
                                            catch
                                            {
                                                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，传文件：接收方连接上了服务器->" + item.Host + "," + strip + "，但返回给发送方失败　，文件名：" + m_FileName, "文件传输调试.log");
                                            }

                                            hadSend = true;
                                            break;
                                        }
                                        else
                                        {
                                            Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，传文件，与" + item.Host + "的Socket连接失败！，文件名：" + m_FileName, "文件传输调试.log");
                                            continue;
                                        }
                                    }
                                    catch
                                    {
                                        Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，传文件，接收方试图与服务器->" + item.Host + "," + strip + "建立连接失败　，文件名：" + m_FileName, "文件传输调试.log");
                                        continue;
                                    }
                                }
                                else
                                {
                                    Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，传文件，接收方检测到不能与IP：" + item.Host + ",(公网IP是" + strip + ")建立传文件通道，文件名：" + m_FileName, "文件传输调试.log");
                                }
                            }
                        }


                        // When no host connected, the sender receives a custom cancel IQ with the
                        // file name and Sid as child elements, and the local user receives a
                        // failure message.
                        if (!hadSend)
                        {
                            IQ errminor = new IQ();
                            errminor.GenerateId();
                            errminor.To = m_FileJid;
                            errminor.Type = IqType.set;
                            errminor.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.CS_TransferFileCancel.ToString());
                            errminor.Attributes.Add("CancelType", "SocketError");
                            Element element = new Element("fileName");
                            element.Value = m_FileName;
                            errminor.AddChild(element);
                            Element element1 = new Element("siId");
                            element1.Value = m_Sid;
                            errminor.AddChild(element1);
                            AgsConnection.CurrentAgsConnection.Send(errminor);
                            if (OnShowTransferFileInfo != null)
                            {
                                this.OnShowTransferFileInfo("系统提示：接收文件失败，请检查网络或防火墙设置．", m_FileJid.ToString());
                            }
                        }
                    }
                    else
                    {
                        // An empty host list is only logged; neither the sender nor the user is
                        // told.
                        Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，传文件，接收方收到的IP地址内容为空，文件名：" + m_FileName, "文件传输调试.log");

                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，文件接收方试图连接文件传输服务器出错：　" + ex.Message.ToString() + "，文件名：" + m_FileName, "文件传输调试.log");
                TransferErr(ExceptionType.Exception);
                return;
            }
        }

        private void SendStreamHostUsedResponse(StreamHost sh, IQ iq)
        {
            try
            {
                // The result reuses the id of the sender's bytestream IQ, so SendIQGrabber routes
                // it to SendStreamHostsResult. Only the chosen host's JID is sent back.
                ByteStreamIq bsIq = new ByteStreamIq(IqType.result, m_FileJid);
                bsIq.GenerateId();
                bsIq.Id = iq.Id;
                bsIq.Query.StreamHostUsed = new StreamHostUsed(sh.Jid);
                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，接收方与服务器已经建立了连接，把服务器地址返回给发送方，IQ:" + bsIq.ToString(), "文件传输调试.log");
                AgsConnection.CurrentAgsConnection.Send(bsIq);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]接收端，对发送方回复所连接的文件传输服务器出错：　" + ex.Message.ToString() + "，文件名：" + m_FileName, "文件传输调试.log");
                TransferErr(ExceptionType.Exception);
                return;
            }

        }

        //接收文件中
        private void s5Sock_OnConnect(object sender)
        {
            // FileMode.Create truncates any existing file at m_FilePath. If the file cannot be
            // opened, a message box is shown, m_ReceiveFileStream is not set, and later chunks are
            // not written; SaveDataToFile logs each failed write.
            try
            {

                m_StartDateTime = DateTime.Now;
                m_Lock = new object(); //锁对象，用于调用SaveDataToFile方法是线程同步
                m_ReceiveFileStream = new FileStream(m_FilePath, FileMode.Create);  //创建文件流对象
            }
            catch (Exception ex)
            {
                MessageBox.Show("文件正在使用中，无法进行覆盖操作！", "提示");
                Util.WriterLog(DateTime.Now.ToString() + "接收方连接文件传输服务器成功，生成接收文件流出错：　" + ex.Message.ToString() + "，文件名：" + m_FileName, "userinfo.log");
                return;
            }
        }
        private void s5Sock_OnDisconnect(object sender)
        {
        }
        /// <summary>
        /// BeginInvoke followed at once by EndInvoke runs SaveDataToFile on a thread-pool thread
        /// but waits for it. As a result, chunks are written one at a time in the order they
        /// arrive.
        /// </summary>
        private void s5Sock_OnReceive(object sender, byte[] data, int count)
        {
            try
            {
                AsynchronousSaveFile save = new AsynchronousSaveFile(SaveDataToFile);
                IAsyncResult r = save.BeginInvoke(data, count, null, null);
                save.EndInvoke(r);
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "处理接收到的文件数据，出错：　" + ex.Message.ToString(), "userinfo.log");
                return;
            }
        }
        private void SaveDataToFile(byte[] fData, int fSize)
        {
            try
            {
                // The lock covers the write, the running count and the completion check together.
                lock (m_Lock)  //线程同步
                {
                    m_ReceiveFileStream.Write(fData, 0, fSize);

                    m_BytesTransmitted += fSize;
                    if (On_UpdateProcess != null)
                        On_UpdateProcess(m_BytesTransmitted, m_StartDateTime);
                    // Completion needs an exact match. Example: an announced 2500 bytes arriving
                    // as 1460 and then 1040 reaches exactly 2500 and calls TFOver.
                    if (m_BytesTransmitted == m_FileSzie)
                    {

                        TFOver();//文件传输完毕的处理
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "保存接收到的文件数据，出错：　" + ex.Message.ToString(), "userinfo.log");
                return;
            }
        }
        //文件传输完毕
        private void TFOver()
        {
            // The received file is closed before On_TransferOver is raised, so subscribers get a
            // complete, closed file. The socket stays open until Dispose.
            try
            {
                if (m_ReceiveFileStream != null)
                {
                    m_ReceiveFileStream.Close();
                    m_ReceiveFileStream.Dispose();
                }
                if (On_TransferOver != null)
                {
                    On_TransferOver(m_FileJid, m_FileNickName, m_Sid, m_FileSzie, m_FilePath, m_FileName, TransferType.RevertFile);
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "接收方断开与文件传输服务器的连接，处理接收事务，出错：　" + ex.Message.ToString(), "userinfo.log");
                return;
            }
        }
        #endregion

        #region 公共方法
        //发送方是否选择bytestream
        private bool SelectedByteStream(FeatureNeg fn)
        {
            // Returns true as soon as any stream-method field holds the bytestreams value. A null
            // negotiation, a null form or no such field gives false, and SiIqResult then sends
            // nothing.
            if (fn != null)
            {
                Data d = fn.Data;
                if (d != null)
                {
                    foreach (Field f in d.GetFields())
                    {
                        if (f != null && f.Var == "stream-method")
                        {
                            if (f.GetValue() == "http://jabber.org/protocol/bytestreams")
                                return true;
                        }
                    }
                }
            }
            return false;
        }
        //恢复原文件属性
        public void SetAttributes()
        {
            // Clearing the flag makes a second call do nothing.
            if (m_FileIsReadOnly)//原来是只读的恢复原来的属性
            {
                System.IO.File.SetAttributes(m_FilePath, m_FattrbFileAttributes);
                m_FileIsReadOnly = false;
            }
        }
        //传输过程出错
        private void TransferErr(ExceptionType exceptType)
        {
            // Without a subscriber, errors appear only in the logs.
            if (OnTransferException != null)
            {
                if (m_IsSender)
                    OnTransferException(m_Sid, TransferType.SendFile, exceptType);
                else
                    OnTransferException(m_Sid, TransferType.RevertFile, exceptType);
            }
        }
        #endregion
        #region Dispose
        public void Dispose()
        {
            // Dispose(true) releases sockets, streams and the IQ hook once, and SuppressFinalize
            // then skips the finalizer.
            Dispose(true);//释放
            GC.SuppressFinalize(this);//终止资源释放方法
        }
        private void DisposeObject()
        {
            try
            {
                // Only connected sockets are disconnected. Both file streams are closed whenever
                // they are non-null, which FileStream allows even if they were already closed.
                if (m_P2pSocks5Socket != null)
                {
                    if (m_P2pSocks5Socket.Connected)
                    {
                        m_P2pSocks5Socket.Disconnect();
                    }
                }
                if (m_ProxySocks5Socket != null)
                {
                    if (m_ProxySocks5Socket.Connected)
                    {
                        m_ProxySocks5Socket.Disconnect();
                    }
                }
                if (m_ReceiveFileStream != null)
                {
                    m_ReceiveFileStream.Close();
                    m_ReceiveFileStream.Dispose();
                }
                if (m_SendFileStream != null)
                {
                    m_SendFileStream.Close();
                    m_SendFileStream.Dispose();
                }
                // Removing a new IqHandler works because delegates compare by target and method.
                // This detaches the instance from the shared connection so it stops receiving IQs.
                if (!m_IsSender)
                    AgsConnection.CurrentAgsConnection.XmppCon.OnIq -= new IqHandler(m_FaqXmppCon_OnIq);
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "释放文件传输对象及相关资源时，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }


        /// <summary>
        /// m_Disposed makes repeated calls do nothing. Resources are released only on the first
        /// call with disposing true. A call from the finalizer passes false and touches no managed
        /// objects, which may already have been finalized.
        /// </summary>
        private void Dispose(bool disposing)//释放
        {
            if (!m_Disposed)//没有释放
            {
                if (disposing)
                {
                    DisposeObject();//释真正相关资源
                }
            }
            m_Disposed = true;
        }

        ~TransferFile()
        {
            Dispose(false);//终结器调用
        }

        #endregion

        #region deletegate
        /// <summary>
        /// Tells On_InFileTransferRequestClick subscribers whether the receiver accepted or refused
        /// the offer.
        /// </summary>
        public enum InOprationType
        {
            AcceptFile = 1,
            RefuseFile = 2
        }

        /// <summary>
        /// fileid receives the transfer's Sid, and fileSize receives the announced size.
        /// </summary>
        public delegate void InFileTransferRequestClick(Jid jId, string nickName, string fileName, InOprationType oIndex, long fileSize, string fileid);
        /// <summary>
        /// size is the running byte total so far, not the size of the last chunk.
        /// </summary>
        public delegate void UpdateProcess(long size, DateTime startTime);

        /// <summary>
        /// RevertFile marks the receiving side and SendFile the sending side, in both
        /// On_TransferOver and OnTransferException.
        /// </summary>
        public enum TransferType
        {
            RevertFile = 1,
            SendFile = 2
        }
        /// <summary>
        /// SocketClosed is reported when SendFile cannot start a send. Exception covers failures
        /// while setting up stream hosts or answering about them.
        /// </summary>
        public enum ExceptionType
        {
            TransferHost = 1,
            SocketClosed = 2,
            Exception = 3
        }
        //文件传输完毕ＰＲｏｃｅｓｓ
        public delegate void TransferOver(Jid jId, string nickName, string fileid, long fileSize, string filePath, string fileName, TransferType tindex);
        //传输出错
        public delegate void TransferException(string fileID, TransferType tranType, ExceptionType exceptType);
        //异步线程保存数据
        private delegate void AsynchronousSaveFile(byte[] fileData, int fileSize);

        /// <summary>
        /// msg is a ready-to-show text, and jid is the peer's JID as a string.
        /// </summary>
        public delegate void ShowTransferFileInfo(string msg, string jid);
        #endregion
    }
}
