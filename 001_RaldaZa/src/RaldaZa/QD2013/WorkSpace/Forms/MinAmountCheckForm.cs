using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Linq;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using VELMENEX.Framework.UIBase;
using System.Data;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MinAmountCheckForm : Form
    {
        public bool DwgcPageInited { get; set; }
        public MinAmountCheckForm(IDocumentWorkspace workspace)
        {
            InitializeComponent();
            InitData(workspace);
        }

        public void InitData(IDocumentWorkspace workspace)
        {
            Workspace = workspace;
            // Both trees share the same get/set handlers, so those handlers must handle nodes from
            // either tree.
            tlMinAmountCheckForGc.OnSetNodeValue += DoSetNodeValue;
            tlMinAmountCheckForGc.OnGetNodeValue += DoGetNodeValue;
            tlMinAmountCheckForDwgc.OnGetNodeValue += DoGetNodeValue;
            tlMinAmountCheckForDwgc.OnSetNodeValue += DoSetNodeValue;
            InitGcPage();
            // Created only after the Gc page is built, so InitGcPage must not read this
            // dictionary.
            GcgkItemToChange = new Dictionary<GcCatalog, Dictionary<string, string>>();
        }

        private void InitGcPage()
        {
            // Nodes are appended between Begin and EndUnboundLoad, so the tree lays itself out
            // once rather than on every append.
            this.tlMinAmountCheckForGc.BeginUnboundLoad();
            // Totals must exist before the tags are built, because the fallback quantity and price
            // values come from the catalog. Pass false as this call does.
            if (!Workspace.Document.Calced)
            {
                new ComputeManager(Workspace).CalcGcgkItem(false);
            }
            foreach (GkItemTag tagone in GetTags(Workspace.Document))
            {
                TreeListNode node = tlMinAmountCheckForGc.AppendNode(null, tagone);
                if (tagone.GkItemTags != null)
                {
                    foreach (GkItemTag tagtwo in tagone.GkItemTags)
                    {
                        tlMinAmountCheckForGc.AppendNode(node, tagtwo);
                    }
                }
            }
            tlMinAmountCheckForGc.EndUnboundLoad();
            tlMinAmountCheckForGc.ExpandAll();
        }

        private void InitDwgcPage()
        {
            this.tlMinAmountCheckForDwgc.BeginUnboundLoad();

            int i = 1;
            foreach (var dxx in this.Workspace.Document.Catalogs)
            {
                // Groups with no unit projects get no node at all.
                if (dxx.Catalogs.Any())
                {
                    var ndxx = this.tlMinAmountCheckForDwgc.AppendNode(null, dxx);
                    int j = 1;
                    foreach (Dwgc dwgc in dxx.Catalogs)
                    {
                        TreeListNode n = this.tlMinAmountCheckForDwgc.AppendNode(ndxx, dwgc);
                        foreach (GkItemTag tagone in GetTags(dwgc))
                        {
                            // The appendix serial number has the form i.j.n, where n comes from
                            // nodeCount. For example, it reads "1.2.3" when i is 1, j is 2 and
                            // nodeCount gives 3.
                            tagone.XZGM = string.Format("{0}.{1}.{2}", i, j, nodeCount(tagone));//附表的序号

                            var node = this.tlMinAmountCheckForDwgc.AppendNode(n, tagone);
                            if (tagone.GkItemTags != null)
                            {
                                foreach (GkItemTag tagtwo in tagone.GkItemTags)
                                {
                                    tagtwo.XZGM = string.Format("{0}.{1}.{2}", i, j, nodeCount(tagtwo));
                                    this.tlMinAmountCheckForDwgc.AppendNode(node, tagtwo);
                                }
                            }
                        }
                        j++;
                    }
                    i++;
                }
            }
            this.tlMinAmountCheckForDwgc.EndUnboundLoad();
            this.tlMinAmountCheckForDwgc.ExpandAll();
            // Set only after the tree is filled, so callers can tell whether this page still needs
            // building.
            DwgcPageInited = true;
        }

        public Dictionary<GcCatalog, Dictionary<string, string>> GcgkItemToChange { get; set; }
        public IDocumentWorkspace Workspace { get; set; }


        /// <summary>
        /// Loaded when the field is initialised, before the constructor body runs. If the file
        /// cannot be read, the form fails to construct.
        /// </summary>
        readonly XElement root = XElement.Load(CoreConstant.YYQDFilePath + @"Default\base\DefaultAttributeData.xml");

        XElement GetAttributeFileContent(string occasion)
        {
            if (root == null) return null;
            var eleOccasion = root.XPathSelectElement(CoreConstant.ATTRIBUTE_PANEL_OCCASION + occasion + CoreConstant.ATTRIBUTE_PANEL_XPATH_END);
            string scheme = (string)(eleOccasion == null ? null : eleOccasion.XPathEvaluate(CoreConstant.ATTRIBUTE_PANEL_SCHEME_XPATH));
            if (string.IsNullOrEmpty(scheme))
                return null;

            return root.XPathSelectElement(CoreConstant.ATTRIBUTE_PANEL_SCHEME + scheme + CoreConstant.ATTRIBUTE_PANEL_XPATH_END);
        }

        private List<GkItemTag> GetTags(GcCatalog cata)
        {
            List<GkItemTag> list = new List<GkItemTag>();
            // Returns an empty list when the occasion has no scheme or the scheme element cannot
            // be found.
            var eleTags = GetAttributeFileContent("最低限价检查");
            if (eleTags == null) return list;
            Func<XElement, GkItemTag> get = ele =>
                {
                    string code = ele.Attribute(CoreConstant.ATTRIBUTE_PANEL_CODE).Value;
                    var gctype = GkItemTag.GetGcType(cata);
                    if (gctype == GkCodeType.附录某一)
                    {
                        var schId = (cata as Dxgc).SectionInfoId;
                        // A blank section id falls back to "01报表". The code then becomes "Z" +
                        // section id + the attribute code.
                        if (string.IsNullOrWhiteSpace(schId)) schId = "01报表";
                        code = string.Format("Z{0}{1}", schId, code);
                    }
                    else if (gctype == GkCodeType.装饰_专业)
                    {
                        var schId = (cata as Dxgc).SectionInfoId;
                        if (string.IsNullOrWhiteSpace(schId)) schId = "01报表";
                        // Catalogs from zxcp use the prefix "Z" and all others use "01". The
                        // result reads as prefix + "A" + section id + code.
                        string suffix = cata.SourceType == "zxcp" ? "Z" : "01";
                        code = string.Format("{0}A{1}{2}", suffix, schId, code);
                    }
                    // The 挖土项目 row is matched against the raw attribute code only. A code already
                    // prefixed for 装饰_专业 will not match here.
                    bool qfxm = code == CoreConstant.挖土项目;
                    // For 附录某一, this adds a second prefix on top of the "Z…" built above. When
                    // neither branch applies, the code stays as it is.
                    if (gctype == GkCodeType.附录某一 || qfxm)
                    {
                        if (cata.SourceType == "zxcp") code = "Z" + code;
                        else if (cata.HasChild(c => (c as Dxgc).DxgcType == 1)) code = "01" + code;
                    }
                    var item = ChengGuiKu.GetGkItemByCode(code);

                    // An unknown code stops the whole load. The exception carries the attribute
                    // file so the user can see which file holds the bad entry.
                    if (item == null)
                        throw new Exception("附表中发现一个定额编码不存在，请修改后重试。定额编码是：" + code
                            + Environment.NewLine + "附表有误的标准造价文件是：").AddFile(CoreConstant.YYQDFilePath + @"Default\base\DefaultAttributeData.xml");

                    item.Mc = ele.Attribute(CoreConstant.ATTRIBUTE_PANEL_NAME).Value;
                    if (qfxm) item.Unit = ele.Attribute(CoreConstant.ATTRIBUTE_PANEL_UNIT).Value;

                    var dcj = item.GetDcj();
                    // The item's own serial number, code and name are cleared, so only the unit is
                    // shown.
                    dcj.Xh = string.Empty;
                    dcj.Code = string.Empty;
                    dcj.Mc = "";
                    dcj.Unit = qfxm ? item.Unit : ele.Attribute(CoreConstant.ATTRIBUTE_PANEL_UNIT).Value;

                    // A formula attribute on the element takes precedence. Without one, the value
                    // comes from the catalog. Convert throws if that value is not numeric.
                    item.Ref_数量 = GetValueFla(ele.Attribute("ref_数量Fla")) ?? new FormulaString() { Source = cata.Ref_数量, Value = Convert.ToDecimal(cata.Ref_数量) };
                    dcj.Ref_单价 = GetValueFla(ele.Attribute("ref_单价Fla")) ?? new FormulaString() { Source = cata.Ref_单价, Value = Convert.ToDecimal(cata.Ref_单价) };
                    dcj.Ref_基数 = GetValueFla(ele.Attribute("ref_基数Fla")) ?? new FormulaString() { Source = cata.Ref_基数, Value = Convert.ToDecimal(cata.Ref_基数) };

                    if (qfxm)
                    {
                        // For 挖土项目, the unit price is always replaced with the catalog's Ref_24211
                        // value, whatever the attribute formula gave.
                        dcj.Ref_单价.Source = cata.GetValue("Ref_24211");
                        dcj.Ref_单价.Value = Convert.ToDecimal(cata.GetValue("Ref_24211"));
                    }

                    return item;
                };

            var index = 1;

            foreach (var ele in eleTags.Elements())
            {
                // Elements of type 在建工程 are skipped before numbering, so they do not use up a
                // serial number.
                if ((string)ele.Attribute(CoreConstant.ATTRIBUTE_PANEL_TYPE) == "在建工程") continue;
                var tagone = get(ele);
                tagone.Xh = index.ToString();
                if (eleTags.HasElements)
                {
                    tagone.GkItemTags = new List<GkItemTag>();
                    int j = 1;
                    foreach (var tagele in ele.Elements())
                    {
                        var tagtwo = get(tagele);
                        // Children are numbered under their parent, for example "2.1" and "2.2"
                        // for the children of row 2.
                        tagtwo.Xh = string.Format("{0}.{1}", index, j);
                        tagone.GkItemTags.Add(tagtwo);
                        j++;
                    }
                    list.Add(tagone); index++;
                }
            }
            return list;
        }

        private System.ComponentModel.IContainer components;
#if SECOND_COPY
        private TabControl tabControl;
        private TabPage tabPageGc;
        private TabPage tabPageDwgc;
        public cxTreeList tlMinAmountCheckForGc;
#endif
        private TreeListColumn colGc1;
        private TreeListColumn colGc2;
        private TreeListColumn colGc3;
        private TreeListColumn colGc4;
        private TreeListColumn colGc5;
        private TreeListColumn colGc6;
        private TreeListColumn colGc7;
        private RepositoryItemMemoEdit memoEditGc;
        private TreeListBand bandGc1;
        private TreeListBand bandGc2;
        private TreeListBand bandGc3;
        private TreeListBand bandGc4;
        private TreeListBand bandGc5;
        private TreeListBand bandGc6;
        private TreeListBand bandGc7;
        private TreeListBand bandGc8;
#if SECOND_COPY
        public cxTreeList tlMinAmountCheckForDwgc;
#endif
        private TreeListColumn colDwgc1;
        private TreeListColumn colDwgc2;
        private TreeListColumn colDwgc3;
        private TreeListColumn colDwgc4;
        private TreeListColumn colDwgc5;
        private TreeListColumn colDwgc6;
        private TreeListColumn colDwgc7;
        private RepositoryItemMemoEdit memoEditDwgc;
        private TreeListBand bandDwgc1;
        private TreeListBand bandDwgc2;
        private TreeListBand bandDwgc3;
        private TreeListBand bandDwgc4;
        private TreeListBand bandDwgc5;
        private TreeListBand bandDwgc6;
        private TreeListBand bandDwgc7;
        private TreeListBand bandDwgc8;
        private ButtonEx buttonEx1;
        private ButtonEx buttonEx2;
    }
}
