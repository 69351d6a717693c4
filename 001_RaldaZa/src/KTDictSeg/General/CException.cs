using System;

namespace KTDictSeg.General
{
    /// <summary>
    /// 异常代码
    /// </summary>
    public enum ExceptionCode
    {
    }

    /// <summary>
    /// 异常基类：描述与原因，异常类型由子类定下
    /// </summary>
    public class CException : Exception
    {
        protected ExceptionType m_Type;

        public CException(ExceptionCode Code, string strMessage, string strReason)
            : base(strMessage + ": " + strReason)
        {
            SetExceptionType();
        }

        public CException(ExceptionCode Code, string strMessage, Exception e)
            : base(strMessage, e)
        {
            SetExceptionType();
        }

        protected virtual void SetExceptionType()
        {
            m_Type = ExceptionType.UnKownType;
        }
    }
}
