using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    //计算器读写的项目成员
    public partial class XmItem
    {
        [NonSerialized]
        private Dictionary<string, string> _attributes;
        [NonSerialized]
        private HashSet<string> _tags;

        //工程类别简称与编码
        public string ShortGCLB { get; set; }

        public string GCLBM { get; set; }

        //计算值
        public double Jsz { get; set; }

        public double GcCount { get; set; }

        //直接费（含规费）
        public double ZJF { get; set; }

        public double ZJF_GF { get; set; }

        public string TyGrTag { get; set; }

        public string GclJeExpression { get; set; }

        public string WyJeExpression { get; set; }

        [XmlIgnore]
        public double GCL { get => SL; set => SL = value; }

        //本项的费用
        [XmlIgnore]
        public FyList 费用项 => GetFyTable(false)?.FyItems ?? new FyList();

        [XmlIgnore]
        public string Xmmc { get => MC; set => MC = value; }

        //工程量表达式

        [XmlIgnore]
        public bool IsYg => YG != null;

        [XmlIgnore]
        public bool IsFolder => HasChild();

        [XmlIgnore]
        public bool IsLeaf => !HasChild();

        [XmlIgnore]
        public bool IsQdItem => IsQdx();

        [XmlIgnore]
        public double Cost => GetJe();

        //汇总时用的文本属性
        [XmlIgnore]
        public string this[string name]
        {
            get { string v = null; _attributes?.TryGetValue(name, out v); return v; }
            set { SetAttribute(name, value); }
        }

        public void SetAttribute(string name, string value)
        {
            (_attributes ?? (_attributes = new Dictionary<string, string>()))[name] = value;
        }

        public void SetTag(string tag, string value)
        {
            (_tags ?? (_tags = new HashSet<string>())).Add(tag);
            SetAttribute(tag, value);
        }

        public bool HasTag(string tag)
        {
            return _tags != null && _tags.Contains(tag);
        }

        public bool IsSelected()
        {
            return Selected;
        }

        //dirty：待重算
        public void SetDirty(bool dirty)
        {
            SetCalcState(!dirty);
        }

        //已算的综合单价组成
        public FyTable ToCalcedZhDjCx(bool keepConst)
        {
            return ZhdjFy ?? GetFyTable(false);
        }
    }
}
