/*
 * Governs a consumption-compositions band: which HLItem elements may be inserted, and what happens
 * after a field value is set. CanInsert rejects an item whose trimmed ConsumeChartTempInfo matches
 * one of four field names, but only while the multi-compositions setting is on. DoAfterSeValue
 * clears the shared static PriceCaculteLHelper.BeginCaculte flag while it marks an XHL refresh and
 * applies changes, then restores the flag. DoAfterSeValue2 reacts to three key fields by setting
 * the item's change type and recalculating its consumption quantity.
 */
using System;
using System.Linq;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.消耗量.Actions
{
    public partial class XhlBandHelper : ElementListBandHelper<ConsumeCompositionsFrm>
    {
        public XhlBandHelper(ConsumeCompositionsFrm form) : base(form)
        {
        }

        public override bool CanInsert(Element x)
        {
            // With no element or the setting off, insertion is always allowed.
            if (x == null || !GkoSettingManager.Instance().EnalbeMultiCompositions)
            {
                return true;
            }
            HLItem hlitem = x as HLItem;
            if (hlitem == null)
            {
                return true;
            }
            // A null value is not trimmed and matches none of the names below, so it falls through
            // to true.
            string fieldname = hlitem.ConsumeChartTempInfo;
            if (!string.IsNullOrEmpty(fieldname))
            {
                fieldname = fieldname.Trim();
            }
            if (fieldname == "f_prod_recipe_lib_id")
            {
                return false;
            }
            if (fieldname == "ConsumeEquipmentText")
            {
                return false;
            }
            if (fieldname == "ConsumeMaterialText")
            {
                return false;
            }
            if (fieldname == "ConsumeLaborText")
            {
                return false;
            }
            return true;
        }

        public override void DoAfterSeValue(Element element, string fieldname)
        {
            // The previous flag value is kept so the finally block restores it even if the update
            // throws.
            bool flag = PriceCaculteLHelper.BeginCaculte;
            PriceCaculteLHelper.BeginCaculte = false;
            try
            {
                string[] refreshFields = new string[]
                {
                    "f_prod_recipe_lib_id", "XhlField02", "f_prod_recipe_mark", "XhlField04",
                    "XhlField05", "XhlField06", "XhlField07", "XhlField08",
                    "XhlField09", "XhlField10", "XhlField11", "XhlField12",
                    "XhlField13", "XhlField14", "XhlField15", "ConsumeChartTempInfo"
                };
                // Only the listed fields set RefreshXHL, but every field still reaches
                // UpdateChangedByElement.
                if (refreshFields.Contains(fieldname))
                {
                    base.RefreshXHL = true;
                }
                base.UpdateChangedByElement();
            }
            catch (Exception ex)
            {
                // Errors are shown to the user, not rethrown.
                MessageBoxHelper.ShowInfo("设置属性：" + ex.ToString());
            }
            finally
            {
                PriceCaculteLHelper.BeginCaculte = flag;
            }
        }

        public override void DoAfterSeValue2(string fieldname, Element element)
        {
            HLItem hlitem = element as HLItem;
            if (hlitem != null)
            {
                string text = fieldname;
                if (text == "f_prod_recipe_lib_id" || text == "ConsumeChartTempInfo" || text == "f_prod_recipe_mark")
                {
                    // The monitor is created before the setting check, so it is built and disposed
                    // even when the setting is off.
                    GenAndSetMementoMonitor generAndSetMementoMonitor = new GenAndSetMementoMonitor();
                    try
                    {
                        if (GkoSettingManager.Instance().EnalbeMultiCompositions)
                        {
                            MultiDocumentHelper.SetItemChangeType(hlitem, generAndSetMementoMonitor);
                            hlitem.RecalculateConsumeQuantity(false, true);
                        }
                    }
                    finally
                    {
                        if (generAndSetMementoMonitor != null)
                        {
                            generAndSetMementoMonitor.Dispose();
                        }
                    }
                }
            }
        }
    }
}
