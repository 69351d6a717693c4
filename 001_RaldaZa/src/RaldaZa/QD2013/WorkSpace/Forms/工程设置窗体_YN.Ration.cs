/*
 * Binds a unit-work catalog to a template chosen by its ration standard, then resets the catalog.
 * A catalog with no ration, or one matching the document's, takes the passed template and adopts
 * its specialty as ration. Otherwise it looks for a template with the same name and price model
 * under the catalog's own ration, retrying once with a converted ration for one province. If
 * nothing matches, the catalog is left untouched.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 工程设置窗体_YN : Form
    {
        #region 执行标准变更
        /// <summary>
        /// tempInfo serves as the fallback template and supplies the Name and PriceModel used for
        /// the lookup.
        /// </summary>
        void perfromRation(TemplateInfoItem tempInfo, Dwgc catalog)
        {
            string ration = catalog.Info.Ration;
            TemplateInfoItem template = null;
            if (string.IsNullOrEmpty(ration) || catalog.Info.Ration == Document.Info.Ration)
            {
                template = tempInfo;
                catalog.Info.Ration = tempInfo.SpecialtyName;
            }
            else
            {
                template = TemplateDataUtils.GetTemplate(item => item.TemplateKind == "08规范" && item.PriceModel == tempInfo.PriceModel &&
                    item.Name == tempInfo.Name && item.SpecialtyName == ration);
                if (template == null && AppSetting.CurProvince == "陕08定额")
                {
                    ration = AppSetting.ChangeRationAsCx(catalog.Info.Ration);
                    template = TemplateDataUtils.GetTemplate(item => item.TemplateKind == "08规范" && item.PriceModel == tempInfo.PriceModel &&
                        item.Name == tempInfo.Name && item.SpecialtyName == ration);
                }
            }
            // An unmatched ration exits before any memento or field change.
            if (template == null)
                return;

            // The memento is requested before MBID and MBMC are overwritten. In the first branch
            // Ration has already been replaced by then.
            MementoMonitorVistor.Notify(() =>
            {
                return catalog.GenerateMemento(MementoKind.ChangedPropValue);
            });
            catalog.Info.MBID = template.ID;
            catalog.Info.MBMC = template.Name;
            // Called last, after the template ID and name are assigned.
            DocTempleteHelper.ResetDwgc(catalog, true, false);
        }
        #endregion
    }
}
