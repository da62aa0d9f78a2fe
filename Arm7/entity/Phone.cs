/*
 * Holds the phone-side settings as strings: one SMS center entry and five authorization entries,
 * each in its own field behind a plain get/set property. The class is [Serializable], and nothing
 * checks the format or rejects duplicates, so the same value can sit in several slots.
 */
using System;

namespace Arm7.entity
{
    /// <summary>
    /// 手机端设置
    /// </summary>
    [Serializable]
    public class Phone
    {
        private string authSmsCenter;

        private string authorize1;

        private string authorize2;

        private string authorize3;

        private string authorize4;

        private string authorize5;

        public Phone()
        {
        }

        public string AuthSmsCenter
        {
            get{ return authSmsCenter;}
            set{ authSmsCenter = value;}
        }

        /// <summary>
        /// There are exactly five authorization slots, so supporting a sixth needs a new field and
        /// property.
        /// </summary>
        public string Authorize1
        {
            get{ return authorize1;}
            set{ authorize1 = value;}
        }

        public string Authorize2
        {
            get{ return authorize2;}
            set{ authorize2 = value;}
        }

        public string Authorize3
        {
            get{ return authorize3;}
            set{ authorize3 = value;}
        }

        public string Authorize4
        {
            get{ return authorize4;}
            set{ authorize4 = value;}
        }

        public string Authorize5
        {
            get{ return authorize5;}
            set{ authorize5 = value;}
        }
    }
}
