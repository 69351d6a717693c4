/*
 * Replaces chosen entries in the focused item's HLItems with new entries built from material
 * catalogue rows, then can add child items picked in a second dialog. Each option from the first
 * dialog builds an HLItem from the first catalogue row for its MatBH. That item takes the place of
 * the entry whose YBH equals the option's OwnerBH, and part rows go into its BcpItems. Next,
 * attribute values read from a province config file are matched against the focused item's entry
 * names; with no match the action ends. Otherwise each pick from the second dialog becomes a child
 * XmItem, and both exits return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using System.ServiceModel;
using RaldaZa.QD2013.Model.DataCenter;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.QD2013.工程量.Forms;
using System.Data;
using System.Xml.Linq;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using DevExpress.XtraBars;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    public class TdeclxzNew : NewFbfxViewAction
    {
        private MaterialNavigationManager materialNavigation;
        private BillQuantityForm billQuantityForm;

        public TdeclxzNew(BillQuantityForm view) : base(view) { }

        private RationData Rdata;

        /// <summary>
        /// The second half, from the config lookup on, runs even when the first dialog is
        /// cancelled, because execution continues past the finally block.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            XmItem xmitem = null;
            IEnumerable<XAttribute> atts = null;

            TdeclxzFrm tdeclxzfrm = new TdeclxzFrm() { StartPosition = FormStartPosition.CenterScreen };
            try
            {
                // The IsDisposed check stops ShowDialog from being called on a form that has
                // already disposed itself.
                if (!tdeclxzfrm.IsDisposed && tdeclxzfrm.ShowDialog() == DialogResult.OK)
                {
                    materialNavigation = new MaterialNavigationManager(AppSetting.CurProvince, AppSetting.CurRation);

                    // If the focused node's Tag is not an XmItem, xmitem is null; catalogue
                    // lookups still run, but no entry is replaced.
                    xmitem = OperatingTreeList.FocusedNode.Tag as XmItem;
                    foreach (OptionalContent oc1 in tdeclxzfrm.OptionalLst)
                    {
                        // The code expects the result to have at least one row, because only
                        // Rows[0] is read.
                        DataTable dt = materialNavigation.GetMaterialData(oc1.MatBH);

                        HLItem hlClone;
                        hlClone = new HLItem();

                        hlClone.JcSl = oc1.HL;
                        // PadRight(15, '0') fills short codes up to 15 characters, so "0101"
                        // becomes "010100000000000"; codes of 15 or more characters are kept as
                        // they are.
                        hlClone.BH = dt.Rows[0][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(182192)].ToString().PadRight(15, '0');
                        hlClone.MC = dt.Rows[0][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183660)].ToString();
                        hlClone.DW = dt.Rows[0][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183692)].ToString();
                        hlClone.GG = dt.Rows[0][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183672)].ToString();
                        hlClone.PP = dt.Rows[0][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(195572)].ToString();
                        hlClone.LB = dt.Rows[0][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(195560)].ToString();
                        // An empty cell gives 0; any other text is converted with ToParseDouble.
                        hlClone.DJ = string.IsNullOrEmpty(dt.Rows[0][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181512)].ToString()) ? 0 : dt.Rows[0][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181512)].ToString().ToParseDouble();
                        hlClone.XTZZSL = string.IsNullOrEmpty(dt.Rows[0][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243358)].ToString()) ? 0 : dt.Rows[0][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243358)].ToString().ToParseDouble();

                        if (xmitem != null)
                        {
                            // The index is taken before removal so the insert puts the new entry
                            // in the old entry's slot; an entry at index 3 is removed, and the new
                            // one is inserted back at 3.
                            int idx = ((GList<HLItem>)xmitem.HLItems).Find(s => s.YBH == oc1.OwnerBH).IndexInList();
                            ((GList<HLItem>)xmitem.HLItems).Find(s => s.YBH == oc1.OwnerBH).RemoveThis();
                            ((GList<HLItem>)xmitem.HLItems).Insert(idx, hlClone);

                            DataTable dtPart = new MaterialNavigationManager(AppSetting.CurProvince, AppSetting.CurRation).GetMaterialPartData(hlClone.YBH);
                            // Each row of the part table becomes one HLItem in the new entry's
                            // BcpItems.
                            for (int k = 0; k < dtPart.Rows.Count; k++)
                            {
                                DataRowCollection rows = dtPart.Rows;
                                HLItem part = new HLItem();

                                string hlNo = rows[k][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(182192)].ToString();
                                // Codes shorter than 16 characters are padded to 15, so a
                                // 15-character code is unchanged and a 4-character code gains 11
                                // zeros.
                                if (hlNo.Length < 16)
                                {
                                    hlNo = (string)hlNo.PadRight(15, '0');
                                }
                                part.BH = hlNo;
                                part.MC = rows[k][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183660)].ToString();
                                part.GG = rows[k][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183672)].ToString();
                                part.LB = rows[k][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(195560)].ToString();
                                part.DW = rows[k][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183692)].ToString();

                                // Quantity columns are optional; a missing column or text that
                                // TryParse rejects leaves the value at 0.
                                double jcsl = 0;
                                if (dtPart.Columns.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(195540)))
                                {
                                    double.TryParse(rows[k][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(195540)].ToString(), out jcsl);
                                }
                                part.JcSl = jcsl;

                                // With no such column, PP stays at whatever a new HLItem holds.
                                if (dtPart.Columns.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(195572)))
                                {
                                    part.PP = rows[k][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(195572)].ToString();
                                }

                                double zzsl = 0;
                                if (dtPart.Columns.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243358)))
                                {
                                    double.TryParse(rows[k][HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243358)].ToString(), out zzsl);
                                }
                                part.ZZSL = zzsl;

                                ((GList<HLItem>)hlClone.BcpItems).Add(part);
                            }
                        }
                    }
                }
            }
            finally
            {
                // The finally block disposes the first dialog even when a lookup or list change
                // throws.
                if (tdeclxzfrm != null)
                    tdeclxzfrm.Dispose();
            }

            // The province config supplies a set of attribute values used below as entry names to
            // look for.
            IEnumerable<XElement> atter = XElementEx.Load(QdPath.GetCurProvinceConfigFile(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(350080))).Elements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(350112)).Elements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(350130));
            atts = atter.Attributes(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502));

            // The focused item is read again because the first block may have been skipped on
            // cancel.
            xmitem = OperatingTreeList.FocusedNode.Tag as XmItem;

            // The action ends when no XmItem is focused or no HLItem's MC equals any attribute
            // value.
            if (!atts.Any(att => xmitem != null && ((IEnumerable<HLItem>)xmitem.HLItems).Any(h => h.MC == att.Value)))
                return null;

            using (TdefzdeFrm form = new TdefzdeFrm() { StartPosition = FormStartPosition.CenterScreen })
            {
                if (!form.IsDisposed && form.ShowDialog() == DialogResult.OK)
                {
                    foreach (FzdexzItem F in form.FzdexzItemLst)
                    {
                        // Each pick's Debh is looked up in FzdexzItemDelib.DeLib; a pick with no
                        // ration data is skipped.
                        List<RationData> list = new RationNavigationManager(FzdexzItemDelib.DeLib).GetRationData(F.Debh, true, "", false, false);

                        if (list.Count == 0)
                            continue;

                        XmItem item = new XmItem();

                        // The name joins Fzfs, Lb and Fw, with the same separator string between
                        // each pair.
                        item.MC = F.Fzfs + HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358) + F.Lb + HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358) + F.Fw;
                        item.BH = F.Debh;
                        item.DW = list[0].DW;
                        item.GCLB = list[0].LB;
                        ((GList<XmItem>)xmitem.XmItems).Add(item);

                        // The new item is already in the focused item's XmItems when the first
                        // ration record is copied into it and the document's CljgHelper is
                        // applied.
                        DataConvertUtils.Data2DeItem(list[0], item);
                        workspace.Document.GetHelpers().CljgHelper.ApplyLastestCljg(item);
                    }

                    // The view is refreshed once, after all picks have been added.
                    View.RefreshView(false);
                }
            }

            return null;
        }
    }
}
