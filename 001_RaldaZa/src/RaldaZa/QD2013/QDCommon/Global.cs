using System;
using System.Collections.Generic;
using System.ComponentModel;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 全局：当前文档及其工程配置（“名称=值”逐行）
    /// </summary>
    public static partial class Global
    {
        public static readonly GlobalConfig Config = new GlobalConfig();

        // 当前计算的文档
        public static Document CurDocument { get; set; }

        // 支持审核（审定与送审对照）
        public static bool SupportShsh { get; set; }

        public static void LoadPrjConfig(string configData)
        {
            Config.Load(configData);
        }

        // 当前工程的类型（配置项“工程类型”）是否为 kind
        public static bool CheckCurProject(string kind)
        {
            return Config.ValueAs<string>("工程类型") == kind;
        }
    }

    public class GlobalConfig
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public void Load(string data)
        {
            values.Clear();
            foreach (string line in (data ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                    values[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
            }
        }

        // 取配置值并转换，没有该项或转换不了时取类型默认值
        public T ValueAs<T>(string key)
        {
            string s;
            if (!values.TryGetValue(key, out s))
                return default(T);
            try
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(s);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
