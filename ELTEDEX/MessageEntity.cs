namespace ELTEDEX
{
    /// <summary>
    /// Plain data holder. Every field, including the receive time, is text, and nothing here parses
    /// or validates it.
    /// </summary>
    public class MessageEntity
    {
        
        /// <summary>
        /// 消息编号
        /// </summary>
        public string MessageID { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        public string MessageType { get; set; }
        /// <summary>
        /// 接受时间
        /// </summary>
        public string ReceviceTime { get; set; }
        /// <summary>
        /// 消息标题
        /// </summary>
        public string MessageTitle { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string MessageContent { get; set; }
        /// <summary>
        /// 内容链接
        /// </summary>
        public string MessageUrl { get; set; }
        /// <summary>
        /// Picture kept only as Base64 text.
        /// </summary>
        public string MessageBase64Img { set; get; }
    }
}
