/*
 * Enumerates the loadable types of an assembly while tolerating partial load failures: a
 * ReflectionTypeLoadException is logged, and the types that did load are still returned.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace RaldaZa.Framework.Core.Extension
{
    /// <summary>
    /// 程序集扩展
    /// </summary>
    public static class AssemblyExtension
    {
        /// <summary>
        /// 获取程序集中类型
        /// </summary>
        /// <param name="assembly">程序集</param>
        /// <returns>类型集合</returns>
        public static IEnumerable<Type> GetTypes2(this Assembly assembly)
        {
            // The array is filled inside the try/catch and walked only afterwards because C#
            // forbids yield return inside a try block that has a catch; as an iterator, nothing
            // here runs until the caller starts enumerating.
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                if (ex.LoaderExceptions != null)
                {
                    LogHelper.LogError(
                        string.Format("程序集 {0}.dll 位于 {1}， 加载时发生错误 {2}：", assembly.GetName(),
                            assembly.Location, ex.LoaderExceptions.Length));
                    foreach (var loaderException in ex.LoaderExceptions)
                    {
                        LogHelper.LogError(loaderException.Message);
                    }
                }
                // ex.Types holds null entries for the types that failed to load, and the loop
                // below drops them.
                types = ex.Types;
                if (types == null)
                {
                    yield break;
                }
            }
            //加载完全部类型后才开始遍历类型。
            foreach (Type type in types)
            {
                if (type != null)
                {
                    yield return type;
                }
            }
        }
    }
}
