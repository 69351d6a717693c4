/*
 * Applies a material change chosen on CurrentTonHsItem. SelectCurrentJc fixes the XmItem to work
 * on, and SelectCurrentMcFh fixes HsMaterial. GetDeByFcClzx then runs the template conversion on
 * that item, records the operations, recalculates and notifies the form. ChangeOrgDe hands the
 * whole original-entry replacement to TonHsUtils.ExecHsClzx.
 */
using System;
using System.Linq;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Data;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QdViewShare.定额换算.HS;
using RaldaZa.QD2013.QdViewShare.定额换算;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.Framework.Logging;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.QdViewShare.定额换算.Query;
using RaldaZa.QD2013.UI;

namespace RaldaZa.QD2013.QdViewShare.标准换算
{
    public class StandardConversionViewModel : DocumentWorkspaceViewModel
    {
     

        /// <summary>
        /// 选择当前JC
        /// </summary>
        /// <param name="tonClZxItem"></param>
        private void SelectCurrentJc(TonClZxItem tonClZxItem)
        {
            var qdData = this.Document.DataProvider.Data;
            // GG becomes the name plus the spec, so "Pipe" and "DN20" give "PipeDN20". GCMC is
            // empty for IsSjhsJc rows and is the name otherwise.
            var newGg = tonClZxItem.ClName + tonClZxItem.Spec;
            var newGcMc = tonClZxItem.IsSjhsJc ? "" : tonClZxItem.ClName;

            var xm = CurrentTonHsItem.HsClZxItem.Xm;
            XmItem newXmItem = null;
            // Only a differing GG or GCMC causes a clone. The clone has a new CalcBackOid id,
            // ParentXm pointing back, emptied HLItems, the row's identifier as JcTag and SL 1. A
            // match reuses the item as it is.
            if (xm.GG != newGg || xm.GCMC != newGcMc)
            {
                var newXmId = qdData.CalcBackOid();
                 newXmItem = xm.Clone(newXmId,qdData);
                newXmItem.ParentXm = xm;
                newXmItem.GG = newGg;
                newXmItem.GCMC = newGcMc;
                newXmItem.HLItems.Clear();
                qdData.XmItems.Add(newXmItem);
                newXmItem.JcTag = tonClZxItem.ClSjhsIdenth;
                newXmItem.SL = 1;
            }
            else
            {
                newXmItem = xm;
            }

            this.CurrentTonHsItem.XmItem = newXmItem;
        }

        /// <summary>
        /// 选择当前HS材料
        /// </summary>
        /// <param name="tonClZxItem"></param>
        private void SelectCurrentMcFh(TonClZxItem tonClZxItem)
        {
            if (!string.IsNullOrEmpty(tonClZxItem.ClSjhsIdenth))
            {
                //如果是竟－新增辅材号
                HsMaterial = QdDataBLL.CreateNewTongHsDetail(this.Document.DataProvider, tonClZxItem.ClSjhsIdenth);
                // A found material is only retyped. A null lookup creates a material from the row
                // and adds it to TongHsMaterials.
                if (HsMaterial != null)
                {
                    HsMaterial.MCType = MaterialType.HSMaterial;
                }
                else
                {
                    var fhMaterial = new TongHsMaterial { MC = tonClZxItem.ClName, GG = tonClZxItem.Spec, CLDW = tonClZxItem.ClUnit, YSDJ = tonClZxItem.ClPrice, MCType = MaterialType.HSMaterial };
                    this.Document.DataProvider.TongHsMaterials.Add(fhMaterial);
		            HsMaterial = fhMaterial;
                }
            }
            else
            {
                // With no identifier the key is "name#spec", for example "Pipe#DN20", and the
                // result is added to TongHsMaterials on every call.
                HsMaterial = QdDataBLL.CreateNewTongHsDetail(string.Format("{0}#{1}", tonClZxItem.ClName, tonClZxItem.Spec));
                HsMaterial.MC = tonClZxItem.ClName;
                HsMaterial.GG = tonClZxItem.Spec;
                HsMaterial.CLDW = tonClZxItem.ClUnit;
                HsMaterial.YSDJ = tonClZxItem.ClPrice;
                HsMaterial.MCType = MaterialType.HSMaterial;
                this.Document.DataProvider.TongHsMaterials.Add(HsMaterial);
            }
        }

        /// <summary>
        /// 计算
        /// </summary>
        public void Calc()
        {
            // Recalculates first, then pushes the current XmItem to the form under the
            // "tonHsItem.XmItem" key.
            DoCalc();
            this.Document.Monitor.FormNofityValueChanged("tonHsItem.XmItem", this.CurrentTonHsItem.XmItem);
        }

        /// <summary>
        /// 按辅材查询关联定额 定额换算-->标准换算
        /// </summary>
        [ModelCmsInvoke]
        public void GetDeByFcClzx()
        {
            //find hsitem in ud3
            var tonHsItem = this.CurrentTonHsItem;
            // This order is required: the first call sets tonHsItem.XmItem and the second sets
            // HsMaterial. Both calls sit outside the try, so their failures are not caught.
            SelectCurrentJc(tonHsItem.HsClZxItem);
            SelectCurrentMcFh(tonHsItem.HsClZxItem);
            tonHsItem.XmItem.DdidSourceLb = GclxStr.TongHsClzx;

            try
            {
                var hsHelper = QdDataBLL.HsHelper;
                var sjHsItem = QdDataBLL.CreateNewSjHsDetail(HSMuban.HsMbClzx,"1", tonHsItem.XmItem.GCLB == QdGcType.GC_LB_DJ);
                sjHsItem.FhMaterialDataId = HsMaterial.MCVisable;
                hsHelper.BuildSjhs(this.Document, tonHsItem.XmItem, sjHsItem, true);
                // The last Zxfh conversion is cancelled before the new Zxfh entry is added.
                tonHsItem.XmItem.CalcelLastHs(HsType.Zxfh);
                tonHsItem.XmItem.AddHs(HsType.Zxfh, "01#", "01#", "XxDefine");
                //add on 2015-06-18 add hsop                        
                if (tonHsItem.HsClZxItem.Ids != null)
                {                    
                    new HsOprHelper(this.HsMaterial.MCVisable, tonHsItem.HsClZxItem.Ids, this.XmItem).AddHsOpr(HlHsLb.Zx, "FHZX_ADD", this.CurrentTonHsItem.HsZxType);
                    //add on 2019-01-09
                    var dj = tonHsItem.XmItem.GetXmQfLb();
                    // This second record goes under HlHsLb.Pt for a Qfpt item and under
                    // HlHsLb.Fpgc for any other.
                    new HsOprHelper(this.HsMaterial.MCVisable, tonHsItem.HsClZxItem.Ids, this.XmItem).AddHsOpr(dj == Model.QfLb.Qfpt ? HlHsLb.Pt : HlHsLb.Fpgc, "FHZX_ADD", this.CurrentTonHsItem.HsZxType);
                }
                if (this.CurrentTonHsItem.HsZxType == "2")
                {
                    // The extra material step needs some Dws entry that matches the item's YSDW
                    // and has an SL other than 1.
                    var dw = this.Document.DataProvider.UpDataSet.Dws.FirstOrDefault(d => d.YSDW == this.XmItem.YSDW && d.SL != 1);
                    if (dw != null)
                    {
                        tonHsItem.XmItem.AddAddDeMc("HSZX_EXECHADDMATERIAL_ADDBZDW");
                        // The app-data flag is set only around this AddHs call.
                        this.Document.TempDataProvider.AppData.SetValue("HSZXADDXX", "CALCCLHS");
                        tonHsItem.XmItem.AddHs(HsType.Xxcl, "#01", "#01", "XxDefine");
                        this.Document.TempDataProvider.AppData.SetValue("HSZXADDXX", "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed, so the recalculation and notifications still
                // run.
                SysUtils.ShowCxMsg("换算计算失败：" + ex.ToString(), "提示");
            }

            this.DoCalc();
            this.Document.Monitor.FormNofityValueChanged("tonHsItem.XmItem", this.CurrentTonHsItem.XmItem);
           
            this.Document.Monitor.FormNofityValueChanged("tonHsItem.Bl", this.CurrentTonHsItem.Bl);
            if (IsYb2Xb)
            {
                ((StandardConversionFrm)this.Document.Monitor).ExportYb2Xb();
            }
        }

        //改变原定额
        [ModelCmsInvoke]
        public void ChangeOrgDe()
        {
            // Passes the view model's XmItem, the current item's HL entry and the selected row.
            // All the rebuilding happens inside ExecHsClzx.
            TonHsUtils.ExecHsClzx(this.Document, this.XmItem, this.CurrentTonHsItem.XmItem.GetHL(), this.CurrentTonHsItem.HsClZxItem); 
        }
    }
}
