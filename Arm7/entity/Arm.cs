/*
 * Holds a robot arm's point settings as plain strings, one field per point, each exposed through a
 * get/set property that stores the value unchanged without parsing or validation. Because the
 * class is [Serializable], an instance can be persisted with all its fields, which stay null until
 * assigned.
 */
using System;

namespace Arm7.entity
{
    /// <summary>
    /// 三个点接机械臂
    /// </summary>
    [Serializable]
    public class Arm
    {
        private string locI;//安全起始点
        private string locT;//安全检查点
        private string locL;//抬起6点
        private string ovL;//抬起1、5点
        private string moveL;//4点和夹头新位置点
        private string shakeL;//抖动点坐标

        private string GEOFENCE1;//地理围栏点1
        private string GEOFENCE2;//地理围栏点2
        /// <summary>
        /// Leaves every point null until the matching property is set, so readers must handle null.
        /// </summary>
        public Arm()
        {
        }

        public string LocI
        {
            get{ return locI;}
            set{ locI = value;}
        }

        public string LocT
        {
            get{ return locT;}
            set{ locT = value;}
        }

        public string LocL
        {
            get{ return locL;}
            set{ locL = value;}
        }


        public string OvL
        {
            get{ return ovL;}
            set{ ovL = value;}
        }


        public string MoveL
        {
            get{ return moveL;}
            set{ moveL = value;}
        }


        public string ShakeL
        {
            get{ return shakeL;}
            set{ shakeL = value;}
        }
        /// <summary>
        /// This property reads and writes the field GEOFENCE1; there is no field named GEOFENCE11.
        /// </summary>
        public string GEOFENCE11
        {
            get
            {
                return GEOFENCE1;
            }

            set
            {
                GEOFENCE1 = value;
            }
        }

        /// <summary>
        /// This property reads and writes the field GEOFENCE2; there is no field named GEOFENCE21.
        /// </summary>
        public string GEOFENCE21
        {
            get
            {
                return GEOFENCE2;
            }

            set
            {
                GEOFENCE2 = value;
            }
        }
    }
}
