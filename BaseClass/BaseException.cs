using System;

namespace BaseClass
{
    /// <summary>
    /// 基底クラスの例外
    /// </summary>
    public class BaseException : ApplicationException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseException()
            : base()
        { 
            
        }
        /// <summary>
        /// エラーメッセージ付のコンストラクタ
        /// </summary>
        public BaseException(string message, Exception inner)
            : base(message,inner)
        { 
            
        }
        
    }
}
