/*
 * Finds and caches every T instance made by plugin factories. It scans assemblies from the current
 * AppDomain, from the path list, or from both, and keeps only concrete types that implement
 * IExpansionFactory<T>. It creates each such type through its parameterless constructor and adds
 * the instances that the type's factory returns. It skips any assembly, constructor or factory
 * that throws, without reporting it. The first call for a given T fixes the result, so the
 * arguments of later calls have no effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RaldaZa.Framework.Core.Extension;

namespace RaldaZa.Framework.Common
{
    public class Expansions<T>
        where T : IExpansion
    {
        /// <summary>
        /// Keyed by typeof(T), holding the List&lt;T&gt; built by the first GetExpansions call for
        /// that type.
        /// </summary>
        private static Dictionary<Type, object> cachedExpansionsDictionary = new Dictionary<Type, object>();

        /// <summary>
        /// After the first call, every caller gets the same cached list object, so adding to or
        /// removing from it changes what later callers see.
        /// </summary>
        public static List<T> GetExpansions(bool isExpansionFiles = true, bool isCurrentDomainAssemblies = false, string pathName = "插件;项目扩展")
        {
            if (cachedExpansionsDictionary.ContainsKey(typeof(T)))
            {
                return cachedExpansionsDictionary[typeof(T)] as List<T>;
            }
            else
            {
                List<T> list = GetExpansionsCore(isExpansionFiles, isCurrentDomainAssemblies, pathName);
                cachedExpansionsDictionary.Add(typeof(T), list);
                return list;
            }
        }

        #region private method

        /// <summary>
        /// Matches only the exact closed interface, so a type that implements
        /// IExpansionFactory&lt;U&gt; for some other U is not picked up for T.
        /// </summary>
        private static bool IsSubclass(Type type, Type parent)
        {
            return Array.IndexOf<Type>(type.GetInterfaces(), parent) != -1;
        }

        private static Type[] GetTypes2(Assembly assembly)
        {
            return assembly.GetTypes2()
                .Where(type => IsSubclass(type, typeof(IExpansionFactory<T>)) && !type.IsAbstract)
                .ToArray();
        }

        private static Type[] GetTypes(IEnumerable<Assembly> assemblies)
        {
            List<Type> types = new List<Type>();

            foreach (var assembly in assemblies)
            {
                Type[] types1;
                // If an assembly throws while its types are listed, the loop drops that whole
                // assembly and moves on to the next one.
                try
                {
                    types1 = GetTypes2(assembly);
                }
                catch
                {
                    continue;
                }
                types.AddRange(types1);
            }
            return types.ToArray();
        }

        private static List<T> GetExpansionsCore(bool isExpansionFiles, bool isCurrentDomainAssemblies, string pathName)
        {
            List<T> results = new List<T>();
            // Current-domain results are added before the file-based ones, and nothing removes
            // duplicates if both sources supply the same assembly.
            if (isCurrentDomainAssemblies)
            {
                var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                GetExpansionsByAssemblies(assemblies, results);
            }

            if (isExpansionFiles)
            {
                var assemblies = AssemblyCaches.LoadAssembliesFrom(pathName);
                GetExpansionsByAssemblies(assemblies, results);
            }

            return results;
        }

        private static void GetExpansionsByAssemblies(IEnumerable<Assembly> assemblies, List<T> results)
        {
            foreach (var type in GetTypes(assemblies))
            {
                // GetConstructor(Type.EmptyTypes) finds only a public parameterless constructor,
                // so factories without one are silently skipped.
                var constructor = type.GetConstructor(Type.EmptyTypes);
                if (constructor != null)
                {
                    IExpansionFactory<T> factory;
                    try
                    {
                        factory = (IExpansionFactory<T>)constructor.Invoke(null);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    T[] arr;
                    try
                    {
                        arr = factory.GetExpansionInstances();
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    // A factory that returns null adds nothing; an empty array adds nothing
                    // either.
                    if (arr != null)
                    {
                        results.AddRange(arr);
                    }
                }
            }
        }

        #endregion

    }
}
