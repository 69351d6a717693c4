/*
 * Builds the list of conversion rows shown in the form and drives the tree-list editing of those
 * rows. BuildHsItems fills the shared row list in a fixed order: one row per KdHsItem, then one or
 * two rows for the CrHsItem, then one row per TonHsItem group. Each group row is tied by its index
 * to a control in nBtaouADiNO, to an entry in the current XmItem's TongHsMaterialNameList and to
 * that XmItem's checked HLItems. ShowDetail and the two tree-list handlers read the list this
 * method fills, so they reflect the rows from its last run. The popup handler writes the chosen
 * text back into the XmItem, the row and IsYb2Xb.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.换算;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.HsUI;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace 标准换算
{
    public partial class StandardConversionFrm : BaseGclExpansionView
    {
        /// <summary>
        /// Replaces the row list with a new one on every call, so rows from an earlier build are
        /// dropped. The order of appending matters, because the popup handler finds a group by its
        /// position among the group rows.
        /// </summary>
        private void BuildHsItems()
        {
            this.SetHsItems(new List<HsItem>());

            // With no KdHsItem source, no rows of that kind are added and the build continues with
            // the CrHsItem.
            if (this.GetKdHsItems() != null)
            {
                foreach (KdHsItem item in this.GetKdHsItems())
                {
                    HsItem hitem = new HsItem();
                    // Each row gets a string derived from its source item and is paired with that
                    // item. HsNr2 is passed to every row of this kind.
                    IKy9X95vNmODRpOj5RV4(hitem, vyW4Gv5vmdC2g5Dkldr4(item));
                    WocPro5vzpZx3YZXNefR(hitem, item);
                    MI1k4d5SrFE5FVSZdp5C(hitem, HsNr2);
                    this.GetHsItems().Add(hitem);
                }
            }

            if (this.GetCrHsItem() != null)
            {
                HsItem hsitem = new HsItem();
                IKy9X95vNmODRpOj5RV4(hsitem, M2FEqo5SECVbb7FWLucy(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(569832), T3vEF25SGwMfYjelVaxD(this.GetCrHsItem()), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(18428)));
                WocPro5vzpZx3YZXNefR(hsitem, this.GetCrHsItem());
                // The gylaoP3klQ1 guard lets only the first build that sees a CrHsItem set
                // DeDjDisPlayValue. Later rebuilds keep that first value.
                if (!this.gylaoP3klQ1)
                {
                    this.DeDjDisPlayValue = Veo9U65S2GI8sEXUFJK5(this.GetCrHsItem());
                    this.gylaoP3klQ1 = true;
                }
                this.GetHsItems().Add(hsitem);

                // When this check holds, the first row's string is extended and a second row is
                // added that pairs the same CrHsItem, so both rows share one source object.
                if (gs6Akx5SqquNWwSmwQ1d(avkhKn5SbvhUtO9hdO7Q(this.GetCrHsItem())))
                {
                    IKy9X95vNmODRpOj5RV4(hsitem, W3kKAM5S6hmwfrk8NODC(aOYvRJ5SclsMW3mXusdd(hsitem), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(569846), drtEbF5SJ4vHTwvg7ZZ6(this.GetCrHsItem()), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(47678)));

                    HsItem hitem = new HsItem();
                    IKy9X95vNmODRpOj5RV4(hitem, PyD8Ei5SKSHfsGvaatoV(new string[] { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(569832), (string)T3vEF25SGwMfYjelVaxD(this.GetCrHsItem()), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(569854), (string)avkhKn5SbvhUtO9hdO7Q(this.GetCrHsItem()), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(47678) }));
                    WocPro5vzpZx3YZXNefR(hitem, this.GetCrHsItem());
                    // DeDjDisPlayValue2 has the same set-once guard through r5vao4wGQED, for the
                    // life of the form instance.
                    if (!this.r5vao4wGQED)
                    {
                        this.DeDjDisPlayValue2 = War6WP5SMJOPefbPvAA0(this.GetCrHsItem());
                        this.r5vao4wGQED = true;
                    }
                    // This flag marks the second replacement row.
                    Kn5PGs5ST8L5P1OiDAni(hitem, true);
                    this.GetHsItems().Add(hitem);
                }
            }

            // A skipped group is only recorded here. fEVavvKn6Pv then runs once after the loop,
            // not once per group.
            bool isCountMismatch = false;
            // Returning here keeps the KdHsItem and CrHsItem rows that were already added.
            if (this.GetTonHsItems() == null)
                return;

            // Vac indexes four parallel collections: the groups, nBtaouADiNO,
            // TongHsMaterialNameList and the checked HLItems. For example, with two groups, group
            // 1 pairs with nBtaouADiNO[1], TongHsMaterialNameList[1] and the second checked
            // HLItem.
            for (int Vac = 0; Vac < yPIJi85SXBhbe7P174EK(this.GetTonHsItems()); Vac++)
            {
                IEnumerable<TonHsItem> tempHsList = this.GetTonHsItems()[Vac];

                HsItem hsitem = new HsItem();
                IKy9X95vNmODRpOj5RV4(hsitem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(569864));
                WocPro5vzpZx3YZXNefR(hsitem, tempHsList);

                // The current XmItem is fetched again on each pass. When it is null, the row built
                // above is never added and the group is skipped.
                var xMItem = (XmItem)IECrbM5vn4MQJ2nIpBxT(MCwAGp5v9XbxhCshZcp2(Pyh5Dq5vUX2ITwaEyEBr(eDMCYV5vtltOQdAuow9c(this))));

                if (xMItem == null)
                    continue;

                List<HLItem> tempHLItems = GetCheckedHLItems(xMItem);

                // The stored entry is used as it stands unless gs6Akx5SqquNWwSmwQ1d returns false
                // for it. In that case the text is built from three values of the HLItem at this
                // index, joined by the same separator the popup handler uses.
                WF9aVn5SCXyyZsWZibkX(hsitem, !gs6Akx5SqquNWwSmwQ1d(xMItem.TongHsMaterialNameList[Vac])
                    ? PyD8Ei5SKSHfsGvaatoV(new string[] { (string)avPQs95SWygXRlRaXdB9(tempHLItems[Vac]), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), (string)JoXrfb5vgGtYYUwyH77F(tempHLItems[Vac]), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), (string)tbhdYE5Sur7fZml4KPWA(tempHLItems[Vac]) })
                    : xMItem.TongHsMaterialNameList[Vac]);
                this.GetHsItems().Add(hsitem);

                // The group's control is reset before the count check, so a skipped group still
                // ends up with a cleared button list but no generated content.
                FyeVkP5Sd6EZD6TgVccf(this.nBtaouADiNO[Vac], 1);
                this.nBtaouADiNO[Vac].GrouStripButtons = new List<ToolStripButton>();

                // This compares the number of checked HLItems with the number of groups, not with
                // the size of this group. For example, with two groups and three checked HLItems,
                // both groups are skipped and the flag is set.
                if (nXAedY5vFh76XaEgaKZA(tempHLItems) != yPIJi85SXBhbe7P174EK(this.GetTonHsItems()))
                {
                    isCountMismatch = true;
                    continue;
                }

                // Only when the counts match does the row get the HLItem's extra text and the
                // HLItem itself, and only then does the control generate from this group.
                HLItem hlItem = tempHLItems[Vac];
                IKy9X95vNmODRpOj5RV4(hsitem, W3kKAM5S6hmwfrk8NODC(aOYvRJ5SclsMW3mXusdd(hsitem), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(26466), JoXrfb5vgGtYYUwyH77F(hlItem), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(18428)));
                k4WkFY5St930O8mVuZVA(hsitem, hlItem);
                this.nBtaouADiNO[Vac].GenerateTonHs(tempHsList, hlItem);
            }

            if (!isCountMismatch)
                return;

            var currentXmItem = (XmItem)IECrbM5vn4MQJ2nIpBxT(MCwAGp5v9XbxhCshZcp2(Pyh5Dq5vUX2ITwaEyEBr(eDMCYV5vtltOQdAuow9c(this))));
            if (currentXmItem == null)
                return;

            fEVavvKn6Pv(currentXmItem);
        }

        /// <summary>
        /// Passes 278 when any row is not a KdHsItem row and 50 otherwise. An empty or null list
        /// counts as all KdHsItem rows.
        /// </summary>
        private void ShowDetail()
        {
            if (!this.IsAllKdHsItems())
            {
                kT7MEF5SUe3FmqIHo8IV(this.K3ZaooPwE6u, 278);
            }
            else
            {
                kT7MEF5SUe3FmqIHo8IV(this.K3ZaooPwE6u, 50);
            }
        }

        /// <summary>
        /// Tests the paired source of each row and stops at the first one that is not a KdHsItem.
        /// It returns true for a null or empty list.
        /// </summary>
        private bool IsAllKdHsItems()
        {
            if (this.GetHsItems() != null)
            {
                foreach (HsItem item in this.GetHsItems())
                {
                    if (!(WMXlVb5S9xtoZfUqK3u4(item) is KdHsItem))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private List<HsItem> GetHsItems()
        {
             return oKKao2Vowbw;
        }

        private void SetHsItems(List<HsItem> value)
        {
             oKKao2Vowbw = value;
        }

        private List<GljXsItem> GetGljXsItems()
        {
             return ghbaoOYgD74;
        }

        private void SetGljXsItems(List<GljXsItem> value)
        {
             ghbaoOYgD74 = value;
        }

        private IEnumerable<KdHsItem> GetKdHsItems()
        {
             return 宽度换算文件;
        }

        private void SetKdHsItems(IEnumerable<KdHsItem> value)
        {
             宽度换算文件 = value;
        }

        private CrHsItem GetCrHsItem()
        {
             return S7KaoGar35J;
        }

        private void SetCrHsItem(CrHsItem value)
        {
             S7KaoGar35J = value;
        }

        /// <summary>
        /// Each entry is one group of TonHsItem. Its position in this list is the index shared with
        /// nBtaouADiNO and TongHsMaterialNameList.
        /// </summary>
        private List<IEnumerable<TonHsItem>> GetTonHsItems()
        {
             return 主材吨位修改产生的单价文件;
        }

        private void SetTonHsItems(List<IEnumerable<TonHsItem>> value)
        {
             主材吨位修改产生的单价文件 = value;
        }

        /// <summary>
        /// Keeps the HLItems order and filters on IsChecked. It returns an empty list for a null
        /// XmItem, so callers can count the result without a null check.
        /// </summary>
        private List<HLItem> GetCheckedHLItems(XmItem a)
        {
            List<HLItem> list4 = new List<HLItem>();
           
            if (a != null)
            {
                list4.AddRange(a.HLItems.Where(item => item.IsChecked));
            }
            return list4;
        }

        public cxTreeList OperatingMainTreeList
        {
             get
            {
                return tlChild;
            }
        }

        public cxTreeList OperatingXsTreeList
        {
             get
            {
                return yv4aobLjNCD;
            }
        }

        public global::标准换算.Actions.StandardConversionBandHelper BandHelper
        {
             get
            {
                // Created on first access, cached in am1aomWo5CF and given this form.
                return this.am1aomWo5CF ?? (this.am1aomWo5CF = new global::标准换算.Actions.StandardConversionBandHelper(this));
            }
           
        }

        /// <summary>
        /// Changed only by the popup handler after a material is chosen.
        /// </summary>
        public bool IsYb2Xb
        {
             get
            {
                return vbRao5tVBAN;
            }
             private set
            {
                vbRao5tVBAN = value;
            }
        }

        /// <summary>
        /// Chooses the cell editor from the row's paired source type. The node must be present and
        /// the check against "OperMatchQDName" must fail. KdHsItem rows get Mh1aokZ8isI, group rows
        /// get the popup container editor and CrHsItem rows get null. Any other source leaves the
        /// editor as it was.
        /// </summary>
        private void TreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (EIWolh5SnMgB5mhuwaNq(e) == null)
            {
                return;
            }

            if (JA5htq5SkVgspPeaHs3e(o9fkL15SBMqVf4G1maTE(c6FLAa5Si3Qi6lRPJU6Q(e)), "OperMatchQDName"))
            {
                return;
            }

            TreeListColumn tlcViewColumn_1 = (TreeListColumn)c6FLAa5Si3Qi6lRPJU6Q(e);

            if (!(FC7AcM5SeyVbSWfgB8Qc(EIWolh5SnMgB5mhuwaNq(e)) is HsItem))
            {
                return;
            }

            if (WMXlVb5S9xtoZfUqK3u4(FC7AcM5SeyVbSWfgB8Qc(EIWolh5SnMgB5mhuwaNq(e)) as HsItem) is KdHsItem)
            {
                QjnK7c5Sxp89uZFav4Af(tlcViewColumn_1, this.Mh1aokZ8isI);
                return;
            }

            if (WMXlVb5S9xtoZfUqK3u4(FC7AcM5SeyVbSWfgB8Qc(EIWolh5SnMgB5mhuwaNq(e)) as HsItem) is IEnumerable<TonHsItem>)
            {
                QjnK7c5Sxp89uZFav4Af(tlcViewColumn_1, this.repositoryItemPopupContainerEdit1);
                return;
            }

            if (WMXlVb5S9xtoZfUqK3u4(FC7AcM5SeyVbSWfgB8Qc(EIWolh5SnMgB5mhuwaNq(e)) as HsItem) is CrHsItem)
            {
                QjnK7c5Sxp89uZFav4Af(tlcViewColumn_1, null);
            }
        }

        /// <summary>
        /// Reads the row at jG3bpC5S5hR1ghxyJpWP of tlChild and its group index. It then builds
        /// text from the TongHsMaterial held by that group's control. If no material is held,
        /// nothing changes.
        /// </summary>
        private void PopupContainerEdit_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            if (jG3bpC5S5hR1ghxyJpWP(this.tlChild) != null)
            {
                if (FC7AcM5SeyVbSWfgB8Qc(jG3bpC5S5hR1ghxyJpWP(this.tlChild)) != null)
                {

                    HsItem kdhs = FC7AcM5SeyVbSWfgB8Qc(jG3bpC5S5hR1ghxyJpWP(this.tlChild)) as HsItem;
                    if (kdhs != null)
                    {
                        // The group index is the row's position among the general conversion rows,
                        // which BuildHsItems adds in the order of the controls it indexes.
                        int Rac = this.GetHsItems().FindAll(item => WMXlVb5S9xtoZfUqK3u4(item) is IEnumerable<TonHsItem>).IndexOf(kdhs);
                        TongHsMaterial tempHsMaterial = (TongHsMaterial)h8GjU65SAEKtyx8Rt6oa(this.nBtaouADiNO[Rac]);
                        if (tempHsMaterial != null)
                        {
                            // The text uses the same three-part shape with the same separator as
                            // the composed text in BuildHsItems.
                            string tempValue = (string)PyD8Ei5SKSHfsGvaatoV(new string[] { (string)aXkRHg5ShDNiKXwclJYC(tempHsMaterial), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), (string)sbR1fE5SyZ2X8UrXIbZs(tempHsMaterial), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), (string)VqmKDM5SssGpGadgiW5o(tempHsMaterial) });
                            // The same text goes to the editor result, the XmItem's stored list
                            // and the row, so a later BuildHsItems reads the choice back from
                            // TongHsMaterialNameList.
                            we28Tu5SIOSoeT1easOh(e, tempValue);
                            ((XmItem)IECrbM5vn4MQJ2nIpBxT(MCwAGp5v9XbxhCshZcp2(Pyh5Dq5vUX2ITwaEyEBr(eDMCYV5vtltOQdAuow9c(this))))).TongHsMaterialNameList[Rac] = tempValue;
                            WF9aVn5SCXyyZsWZibkX(kdhs, tempValue);
                            this.IsYb2Xb = q1cPBi5SZtfrM8v4ssLt(this.nBtaouADiNO[Rac]);
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            
        }

        /// <summary>
        /// Ignores sender and arguments and always passes tlChild to FRcvrp5SQQrr2nbviYyh.
        /// </summary>
        private void HandleMainTreeListEvent(object sender, EventArgs e)
        {
            FRcvrp5SQQrr2nbviYyh(this.tlChild);
        }
    }
}
