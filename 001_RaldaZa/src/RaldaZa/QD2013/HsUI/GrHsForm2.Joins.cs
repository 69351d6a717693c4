using System;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.HsUI
{
    public partial class GrHsForm2
    {
        /// <summary>换算结果按分项工程或单位工程汇总（工程的汇总方式）</summary>
        public 工程汇总方式 Gchzfs => RaldaZa.QD2013.QDCommon.AppSetting.CurCalcHzFs;

        /// <summary>换算所挂的清单取自清单库（工程选了清单库时；否则新建空清单）</summary>
        public bool UseQdLibrary => !string.IsNullOrEmpty(_documentWorkspace.Document.GcInfo.Listing);

        /// <summary>汇总费用的项（工日、机械等汇总项）</summary>
        private static bool IsCostItem(XmItem item)
        {
            return item.XmHzType != XmHzType.None;
        }

        /// <summary>换算组在表中显示的值：其当前选中的换算项</summary>
        private static object SmartHsing(CgHsGroup group)
        {
            return group.CurrentHsItem?.ToString();
        }

        private static string _(int n)
        {
            return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(n);
        }

        /// <summary>类别树：名称，及是否选用</summary>
        private void tlCategory_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            XgFyItem item = e.NodeTagAs<XgFyItem>();
            if (item == null || e.Column == null)
                return;
            if (e.Column.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)
                e.Value = item.Selected;
            else
                e.Value = item.MC;
        }

        /// <summary>换了选择范围：重取所选定额，重列换算表</summary>
        private void xmSelectionControl_SectionChange(object sender, EventArgs e)
        {
            _selectItems = System.Linq.Enumerable.Where(_selector.GetSelectDeItems(), m => m.Gcl > 0);
            AddSelectGroup(tlRations);
        }

        /// <summary>换算组取当前定额与单位工程，成为当前组</summary>
        private CgHsGroup TakeGroup(CgHsGroup group)
        {
            group.XmItem = XmItem;
            group.TheDwgc = _documentWorkspace.ActiveCatalog.ReversalParent<Dwgc>(true);
            group.QuotaIndex = 0;
            return group;
        }

        /// <summary>类别行的名称即换算组名时勾上</summary>
        private static void CheckGroupRow(TreeListNode node, CgHsGroup group)
        {
            if ((node.Tag as XgFyItem)?.MC.Trim() == group.Name)
                node.Checked = true;
        }

        private XmItem AddQdFromLibrary(XmList list, string qdbh)
        {
            ListingData listing = new ListingNavigationManager(null).GetFullQd(qdbh);
            XmItem qd = listing != null ? listing.ToXmItem() : new XmItem();
            list.Add(qd);
            return qd;
        }

        private void AddUnderQdFromLibrary(XmList list, string qdbh, XmItem de)
        {
            XmItem qd = list.Find(x => x.Bh == qdbh) ?? AddQdFromLibrary(list, qdbh);
            qd.Items.Add(de);
        }
    }
}
