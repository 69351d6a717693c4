/*
 * Keeps configuration entries in memory, keyed by their upper-cased name, and moves them between
 * XML files, a caller-supplied key/value store and typed getters and setters. AddConfigFile fills
 * the map from XML, and later files update the values of keys that already exist. SetValue,
 * SetTempValue and AddtchConfig change or add entries. SaveConfigFile and SaveAddtchConfig write
 * back the non-default entries of the User or Gc type. The optional "ui" element of a loaded file
 * sets the group order that GetGoupItems uses when it groups entries for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.Framework;
using RaldaZa.Framework.Desktop;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;
using System.Drawing;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 中国人用配置器
    /// </summary>
    public class ConfigRw : IConfigRw
    {
        /// <summary>
        /// 当前配置项，默认为当前用户
        /// </summary>
        private Dictionary<string, CfgItem> mValues;

        /// <summary>
        /// 所有配置组
        /// </summary>
        private List<string> mGropuNames;

        /// <summary>
        /// 包含的分组内容
        /// </summary>
        private List<string> mGroups;

        /// <summary>
        /// 分组名称
        /// </summary>
        public IEnumerable<IGrouping<string, CfgItem>> GetGoupItemsEx(CfgFilterType type)
        {
            // Groups every stored item by its Group value, without any visibility filter or
            // ordering.
            return mValues.Values.GroupBy(p => p.Group);
        }

        /// <summary>
        /// 分组名称
        /// </summary>
        public Dictionary<string, List<CfgItem>> GetGoupItems(CfgFilterType type)
        {
            // Unless the type is All, only items whose Visible flag is set are collected, one list
            // per group name.
            Dictionary<string, List<CfgItem>> dict = new Dictionary<string, List<CfgItem>>();
            foreach (var item in mValues.Values)
            {
                if (type == CfgFilterType.All || item.Visible)
                {
                    if (dict.ContainsKey(item.Group))
                    {
                        dict[item.Group].Add(item); 
                    }
                    else
                    {
                        dict.Add(item.Group, new List<CfgItem>() { item });
                    }
                }
            }
            //排序
            if (mGroups != null && mGroups.Count > 0)
            {
                // Groups named in the "ui" order take their index there, and any other group gets
                // 100, which places it after them. For example, with the order "Display,Print",
                // Print ranks 1, Display ranks 0 and Misc ranks 100. The lookup/ToDictionary step
                // rebuilds the map from the sorted pairs.
                dict = dict.OrderBy(x => { return mGroups.Contains(x.Key) ? mGroups.IndexOf(x.Key) : 100; }).ToLookup(x => x.Key, y => y.Value).ToDictionary(v => v.Key, v => v.First());
            }
            return dict; 
        }


        /// <summary>
        /// 所有配置组
        /// </summary>
        public List<string> GroupNames
        {
            get
            {
                // Returns the list created in the constructor, not a copy.
                return mGropuNames;
            }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public ConfigRw()
        {
            // Both collections start empty. mGroups stays null until a loaded file has a non-empty
            // "ui" value.
            mValues = new Dictionary<string, CfgItem>();
            mGropuNames = new List<string>();
        }

        /// <summary>
        /// 加载xml设置内容
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public XElement TryLoad(string file)
        {
            // Returns null when the path is empty, the file does not exist or loading throws, so
            // callers only need to check for null.
            XElement rootElement = null;
            try
            {
                if (!string.IsNullOrEmpty(file) && File.Exists(file))
                {
                    rootElement = XElementEx.Load(file);
                }
            }
            catch (Exception)
            {
                rootElement = null;
            }

            return rootElement;
        }

        ///<summary>
        /// 增加配置文件
        /// </summary>
        /// <param name="file">配置文件</param>
        /// <param name="isSys">是否是系统属性</param>
        public void AddConfigFile(string file, bool isSys)
        {
            // If the file is missing or cannot be read, nothing changes.
            XElement rootElement = TryLoad(file);
            if (rootElement == null)
            {
                return;
            }

            // Each "cfg" element that carries a name attribute is matched case-insensitively
            // against the map. A key that already exists keeps its item and only takes the new
            // value attribute, so later files override earlier ones. An unknown key creates an
            // item from the element itself.
            Action<XElement> onItem = (view =>
            {
                if (view.Name != "cfg")
                {
                    return;
                }
                string key = (string)view.AttribAsString("name");
                //进行替换
                CfgItem value = FindValue(key);
                if (value != null)
                {
                    value.Value = view.AttribAsString("value");
                    return;
                }
                value = new CfgItem(view);
                mValues.Add(key.ToUpper(), value);
            });
            foreach (var cfg in rootElement.Elements())
            {
                // For system files, the children of each top-level "cfg" element are also read as
                // entries. The top-level element is then handled itself as well, so both nested
                // and flat layouts load.
                if (isSys && cfg.Name == "cfg")
                {
                    foreach (var item in cfg.Elements())
                    {
                        onItem(item);
                    }
                }
                onItem(cfg);
            }

            XElement uiElement = rootElement.Element("ui");
            if (uiElement != null)
            {
                if (string.IsNullOrEmpty(uiElement.AttribAsString("value")))
                {
                    return;
                }
                //填充分组
                mGroups = uiElement.AttribAsString("value").Split(new char[]{','}).ToList();
            }
        }

        /// <summary>
        /// 批量增加配置
        /// </summary>
        public void AddtchConfig(IAddtchConfig config)
        {
            if(config == null)
            {
                // The exception reports the parameter name "user".
                throw new ArgumentNullException("user");
            }

            // A null key/value set is ignored. Every pair is stored as a Gc entry, but an existing
            // key keeps its current type and only its value changes.
            var AddtchKV = config.GetKeyValues();
            if (AddtchKV == null)
            {
                return;
            }
            foreach (var item in AddtchKV)
            {
                SetValue(item.Key, item.Value, CfgType.Gc);
            }

        }

        /// <summary>
        /// 保存xml设置内容
        /// </summary>
        /// <param name="file"></param>
        /// <param name="IsReplaceAll"></param>
        public void SaveConfigFile(string file, bool IsReplaceAll = true)
        {
            // Every exception is swallowed, so a failed save leaves no sign to the caller.
            try
            {
                if (string.IsNullOrEmpty(file))
                {
                    return;
                }

                //原内容进行替换
                if (IsReplaceAll)
                {
                    // Rewrites the whole file as a "cfg" root holding one "cfg" child with name
                    // and value attributes for each non-default User item. AddConfigFile reads
                    // this flat layout back.
                    XElement root = new XElement("cfg");
                    foreach (var item in GetCfgItems(CfgType.User).Where(p => !p.IsDefault))
                    {
                        XElement userRoot = new XElement("cfg");
                        userRoot.SetAttributeValue("name", item.Name);
                        userRoot.SetAttributeValue("value", item.Value);
                        root.Add(userRoot);
                    }

                    string folder = Path.GetDirectoryName(file);
                    // Creates any missing directory before saving.
                    if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                    root.Save(file);
                }
                else
                {
                    //不进行替换
                    if (!File.Exists(file))
                    {
                        return;
                    }
                    XElement rootElement = TryLoad(file);
                    if (rootElement == null)
                    {
                        return;
                    }
                    Action<XElement> onItem = (view =>
                    {
                        if (view.Name != "cfg")
                        {
                            return;
                        }
                        string key = (string)view.AttribAsString("name");
                        //进行替换
                        CfgItem value = FindValue(key);
                        if (value != null)
                        {
                            view.SetAttributeValue("value", value.Value);
                        }
                    });
                    foreach (var cfg in rootElement.Elements())
                    {
                        // Walks the same nested and flat layouts that AddConfigFile reads, but
                        // here the nested walk happens for every file.
                        if (cfg.Name == "cfg")
                        {
                            foreach (var item in cfg.Elements())
                            {
                                onItem(item);
                            }
                        }
                        onItem(cfg);
                    }
                    rootElement.Save(file);
                }

                return;
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="config"></param>
        public void SaveAddtchConfig(IAddtchConfig config)
        {
            Dictionary<string, string> dict;
            if (config == null)
            {
                return;
            }
            // Only non-default Gc items are passed on, keyed by their stored Name, which is
            // upper-cased for items created through SetValue.
            dict = GetCfgItems(CfgType.Gc).Where(p => !p.IsDefault).ToDictionary(v => v.Name, v => v.Value);
            config.SaveKeyValues(dict, true); 
        }

        /// <summary>
        /// 取得配置文件
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CfgItem> GetCfgItems(CfgType cfgType)
        {
            // Both overloads return a new list, so callers can enumerate it while the map changes.
            return mValues.Where(item => item.Value.CfgType == cfgType).Select(item => item.Value).ToList();
        }

        /// <summary>
        /// 取得配置文件
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CfgItem> GetCfgItems()
        {
            return mValues.Select(item => item.Value).ToList();
        }

        /// <summary>
        /// 查询指定的值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public CfgItem FindValue(string key)
        {
            // Upper-casing the key is what makes every lookup and insert in this class
            // case-insensitive. For example, "ui_color_is_sys" and "UI_Color_Is_Sys" resolve to
            // the same entry.
            key = key.ToUpper();
            if (mValues.ContainsKey(key))
            {
                return mValues[key];
            }
            return null;
        }

        /// <summary>
        /// 查询指定的值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetValue(string key)
        {
            CfgItem item = FindValue(key);
            if (item == null)
            {
                // A missing key reads as an empty string, which ValueAs and GetValueAsColor treat
                // the same as an empty value.
                return "";
            }
            return item.Value;
        }

        /// <summary>
        /// 设置关键字的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="cfgType"></param>
        public void SetValue(string key, string value, CfgType cfgType = CfgType.User)
        {
            // A new key is stored under its upper-cased name and gets the given type. For an
            // existing key only the value is replaced, and the cfgType argument is ignored.
            CfgItem item = FindValue(key);
            string mKey = key.ToUpper();
            if (item == null)
            {
                item = new CfgItem()
                {
                    Name = mKey,
                    Value = value,
                    CfgType = cfgType
                    
                };
                mValues.Add(mKey, item);
            }
            else
            {
                item.Value = value;
            }
        }

        /// <summary>
        /// 设置关键字的临时值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="cfgType"></param>
        public void SetTempValue(string key, string value, CfgType cfgType = CfgType.User)
        {
            // An existing item gets only its TempValue changed and its Value is left as it was. A
            // key with no item is created with the value as its Value, because there is nothing
            // yet to keep.
            CfgItem item = FindValue(key);
            string mKey = key.ToUpper();
            if (item == null)
            {
                item = new CfgItem()
                {
                    Name = mKey,
                    Value = value,
                    CfgType = cfgType
                };

                mValues.Add(mKey, item);
            }
            else
            {
                item.TempValue = value;
            }
        }

        /// <summary>
        /// 设置关键字的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="cfgType"></param>
        public void SetValue(string key, Color value, CfgType cfgType = CfgType.User)
        {
            CfgItem item = FindValue(key);
            string mKey = key.ToUpper();
            if (item == null)
            {
                item = new CfgItem()
                {
                    Name = mKey,
                    Value = value.ToArgb().ToString(),
                    CfgType = cfgType
                };
                mValues.Add(mKey, item);
            }
            else
            {
                // The colour is stored as its packed ARGB integer, which GetValueAsColor reads
                // back.
                item.Value = value.ToArgb().ToString();
            }
        }

        /// <summary>
        /// 设置关键字的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="cfgType"></param>
        public void SetValue(string key, bool value, CfgType cfgType = CfgType.User)
        {
            // The flag is stored as the string bool.ToString() produces, "True" or "False".
            CfgItem item = FindValue(key);
            string mKey = key.ToUpper();
            if (item == null)
            {
                item = new CfgItem()
                {
                    Name = mKey,
                    Value = value.ToString(),
                    CfgType = cfgType
                };
                mValues.Add(mKey, item);
            }
            else
            {
                item.Value = value.ToString();
            }
        }

        /// <summary>
        /// 取值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string this[string key]
        {
            get
            {
                // The setter always goes through the string SetValue with the default User type.
                return GetValue(key);
            }
            set
            {
                SetValue(key, value);
            }
        }

        /// <summary>
        /// 按类型取关键字
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        public TValue ValueAs<TValue>(string key)
        {
            // A missing or empty value gives default(TValue). Any other text is handed to the
            // ToOrDefault extension for conversion.
            string result = GetValue(key);
            if (string.IsNullOrEmpty(result))
            {
                return default(TValue);
            }
            return result.ToOrDefault<TValue>();
        }

        /// <summary>
        /// 按类型取关键字
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        public TValue ValueAs<TValue>(string key, TValue defValue)
        {
            // A missing or empty value returns defValue directly, and conversion is left to
            // ToOrOther with the same fallback.
            string result = GetValue(key);
            if (string.IsNullOrEmpty(result))
            {
                return defValue;
            }
            return result.ToOrOther<TValue>(defValue);
        }

        /// <summary>
        /// 按类型取关键字
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defColor"></param>
        /// <returns></returns>
        public Color GetValueAsColor(string key, Color defColor)
        {
            var str = GetValue(key);
            if (string.IsNullOrEmpty(str))
                return defColor;
            // When the UI_COLOR_IS_SYS setting reads as true, every stored colour is ignored and
            // the caller's default is used.
            if (this.ValueAs<bool>("UI_COLOR_IS_SYS"))
            {
                return defColor;
            }
            int color = 0;
            // A stored integer is read as packed ARGB, matching the Color overload of SetValue.
            // For example, "-16777216" is 0xFF000000, which is opaque black.
            if(int.TryParse(str,out color))
            {
                return Color.FromArgb(color);
            }
            
            try
            {
                // Text that is not a number is treated as a colour name, and an exception falls
                // back to defColor.
                return Color.FromName(str);
            }
            catch
            {
                return defColor;
            }
        }

    }
}
