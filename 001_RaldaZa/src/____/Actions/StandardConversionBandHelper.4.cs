/*
 * Applies conversion results to list items and records undo mementos for each change. AddHs reuses
 * or inserts a sub-item next to a parent item and attaches a conversion action to it. InitDate
 * loads the conversion lists once from an XML file and the data provider. ResetCJ rescales a value
 * between two conversion items. ListHsRational runs a conversion for one item and then
 * recalculates the workspace through ReSetSjHs.
 */
using System.Collections.Generic;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using System.Linq;
using RaldaZa.QD2013.HsUI;
using System.IO;
using System.Xml.Linq;

namespace 标准换算.Actions
{
    public partial class StandardConversionBandHelper : ElementListBandHelper<StandardConversionFrm>
    {
        private void AddHs(GenAndSetMementoMonitor mementos, XmItem parentXm, XmItem xm1, string strSjhsName, double dCj, decimal nNewValue, bool bInsert = false)
        {
            var xmItem = parentXm;
            var pList = xmItem.OwnerAs<XmList>();
            var newDeHsLog = new HsOprHelper();
            try
            {
                strSjhsName = strSjhsName.FixedLeft("(次)");
                // A sibling other than the parent that already carries the parent's name is reused
                // rather than inserted again, so repeated conversions update one sub-item.
                XmItem oldXm = pList.Find(xm => xm != parentXm && xm.Name == parentXm.Name);
                if (oldXm != null)
                {
                    xm1 = oldXm;
                }
                else
                {
                    // Inserted directly after the parent, and the add memento is recorded only on
                    // this path, because a reused sibling is already in the list.
                    pList.Insert(xmItem.GetMyIndex() + 1, xm1);
                    mementos.Add(xm1.NewMementoAdd<XmList>());
                }
                xm1.SetName(parentXm.Name);
                xm1.SetTzGcl(parentXm.TzGcl);
                xm1.SetCj(dCj.ToString());
                // The helper is disposed in the finally block, so it is released even if
                // DingeAction or SetReadonly throws.
                newDeHsLog.SetCjHs(nNewValue.ToString());
                var pubHsLog = (DePubHsLog)xm1.DingeAction(HsType.DeDj, strSjhsName, newDeHsLog.ToString());
                pubHsLog.SetReadonly(XmHsLog.s_Prop_Clhl, HsType.SjHs.ToString(), XmHsLog.s_Prop_Clbh, strSjhsName, XmHsLog.s_Prop_Rglhl, HsType.SjHs.ToString(), XmHsLog.s_Prop_Jxhl, HsType.SjHs.ToString());
                mementos.Add(pubHsLog.NewMementoAdd<XmList>());
                // Mirrors the parent's picture code, clearing it on the sub-item when the parent
                // has none, so a reused sibling keeps no stale value.
                if (parentXm.HasPicCode())
                    xm1.SetPicCode(parentXm.PicCode);
                else
                    xm1.UnsetPicCode();
            }
            finally
            {
                if (newDeHsLog != null) newDeHsLog.Dispose();
            }
        }
        private void InitDate()
        {
            // The flag is set only at the end, so a missing file leaves it false and the next call
            // tries the load again.
            if (HtuaoUrwNAk)
                return;
            var strCodeClassFile = YZPublishHelper.GetQiDongGLJSourcePath("工料机.xml");
            if (!File.Exists(strCodeClassFile))
                return;
            iSnaozSoLFj = new List<SjHsItem>();
            var codeClassElems = strCodeClassFile.XmlDoc().Root.Elements("材料");
            sjhsHelper = new SjHsHelper();

            foreach (XElement filElem in codeClassElems)
            {
                sjhsHelper.LoadXm(filElem);
            }
            iSnaozSoLFj.AddRange(sjhsHelper.GetHsItems());
            zdVah7BZFl0 = sjhsHelper.GetClHlBhItems();
            qmNahr0DjHD = sjhsHelper.GetJxHlBhItems();
            var dataProvider = JAHaoqcZy5Y;
            List<string> tj = sjhsHelper.GetTjs();
            for (int i = 0; i < tj.Count; i++)
            {
                string strCondition = tj[i];
                // Only a condition equal to the one right before it is skipped, so duplicates that
                // are not adjacent are still queried.
                if (i > 0 && strCondition == tj[i - 1])
                    continue;
                foreach (var mat in dataProvider.GetSjHsMaterialList(strCondition).OrderBy(m => m.Xz))
                {
                    // A null or empty list is recreated before the first add; otherwise a material
                    // whose ClName is already present is skipped, so the first one in Xz order
                    // wins.
                    if (tnMahTsGq9y == null || tnMahTsGq9y.Count == 0)
                    {
                        tnMahTsGq9y = new List<SjHsMaterial>();
                    }
                    else if (tnMahTsGq9y.Find(m => m.ClName == mat.ClName) != null)
                    {
                        continue;
                    }
                    tnMahTsGq9y.Add(mat);
                }
            }
            // A blank material with an empty ShangJi goes in at index 0, so loaded materials start
            // at index 1.
            if (tnMahTsGq9y != null)
            {
                var mat = new SjHsMaterial();
                mat.ShangJi = "";
                tnMahTsGq9y.Insert(0, mat);
            }
            HtuaoUrwNAk = true;
        }

        private double ResetCJ(CrHsItem sjclitem, CrHsItem sjclitemold, double dOldRawCj, double dDefultVaule)
        {
            double dCj;
            // Both items are needed to rescale; if either is null the default is returned as is.
            if (sjclitem != null && sjclitemold != null)
            {
                // Keeps the old offset from the old item's Cj, scaled by the ratio of ClHlScale
                // values; e.g. Cj 10, old Cj 8, raw 9, old scale 2, new scale 4 gives 10 + (9 - 8)
                // / 2 * 4 = 12.
                dCj = sjclitem.Cj + (dOldRawCj - sjclitemold.Cj) / sjclitemold.ClHlScale * sjclitem.ClHlScale;
            }
            else
            {
                dCj = dDefultVaule;
            }
            return dCj;
        }
        private XmItem ItemToXm(RationData rdata)
        {
            var xm1 = new XmItem();
            rdata.CopyToXm(xm1);
            return xm1;
        }
        private void ReSetSjHs(IDocumentWorkspace workspace)
        {
            // Invalidation runs before fees are recalculated, so the recalculation works from
            // refreshed data.
            workspace.WholeRationInvalidate(false);
            workspace.SummaryChange();
            workspace.CalcAllRationDataFees(false);
        }
        private void ListHsRational(HLItem hlItem)
        {
            using (var sl = new GenAndSetMementoMonitor())
            {
                TonHsClArgs hsClArgs;
                TonClZxItem zxItem;
                if (GetHsCl(hlItem, out hsClArgs, out zxItem))
                {
                    // A name mismatch only warns; the conversion still goes ahead.
                    if (hsClArgs.SrcHlItem.Name != hsClArgs.DestHlItem.Name)
                    {
                        MessageShower.Warning(StringLib.Val_ConvertErr, hsClArgs.DestHlItem.Name + ":" + hsClArgs.SrcHlItem.Name);
                    }
                    // The property memento is taken before any change to curHl, so undo can
                    // restore its earlier values.
                    sl.Add(StandardConversionFrm.curHl.NewMementoChangedPropValue());
                    bool bOper = false;
                    var tempCurHl = (XmItem)StandardConversionFrm.curHl;
                    if (View.HasSubForm)
                    {
                        View.View_Refresh(tempCurHl, hlItem);
                        bOper = true;
                    }
                    bool bTon = TonHsUtils.ExecHs(JAHaoqcZy5Y, tempCurHl, hsClArgs.SrcHlItem, hsClArgs.DestHlData, hsClArgs.DestHsHlMc, hsClArgs.TzList, View.HasSubForm);
                    // The undo notification and state updates run only when a subform was
                    // refreshed.
                    if (bOper)
                    {
                        MementoMonitorVistor.Notify(sl.CreateMemento);
                        hlItem.SetXiuGai(true);
                        // Items that are not in the Normal state or have deleted sub-items get the
                        // change appended to StateInfo and are marked PcChanged.
                        if (hlItem.DataState != DataState.Normal || hlItem.HasDelXm())
                        {
                            hlItem.SetStateInfo(hlItem.StateInfo + ";" + hlItem.StateChange);
                            hlItem.SetState(DataState.PcChanged.TryIntToString());
                            hlItem.SetPreImg(hlItem.ImageString());
                            hlItem.SetImageDataCode(hlItem.PostFixDecodeString(false));
                            // A tool-code action is recorded only when curHl's PreDecode differs
                            // from the new PostExpr.
                            if (tempCurHl.PreDecode != hlItem.PostExpr)
                            {
                                using (var opr = new HsOprHelper())
                                {
                                    opr.SetToolCode(hlItem.PostExpr);
                                    pMemento dinAct = tempCurHl.NewMementoDingeAction(HsType.SjHs, HsApi.CopyToStringXian, opr.ToString(), "");
                                    MementoMonitorVistor.Notify(dinAct.CreateMemento);
                                }
                            }
                        }
                    }
                    if (hsClArgs.SrcHlItem.HasChildren())
                    {
                        hsClArgs.SrcHlItem.ListDescendant().ForEach(m => m.PostChanged());
                    }
                    // ExecHs returns true when the workspace needs recalculating, so ReSetSjHs
                    // runs only in that case.
                    if (bTon)
                    {
                        ReSetSjHs(JAHaoqcZy5Y);
                    }
                    View.PerformAction(u => u.NewMementoDynamic(), false);
                }
            }
        }
    }
}
