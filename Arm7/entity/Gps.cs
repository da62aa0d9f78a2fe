/*
 * Holds the GPRS-side connection and heartbeat settings: server address, port, domain name,
 * password, APN, device ID, work mode, and the heartbeat switch, name, interval, time and
 * direction. Each property stores and returns its backing field unchanged, so numeric values such
 * as the port or interval stay as text, and nothing here converts or checks them. The class is
 * [Serializable], so the password field is serialized together with the other fields.
 */
using System;

namespace Arm7.entity
{
    /// <summary>
    /// GPRS端设置
    /// </summary>
    [Serializable]
    public class Gps
    {
        /// <summary>
        /// ip地址
        /// </summary>
        private string gpsAddr;

        /// <summary>
        /// 端口
        /// </summary>
        private string gpsPort;

        /// <summary>
        /// 域名
        /// </summary>
        private string gpsName;

        /// <summary>
        /// 密码
        /// </summary>
        private string gpsPass;

        /// <summary>
        /// apn
        /// </summary>
        private string gpsApn;

        /// <summary>
        /// ID标识
        /// </summary>
        private string gpsId;

        /// <summary>
        /// 工作模式
        /// </summary>
        private string gpsMode;

        /// <summary>
        /// 心跳电池开关
        /// </summary>
        private string gpsHbe;

        /// <summary>
        /// 心跳名称
        /// </summary>
        private string gpsHbn;

        /// <summary>
        /// 心跳间隔
        /// </summary>
        private string gpsHbi;

        /// <summary>
        /// 时间
        /// </summary>
        private string gpsHbt;

        /// <summary>
        /// 方向
        /// </summary>
        private string gpsHbr;

        /// <summary>
        /// All settings start null; no defaults are filled in for missing values.
        /// </summary>
        public Gps()
        {
        }

        public string GpsAddr
        {
            get{ return gpsAddr;}
            set{ gpsAddr = value;}
        }

        /// <summary>
        /// The port is kept as a string, so "8080" stays text, and a non-numeric value or an
        /// out-of-range one such as "70000" is accepted without complaint.
        /// </summary>
        public string GpsPort
        {
            get{ return gpsPort;}
            set{ gpsPort = value;}
        }

        public string GpsName
        {
            get{ return gpsName;}
            set{ gpsName = value;}
        }

        /// <summary>
        /// The password is stored and returned exactly as given, with no masking or encoding.
        /// </summary>
        public string GpsPass
        {
            get{ return gpsPass;}
            set{ gpsPass = value;}
        }

        public string GpsApn
        {
            get{ return gpsApn;}
            set{ gpsApn = value;}
        }


        public string GpsId
        {
            get{ return gpsId;}
            set{ gpsId = value;}
        }

        public string GpsMode
        {
            get{ return gpsMode;}
            set{ gpsMode = value;}
        }

        public string GpsHbe
        {
            get{ return gpsHbe;}
            set{ gpsHbe = value;}
        }


        public string GpsHbn
        {
            get{ return gpsHbn;}
            set{ gpsHbn = value;}
        }

        /// <summary>
        /// The interval is plain text with no unit or range enforced, so "0" or an empty string is
        /// kept as is.
        /// </summary>
        public string GpsHbi
        {
            get{ return gpsHbi;}
            set{ gpsHbi = value;}
        }

        public string GpsHbt
        {
            get{ return gpsHbt;}
            set{ gpsHbt = value;}
        }

        public string GpsHbr
        {
            get{ return gpsHbr;}
            set{ gpsHbr = value;}
        }
    }
}
