using System;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 运行环境
    /// </summary>
    public static class Runtime
    {
        public static bool Is64BitProcess
        {
            get { return Environment.Is64BitProcess; }
        }
    }
}
