using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 随工程保存的设置（键不分大小写），载入时附加到全局配置上
    /// </summary>
    [Serializable]
    public class GcSettings : Element, IAddtchConfig
    {
        private GcKeyValueList<GcKeyValue> _items;

        public GcKeyValueList<GcKeyValue> Items { get => OwnedList(ref _items); set => _items = value; }

        //新建的工程
        [XmlIgnore]
        public bool IsNew { get; set; }

        [XmlIgnore]
        public bool NoSyncAutoSumItem { get => GetBool("NoSyncAutoSumItem"); set => SetValue("NoSyncAutoSumItem", value.ToString()); }

        [XmlIgnore]
        public bool AdjustNewRule20170905 => GetBool("CalcSetting.AdjustNewRule20170905");

        private GcKeyValue Find(string key)
        {
            return Items.FirstOrDefault(i => string.Equals(i.Name, key, StringComparison.OrdinalIgnoreCase));
        }

        public string GetValue(string key)
        {
            GcKeyValue item = Find(key);
            return item == null ? null : item.Value;
        }

        public bool GetBool(string key)
        {
            bool b;
            return bool.TryParse(GetValue(key), out b) && b;
        }

        public void SetValue(string key, string value)
        {
            GcKeyValue item = Find(key);
            if (item == null)
            {
                item = Items.NewItem();
                item.Name = key;
            }
            item.Value = value;
        }

        public Dictionary<string, string> GetKeyValues()
        {
            var dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (GcKeyValue item in Items)
                dict[item.Name] = item.Value;
            return dict;
        }

        //clear：先清掉原有的
        public void SaveKeyValues(Dictionary<string, string> values, bool clear)
        {
            if (clear)
                Items.Clear();
            foreach (var kv in values)
                SetValue(kv.Key, kv.Value);
        }
    }
}
