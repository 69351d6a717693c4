using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;

namespace DZ.IO.Export
{
    // 全国导则交换文件导入所调、其他片未写的成员。节点与属性名取导出（重庆全国导则导出）所写的同一字符串表：
    // 名称 4466、编码 188588、金额 25886、费率/单价 25780、单位 268070、数量 268096、费用类别 268772
    internal partial class FjDzXmlTranf
    {
        private Document currentDocument;
        private bool isSpecialTaxMode;
        private bool isLegacyStandard;
        private string fileStandard;
        // 读清单项目时遇到的费用行，读完一个措施目录后成为该目录的措施费用表
        private readonly List<XElement> pendingFeeItems = new List<XElement>();
        private int feeItemIndex;

        private static TempleteInfo GetFileHeader(Document document) => document.Info;

        private static string GetCurrentStamp() => DateTime.Now.ToString("yyyyMMddHHmmss");

        private static void SetHeaderStamp(TempleteInfo header, string stamp) => header.Version = stamp;

        private static void SetHeaderStandard(TempleteInfo header, string standard) => header.TemplateType = standard;

        private static void SetName(Element element, string name) => element.Name = name;

        private static void SetNumber(GcCatalog catalog, string code) => catalog.Code = code;

        private static string GetCode(GcCatalog catalog) => catalog.Code;

        private static void SetGcxz(GcCatalog catalog, double value) => catalog.JE = value;

        // 工程信息：计价方式、工程类型、标准类别
        private static GcInfo GetSettings(Document document) => document.GcInfo;

        private static void SetCalcMode(GcInfo settings, string mode) => settings.JJLX = mode;

        private static void SetSettingsType(GcInfo settings, string type) => settings.GCLX = type;

        private static void SetSettingsStandard(GcInfo settings, string standard) => settings.BZLB = standard;

        private static string GetSettingsStandard(GcInfo settings) => settings.BZLB;

        private static void SetPayTaxMode(Document document, GcPayTaxMode mode) => document.PayTaxMode = mode;

        private static void SetKeyMode(Document document, bool value) => document.Settings.SetValue("KeyMode", value.ToString());

        // 导出写的是 UTF-8 文本的 Base64
        private static string DecodeText(string text) => Encoding.UTF8.GetString(Convert.FromBase64String(text));

        // 精度设置：先读入工程的设置，逐项改后写回工程
        private static void PrepareSettings(Document document) => ProjectCalcAccuracyHelper.LoadDocument(document);

        private static AccuracySetting GetConfigStore() => ProjectCalcAccuracyHelper.AccuracySetting;

        private static AccuracyRule FindConfigItem(AccuracySetting setting, string first, string second, string third)
            => setting.GetAccuracyRule(first, second, third);

        private static void SetConfigValue(AccuracyRule rule, int value) => rule.Value = value;

        private static void ApplyOptions(Document document) => ProjectCalcAccuracyHelper.SaveDocAccuracy(document);

        private static string ParseStandard(string standard) => standard ?? "";

        private static bool TextMatches(string text, string value) => text.Contains(value);

        private static double GetDocumentRate(Document document) => document.JE;

        private static void SetupFxgc(Fxgc fxgc, string code, bool isCs) => fxgc.Code = code;

        private static XmList GetXmList(GcCatalog catalog, XmListType type) => catalog.GetXmItems(type);

        // 清单一部（分部节点，其下的各节点为项目）或一个项目节点：有费用类别的是费用行（留待措施费用表），
        // 有编码的是项目，其余按一部读其下的节点
        private void setGcItemInfo(XElement unitNode, XElement node, XmList xmList)
        {
            if (node.Attribute(EncodedStrings.Get(268772)) != null)
            {
                pendingFeeItems.Add(node);
                return;
            }
            if (node.Attribute(EncodedStrings.Get(188588)) == null)
            {
                foreach (XElement child in node.Elements(EncodedStrings.Get(271178)))
                    setGcItemInfo(unitNode, child, xmList);
                return;
            }
            XmItem item = xmList.NewItem();
            item.XmType = XmElementType.Qdx;
            item.BH = (string)node.Attribute(EncodedStrings.Get(188588));
            item.MC = (string)node.Attribute(EncodedStrings.Get(4466));
            item.DW = (string)node.Attribute(EncodedStrings.Get(268070));
            item.SL = node.AttribAs<double>(EncodedStrings.Get(268096), 0d);
            item.DJ = node.AttribAs<double>(EncodedStrings.Get(25780), 0d);
            item.HJ = node.AttribAs<double>(EncodedStrings.Get(25886), 0d);
        }

        // 按措施方式计价的文件：项目同样读入
        private void setGcItemInfoCs(XElement unitNode, XElement partNode, XmList xmList) => setGcItemInfo(unitNode, partNode, xmList);

        private sealed class CatalogMatcher
        {
            public string name;

            public bool IsMatch(GcCatalog catalog) => catalog.Name == name;
        }

        private static FyTableList GetFyContainer(GcCatalog catalog) => catalog.FyTables;

        // 目录的措施费用表，没有时新建
        private static FyTable GetFyTable(FyTableList tables) => tables.FyCs() ?? tables.AddItem(new FyTable { FyType = FyTableType.FyCs });

        private static FyList GetFyItems(FyTable table) => table.FyItems;

        private static void ClearItems(FyList items) => items.Clear();

        private static void SetTableType(FyTable table, FyTableType type) => table.FyType = type;

        private static void SetFyName(FyItem item, string name) => item.MC = name;

        private static void SetFyValue(FyItem item, double value) => item.FL = value;

        private static void SetFyCategory(FyItem item, string category) => item.FyLb = category;

        private static void SetFyGcxz(FyItem item, double value) => item.HJ = value;

        private static void SetFyId(FyItem item, string id) => item.FyId = id;

        private static void SetFyCode(FyItem item, string code) => item.BH = code;

        private static int GetListCount(FyList items) => items.Count;

        private static IGcCatalogList GetChildren(GcCatalog catalog) => catalog.GetCatalogs();

        private static int GetChildCount(IGcCatalogList list) => list.Count;

        private static GcCatalog GetChildAt(IGcCatalogList list, int index) => list[index];

        // 单位工程节点下的两张费用列表记入目录的造价汇总表
        private static void setccgf(GcCatalog catalog, XElement unitNode)
        {
            if (catalog == null)
                return;
            FyTable table = catalog.FyTables.ZjHz();
            if (table == null)
                return;
            foreach (XElement node in unitNode.Elements())
            {
                if (node.Name != EncodedStrings.Get(298390) && node.Name != EncodedStrings.Get(298420))
                    continue;
                FyItem item = table.FyItems.NewItem();
                item.BH = (string)node.Attribute(EncodedStrings.Get(188588));
                item.MC = (string)node.Attribute(EncodedStrings.Get(4466));
                item.FL = node.AttribAs<double>(EncodedStrings.Get(25780), 0d);
                item.HJ = node.AttribAs<double>(EncodedStrings.Get(25886), 0d);
            }
        }

        private static void SetStoreType(Document document, StoreElementType type) => document.GenerateStoreInfo(type);

        private static void FinishDocument(Document document) => document.OnAfterNewDocument();
    }
}
