/*
 * Builds the contractor's main-material list for the price view: it summarizes materials from the
 * active catalog across three item sources, asks the user for a selection rule, converts the
 * chosen rows to ZYCL and replaces the tree's contents with them, numbered from 1.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.材料汇总.Helper;
using RaldaZa.QD2013.材料汇总.主要材料价格表.Forms;
using RaldaZa.UIControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Actions.Derived_Actions
{
    [Cmd("主要材料表.设置承包人主要材料")]
    public class 设置承包人主要材料 : ZyclPriceViewAction
    {
        public 设置承包人主要材料(BaseClExpansionForm form) : base(form)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            ClHzItemList hz = null;
            ZyClPriceHelper ddHelper = null;
            ClHzHelper helper = new ClHzHelper();
            // ClHzList is read only after this call has filled it from the three combined sources.
            helper.HzAutoDetect(workspace.ActiveCatalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
            hz = helper.ClHzList;

            ddHelper = new ZyClPriceHelper(workspace, View);
            using (SetCbrZyclForm frm = new SetCbrZyclForm())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    List<ZYCL> cbrzcl = new List<ZYCL>();
                    List<ClHzItem> removeItems = new List<ClHzItem>();

                    List<ClHzItem> items;
                    // Type 1 drops the two LB categories, then keeps the Ws rows with the largest
                    // HJ: with 25 rows and Ws = 10, the ten largest remain. Any Type other than 1
                    // or 2 leaves the list empty, so the tree is only cleared.
                    if (frm.Type == 1)
                    {
                        items = hz.Where(i => i.LB != "主材合计" && i.LB != "主材分布项目").ToList();
                        items = items.OrderByDescending(c => c.HJ).Take(frm.Ws).ToList();
                        cbrzcl = ddHelper.ConvetToZyCl(items, out removeItems, null);
                    }
                    else if (frm.Type == 2)
                    {
                        // Type 2 keeps rows flagged IsZycl or whose LB is "主".
                        items = hz.Where(i => i.IsZycl || i.LB == "主").ToList();
                        cbrzcl = ddHelper.ConvetToZyCl(items, out removeItems, null);
                    }
                    List<ZYCL> ad = ddHelper.RemoveSameItems(cbrzcl, removeItems);
                    View.OperatingTreeList.Nodes.Clear();
                    // JFCLH is set in list order before each append, so the third row gets "3".
                    int count = 0;
                    ad.ForEach(i =>
                    {
                        i.JFCLH = (count + 1).ToString();
                        count++;
                        View.OperatingTreeList.AppendObject(null, i);
                    });
                }
            }
            return null;
        }
    }
}
