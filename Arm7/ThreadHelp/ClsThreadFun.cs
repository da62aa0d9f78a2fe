using System;
using Arm7;

namespace ThreadHelp
{
    /// <summary>
    /// 线程参数: carries the result of the login handshake (true when the tracker answered) to the
    /// thread that LoadingForm starts beside the login, which records it in the log.
    /// </summary>
    public class ClsThreadFun
    {
        private bool userName;

        public ClsThreadFun(bool userName)
        {
            this.userName = userName;
        }

        public bool UserName
        {
            get { return userName; }
        }

        public void ThreadFun()
        {
            LoadingForm.log.Info("Login ACK:" + Convert.ToString(userName));
        }
    }
}
