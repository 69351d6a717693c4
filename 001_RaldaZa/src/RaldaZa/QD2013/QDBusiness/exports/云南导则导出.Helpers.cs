using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    // 导出所调、各片中未写的成员：取值与 云南导则导出.Wrappers.cs 中同义的方法相同
    partial class 云南导则导出 : DzExportBase
    {
        private void PrepareWorkspace(IDocumentWorkspace workspace)
        {
            Workspace = workspace;
        }

        // 工程概况按 Code 查找的表
        private Dictionary<string, GcgkItem> GetRdfDictionary()
        {
            return r5crNNIhTr7 ?? (r5crNNIhTr7 = new Dictionary<string, GcgkItem>());
        }

        private FjDzType GetFjDzType() => FjdzType;

        // 单位工程：编号、金额、序号，其下各分部的清单项目
        private void DWGCAttr(XElement node, Dwgc dwgc = null, int i = 0)
        {
            AddAttribute(node, "GCID", dwgc == null ? "" : dwgc.Guid);
            AddAttribute(node, "MC", dwgc == null ? "" : dwgc.Name);
            AddAttribute(node, "DJMC", dwgc == null ? 0d : dwgc.JE);
            AddAttribute(node, "GFJJ", i);
            if (dwgc == null)
            {
                return;
            }
            foreach (XmItem item in dwgc.XmItems)
            {
                WriteXmItem(AddElement(node, "ZJCode"), item);
            }
            dwgc.ForEachCatalogs<Fxgc>(fxgc =>
            {
                foreach (XmItem item in fxgc.XmItems)
                {
                    WriteXmItem(AddElement(node, "ZJCode"), item);
                }
            }, true, true);
        }

        private XElement AddChild(XElement parent, string name) => AddElement(parent, name);

        private void WriteString(XElement element, string name, string value) => SetString(element, name, value);

        private void WriteDouble(XElement element, string name, double value) => SetNumber(element, name, value);

        private void WriteInt(XElement element, string name, double value) => SetInt(element, name, (int)value);

        private void WriteBool(XElement element, string name, bool value) => SetBool(element, name, value);

        private static bool IsBlank(object text) => string.IsNullOrEmpty((string)text);

        private static object NormalizeText(object text) => ((string)text).Trim();

        // 与 云南导则导出.Wrappers.cs 中同一成员（该片不在构建中，其一份留在 SECOND_COPY 里）
        internal static object GetInfoName(object info) => ((IInfoBase)info).Name;

        private static bool TextCheck(object text, object value) => text != null && ((string)text).Contains((string)value);

        private static object ToText(object value) => ObjExtension.ToStr(value);

        private static object FormatText(object format, object first, object second) => string.Format((string)format, first, second);

        private static object FormatPart(object format, object arg) => string.Format((string)format, arg);

        private static object ConcatText(object first, object second) => (string)first + (string)second;

        private static int GetId(Element element) => (int)element.Id;

        private static object GetXmName(XmItem item) => item.MC;

        private static object GetXmCode(XmItem item) => item.BH;

        private static object GetXmUnit(XmItem item) => item.DW;

        private static double GetXmQuantity(XmItem item) => item.SL;

        private static double GetXmRate(XmItem item) => item.DJ;

        private static object GetXmRemarkValue(XmItem item) => item.Bz ?? "";

        private static object GetXmRemarkExtra(XmItem item) => item.Remark ?? "";

        private static object GetXmHlItems(XmItem item) => item.HLItems;

        private static object GetFyUnit(FyItem item) => item.DW;

        private static double GetFyQuantity(FyItem item) => item.SL;

        private static object GetFyDisplayName(FyItem item) => item.ItemName;

        private static object GetFyBase(FyItem item) => item.JSS;

        private static double GetFyRatio(FyItem item) => item.FL;

        private static object GetFyRemark(FyItem item) => item.Bz;

        // 人工、机械、材料
        private static ClRcjType GetMaterialKind(ClItem item)
        {
            if (item.LB == ClUtils.RgClLb)
                return ClRcjType.Rg;
            return (item is HLItem hl ? hl.IsJxtb() : item.LB == ClUtils.JxClLb) ? ClRcjType.Jx : ClRcjType.Cl;
        }

        private static double GetClHzQuantity(ClHzItem item) => item.SL;

        private static double GetHlQuantity(HLItem item) => item.SL;

        private static bool ClHzFirstFlag(ClHzItem item) => item.IsZycl;

        private static bool ClHzSecondFlag(ClHzItem item) => item.IsBcp;

        private static bool HlFirstFlag(HLItem item) => item.Zycl;

        private static bool HlSecondFlag(HLItem item) => item.IsJjCl;
    }

    // 工程文档上导则所取的几项概况
    internal static class 云南导则导出DocumentInfo
    {
        private static string Gcgk(Document doc, string name)
        {
            foreach (GcgkItem item in doc.Gcms.Gcgk)
            {
                if (item.Name == name)
                    return item.Value ?? "";
            }
            return "";
        }

        internal static string GetBidFileType(this Document doc) => doc.GcInfo.BZLB ?? "";

        internal static string GetConstructAddress(this Document doc) => Gcgk(doc, "建设地点");

        internal static string GetConstructUnitName(this Document doc) => Gcgk(doc, "建设单位");

        internal static string GetDrawLineName(this Document doc) => Gcgk(doc, "编制人");

        internal static string GetDrawLineNum(this Document doc) => Gcgk(doc, "编制人证号");
    }
}
