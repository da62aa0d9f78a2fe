using System;

namespace Arm7.entity
{
    /// <summary>
    /// 系统设置
    /// </summary>
    [Serializable]
    public class Config
    {
        /// <summary>
        /// Every setting is a plain string with no parsing or range checks, and each stays null
        /// until assigned. The class is [Serializable], so renaming these private fields changes
        /// which stored data they match.
        /// </summary>
        private string outputA;//输出A
        private string outputB;//输出B
        private string mode;//工作模式
        private string timeZone;//时区
        private string password;//操作密码
        private string sdcardLog;//SD卡记录
        private string sdcardRead;//SD卡读取

        public Config()
        {
        }

        public string OutputA
        {
            get{ return outputA;}
            set{ outputA = value;}
        }

        public string OutputB
        {
            get{ return outputB;}
            set{ outputB = value;}
        }

        public string Mode
        {
            get{ return mode;}
            set{ mode = value;}
        }

        public string TimeZone
        {
            get{ return timeZone;}
            set{ timeZone = value;}
        }

        public string Password
        {
            get{ return password;}
            set{ password = value;}
        }

        public string SdcardLog
        {
            get{ return sdcardLog;}
            set{ sdcardLog = value;}
        }

        public string SdcardRead
        {
            get{ return sdcardRead;}
            set{ sdcardRead = value;}
        }
    }
}
