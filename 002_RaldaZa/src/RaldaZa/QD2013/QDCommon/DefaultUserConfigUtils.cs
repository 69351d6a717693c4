/*
 * Keeps a single in-memory dictionary of named configuration items, built lazily by merging a
 * province default XML file with a per-user settings XML file. Callers reach items through the
 * named properties, which all go through one get-or-create helper keyed by a fixed string. Setters
 * on the string and bool properties change only the item's DefaultValue and then rewrite the whole
 * user settings file from the dictionary. Nothing outside this class needs to call anything first,
 * because the first read of Items performs the load.
 */
using System;
using System.Collections.Generic;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using System.Xml.Linq;
using System.IO;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 缺省的配置相关的方法
    /// </summary>
    public static class DefaultUserConfigUtils
    {
        /// <summary>
        /// 当前文件中定义的全局配置项，使用的时候罗列每个pair
        /// </summary>
        private static Dictionary<string, GcTzConfigItem> fileItems;
        private static bool isLoaded = false;
        /// <summary>
        /// Loads once per process, since nothing sets isLoaded back to false; later calls return
        /// the same dictionary instance, including items added afterwards by NewMethod.
        /// </summary>
        public static Dictionary<string, GcTzConfigItem> Items
        {
            get
            {
                if (!isLoaded || fileItems == null)
                {
                    fileItems = new Dictionary<string, GcTzConfigItem>();

                    // The order matters: the default file must be read first so that the user file
                    // can override only the DefaultValue of items it already defines.
                    FillItems(QdPath.GetCurProvinceConfigFile("default_config.xml"), true);
                    FillItems(QdPath.GetUserSettingFile(), false);
                    isLoaded = true;
                }
                return fileItems;
            }
        }


        /// <summary>
        /// Each "global" child of the root becomes an item; elements with an empty or missing name
        /// attribute are skipped.
        /// </summary>
        private static void FillItems(string fileName, bool isDefault)
        {
            if (!File.Exists(fileName))
            {
                return;
            }
            foreach (XElement element in ((XElement)XElementEx.Load(fileName)).Elements("global"))
            {
                GcTzConfigItem item = new GcTzConfigItem
                {
                    Name = element.AttribAsString("name"),
                    ValueList = element.AttribAsString("valuelist"),
                    DefaultValue = element.AttribAsString("default"),
                    OrderList = element.AttribAsString("order"),
                };
                var key = item.Name;
                if (string.IsNullOrEmpty(key))
                {
                    continue;
                }
                // A key seen for the first time is added with all four attributes, whichever file
                // it comes from.
                if (!(fileItems.ContainsKey(key)))
                {
                    fileItems.Add(key, item);
                    continue;
                }
                // A repeated key inside the default file replaces the earlier item entirely, so
                // the last element with that name wins.
                if (isDefault)
                {
                    fileItems[key] = item;
                }
                else
                {
                    // From the user file only the default value is taken over, so a user entry
                    // such as name="jjms" default="2" keeps the valuelist and order read from the
                    // province file.
                    fileItems[key].DefaultValue = item.DefaultValue;
                }
            }
        }

        /// <summary>
        /// Rebuilds the user settings file from the current Items, writing only name and default
        /// for each entry.
        /// </summary>
        public static void SaveDefaultValue()
        {
            try
            {
                var path = QdPath.GetUserSettingFile();
                if (string.IsNullOrEmpty(path)) return;
                XElement root = null;
                if (File.Exists(path))
                {
                    root = ((XElement)XElementEx.Load(path));
                    // RemoveAll clears the existing root's attributes and children but keeps its
                    // element name, so the file is fully regenerated rather than merged.
                    root.RemoveAll();
                }
                else
                {
                    //not exist . create
                    root = new XElement("selectedValues");
                }

                foreach (KeyValuePair<string, GcTzConfigItem> kvp in Items)
                {
                    // Items with a null or empty default are left out, so entries created only by
                    // reading a property are not written.
                    if ((string.IsNullOrEmpty(kvp.Value.DefaultValue))) continue;
                    XElement item = new XElement("global");
                    item.SetAttributeValue("name", kvp.Key);
                    item.SetAttributeValue("default", kvp.Value.DefaultValue);
                    root.Add(item);
                }
                // GetDirectoryName yields null for a root path, hence the null check before
                // creating the folder.
                string tem = System.IO.Path.GetDirectoryName(path);
                if (tem != null && !Directory.Exists(tem))
                {
                    Directory.CreateDirectory(tem);
                }
                root.Save(path);
            }
            catch (Exception)
            {
            }
        }

        public static GcTzConfigItem Jjms
        {
            get
            {
                return NewMethod("jjms");
            }
        }

        public static GcTzConfigItem Gclx
        {
            get
            {
                return NewMethod("gclx");
            }
        }

        public static GcTzConfigItem Jslx
        {
            get
            {
                return NewMethod("jslx");
            }
        }

        public static GcTzConfigItem Bzlx
        {
            get
            {
                return NewMethod("bzlx");
            }
        }

        public static GcTzConfigItem Dek
        {
            get
            {
                return NewMethod("dek");
            }
        }

        /// <summary>
        /// Get-or-create lookup: a missing key gets a new item holding only its name, added to
        /// Items even on a plain read, with a null DefaultValue until something sets it.
        /// </summary>
        private static GcTzConfigItem NewMethod(string key)
        {
            if (Items.ContainsKey(key))
            {
                return Items[key];
            }
            GcTzConfigItem item = new GcTzConfigItem();
            item.Name = key;
            Items.Add(key, item);
            return item;
        }

        public static GcTzConfigItem Qdk
        {
            get
            {
                return NewMethod("qdk");
            }
        }

        public static GcTzConfigItem Zy
        {
            get
            {
                return NewMethod("zy");
            }
        }

        public static GcTzConfigItem City
        {
            get
            {
                return NewMethod("city");
            }
        }

        public static GcTzConfigItem County
        {
            get
            {
                return NewMethod("county");
            }
        }

        public static GcTzConfigItem Path
        {
            get
            {
                return NewMethod("path");
            }
        }

        /// <summary>
        /// 记录最后选择的项目路径
        /// </summary>
        public static string LastSelectDir
        {
            get
            {
                return NewMethod("lastSelectDir").DefaultValue;
            }
            // Each assignment saves the whole file at once; setting several properties in a row
            // rewrites it once per assignment.
            set
            {
                NewMethod("lastSelectDir").DefaultValue = value;
                SaveDefaultValue();
            }
        }
        /// <summary>
        /// 记录最后选择的专业发布路径
        /// </summary>
        public static string LastSelectZy
        {
            get
            {
                return NewMethod("lastSelectZy").DefaultValue;
            }
            set
            {
                NewMethod("lastSelectZy").DefaultValue = value;
                SaveDefaultValue();
            }
        }
        /// <summary>
        /// 记录绑定导入的工程量文档格式，xls，excel09
        /// </summary>
        public static string LastSelectGcFile
        {
            get
            {
                return NewMethod("lastSelectGcFile").DefaultValue;
            }
            set
            {
                NewMethod("lastSelectGcFile").DefaultValue = value;
                SaveDefaultValue();
            }
        }
        //采用国标分组的配置项
        public static string GcTzGroup
        {
            get
            {
                return NewMethod("gcTzGroup").DefaultValue;
            }
            set
            {
                NewMethod("gcTzGroup").DefaultValue = value;
                SaveDefaultValue();
            }
        }


        //采用排序号分组的配置项
        public static string GcListViewMode
        {
            get
            {
                return NewMethod("gcListViewMode").DefaultValue;
            }
            set
            {
                NewMethod("gcListViewMode").DefaultValue = value;
                SaveDefaultValue();
            }
        }

        //采用国标分组的配置项
        public static bool GcTzGroupModel
        {
            get
            {
                bool ret = false;
                // TryParse leaves ret false when parsing fails, so a null or non-boolean stored
                // value reads as false; "True" written by the setter's ToString parses back to
                // true.
                return bool.TryParse(NewMethod("gcTzGroupModel").DefaultValue, out ret) & ret;
            }
            set
            {
                NewMethod("gcTzGroupModel").DefaultValue = value.ToString();
                SaveDefaultValue();
            }
        }

        //排序号排序
        public static string GcSortName
        {
            get
            {
                return NewMethod("gcSortName").DefaultValue;
            }
            set
            {
                NewMethod("gcSortName").DefaultValue = value;
                SaveDefaultValue();
            }
        }

        public static bool GcTzSortModel
        {
            get
            {
                bool ret = false;
                // Same parsing rule as GcTzGroupModel: only a stored value that parses to true
                // gives true.
                return bool.TryParse(NewMethod("gcTzSortModel").DefaultValue, out ret) & ret;
            }
            set
            {
                NewMethod("gcTzSortModel").DefaultValue = value.ToString();
                SaveDefaultValue();
            }
        }
    }
}
