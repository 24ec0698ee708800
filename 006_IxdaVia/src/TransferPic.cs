/*
 * Runs one screenshot file transfer over an XMPP connection, as the sender or the receiver
 * depending on which constructor built the object. On the sender side, SendPic sends an SI
 * file-transfer offer. If the reply picks the bytestreams method, SendStreamHosts offers every
 * local address on port 1000 plus a proxy on port 7777 and starts listening. SendStreamHostsResult
 * then either streams straight away or connects to and activates the proxy, and SendFile pumps the
 * file out in 1024-byte chunks. On the receiver side, the IQ constructor hooks OnIq and reads the
 * offer, and ReceivePic accepts it. faqCon_OnIq hands each matching streamhost list to a thread
 * that connects, then the socket handlers create the file, append data and, on disconnect, raise
 * OnReceiveImageOk if the byte count matches. Both roles share _sid, _fileName, _fileLength and
 * _bytesTransmitted, and each instance serves one transfer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using agsXMPP;
using agsXMPP.Collections;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.x.data;
using agsXMPP.protocol.client;
using agsXMPP.protocol.extensions.si;
using agsXMPP.protocol.extensions.bytestreams;
using agsXMPP.protocol.extensions.filetransfer;
using agsXMPP.protocol.extensions.featureneg;
using Model;

namespace IxdaVia
{
    /// <summary>
    /// 截图发送,
    /// </summary>
    public class TransferPic
    {
        #region 委托，事件
        /// <summary>
        /// 接收截图完成事件，发送方发过来的图片接收完成后，触发此事件
        /// </summary>
        public event ReceiveImageOk OnReceiveImageOk;
        /// <summary>
        /// 委托，接收文件完成事件
        /// </summary>
        /// <param name="fileName">发送方发过来的图片名称</param>
        /// <param name="jid">发送人的jid</param>
        public delegate void ReceiveImageOk(string fileName, string jid);
        #endregion

        #region 变量，属性，常量
        /// <summary>
        /// Evaluated when either constructor runs, so AgsConnection.CurrentAgsConnection must
        /// already exist. The pieces are joined as given, with no separator added between AppPath
        /// and the user name. The sender reads the picture from this folder and the receiver writes
        /// into it.
        /// </summary>
        private string _picSavePath = string.Concat(Util.AppPath, AgsConnection.CurrentAgsConnection.UserName, "\\cutPic\\");

        //保存sid，约定发送的指纹，在文件传送过程中保持不变。
        private string _sid;
        
        //要发送的文件名
        private string _fileName;        
        
        /// <summary>
        /// 发送此文件的用户全jid
        /// </summary>
        private Jid _fileFromFullJid;
        /// <summary>
        /// 默认发送给对方的用户全jid，全jid就找到相应的服务（resources）
        /// </summary>
        private Jid _fileToFullJid;

        //接收方连接文件传输服务器的连接
        private FaqJEP65Socket _proxySocks5Socket;
        //发送方传送文件数据的连接
        private FaqJEP65Socket _p2pSocks5Socket;

        /// <summary>
        /// Set in both constructors to "proxy." followed by the server name, so a server named S
        /// gives "proxy.S". It is used both as the proxy's JID and as its host name, always with
        /// port 7777.
        /// </summary>
        private string PROXY = "";
        /// <summary>
        /// On the sender this comes from the file size on disk; on the receiver it comes from the
        /// SI offer. m_s5Sock_OnDisconnect compares it with _bytesTransmitted to decide whether the
        /// transfer finished.
        /// </summary>
        private long _fileLength;
        //实际接受或发送的数据长度，可作为发送或接收文件时的进度条百分比
        private long _bytesTransmitted;

        //接收文件流
        private FileStream _receiveFileStream;
        //发送文件流
        private FileStream _sendFileStream;

        /// <summary>
        /// _si and _siIq are filled only by the receiver constructor, and ReceivePic and
        /// m_s5Sock_OnDisconnect read them, so those members are meant for receiver instances.
        /// </summary>
        private SI _si;        //si包
        private IQ _siIq;      //IQ包
        #endregion

        #region  发送截图：：：：构造
        /// <summary>
        /// 发送截图：：：：构造
        /// </summary>
        /// <param name="fileToFullJid">接收方的全JID</param>
        /// <param name="fileName">要发送的文件名</param>
        public TransferPic(Jid fileToFullJid, string fileName)

        {
            // The sender constructor does not hook OnIq; its side of the exchange is driven
            // entirely by the grabber callbacks registered in SendPic, SendStreamHosts and
            // ActivateBytestream.
            _fileName = fileName;
            _fileToFullJid = fileToFullJid;
            PROXY = "proxy." + AgsConnection.CurrentAgsConnection.Server;
        }
        #endregion

        #region 接收方构造
        /// <summary>
        /// 接收此文件的构造
        /// </summary>
        /// <param name="receiveFileIq">发送者传过来的IQ包,包括发送者的信息、SI包等</param>
        public TransferPic(IQ receiveFileIq)
        {
            #region try
            // Any exception here, for example an IQ with no SI element making _si.Id throw, is
            // only logged. The caller still gets an object, and the OnIq hook added before the
            // failure stays in place.
            try
            {
                PROXY = "proxy." + AgsConnection.CurrentAgsConnection.Server;
                //挂勾IQ事件，用于接收发送方发来的文件传输服务器信息
                AgsConnection.CurrentAgsConnection.XmppCon.OnIq += new IqHandler(faqCon_OnIq);
              
                // The offer IQ is kept so that ReceivePic can answer with the same id and address,
                // and so that OnReceiveImageOk can report the sender.
                _siIq = receiveFileIq;
                //得到发送方有关文件的SI包
                this._si = receiveFileIq.SelectSingleElement(typeof(SI)) as SI;
                //得到sid，将来发送或接收文件实际数据时校验；
                this._sid = _si.Id;

                // This full JID becomes the Initiator of the receiving SOCKS5 socket and the
                // recipient of the streamhost-used reply, so it must match the sender's MyJid
                // exactly, resource included.
                this._fileFromFullJid = receiveFileIq.From;

                //得到文件名、大小，可以用于界面显示
                if (_si.File != null)
                {
                    // When the offer carries no file element, the name stays null and the length
                    // stays 0.
                    this._fileLength = _si.File.Size;
                    this._fileName = _si.File.Name;
                }
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "传送截图，接收到文件请求，出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }
        #endregion
    
        #region 发送方发送截图：：：：发送方初始化传送
        /// <summary>
        /// 发送方发送截图：：：：发送方初始化传送
        /// </summary>
        public void SendPic()
        {
            #region try  发送SI包
            // First step on the sender side: build and send the offer, and leave everything else
            // to OnSendPicResult when the reply arrives.
            try
            {
                //发送方需要发送的si包，也即开始传送一个文件请求；
                SIIq siIq = new SIIq();
                // The recipient must be a full JID, because the reply and later streamhost IQs are
                // matched on full JIDs.
                siIq.To = _fileToFullJid;
                siIq.Type = IqType.set;
                //用于接收方识别这是一个发送截图请求
                siIq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.SendPic.ToString());

                //文件信息
                agsXMPP.protocol.extensions.filetransfer.File file;
                // The file must already be in _picSavePath. If it is missing, reading Length
                // throws, the catch below logs it, and no offer is sent.
                FileInfo finfo = new FileInfo(_picSavePath + _fileName);
                _fileLength = finfo.Length;
                file = new agsXMPP.protocol.extensions.filetransfer.File(_fileName, _fileLength);
                file.Range = new Range();

                //传送方式，点对点字节流
                FeatureNeg featureNeg = new FeatureNeg();
                // A single-choice form whose only field, "stream-method", offers only the
                // bytestreams namespace. ReceivePic on the other side and SelectedByteStream here
                // look for exactly this field and value.
                Data data = new Data(XDataFormType.form);
                Field field = new Field(FieldType.List_Single);
                field.Var = "stream-method";
                field.AddOption().SetValue("http://jabber.org/protocol/bytestreams");
                data.AddField(field);
                featureNeg.Data = data;

                //复制si包的各种信息
                siIq.SI.File = file;
                siIq.SI.FeatureNeg = featureNeg;
                // Standard SI file-transfer profile namespace, which tells the receiving client
                // this is a file offer.
                siIq.SI.Profile = "http://jabber.org/protocol/si/profile/file-transfer";

                //指纹，后面传送文件时对应标识来源
                _sid = System.Guid.NewGuid().ToString();
                // A new GUID is made on each call. Every later streamhost, activate and SOCKS5
                // exchange carries it, and the receiver's faqCon_OnIq ignores bytestream IQs whose
                // sid differs.
                siIq.SI.Id = _sid;

                //向接收者发送请求
                //以Grabber模式发送(带事件)
                AgsConnection.CurrentAgsConnection.SendIQGrabber(siIq, new IqCB(OnSendPicResult), null);
                
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "发送截图,给接收方发送文件的相关信息请求出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }

        /// <summary>
        /// 发送方发送截图：：：：发送方得到反馈后，确定是否继续
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="iq"></param>
        /// <param name="data"></param>
        //发送请求回应处理
        private void OnSendPicResult(object sender, IQ iq, object data)
        {
            #region try
            // Grabber callback for the offer. Only a result containing an SI whose feature
            // negotiation chose bytestreams moves the transfer on; any other reply ends it here
            // without further messages.
            try
            {
                //若接收方同意接收文件
                if (iq.Type == IqType.result)
                {                    
                    // The receiver's answer built in ReceivePic carries the chosen method inside
                    // its SI element, so without an SI nothing more is done.
                    SI rsi = iq.SelectSingleElement(typeof(SI)) as SI;
                    if (rsi != null)
                    {
                        //得到接收方反馈的支持方式
                        FeatureNeg fn = rsi.FeatureNeg;
                        //若接收方支持点到点传输，就继续传送
                        if (SelectedByteStream(fn))
                        {
                            /*
                             * 发送文件准备完成，把文件服务器的IP，port通知接收方，接收方到这些文件服务器上建立连接
                             */
                            SendStreamHosts();
                        }
                    }                    
                }
                    //若对方不同意接收文件，反馈一些原因。
                else if (iq.Type == IqType.error)
                {
                    agsXMPP.protocol.client.Error er = iq.Error;
                    if (er != null)
                    {
                        ErrorCode errorcode = er.Code;
                    }
                }                
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "传送截图,发送方处理收到接收方的文件请求回复信息，出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }

        /// <summary>
        /// 发送方发送截图：：：：告诉接收方这里已经进备好，这里是告诉接收方一些参数信息，包括文件服务器信息，也包括通讯指纹sid等。
        /// </summary>
        private void SendStreamHosts()
        {
            #region try 先给接受方发送xml包，告诉对方可以从哪里接收文件
            // Two inner try blocks keep the steps independent. A failure while collecting
            // addresses does not stop the listener from starting, and the IQ is sent in either
            // case, possibly with fewer hosts.
            try
            {
                ByteStreamIq bsIq = new ByteStreamIq();
                #region try  发送文件服务器信息
                try
                {
                    bsIq.To = _fileToFullJid;
                    bsIq.Type = IqType.set;
                    //指纹，表示发送方本次传输的身份，识别号                
                    bsIq.Query.Sid = _sid;
                    //为了校验对方给我们的Ip在不在一个网络内，要把发送方自己IP放在那里比较
                    if (Util.RemoteIP.Equals(""))
                    {
                        // The public address is looked up only on the first transfer, while
                        // Util.RemoteIP is still empty; later transfers reuse the cached value.
                        Util.RemoteIP = Util.GetRemoteIp();
                    }
                    // Non-standard "ip" attribute. HandleStreamHost reads it back and passes it to
                    // Util.CheckNetWork together with each offered host.
                    bsIq.Attributes.Add("ip", Util.RemoteIP);
                    //发送方自己，就是把发送方自己放在服务器列表里，说明发送方自己就可以作为服务器
                    string hostName = Dns.GetHostName();
                    IPHostEntry localhost = Dns.GetHostEntry(hostName);
                    //让本机所有IP都加入到服务器的地址中，只需要有个别IP和接收文件的IP能到一个网络中就可以了（全jid）
                    for (int i = 0; i < localhost.AddressList.Length; i++)
                    {
                        Console.WriteLine("IP address: {0}", localhost.AddressList[i].ToString());
                        // Every address DNS returns for this machine is offered under this
                        // client's own full JID with port 1000, matching the Listen(1000) below.
                        // The proxy entry added next is the fallback.
                        bsIq.Query.AddStreamHost(AgsConnection.CurrentAgsConnection.MyJid, localhost.AddressList[i].ToString(), 1000);
                    }
                    //添加代理到服务器列表
                    bsIq.Query.AddStreamHost(new Jid(PROXY), PROXY, 7777);

                }
                #endregion
                #region catch
                catch (System.Exception error)
                {
                    Util.WriterLog(System.DateTime.Now.ToString() + "传截图，把IP，PORT封装发给接收方出错：" + error.Message.ToString(), "userinfo.log");
                }
                #endregion
                #region try 启动监听端口1000
                try
                {
                    //启动一个socket监听，等待接收方连接
                    _p2pSocks5Socket = new FaqJEP65Socket();
                    // The sender is Initiator and the recipient is Target, with the shared sid.
                    // The receiver sets the same three values on its socket, so both ends present
                    // matching identities.
                    _p2pSocks5Socket.Initiator = AgsConnection.CurrentAgsConnection.MyJid;
                    _p2pSocks5Socket.Target = _fileToFullJid;
                    _p2pSocks5Socket.SID = _sid;
                    _p2pSocks5Socket.OnConnect += new ObjectHandler(_socket_OnConnect);
                    _p2pSocks5Socket.OnDisconnect += new ObjectHandler(_socket_OnDisconnect);
                    // Listening starts before the streamhost IQ is sent, so the listener is
                    // already waiting by the time the receiver picks a local address.
                    _p2pSocks5Socket.Listen(1000);

                }
                #endregion
                #region catch
                catch (System.Exception error)
                {
                    Util.WriterLog(System.DateTime.Now.ToString() + "传截图，启动本地贞听端口出错：" + error.Message.ToString(), "userinfo.log");
                }
                #endregion
                //以Grabber模式发送(带事件)
                AgsConnection.CurrentAgsConnection.SendIQGrabber(bsIq, new IqCB(SendStreamHostsResult), null);
                
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "传送截图,把文件服务器ip,port告诉接收方，出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }

        private void _socket_OnDisconnect(object sender)
        {
        }

        private void _socket_OnConnect(object sender)
        {
        }
        
        /// <summary>
        /// 发送方发送截图：：：：发送方得到接收方的应答：可以开始连接传送文件了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="iq"></param>
        /// <param name="data"></param>
        private void SendStreamHostsResult(object sender, IQ iq, object data)
        {
            #region try 发送方跟接收方所选的文件传输服务器进行连接
            // Reacts to the receiver's streamhost-used reply. Which branch runs depends only on
            // the JID the receiver reports back.
            try
            {
                if (iq.Type == IqType.result)
                {
                    ByteStream bs = iq.Query as ByteStream;
                    if (bs != null)
                    {
                        //接收方所连接的服务器
                        Jid used = bs.StreamHostUsed.Jid;
                        // FullJidComparer includes the resource. MyJid was put on every local host
                        // entry, so a match means the receiver reached the port 1000 listener and
                        // data can be sent right away.
                        if (used != null && used.Equals(AgsConnection.CurrentAgsConnection.MyJid, new FullJidComparer()))
                        {
                            #region 若对方用的是发送方自己的服务器，就直接发送
                            try
                            {
                                // Passing null makes SendFile open the file and start the send
                                // chain.
                                SendFile(null);
                            }
                            catch
                            {
                            }
                            #endregion
                        }
                        #region 若对方用的是代理服务器，发送方也连接代理，激活后发送
                        // This is a separate check, not an else branch; a single JID cannot match
                        // both this client and the proxy, so at most one of the two runs.
                        if (used != null && used.Equals(new Jid(PROXY), new FullJidComparer()))
                        {
                            if (_p2pSocks5Socket != null)
                            {
                                // The listening socket is dropped before the field is replaced by
                                // the proxy connection; any error while closing it is ignored.
                                try { _p2pSocks5Socket.Disconnect(); }
                                catch { }
                            }
                            // Connects synchronously to the proxy on 7777, waiting up to 5000 ms.
                            // It uses the same Initiator, Target and SID as the receiver, so the
                            // proxy can pair the two connections.
                            _p2pSocks5Socket = new FaqJEP65Socket();
                            _p2pSocks5Socket.Address = PROXY;
                            _p2pSocks5Socket.Port = 7777;
                            _p2pSocks5Socket.Target = _fileToFullJid;
                            _p2pSocks5Socket.Initiator = AgsConnection.CurrentAgsConnection.MyJid;
                            _p2pSocks5Socket.SID = _sid;
                            _p2pSocks5Socket.ConnectTimeout = 5000;
                            _p2pSocks5Socket.SyncConnect();

                            // Only a connected socket leads to activation. If the connection
                            // fails, nothing more is sent and the transfer stops silently.
                            if (_p2pSocks5Socket.Connected)
                                ActivateBytestream(new Jid(PROXY));
                        }
                        #endregion
                    }
                }
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "传送截图,把文件服务器ip,port告诉接收方，对方回复，出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }

        /// <summary>
        /// Asks the proxy, in an IQ set, to start relaying the stream identified by _sid toward the
        /// receiver's full JID. Data is sent only after the proxy confirms.
        /// </summary>
        private void ActivateBytestream(Jid streamHost)
        {
            #region try
            try
            {
                ByteStreamIq byteStreamIq = new ByteStreamIq();
                byteStreamIq.To = streamHost;
                byteStreamIq.Type = IqType.set;
                byteStreamIq.Query.Sid = _sid;
                byteStreamIq.Query.Activate = new Activate(_fileToFullJid);

                //Grabber模式
                AgsConnection.CurrentAgsConnection.SendIQGrabber(byteStreamIq, new IqCB(ActivateBytestreamResult), null);
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "传送截图,如果是用代理，询问服务器是否可以开始发送文件，出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }

        /// <summary>
        /// Only a result reply starts sending; error replies from the proxy are dropped without a
        /// log entry.
        /// </summary>
        private void ActivateBytestreamResult(object sender, IQ iq, object dat)
        {
            #region try
            if (iq.Type == IqType.result)
            {
                try
                {
                    SendFile(null);

                }
                catch (System.Exception error)
                {
                    Util.WriterLog(System.DateTime.Now.ToString() + "传送截图,用代理发送文件实际数据时，出错：　" + error.Message.ToString(), "userinfo.log");
                }
            }
            #endregion
        }

        #endregion

        #region SendFile() 发送方发送截图：：：发送文件
        /// <summary>
        /// 发送方发送截图：：：发送文件
        /// </summary>
        /// <param name="ar"></param>
        private void SendFile(IAsyncResult ar)
        {
            #region try
            // Send loop built on its own callback. The first call (ar null) opens the file. Each
            // BeginSend passes the FileStream as state and this method as callback, so each
            // completion reads and sends the next chunk. For a 2500-byte file, sends of 1024, 1024
            // and 452 bytes follow, then a read returns 0 and the stream and socket are closed.
            try
            {
                //bufferSize
                byte[] data = new byte[1024];

                if (ar == null)
                {
                    _sendFileStream = new FileStream(_picSavePath + _fileName, FileMode.Open);
                }
                else
                {
                    try
                    {
                        if (_p2pSocks5Socket.Socket.Connected)
                            _p2pSocks5Socket.Socket.EndReceive(ar);
                    }
                    catch { }
                    // On callbacks the stream is taken from the async state rather than reopened,
                    // so the read position carries over between chunks.
                    _sendFileStream = ar.AsyncState as FileStream;

                }

                int bytesRead = 0;
                try
                {
                    // A read error is swallowed and leaves bytesRead at 0. That leads into the
                    // closing branch below, exactly as if the end of the file had been reached.
                    bytesRead = _sendFileStream.Read(data, 0, 1024);
                }
                catch { }

                // On the sender this counts bytes read from the file and handed to the socket, not
                // bytes confirmed by the receiver.
                _bytesTransmitted += bytesRead;

                if (bytesRead > 0)
                {
                    try
                    {
                        // data is a fresh array on each call, so the next read cannot overwrite a
                        // buffer that is still being sent.
                        _p2pSocks5Socket.Socket.BeginSend(data, 0, bytesRead, SocketFlags.None, new AsyncCallback(SendFile), _sendFileStream);
                    }
                    catch { }
                }
                else
                {
                    // Closing the socket after the last chunk is what fires m_s5Sock_OnDisconnect
                    // on the receiving side, where completion is judged.
                    _sendFileStream.Close();
                    _sendFileStream.Dispose();

                    if (_p2pSocks5Socket != null && _p2pSocks5Socket.Connected)
                        _p2pSocks5Socket.Disconnect();

                }
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "传送截图,发送文件过程出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }
        #endregion

        #region 自定义函数：文件大小的显示值
        /// <summary>
        /// 返回文件大小的自定义函数
        /// </summary>
        /// <param name="lBytes"></param>
        /// <returns>用于界面的显示的文件大小</returns>
        public string HRSize(long lBytes)
        {
            // Turns a byte count into display text. Up to and including 1024 bytes it prints a
            // whole number of Bytes; below 1048576 it prints KB; above that it prints MB, with one
            // decimal in the current culture. For example, 1024 gives "1024 Bytes", 1536 gives
            // "1.5 KB" and 3145728 gives "3.0 MB".
            System.Text.StringBuilder sTmp = new System.Text.StringBuilder();
            string sSize = "Bytes";
            float fSize = 0;
            if (lBytes > 1024)
            {
                if (lBytes < 1048576)
                {
                    sSize = "KB";
                    fSize = System.Convert.ToSingle(lBytes) / 1024;
                }
                else
                {
                    sSize = "MB";
                    fSize = System.Convert.ToSingle(lBytes) / 1048576;
                }
                sTmp.AppendFormat("{0:0.0} {1}", fSize, sSize);
            }
            else
            {
                fSize = System.Convert.ToSingle(lBytes);
                sTmp.AppendFormat("{0:0} {1}", fSize, sSize);
            }

            return sTmp.ToString();
        }
        #endregion

        #region SelectedByteStream(FeatureNeg fn ) 判断是否使用点到点模式
        /// <summary>
        /// 判断feactrues是否使用的是点到点模式
        /// </summary>
        /// <param name="fn"></param>
        /// <returns></returns>
        private bool SelectedByteStream(FeatureNeg fn)
        {
            // Returns true at the first field named "stream-method" whose value is the bytestreams
            // namespace. A null FeatureNeg, null Data or no such field all give false.
            if (fn != null)
            {
                Data data = fn.Data;
                if (data != null)
                {
                    foreach (Field field in data.GetFields())
                    {
                        if (field != null && field.Var == "stream-method" && field.GetValue() == "http://jabber.org/protocol/bytestreams")
                            return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region HRFileSize(long lBytes)自定义函数，用于返回文件大小
        /// <summary>
        /// 自定义函数，用于返回文件大小(MB)
        /// </summary>
        /// <param name="lBytes"></param>
        /// <returns></returns>
        public int HRFileSize(long lBytes)
        {
            // Converts bytes to whole megabytes by truncation. For example, 1572864 bytes is 1.5
            // MB and returns 1, and anything under 1048576 bytes returns 0.
            System.Text.StringBuilder sTmp = new System.Text.StringBuilder();
            float fTmp = 0;
            fTmp = System.Convert.ToSingle(lBytes) / (1048576);

            return (int)fTmp;
        }
        #endregion

        #region ReceivePic() 接收方对请求进行回应
        /// <summary>
        /// 接收方对请求进行回应
        /// </summary>
        public void ReceivePic()
        {
            #region try
            // Receiver's acceptance, called after construction. It replies only when the offer's
            // form has exactly one field whose options include bytestreams; in every other case no
            // reply is sent and the sender never proceeds.
            try
            {
                //得到发送方支持的传输方式，目前使用的是点到点
                FeatureNeg fn = _si.FeatureNeg;
                if (fn != null)
                {
                    Data data = fn.Data;
                    if (data != null)
                    {
                        Field[] field = data.GetFields();
                        if (field.Length == 1)
                        {
                            //获取对方所支持的传输方式
                            Dictionary<string, string> dictionary = new Dictionary<string, string>();
                            foreach (Option op in field[0].GetOptions())
                            {
                                string k = op.GetValue();
                                // Dictionary.Add throws on a repeated option value. The outer
                                // catch then logs the error and no acceptance is sent.
                                dictionary.Add(k, k);
                            }
                            //若对方支持字节流传输
                            if (dictionary.ContainsKey("http://jabber.org/protocol/bytestreams"))
                            {
                                SIIq res = new SIIq();
                                // Reusing the offer's id and replying to its sender is what lets
                                // the sender's grabber route this result to OnSendPicResult.
                                res.Id = _siIq.Id;
                                res.To = _siIq.From;
                                res.Type = IqType.result;

                                res.SI.Id = _si.Id;
                                res.SI.FeatureNeg = new FeatureNeg();
                                Data edata = new Data();
                                // A submitted form carrying the single chosen value, which is the
                                // shape SelectedByteStream checks on the sender side.
                                edata.Type = XDataFormType.submit;
                                Field myfield = new Field();
                                myfield.Var = "stream-method";
                                myfield.AddValue("http://jabber.org/protocol/bytestreams");
                                //反馈一个确认的ＩＱ，证明本客户端可以接收文件
                                edata.AddField(myfield);
                                res.SI.FeatureNeg.Data = edata;
                                AgsConnection.CurrentAgsConnection.Send(res);
                            }
                        }
                    }
                }
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "传送截图，接收到文件请求，回应发送方，出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }
        #endregion

        #region 处理接收到ＩＱ的命令
        /// <summary>
        /// 处理接收到ＩＱ的命令，处理本次传输的字节流查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void faqCon_OnIq(object sender, agsXMPP.Xml.Dom.Node e)
        {
            #region try
            // Called for every IQ on the connection while this receiver is hooked. Only bytestream
            // queries whose sid equals this transfer's _sid are handled, so several receiver
            // instances can be hooked at once without mixing transfers.
            try
            {
                IQ iq = e as IQ;
                #region 如果查询包是文件传输查询
                if (iq.Query != null && iq.Query.GetType() == typeof(ByteStream))
                {
                    // th is a fresh local here, so every matching IQ starts its own thread. The
                    // connection attempts in HandleStreamHost, each waiting up to 5000 ms, run
                    // there instead of inside the IQ handler.
                    ThreadStart th = null;
                    ByteStream bs = iq.Query as ByteStream;
                    if (bs.Sid == _sid)
                    {
                        if (th == null)
                            th = new ThreadStart(() => HandleStreamHost(bs, iq));

                        new Thread(th) { Name = "LoopStreamHosts" }.Start();
                    }
                }
                #endregion
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "发送截图，文件接收方收取ＩＱ出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }
        #endregion

        #region 处理可以接收文件的服务器
        /// <summary>
        /// 接收文件的客户端试图处理不同的可以接收文件的服务器
        /// </summary>
        /// <param name="bs"></param>
        /// <param name="iq"></param>
        private void HandleStreamHost(ByteStream bs, IQ iq)
        {
            #region try
            // One socket object is reused for every candidate. Hosts are tried in the order the
            // sender listed them (its local addresses first, then the proxy), and the loop stops
            // at the first successful connection.
            try
            {
                if (bs != null)
                {
                    _proxySocks5Socket = new FaqJEP65Socket();
                    _proxySocks5Socket.OnConnect += new ObjectHandler(m_s5Sock_OnConnect);
                    _proxySocks5Socket.OnReceive += new agsXMPP.net.BaseSocket.OnSocketDataHandler(m_s5Sock_OnReceive);
                    _proxySocks5Socket.OnDisconnect += new ObjectHandler(m_s5Sock_OnDisconnect);

                    //所有可以接收文件的文件服务器列表
                    StreamHost[] shA = bs.GetStreamHosts();
                    //发出请求的申请者的ＩＰ
                    string ip = iq.GetAttribute("ip");
                    #region foreach 逐一尝试这些服务器是否可以连接
                    foreach (StreamHost sh in shA)
                    {
                        if (sh.Host != null)
                        {
                            //判断ip段是否在一个局域网内
                            if (Util.CheckNetWork(sh.Host, ip))
                            {
                                #region try 尝试连接
                                try
                                {
                                    _proxySocks5Socket.Address = sh.Host;
                                    _proxySocks5Socket.Port = sh.Port;
                                    // Mirrors the sender's socket: this client is Target and the
                                    // offer's sender is Initiator, with the shared sid.
                                    _proxySocks5Socket.Target = AgsConnection.CurrentAgsConnection.MyJid;
                                    _proxySocks5Socket.Initiator = _fileFromFullJid;
                                    _proxySocks5Socket.SID = _sid;
                                    _proxySocks5Socket.ConnectTimeout =5000;
                                    _proxySocks5Socket.SyncConnect();
                                    // If no host connects, no streamhost-used reply is sent, so
                                    // the sender's grabber for the streamhost IQ never gets its
                                    // result and no data flows.
                                    if (_proxySocks5Socket.Connected)
                                    {
                                        //告诉发送方所连接的服务器
                                        SendStreamHostUsedResponse(sh, iq);
                                        break;
                                    }
                                }
                                #endregion
                                #region catch
                                catch
                                {
                                    Util.WriterLog(System.DateTime.Now + "传截图，IP：" + sh.Host + "," + ip + "不能用作传文件的服务地址　", "userinfo.log");
                                }
                                #endregion
                            }
                            else
                            {
                                Util.WriterLog(System.DateTime.Now + "传截图，检测IP：" + sh.Host + "," + ip + "不能传文件　", "userinfo.log");
                            }
                        }
                    }//foreach (StreamHost sh in shA)
                    #endregion
                }
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "传截图,文件接收方试图连接文件传输服务器出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }
        #endregion

        #region 接收到可以连接服务器发送响应
        /// <summary>
        /// 接收方用IQ包发送给发送方，告诉发送方它已连接的服务器
        /// </summary>
        /// <param name="sh"></param>
        /// <param name="iq"></param>
        private void SendStreamHostUsedResponse(StreamHost sh, IQ iq)
        {
            #region try
            // The reply reuses the streamhost IQ's id so the sender's grabber delivers it to
            // SendStreamHostsResult. The reported JID tells the sender whether its own listener or
            // the proxy was used.
            try
            {
                //发送给发送方所连接的服务器信息
                ByteStreamIq bsIq = new ByteStreamIq(IqType.result, _fileFromFullJid);
                bsIq.Id = iq.Id;
                bsIq.Query.StreamHostUsed = new StreamHostUsed(sh.Jid);
                AgsConnection.CurrentAgsConnection.Send(bsIq);                
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "传截图,对发送方回复所连接的文件传输服务器出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }
        #endregion

        #region 连接成功后生成接收文件流
        /// <summary>
        /// 连接成功后生成接收文件流
        /// </summary>
        /// <param name="sender"></param>
        private void m_s5Sock_OnConnect(object sender)
        {
            #region try
            // Creates the save folder and resolves the target path. It refuses names that resolve
            // outside the folder or to the folder itself. For example, "a.png" is accepted, a name
            // starting with "..\" fails the prefix test, and an empty name resolves to baseDir and
            // fails the length test. Adding the trailing separator first keeps a sibling folder
            // such as "cutPicX" from passing the prefix test.
            try
            {
                //_picSavePath为截图文件保存路径
                Directory.CreateDirectory(_picSavePath);
                string baseDir = Path.GetFullPath(_picSavePath);
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += Path.DirectorySeparatorChar;
                }
                string targetPath = Path.GetFullPath(Path.Combine(baseDir, _fileName));
                if (!targetPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || targetPath.Length == baseDir.Length)
                {
                    throw new IOException("文件名无效：" + _fileName);
                }
                // FileMode.Create overwrites any earlier picture with the same name. If this step
                // throws, _receiveFileStream stays null and every received chunk fails in
                // m_s5Sock_OnReceive.
                _receiveFileStream = new FileStream(targetPath, FileMode.Create);
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "传截图,接收方连接文件传输服务器成功，生成接收文件流出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }
        #endregion

        #region 接收文件后的种种处理
        /// <summary>
        /// 接收文件后的处理：关闭文件流，通知截图接收完成
        /// </summary>
        /// <param name="sender"></param>
        private void m_s5Sock_OnDisconnect(object sender)
        {
            #region try
            try
            {
                // Unhooking here ends this instance's interest in further IQs. Removing with a new
                // delegate works because delegates with the same target and method compare equal.
                AgsConnection.CurrentAgsConnection.XmppCon.OnIq -= new IqHandler(faqCon_OnIq);
                //关闭流文件
                if (_receiveFileStream != null)
                {
                    // The file is closed whether or not the transfer completed, so a partial file
                    // stays on disk.
                    _receiveFileStream.Close();
                    _receiveFileStream.Dispose();
                }
                //若接收已完成
                if (_bytesTransmitted == _fileLength)
                {
                    //通知截图接收完成
                    if (this.OnReceiveImageOk != null)
                    {
                        // Reached only when the bytes written equal the size from the offer. For
                        // example, with an offered size of 2500, only exactly 2500 received bytes
                        // raise the event; a short or longer transfer ends without notice. The
                        // event receives the file name and the sender's full JID.
                        OnReceiveImageOk(_fileName, _siIq.From.ToString());
                    }
                }
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "传截图,接收方断开与文件传输服务器的连接，处理接收事务，出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }
        #endregion

        #region 将接收到的截图，写入到流中
        /// <summary>
        /// 将接收到的截图，写入到流中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="data">数据包</param>
        /// <param name="count"></param>
        private void m_s5Sock_OnReceive(object sender, byte[] data, int count)
        {
            #region try
            try
            {
                // The byte count grows only after a successful write, so failed writes are not
                // counted and the completion check in m_s5Sock_OnDisconnect will not match.
                _receiveFileStream.Write(data, 0, count);
                _bytesTransmitted += count;
            }
            #endregion
            #region catch
            catch (System.Exception error)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "传截图,处理接收到的文件数据，出错：　" + error.Message.ToString(), "userinfo.log");
            }
            #endregion
        }
        #endregion
    }
}
