using System;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 工程属性：名称、值及其显示信息
    /// </summary>
    [Serializable]
    public class GcProp : GcKeyValue
    {
        private string _mc;

        public string DefaultValue { get; set; }

        public string Unit { get; set; }

        public string Category { get; set; }

        public string Remark { get; set; }

        public string Index { get; set; }

        public string EditorType { get; set; }

        //公式
        public string GS { get; set; }

        public string Fields { get; set; }

        //通用取费范围及其类别
        public string TYQFFW { get; set; }

        public string TYQFFWLB { get; set; }

        public bool InVisible { get; set; }

        [XmlIgnore]
        public bool Visible { get => !InVisible; set => InVisible = !value; }

        //显示名称；未设时同 Name
        public override string MC { get => _mc ?? Name; set => _mc = value; }
    }

    [Serializable]
    public partial class GcPropList : GcKeyValueList<GcProp>
    {
        public GcPropList()
        {
        }

        public GcPropList(object owner) : base(owner)
        {
        }

        public GcProp AddProp(string code, string name, string index)
        {
            GcProp prop = NewItem();
            prop.Code = code;
            prop.Name = name;
            prop.Index = index;
            return prop;
        }
    }
}
