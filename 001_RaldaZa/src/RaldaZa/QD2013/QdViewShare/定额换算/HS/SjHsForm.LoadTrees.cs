/*
 * Builds the trees and lookup data of a form for adjusting content items. LoadData reads the
 * adjustment XML once into a SjHsHelper and keeps its adjustment items, material and machine
 * content codes, and a deduplicated material list fetched per name. Init stores the selected items
 * and calls LoadAdjustTree, which lists the sections, bills and content items that can be
 * adjusted, wrapping each content item through CreateSjHs. LoadTree separately fills treeView1
 * from the "$"-prefixed strings in lAqZ7sVrVcw. LoadData must succeed before Init, because the
 * adjustment tree reads the fields it sets.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class SjHsForm : Form
    {
        #region//函数
        /// <summary>
        /// 初始化树
        /// </summary>        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadTree()
        {
            // With no list nothing is added; treeView1 must already hold a root node, since
            // entries go under Nodes[0].
            if (this.lAqZ7sVrVcw == null)
            {
                return;
            }
            if (this.lAqZ7sVrVcw.Count > 0)
            {
                string tipText = "";
                //树加载
                foreach (var item in this.lAqZ7sVrVcw)
                {
                    // The text before the first "$" is a filter key, and Replace then removes
                    // every "key$" occurrence; an entry without "$" becomes its own key and its
                    // content stays unchanged.
                    string xmdwTemp = item.Split(new string[] { "$" }, StringSplitOptions.None).FirstOrDefault() ?? "";
                    var content = item.Replace(xmdwTemp + "$", "");
                    // Entries with no key, or with a key equal to ChXZ7SxPa9N (null compared as
                    // empty), are shown; for example, "A$Beam,Note" with ChXZ7SxPa9N "A" gives a
                    // node named "Beam" with tooltip "Note".
                    if (string.IsNullOrEmpty(xmdwTemp) || xmdwTemp == (ChXZ7SxPa9N ?? ""))
                    {
                        // The content needs at least one comma, since index 1 is read; any text
                        // after a second comma is ignored.
                        var cpm = content.Split(new string[] { "," }, StringSplitOptions.None)[0];
                        var gljg = content.Split(new string[] { "," }, StringSplitOptions.None)[1];
                        tipText = tipText + "\r\n  " + gljg + "；";
                        TreeNode newNode = new TreeNode();
                        newNode.Name = cpm;
                        newNode.Text = cpm;
                        newNode.ToolTipText = gljg;
                        treeView1.Nodes[0].Nodes.Add(newNode);
                    }
                }
                if (!String.IsNullOrEmpty(tipText))
                {
                    // Substring(4) drops the "\r\n  " in front of the first note, so the root
                    // tooltip starts with that note.
                    treeView1.Nodes[0].ToolTipText = tipText.Substring(4);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadData()
        {
            // isDataLoaded is set only at the end, so a missing file leaves it false and the next
            // call tries again.
            if (isDataLoaded)
            {
                return;
            }
            var path = AppDomain.CurrentDomain.BaseDirectory + "Config\\" + PathHelper.HsFilePath + ".xml";
            if (!File.Exists(path))
            {
                return;
            }
            //加载所有换算项目和列表
            this.sjHsItems = new List<SjHsItem>();
            // XDocument.Elements returns only the root element, so at most one Project element
            // reaches the helper.
            var elements = XDocument.Load(path).Elements("Project");
            loadedSjHsHelper = new SjHsHelper();
            foreach (var element in elements)
            {
                loadedSjHsHelper.Load(element);
            }
            this.sjHsItems.AddRange(loadedSjHsHelper.GetHsItems());
            materialHlBhs = loadedSjHsHelper.GetClHlBhItems();
            machineHlBhs = loadedSjHsHelper.GetJxHlBhItems();
            var tjTjNames = loadedSjHsHelper.GetTjs();
            for (int i = 0; i < tjTjNames.Count; i++)
            {
                var name = tjTjNames[i];
                //相邻重复的跳过
                if (i > 0 && tjTjNames[i] == tjTjNames[i - 1])
                {
                    continue;
                }
                foreach (var item in p86Z8zDRZdI.DataProvider.GetSjHsMaterialList(name).OrderBy(p => p.Xssx))
                {
                    // The list is created lazily, so it stays null when no name returns any
                    // material.
                    if (sjHsMaterials == null || sjHsMaterials.Count == 0)
                    {
                        sjHsMaterials = new List<SjHsMaterial>();
                        sjHsMaterials.Add(item);
                    }
                    else if (sjHsMaterials.Find(p => p.Cpm == item.Cpm && p.Zjgj == item.Zjgj) == null)
                    {
                        sjHsMaterials.Add(item);
                    }
                }
            }
            if (sjHsMaterials != null)
            {
                #region//插入排序材料
                // This placeholder entry goes to the top with only Cpm set, so its Zjgj keeps its
                // default value.
                SjHsMaterial sjTempMaterial = new SjHsMaterial();
                sjTempMaterial.Cpm = "预拌混凝土";
                sjHsMaterials.Insert(0, sjTempMaterial);
                #endregion
            }
            isDataLoaded = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init(IEnumerable<XmItem> xmList)
        {
            // LoadData must have run first, because LoadAdjustTree reads materialHlBhs and
            // machineHlBhs, and CreateSjHs reads loadedSjHsHelper.
            selectedXmItems = xmList;
            LoadAdjustTree();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindMaterials(List<SjHsMaterial> materials)
        {
            // The lookup lists Cpm but stores Zjgj as the cell value.
            repositoryItemLookUpEdit1.DataSource = materials;
            repositoryItemLookUpEdit1.DisplayMember = "Cpm";
            repositoryItemLookUpEdit1.ValueMember = "Zjgj";
        }

        /// <summary>
        /// 由含量项生成换算项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SjHs CreateSjHs(HLItem hl)
        {
            SjHs sjHs = new SjHs();
            sjHs.Mc = hl.Mc;
            sjHs.Bh = hl.Bh;
            // Hsbh starts as Bh and is replaced by hl.Hsbh only when that is non-empty.
            sjHs.Hsbh = hl.Bh;
            sjHs.HLItems = hl.ParentAs<XmItem>().HLItems;
            sjHs.HLItem = hl;
            if (!string.IsNullOrEmpty(hl.Hsbh))
            {
                sjHs.Hsbh = hl.Hsbh;
            }
            // Hsbh is null only when both codes are missing, and the item is then returned without
            // Hscl.
            if (sjHs.Hsbh == null)
            {
                return sjHs;
            }
            var dic = loadedSjHsHelper.GetCl2HsclDic();
            // An Hscl already set on the content item takes precedence over the helper's
            // dictionary.
            if (hl.Hscl != null)
            {
                sjHs.Hscl = hl.Hscl;
                return sjHs;
            }
            if (dic.Count > 0 && dic.ContainsKey(sjHs.Hsbh))
            {
                sjHs.Hscl = dic[sjHs.Hsbh];
            }
            // When Hsbh differs from Bh and no entry was found for Hsbh, the entry for Bh is used
            // if the dictionary has one.
            if (sjHs.Hscl == null && sjHs.Bh != sjHs.Hsbh && sjHs.Bh != null && dic.ContainsKey(sjHs.Bh))
            {
                sjHs.Hscl = dic[sjHs.Bh];
            }
            return sjHs;
        }

        /// <summary>
        /// 清单是否有需要调整的含量项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HasAdjustHl(XmItem xm)
        {
            if (!xm.IsQd)
            {
                return false;
            }
            // The material item is looked up with aWDZ8xNG8a7 first, with gkkZ8qjtdMn as the
            // fallback.
            HLItem clHl = xm.HLItems.Find(aWDZ8xNG8a7);
            if (clHl == null)
            {
                clHl = xm.HLItems.Find(gkkZ8qjtdMn);
            }
            HLItem jxHl = xm.HLItems.Find(NljZ8M2qVs5);
            if (clHl == null)
            {
                return false;
            }
            if (jxHl != null)
            {
                return true;
            }
            // With a material item but no machine item, the result depends only on whether
            // machineHlBhs contains "机械".
            return machineHlBhs.Contains("机械");
        }

        /// <summary>
        /// 加载调整项目树
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadAdjustTree()
        {
            // A placeholder "全部" item forms the top node, and every section and bill is added
            // beneath it.
            XmItem rootItem = new XmItem();
            rootItem.Mc = "全部";
            TreeListNode rootNode = tlAdjustItems.AddNode(null, rootItem);
            foreach (var xm in selectedXmItems)
            {
                if (xm.IsFb())
                {
                    // A section appears only if some child passes HasAdjustHl; its children are
                    // then also filtered with aFhZ8jfOj5d, so a section can end up with no bill
                    // under it.
                    if (xm.Children.Find(HasAdjustHl) == null)
                    {
                        continue;
                    }
                    TreeListNode fbNode = tlAdjustItems.AddNode(rootNode, xm);
                    foreach (var qd in xm.Children)
                    {
                        if (HasAdjustHl(qd) && aFhZ8jfOj5d(qd))
                        {
                            TreeListNode qdNode = tlAdjustItems.AddNode(fbNode, qd);
                            foreach (var hl in qd.HLItems)
                            {
                                // Content items match on either Bh or Hsbh, and each one is passed
                                // to n3OZ81syEeT before it becomes a node.
                                if (materialHlBhs.Contains(hl.Bh) || materialHlBhs.Contains(hl.Hsbh))
                                {
                                    SjHs sjHs = CreateSjHs(hl);
                                    n3OZ81syEeT(sjHs);
                                    tlAdjustItems.AddNode(qdNode, sjHs);
                                }
                            }
                        }
                    }
                    continue;
                }
                // Bills outside a section attach directly to the root; items that are neither a
                // section nor a bill are skipped.
                if (xm.IsQd && HasAdjustHl(xm) && aFhZ8jfOj5d(xm))
                {
                    TreeListNode qdNode = tlAdjustItems.AddNode(rootNode, xm);
                    foreach (var hl in xm.HLItems)
                    {
                        if (materialHlBhs.Contains(hl.Bh) || materialHlBhs.Contains(hl.Hsbh))
                        {
                            SjHs sjHs = CreateSjHs(hl);
                            n3OZ81syEeT(sjHs);
                            tlAdjustItems.AddNode(qdNode, sjHs);
                        }
                    }
                }
            }
            tlAdjustItems.ExpandAll();
        }
        #endregion
    }
}
