/*
 * Loads assemblies by file path and caches them in a shared static dictionary, so repeated
 * requests for one path return the same Assembly. LoadAssembliesFrom takes semicolon-separated
 * directories relative to the application base directory and searches each one recursively. It
 * passes every matching file through LoadAssemblies and collects the files that loaded, logging
 * and skipping any that fail.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace RaldaZa.Framework.Common
{
    /// <summary>
    /// 程序集缓存
    /// </summary>
    public static class AssemblyCaches
    {
        public static Dictionary<string, Assembly> CacheAssemblys { get; set; }

        static AssemblyCaches()
        {
            // Keys compare ordinally ignoring case, so "Libs\A.dll" and "libs\a.dll" share one
            // cache entry.
            CacheAssemblys = new Dictionary<string, Assembly>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 加载程序集
        /// </summary>
        public static Assembly LoadAssemblies(string fileName)
        {
            // Null or empty names return null instead of throwing.
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            Assembly asm;
            // Only a cache miss calls Assembly.LoadFrom. If LoadFrom throws, nothing is cached and
            // the exception reaches the caller.
            if (!CacheAssemblys.TryGetValue(fileName, out asm))
            {
                asm = Assembly.LoadFrom(fileName);
                CacheAssemblys.Add(fileName, asm);
            }
            return asm;
        }

        /// <summary>
        /// 返回程序集集合
        /// </summary>
        /// <param name="paths">目录集合字符串;分割</param>
        /// <param name="matchtext">匹配文本(可以匹配多个文件 *.dll )</param>
        /// <param name="doLoadAction">执行程序集加载时调用的委托,如果为空则不执行</param>
        /// <returns>程序集集合</returns>
        public static List<Assembly> LoadAssembliesFrom(string paths, string matchtext = "*.dll", Action<string> doLoadAction = null)
        {
            // The list always starts with this class's own assembly, so it is never empty, even
            // when paths is empty or nothing matches.
            var asmlist = new List<Assembly>() { typeof(AssemblyCaches).Assembly };
            if (!string.IsNullOrEmpty(paths))
            {
                var basedir = AppDomain.CurrentDomain.BaseDirectory;
                if (!string.IsNullOrEmpty(basedir))
                {
                    var pathlist = paths.Split(';');
                    foreach (var path in pathlist)
                    {
                        // Path.Combine returns the entry unchanged when it is already rooted, so
                        // absolute directories are accepted as well as relative ones.
                        var rpath = System.IO.Path.Combine(basedir, path);
                        if (System.IO.Directory.Exists(rpath))
                        {
                            // AllDirectories makes the pattern match files in every nested
                            // subdirectory too.
                            var files = System.IO.Directory.GetFiles(rpath, matchtext, System.IO.SearchOption.AllDirectories);
                            foreach (string file in files)
                            {
                                bool isCanUse = false;
                                Assembly assembly = null;
                                try
                                {
                                    assembly = AssemblyCaches.LoadAssemblies(file);
                                    if (doLoadAction != null)
                                    {
                                        // The callback receives only the bare file name, such as
                                        // "Plugin" for "Plugin.dll", and runs only after a
                                        // successful load. An exception it throws is caught below
                                        // and keeps that assembly out of the list, although the
                                        // assembly stays cached.
                                        doLoadAction(System.IO.Path.GetFileNameWithoutExtension(file));
                                    }
                                    isCanUse = assembly != null;
                                }
                                catch (Exception ex)
                                {
                                    isCanUse = false;

                                    RaldaZa.Framework.Core.LogHelper.LogError(ex);
                                }
                                if (isCanUse)
                                {
                                    asmlist.Add(assembly);
                                }
                            }
                        }
                    }
                }
            }
            return asmlist;
        }
    }
}
