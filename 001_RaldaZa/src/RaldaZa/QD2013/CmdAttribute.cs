using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 命令：把动作类登记在命令名下，主窗体和文档工作空间按名找到并执行它
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class CmdAttribute : Attribute
    {
        public CmdAttribute(string name, params object[] args)
        {
            Name = name;
            Args = args;
        }

        public string Name { get; private set; }

        public object[] Args { get; private set; }
    }

    /// <summary>
    /// 按命令名（或类名）在程序集中找动作类并创建它
    /// </summary>
    public static class ActionUtils
    {
        private static readonly Dictionary<Assembly, ILookup<string, Type>> cache = new Dictionary<Assembly, ILookup<string, Type>>();

        public static ILookup<string, Type> GetCommands(Assembly assembly)
        {
            lock (cache)
            {
                ILookup<string, Type> lookup;
                if (!cache.TryGetValue(assembly, out lookup))
                {
                    Type[] types;
                    try { types = assembly.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    lookup = types.Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters)
                        .SelectMany(t => t.GetCustomAttributes(typeof(CmdAttribute), false).Cast<CmdAttribute>()
                            .Select(a => a.Name).Concat(new[] { t.Name, t.FullName }).Distinct()
                            .Select(n => new KeyValuePair<string, Type>(n, t)))
                        // a command registered under a name comes before a class that only bears it as its type name
                        .OrderBy(p => p.Value.GetCustomAttributes(typeof(CmdAttribute), false).Cast<CmdAttribute>().All(a => a.Name != p.Key))
                        .ToLookup(p => p.Key, p => p.Value);
                    cache[assembly] = lookup;
                }
                return lookup;
            }
        }

        /// <summary>
        /// 先找参数个数为 paramCount 且能接受 args 的构造函数，再退到无参构造函数
        /// </summary>
        public static T CreateActionByAssembly<T>(Assembly assembly, string name, int paramCount, object[] args) where T : class
        {
            if (assembly == null || string.IsNullOrEmpty(name))
                return null;
            foreach (Type type in GetCommands(assembly)[name].Where(t => typeof(T).IsAssignableFrom(t)))
            {
                foreach (ConstructorInfo ctor in type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    ParameterInfo[] ps = ctor.GetParameters();
                    if (ps.Length == paramCount && ps.Select((p, i) => args[i] == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(args[i])).All(b => b))
                        return (T)ctor.Invoke(args);
                }
                ConstructorInfo empty = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (empty != null)
                    return (T)empty.Invoke(null);
            }
            return null;
        }

        public static bool ExistCustomAttribute<T>(object action) where T : Attribute
        {
            return action != null && action.GetType().IsDefined(typeof(T), true);
        }

        public static T CustomAttributeAs<T>(object action) where T : Attribute
        {
            return action == null ? null : (T)Attribute.GetCustomAttribute(action.GetType(), typeof(T), true);
        }
    }
}

namespace RaldaZa.QD2013.工程量.Actions
{
    public sealed class CmdAttribute : RaldaZa.QD2013.CmdAttribute
    {
        public CmdAttribute(string name, params object[] args) : base(name, args)
        {
        }
    }
}
