using System;

namespace KTDictSeg.General
{
    /// <summary>
    /// 文件异常类
    /// </summary>
    public class CFileException : CException
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Code">异常代码</param>
        /// <param name="strMessage">异常的描述</param>
        /// <param name="strReason">异常的原因</param>
        public CFileException(ExceptionCode Code, string strMessage, string strReason)
           : base(Code, strMessage, strReason)
        { 
            // Re-applied after the base constructor runs, so m_Type ends up as the file error type
            // whatever the base class set.
            SetExceptionType();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Code">异常代码</param>
        /// <param name="strMessage">异常的描述</param>
        /// <param name="e">异常对象</param>
        public CFileException(ExceptionCode Code, string strMessage, Exception e) : base(Code, strMessage, e)
        { 
            SetExceptionType();
        }

        /// <summary>
        /// Callers read m_Type to tell file failures apart from other CException failures.
        /// </summary>
        protected override void SetExceptionType()
        {
            m_Type = ExceptionType.FileException;
        }
    }
}
