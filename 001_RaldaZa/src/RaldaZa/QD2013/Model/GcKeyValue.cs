using System;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 名称/值 项（项目特征、工程概况、工程属性...）
    /// </summary>
    [Serializable]
    public class GcKeyValue : Element
    {
        public string Code { get; set; }

        public string Value { get; set; }

        public string ValueList { get; set; }

        [XmlIgnore]
        public virtual string MC { get => Name; set => Name = value; }
    }

    /// <summary>
    /// 按名称取、设值的项列表
    /// </summary>
    [Serializable]
    public class GcKeyValueList<T> : ElementList<T> where T : GcKeyValue, new()
    {
        public GcKeyValueList()
        {
        }

        public GcKeyValueList(object owner) : base(owner)
        {
        }

        public T this[string name]
        {
            get { return this.FirstOrDefault(i => i.Name == name); }
        }

        public string GetValue(string name)
        {
            T item = this[name];
            return item == null ? null : item.Value;
        }

        public string GetValueAsString(string name)
        {
            return GetValue(name) ?? string.Empty;
        }

        public TV GetValueAs<TV>(string name, TV defValue = default(TV))
        {
            string v = GetValue(name);
            if (string.IsNullOrEmpty(v))
                return defValue;
            try
            {
                return (TV)Convert.ChangeType(v, typeof(TV), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defValue;
            }
        }

        //没有该名称的项时新建一个
        public T SetValueAs<TV>(string name, TV value)
        {
            T item = this[name];
            if (item == null)
            {
                item = NewItem();
                item.Name = name;
            }
            item.Value = Convert.ToString(value, CultureInfo.InvariantCulture);
            return item;
        }

        //该编码项的可选值
        public string GetOption(string code)
        {
            T item = this.FirstOrDefault(i => i.Code == code);
            return item == null ? null : item.ValueList;
        }

        //给同名且尚未填值的项填值；没有这样的项时返回 false
        public bool SetNewItemValueAs(string name, string value, string mc)
        {
            T item = this.FirstOrDefault(i => i.Name == name && string.IsNullOrEmpty(i.Value));
            if (item == null)
                return false;
            item.Value = value;
            return true;
        }

        public T FindOrCreate(string name)
        {
            return this[name] ?? SetValueAs<string>(name, null);
        }
    }
}
