using System.Drawing;

namespace ELTEDEX
{
    /// <summary>
    /// Holds img and Base64Img independently, and nothing here keeps them in sync. img is a
    /// disposable System.Drawing Image this class never releases, so whoever assigns it owns
    /// disposal.
    /// </summary>
    public class TaskEntity
    {

        /// <summary>
        /// 任务ID
        /// </summary>
        public int TaskID { set; get; }
        /// <summary>
        /// 标题
        /// </summary>
        public string title { set; get; }
        /// <summary>
        /// 内容
        /// </summary>
        public string content { set; get; }
        /// <summary>
        /// 相关url
        /// </summary>
        public string linkUrl { set; get; }
        /// <summary>
        /// 任务类型
        /// </summary>
        public string TaskType { set; get; }
        /// <summary>
        /// 图片
        /// </summary>
        public Image img { set; get; }
        /// <summary>
        /// 图片base64预编码
        /// </summary>
        public string Base64Img { set; get; }
         /// <summary>
        /// 创建时间
        /// </summary>
        public string creatTime { set; get; }
        /// <summary>
        /// 适配的硬件
        /// </summary>
        public string MactchDriver { set; get; }
    }
}
