/*
 * Handles tree-list events for a conversion form. It picks the popup editor for the focused row,
 * hands a matching HL entry to a loader, and rewrites the selected item's name by filling in
 * computed values. It also shows cell tooltips and disposes components. Rows are matched to
 * parallel lists by their position within a filtered subset of GetHsItem().
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDBusiness;

using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HsUI;
using DevExpress.XtraEditors.Repository;
using RaldaZa.UIControl;
using System;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;

using RaldaZa.QD2013.Model.换算;

namespace 标准换算
{
    public partial class StandardConversionFrm : BaseGclExpansionView
    { 
        void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (e.Node == null)
                return;

            // Index is the row's position among items with xs > 0, and it must line up with the
            // popup source array; -1 means the row is not in that subset, so the popup stays
            // unchanged.
            int index = this.GetHsItem().FindAll(item => item.xs > 0).IndexOf(e.Node.DataAs<HsItem>());
            if (index != -1)
                this.repositoryItemPopupContainerEdit1.PopupControl = this.nBtaouADiNO[index].GetPopUp();
        }   
          
        void 费用取值器_LoadingEvent(object sender, EventArgs e)
        { 
            HsItem hsItem = this.tlChild.FocusedNode.DataAs<HsItem>();
            if (hsItem == null)
                return;

            // The position among fee items selects the entry from GetHLList, so both lists must
            // share order and length.
            int index = this.GetHsItem().FindAll(item => item.IsFee).IndexOf(hsItem);
        
            HLItem hlItem = this.GetHLList(this.SelectItem)[index];

            QpjaoSD1dwg.HL = hlItem;
        }  
        
		public void UpdateDeMc(double xs, CrHsItem item, double num, double num2 = 0, XmItem xmItem = null)
		{
            // If any of the four comma lists is empty, the name is left as it is.
            if (String.IsNullOrEmpty(this.GetCurrentHsItem().ZMc) || String.IsNullOrEmpty(this.GetCurrentHsItem().Value)
                || String.IsNullOrEmpty(item.ZMc2) || String.IsNullOrEmpty(item.Value2))
                return;
		    XmItem xmItem1 = this.SelectItem;
            if (xmItem != null)
                xmItem1 = xmItem;

            string[] strArray1 = this.GetCurrentHsItem().ZMc.Split(',');
            string[] strArray2 = item.ZMc2.Split(',');
            string[] strArray3 = this.GetCurrentHsItem().Value.Split(',');
            string[] strArray4 = item.Value2.Split(',');

            // Only the first array's length drives the loop, so the other three arrays need at
            // least that many entries.
            int length = strArray1.Length;

            string str = xmItem1.MC;

            // A parse or format failure ends in the empty catch; the name is assigned only at the
            // end, so it stays unchanged.
            try
            {
                if (num2 == 0)
                {
                    for (int i = 0; i < length; i++)
                    {
                        if (String.IsNullOrEmpty(strArray1[i]) || String.IsNullOrEmpty(strArray2[i]))
                            continue;
                        // For example, with Value "2", Value2 "0.5" and xs 3, num3 is 3.5, which
                        // then replaces "^^".
                        double num3 = Convert.ToDouble(strArray3[i]) + Convert.ToDouble(strArray4[i]) * xs;
                        // In rounding mode a non-integer result, within a 1e-10 tolerance, aborts
                        // the whole rename.
                        if (Math.Abs((int)num3 - num3) > 1.0e-010 && this.GetCurrentHsItem().IsRound)
                            return;
                        str = str.Replace(strArray1[i], strArray2[i].Replace("^^", this.GetCurrentHsItem().IsRound ? ((int)num3).ToString() : num3.ToString()));
                    }
                }  
                else if (strArray1.Length >= 2 && strArray2.Length >= 2)
                {
                    // In two-value mode, num fills the first placeholder and num2 the second;
                    // rounding mode truncates them with an int cast.
                    str = str.Replace(strArray1[0], strArray2[0].Replace("^^", this.GetCurrentHsItem().IsRound ? ((int)num).ToString() : num.ToString()));
                    str = str.Replace(strArray1[1], strArray2[1].Replace("^^", this.GetCurrentHsItem().IsRound ? ((int)num2).ToString() : num2.ToString()));
                }

                // item.Xs fills the {0} slot of the name.
                if (!String.IsNullOrEmpty(item.Xs))
                    str = String.Format(str, new string[] { item.Xs });

                // YMC keeps the previous name, but only when the name actually changes.
                if (xmItem1.MC != str)
                {
                    xmItem1.YMC = xmItem1.MC;
                    xmItem1.MC = str;
                }
            }
            catch
            {
            }
        }

        void treeList_MouseMove(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs  e)
        {
            TreeListHitInfo hitObj;
            
            // Tooltips apply only to the tlChild tree.
            if (this.tlChild != e.SelectedControl)
                return;

            TreeListNode node;
            hitObj = this.tlChild.CalcHitInfo(e.ControlMousePosition);
            if (hitObj == null)
                return;

            if (hitObj.Column == null)
                return;

            if ((node = hitObj.Node) == null)
                return;
            
            HsItem item = node.DataAs<HsItem>();
            // Any cell shows the tooltip unless its item's Name equals the literal shown.
            if (item != null && item.Name != "名称")   
                e.Info = new DevExpress.Utils.ToolTipControlInfo(hitObj.Column, "提示");
        }
 protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);

        }
    }

}
