using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace RaldaZa.UIControl
{
    /// <summary>清单界面的树作为选择的过滤器：按聚焦和选中的行给出项目</summary>
    public partial class cxTreeListPlus : IXmSelectionFilter
    {
        private IEnumerable<XmItem> AllXmItems
        {
            get { return GetNodeList().Select(n => n.Tag).OfType<XmItem>(); }
        }

        public XmItem SelectItem
        {
            get { return FocusedNode == null ? null : FocusedNode.Tag as XmItem; }
        }

        public XmItem SelectDeItem
        {
            get { return SelectItem != null && SelectItem.IsDex() ? SelectItem : null; }
        }

        //聚焦清单行时是它，聚焦定额行时是定额所属的清单
        public XmItem SelectQdItem
        {
            get
            {
                for (XmItem xm = SelectItem; xm != null; xm = xm.ParentAs<XmItem>())
                    if (xm.IsQdx())
                        return xm;
                return null;
            }
        }

        public GcCatalog SelectGcCatalog
        {
            get { return FocusedNode == null ? null : FocusedNode.Tag as GcCatalog; }
        }

        private List<XmItem> SelectedXmItems
        {
            get { return GetSelectedNodes().Select(n => n.Tag).OfType<XmItem>().ToList(); }
        }

        List<XmItem> IXmSelectionFilter.SelectItems
        {
            get { return SelectedXmItems; }
        }

        public List<XmItem> SelectDeItems
        {
            get { return SelectedXmItems.Where(x => x.IsDex()).ToList(); }
        }

        //选中的项目中去掉其上级也被选中的
        public List<XmItem> SelectDistinctItems
        {
            get { return GetSelectedNodes(true).Select(n => n.Tag).OfType<XmItem>().ToList(); }
        }

        //选中项目所在的顶层项目（各取一次）
        public IEnumerable<XmItem> SelectTopItemsPlus
        {
            get { return SelectedXmItems.Select(TopOf).Distinct().ToList(); }
        }

        private static XmItem TopOf(XmItem xm)
        {
            while (!xm.IsTopXm())
                xm = xm.ParentXm;
            return xm;
        }

        public List<XmItem> DeItems
        {
            get { return AllXmItems.Where(x => x.IsDex()).ToList(); }
        }

        public List<XmItem> QdItems
        {
            get { return AllXmItems.Where(x => x.IsQdx()).ToList(); }
        }
    }
}
