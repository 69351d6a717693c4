/*
 * Copies a material summary entry's price and quantity fields onto each of its resource items,
 * saving an undo memento for each item before it changes. The entry is found in the global
 * summary's material list by its number, and that number is written to every item. The whole
 * update is then closed as one user operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.材料汇总.MementoCaretakers;
using RaldaZa.Validations;
using QDAppLib.Service;
using RaldaZa.QD2013.BLL.EngineeringAppraisal;
using RaldaZa.Framework.Core;
using BFDI3.QDValuationBLL;
using RaldaZa.TDDAForProject.Models;
using RaldaZa.QD2013;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.材料汇总.Actions
{
    public partial class MaterialSummaryBandHelp:ElementListBandHelper<MaterialSummaryYgForm>
    {
        public void UpdateHlByClItem(string clbh, ClHzItem item)
        {
            // Takes the first list entry whose BH equals clbh; each updated item receives this
            // entry's BH.
            var findItem = GlobalData.excelSummary.ClItemList.FirstOrDefault(x=>x.BH==clbh);

            // Fields are copied in this order, and XkIsdslUDn8 runs after each of DJ, SL and HJ,
            // so it runs three times per item, each time seeing only the values copied so far.
            List<string> fieldNames = new List<string>()
            { 
             "ZZSL",
             "DJ",                 
             "XXJ",
             "SQJJ",
             "SQDEHJ",
             "SHJJ",
             "SHDEHJ",
             "SHL",
             "SHSL",
             
             "JJ",
             "SL",
             "HJ",
             "Type",
             "TZXS",
             "Zycl",
             "IsCbrZycl"
            };
            Action<HLItem> updateAction = (hlitem) =>
            {
                foreach (var fieldName in fieldNames)
                {
                    // Three names are routed to nested parts instead: SHSL fills SQ.SL, TZXS fills
                    // KZJ.SL and Zycl fills KZJ.DJ.
                    if (fieldName == "SHSL")
                    {
                        hlitem.SQ.SL = item.SQ.SL;
                    }
                    else if (fieldName == "XsTzFs")
                    {
                        hlitem.SQ.DJ = item.SQ.DJ;
                    }
                    else if (fieldName == "TZXS")
                    {
                        hlitem.KZJ.SL = item.KZJ.SL;
                    }
                    else if (fieldName == "Zycl")
                    {
                        hlitem.KZJ.DJ = item.KZJ.DJ;
                    }
                    else
                    {
                        // Every other name is copied by matching property name from the entry to
                        // the item.
                        hlitem.SetPropertyValue(fieldName, item.GetPropertyValue(fieldName));
                    }

                    if (fieldName == "DJ" || fieldName == "SL" || fieldName == "HJ")
                    {
                        XkIsdslUDn8(hlitem);
                    }
                }
                hlitem.BH = findItem.BH;

                // The calculation state is set to false once per item, after all fields and BH are
                // written.
                hlitem.SetCalcState(false);
            };

            // Each resource item of this summary entry records its undo state before the copy.
            item.UpDateItems(h => { MementoMonitorVistor.Notify(() => h.GenerateMemento(MementoKind.ChangedPropValue)); updateAction(h); });

            // Must follow UpDateItems, so that all mementos gathered there close as one user
            // operation.
            MementoMonitorVistor.End(VistorKindEnum.UserOp);
        }
    }
}
