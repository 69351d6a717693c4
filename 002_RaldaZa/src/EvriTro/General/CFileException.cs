/*
 * Tags errors as file exceptions on top of CException, passing the code, message and either a
 * reason text or an inner exception straight to the base constructors.
 */
using System;
using System.Runtime.CompilerServices;
namespace KTDictSeg.General
{
    public class CFileException : CException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetExceptionType()
        {
            // Records FileException in the inherited m_Type field.
            m_Type = ExceptionType.FileException;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CFileException(ExceptionCode Code, string strMessage, string strReason)
            : base(Code, strMessage, strReason)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CFileException(ExceptionCode Code, string strMessage, Exception e)
            : base(Code, strMessage, e)
        {
        }
    }
}
