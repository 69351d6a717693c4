using System;

namespace RaldaZa.Framework.Core
{
    public static class ExceptionManager
    {
        /// <summary>
        /// 抛出给定类型的异常，带上消息
        /// </summary>
        public static void Raise(Type exceptionType, string message)
        {
            throw (Exception)Activator.CreateInstance(exceptionType, message);
        }
    }
}
