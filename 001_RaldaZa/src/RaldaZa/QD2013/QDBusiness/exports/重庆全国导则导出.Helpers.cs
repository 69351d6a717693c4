using System;
using System.Collections.Generic;
using System.Management;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    // 导出所调、各片中未写的成员。属性名取导则文件所用的同一字符串表（名称 4466、编码 188588、
    // 金额 25886、费率/单价 25780、单位 268070、数量 268096、备注 190268），与导入导则的读法一致
    partial class 重庆全国导则导出 : DzExportBase
    {
        private XElement groupDataset(XElement parent, string name) => AddChildElement(parent, name);

        private void setChildText(XElement element, string name, string value) => SetNodeValue(element, name, value);

        private void setChildValue(XElement element, string name, double value) => SetNodeValue(element, name, value);

        private XElement AddChild(XElement parent, string name) => AddChildElement(parent, name);

        private void dW9rMED14FX(IDocumentWorkspace workspace)
        {
            this.workspace = workspace;
        }

        // 工程概况按名称的查找表：本类唯一的这类表
        private Dictionary<string, GcgkItem> ExCrMXvuWYW() => ProjectTotals;

        // 工程项目节点：另一版的 WriteProjectInfo(XElement)
        private void WW6rxiS6nrH(XElement node) => WriteProjectInfo(node);

        private void oKVrq7DuTIs(XElement node, GcCatalog catalog) => WriteCatalogInfo(node, catalog);

        private void xKxrqToce1T(XElement node) => WriteProjectPart1(node);

        // 本机的处理器、内存、网卡（同 ________.36.cs 的 GetCpuId、GetMemorySerialNumber、GetMacAddress）
        private static string zdnrxVT65qL() => ReadWmi("Win32_Processor", "ProcessorId", null);

        private static string jknrx9lLxFR() => ReadWmi("Win32_PhysicalMemory", "SerialNumber", null);

        private static string NybrxRZ3iTD() => ReadWmi("Win32_NetworkAdapterConfiguration", "MacAddress", "IPEnabled");

        private static string ReadWmi(string className, string property, string enabledFlag)
        {
            try
            {
                string result = "";
                using (ManagementClass mc = new ManagementClass(className))
                {
                    foreach (ManagementObject mo in mc.GetInstances())
                    {
                        if (enabledFlag == null)
                            return Convert.ToString(mo.Properties[property].Value);
                        if (Convert.ToBoolean(mo.Properties[enabledFlag].Value))
                            result += mo.Properties[property].Value + ",";
                    }
                }
                return result;
            }
            catch
            {
                return "";
            }
        }

        // 单项工程的专业码
        private string FormatZylb(string zylb) => ResetZylbForDxgc(zylb);

        // 单位工程的专业码：本身未定时随所在单项工程
        private string ResetZylbForDwgc(string dxRation, string dwRation)
        {
            return FormatZylb(GetZylb(string.IsNullOrEmpty(dwRation) ? dxRation : dwRation));
        }

        private void WriteCatalogInfo(XElement node, GcCatalog catalog)
        {
            SetAttr(node, StringTable.Get(4466), catalog == null ? "" : catalog.Name);
            SetAttr(node, StringTable.Get(188588), catalog == null ? "" : catalog.Code);
            SetAttr(node, StringTable.Get(190268), catalog == null ? "" : catalog.Memo);
        }

        // 工程概况
        private void WriteProjectPart1(XElement node)
        {
            foreach (GcgkItem item in ProjectDoc.Gcms.Gcgk)
            {
                XElement child = AddChild(node, StringTable.Get(274400));
                SetAttr(child, StringTable.Get(4466), item.Name);
                SetAttr(child, StringTable.Get(4478), item.Value);
            }
        }

        // 工程的造价汇总
        private void WriteProjectPart2(XElement node)
        {
            FyTable table = ProjectDoc.FyTables.ZjHz();
            if (table == null)
                return;
            foreach (FyItem fee in table.FyItems)
            {
                WriteFeeItem1(AddChild(node, StringTable.Get(298390)), fee);
            }
        }

        // 单位工程的分部分项合计
        private void WriteUnitSection1(XElement node, Dwgc dw)
        {
            SetNumber(node, StringTable.Get(25886), dw == null ? 0d : dw.FBXMHJ);
        }

        // 分部分项：各分部及其清单项目；单位工程直属的项目记在以单位工程命名的一部
        private void WriteUnitSection2(XElement node, Dwgc dw)
        {
            if (dw == null)
                return;
            if (dw.XmItems.Count > 0)
                WriteItemPart(node, dw, dw.XmItems);
            dw.ForEachCatalogs<Fxgc>(fxgc => WriteItemPart(node, fxgc, fxgc.XmItems), true, true);
        }

        // 措施项目
        private void WriteUnitSection3(XElement node, Dwgc dw)
        {
            if (dw == null)
                return;
            if (dw.CsItems.Count > 0)
                WriteItemPart(node, dw, dw.CsItems);
            dw.ForEachCatalogs<Fxgc>(fxgc =>
            {
                if (fxgc.CsItems.Count > 0)
                    WriteItemPart(node, fxgc, fxgc.CsItems);
            }, true, true);
        }

        // 其他项目
        private void WriteUnitSection4(XElement node, Dwgc dw)
        {
            if (dw != null && dw.LxItems.Count > 0)
                WriteItemPart(node, dw, dw.LxItems);
        }

        private void WriteItemPart(XElement node, GcCatalog catalog, XmList items)
        {
            XElement part = AddChild(node, StringTable.Get(271178));
            SetAttr(part, StringTable.Get(4466), catalog.Name);
            SetNumber(part, StringTable.Get(25886), catalog.JE);
            foreach (XmItem item in items)
            {
                XElement child = AddChild(part, StringTable.Get(271178));
                SetAttr(child, StringTable.Get(188588), item.BH);
                SetAttr(child, StringTable.Get(4466), item.MC);
                SetAttr(child, StringTable.Get(268070), item.DW);
                SetNumber(child, StringTable.Get(268096), item.SL);
                SetNumber(child, StringTable.Get(25780), item.DJ);
                SetNumber(child, StringTable.Get(25886), item.HJ);
            }
        }

        private void WriteFeeItem1(XElement node, FyItem fee)
        {
            SetAttr(node, StringTable.Get(188588), fee == null ? "" : fee.BH);
            SetAttr(node, StringTable.Get(4466), fee == null ? "" : fee.MC);
            SetNumber(node, StringTable.Get(25780), fee == null ? 0d : fee.FL);
            SetNumber(node, StringTable.Get(25886), fee == null ? 0d : fee.HJ);
        }

        private void WriteFeeItem2(XElement node, FyItem fee) => WriteFeeItem1(node, fee);

        private void WriteMaterialItem(XElement node, ClHzItem item)
        {
            SetAttr(node, StringTable.Get(188588), item.BH);
            SetAttr(node, StringTable.Get(4466), item.MC);
            SetAttr(node, StringTable.Get(268070), item.DW);
            SetNumber(node, StringTable.Get(268096), item.SL);
            SetNumber(node, StringTable.Get(25780), item.DJ);
            SetNumber(node, StringTable.Get(25886), item.HJ);
        }

        private void WriteSelectedMaterial(XElement node, ClHzItem item) => WriteMaterialItem(node, item);

        // 主要材料
        private static bool MatchClHzItem(ClHzItem item) => item.IsZycl;
    }

    // 信息价文件的查找：各单位工程所用的信息价文件序号
    sealed class bea
    {
        public long xxjIndex;

        public void kld(Dwgc dwgc)
        {
            if (dwgc.Info.XXJIndex != 0)
                xxjIndex = dwgc.Info.XXJIndex;
        }

        public bool kle(XxjFileItem item) => item.Id == xxjIndex;
    }
}
