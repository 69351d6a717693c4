using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.Model.FileType
{
    /// <summary>
    /// 电子标书交换文件的导入基类：由交换文件的节点生成工程文档的各部分（清单项目、费用表、工程属性、
    /// 费率、工料机）。各导入（FjDzDocumentTranf、GcDocumentImporter、FjDzXmlTranf ...）由此派生，
    /// 节点的属性名取交换文件写出时所用的名称（FjdzExport）。
    /// </summary>
    public abstract class FjDzTranf
    {
        /// <summary>导入工程的工程类型（GcInfo.GCLX）</summary>
        public string Gclx { get; set; }

        /// <summary>文件中的定额类别即工程所用的定额</summary>
        protected string GetRation(string ration)
        {
            return ration ?? "";
        }

        /// <summary>文件中的标准类别</summary>
        protected string GetBzlb(string bzlb)
        {
            return bzlb ?? "";
        }

        /// <summary>节点上名为 name 的属性记入工程概况的同名项</summary>
        protected void SetZsm(Document document, XElement element, string name)
        {
            if (element == null)
                return;
            document.Gcms.Gcgk.SetValueAs<string>(name, element.AttribAsString(name));
        }

        /// <summary>
        /// 名为 name 的各节点导入为清单项目（编号、名称、单位、工程量、单价、合价），其下同名的节点为子项
        /// </summary>
        protected void AppendXms(IEnumerable<XElement> elements, XmList xmList, GcCatalog catalog, string name)
        {
            foreach (XElement element in elements.Where(e => e.Name == name))
            {
                XmItem item = xmList.NewItem();
                item.XmType = XmElementType.Qdx;
                item.BH = element.AttribAsString(global::ResourceStrings.StringTable.lCt3WjtfUFd(240246));
                item.MC = element.AttribAsString(global::ResourceStrings.StringTable.lCt3WjtfUFd(249036));
                item.DW = element.AttribAsString(global::ResourceStrings.StringTable.lCt3WjtfUFd(249060));
                item.SL = element.AttribAs(global::ResourceStrings.StringTable.lCt3WjtfUFd(249072), 0d);
                item.DJ = element.AttribAs(global::ResourceStrings.StringTable.lCt3WjtfUFd(249084), 0d);
                item.HJ = element.AttribAs(global::ResourceStrings.StringTable.lCt3WjtfUFd(248198), 0d);
                AppendXms(element.Elements(), item.XmItems, catalog, name);
            }
        }

        /// <summary>费用节点（代码 DM、名称 MC、金额 JE、费率 FL）的各子节点导入为费用项</summary>
        protected void AppendFyTable(XElement element, FyList fyItems, bool withChildren, bool assignKzj)
        {
            if (element == null)
                return;
            AppendFyTable(element.Elements(), fyItems, withChildren, assignKzj);
        }

        /// <summary>
        /// 各节点导入为费用项；withChildren 时其子节点导入为下级费用项，assignKzj 时控制价随金额
        /// </summary>
        protected void AppendFyTable(IEnumerable<XElement> elements, FyList fyItems, bool withChildren, bool assignKzj)
        {
            foreach (XElement element in elements)
            {
                FyItem fyItem = fyItems.NewItem();
                fyItem.BH = element.AttribAsString("DM");
                fyItem.MC = element.AttribAsString("MC");
                fyItem.FL = element.AttribAs("FL", 0d);
                fyItem.JE = element.AttribAs("JE", 0d);
                fyItem.HJ = fyItem.JE;
                if (assignKzj && fyItem.KZJ != null)
                    fyItem.KZJ.HJ = fyItem.HJ;
                if (withChildren)
                    AppendFyTable(element.Elements(), fyItem.FyItems, true, assignKzj);
            }
        }

        /// <summary>工程属性：各节点的属性值（GCPROP）</summary>
        protected void AppendGcProps(IEnumerable<XElement> elements, GcPropList props)
        {
            foreach (XElement element in elements)
            {
                GcProp prop = props.NewItem();
                prop.Value = (string)element.Element("GCPROP") ?? element.AttribAsString("GCPROP");
            }
        }

        /// <summary>费率表：各节点的系数（SCALE）</summary>
        protected void AppendGcFlTable(IEnumerable<XElement> elements, FlTable flTable)
        {
            foreach (XElement element in elements)
            {
                FlItem flItem = flTable.FlItems.NewItem();
                flItem.Field3 = (string)element.Element("SCALE") ?? element.AttribAsString("SCALE");
            }
        }

        /// <summary>工料机及其半成品</summary>
        public virtual void Appendhls(IEnumerable<XElement> items, HLList hlList)
        {
        }
    }
}
