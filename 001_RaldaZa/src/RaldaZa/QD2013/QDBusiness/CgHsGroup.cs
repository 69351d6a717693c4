using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>
    /// 超高换算组：一组可选的换算项，当前选中其中一项
    /// </summary>
    public class CgHsGroup
    {
        public string Code { get; set; }
        public string MC { get; set; }
        public string Name { get => MC; set => MC = value; }
        public string name { get => MC; set => MC = value; }
        /// <summary>分组（人材机等）</summary>
        public string Group { get; set; }
        public string HSGroupName { get; set; }
        public string HSHead { get; set; }
        /// <summary>换算标准</summary>
        public string HsBz { get; set; }
        public string HsType { get; set; }
        public string FyType { get; set; }
        public string Remark { get; set; }
        public bool IsMb { get; set; }
        public bool IsRelated { get; set; }
        public bool IsShared { get; set; }
        public int QuotaIndex { get; set; }
        public Dwgc TheDwgc { get; set; }
        public XmItem XmItem { get; set; }
        public List<CgHsItem> HsItems { get; set; } = new List<CgHsItem>();
        public CgHsItem CurrentHsItem { get; set; }

        /// <summary>换算组是否包含该换算</summary>
        public bool Contains(string hs)
        {
            return HsItems.Exists(h => h.Name == hs || h.code == hs);
        }

        /// <summary>换算组是否适用于该定额编码：无项限定定额，或某项的定额编号相同</summary>
        public bool IsMatch(string bhbm)
        {
            return HsItems.TrueForAll(h => string.IsNullOrEmpty(h.Debh)) || HsItems.Exists(h => h.Debh == bhbm);
        }

        public override string ToString()
        {
            return MC;
        }
    }

    /// <summary>
    /// 超高换算项
    /// </summary>
    public partial class CgHsItem
    {
        public string code { get; set; }
        public string MC { get; set; }
        public string Name { get => MC; set => MC = value; }
        /// <summary>定额编号</summary>
        public string Debh { get; set; }
        /// <summary>来源</summary>
        public string LY { get; set; }
        /// <summary>其余数据字段</summary>
        public Dictionary<string, object> DataFields { get; } = new Dictionary<string, object>();

        public T GetDataFieldValue<T>(string field)
        {
            object v;
            return DataFields.TryGetValue(field, out v) && v is T ? (T)v : default(T);
        }

        public Dictionary<string, object> GetMemento()
        {
            return new Dictionary<string, object>(DataFields);
        }

        public override string ToString()
        {
            return MC;
        }
    }
}
