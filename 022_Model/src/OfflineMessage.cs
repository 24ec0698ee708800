/*
 * Wraps a ServiceRequest as an agsXMPP element named OfflineMessage in namespace
 * Faq:OfflineMessage. The group type and message type are fixed at construction, while the marker
 * and the read state can change later. Each enum is stored under a tag named after its enum type
 * and parsed back with GetTagEnum. A new message starts with the NoMarker marker and the NoRead
 * operation state.
 */
using agsXMPP.Xml.Dom;

namespace Model
{
    /// <remarks>
    /// 离线消息
    /// </remarks>
    public class OfflineMessage : Element
    {
        /// <remarks>
        /// 会话信息
        /// </remarks>
        public ServiceRequest ServiceRequestInfo
        {
            // Returns the first ServiceRequest child, which is the one the constructor added
            // unless more are added later.
            get { return this.SelectSingleElement<ServiceRequest>(); }
        }

        /// <remarks>
        /// 数据包类型
        /// </remarks>
        public OfflineMsgGroupType MsgGroupType
        {
            // Read-only, so the group type can be set only through the constructor.
            get { return (OfflineMsgGroupType)GetTagEnum(typeof(OfflineMsgGroupType).Name, typeof(OfflineMsgGroupType)); }
        }

        /// <remarks>
        /// 消息类型
        /// </remarks>
        public OfflineMsgType MsgType
        {
            get { return (OfflineMsgType)GetTagEnum(typeof(OfflineMsgType).Name, typeof(OfflineMsgType)); }
        }

        /// <remarks>
        /// 离线消息处理操作类型
        /// </remarks>
        public OfflineMsgOperationType MsgOperationType
        {
            get 
            {
                return (OfflineMsgOperationType)GetTagEnum(typeof(OfflineMsgOperationType).Name, typeof(OfflineMsgOperationType)); 
            }
            set{ SetTag(typeof(OfflineMsgOperationType).Name, value.ToString()); }
        }

        /// <remarks>
        /// 离线消息处理中使用标记
        /// </remarks>
        public OfflineMsgMarkerType MsgMarkerType
        {
            get { return (OfflineMsgMarkerType)GetTagEnum(typeof(OfflineMsgMarkerType).Name, typeof(OfflineMsgMarkerType)); }
            set { SetTag(typeof(OfflineMsgMarkerType).Name, value.ToString()); }
        }

        /// <remarks>
        /// 构造函数
        /// </remarks>
        /// <param name="serviceRequest">带有会话消息体信息</param>
        /// <param name="msgGroupType">消息组类型</param>
        /// <param name="msgType">消息组下的消息类型</param>
        public OfflineMessage(OfflineMsgGroupType msgGroupType,OfflineMsgType msgType,ServiceRequest serviceRequest)
        {
            // There is no parameterless constructor, so every instance must be created with a
            // group type, a message type and a request.
            TagName = "OfflineMessage";
            Namespace = "Faq:OfflineMessage";

            AddChild(serviceRequest);

            SetTag(typeof(OfflineMsgMarkerType).Name, OfflineMsgMarkerType.NoMarker.ToString());
            SetTag(typeof(OfflineMsgGroupType).Name, msgGroupType.ToString());
            SetTag(typeof(OfflineMsgType).Name, msgType.ToString());
            SetTag(typeof(OfflineMsgOperationType).Name, OfflineMsgOperationType.NoRead.ToString());
        }
    }
}
