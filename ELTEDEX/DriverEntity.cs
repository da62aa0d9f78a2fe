namespace ELTEDEX
{
    /// <summary>
    /// Version and release time are plain strings, so comparing them directly is textual, not by
    /// number or date.
    /// </summary>
    public class DriverEntity
    {
        public int driver_id { set; get; }
        /// <summary>
        /// 更新包名
        /// </summary>
        public string driver_name { set; get; }
        /// <summary>
        /// 驱动版本
        /// </summary>
        public string driver_version { set; get; }
        /// <summary>
        /// 下载地址
        /// </summary>
        public string down_Url { set; get; }

        /// <summary>
        /// 发布时间
        /// </summary>
        public string creat_Time { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        public string driver_Memo { set; get; }
        
    }
}
