using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 清单库中的一条清单（拖放、导航传递的数据）
    /// </summary>
    public class ListingData
    {
        public string ID { get; set; }
        public string BH { get; set; }
        public string MC { get; set; }
        public string DW { get; set; }
        /// <summary>单位类别</summary>
        public string DWLB { get; set; }
        /// <summary>工作内容</summary>
        public string GZNR { get; set; }
        /// <summary>计算规则</summary>
        public string JSGZ { get; set; }
        /// <summary>注解内容</summary>
        public string ZJNR { get; set; }
        public string QZ { get; set; }
        public string Code { get => BH; set => BH = value; }
        public string Name { get => MC; set => MC = value; }
        public string Unit { get => DW; set => DW = value; }
        /// <summary>项目特征</summary>
        public List<XmtzData> Xmtz { get; } = new List<XmtzData>();
        /// <summary>工作内容</summary>
        public List<GznrData> GZNRS { get; } = new List<GznrData>();

        public XmItem Bill => ToXmItem();

        public XmItem XmGcsl => CloneXmItemWithXmtz();

        /// <summary>用清单数据填写项目的编码、名称、单位</summary>
        public void Apply(XmItem xm)
        {
            xm.BH = BH;
            xm.MC = MC;
            xm.DW = DW;
        }

        public XmItem ToXmItem()
        {
            XmItem xm = new XmItem { XmType = XmElementType.Qdx };
            Apply(xm);
            return xm;
        }

        public XmItem CloneXmItemWithXmtz()
        {
            XmItem xm = ToXmItem();
            foreach (XmtzData tz in Xmtz)
                xm.XmTz.XmTzItems.Add(tz.Item);
            return xm;
        }
    }

    /// <summary>
    /// 清单的一条项目特征
    /// </summary>
    public class XmtzData
    {
        public string BH { get; set; }
        public string MC { get; set; }
        public string Code { get => BH; set => BH = value; }
        public string Name { get => MC; set => MC = value; }
        public XmTzItem Item => new XmTzItem { Code = BH, Name = MC };
    }
}
