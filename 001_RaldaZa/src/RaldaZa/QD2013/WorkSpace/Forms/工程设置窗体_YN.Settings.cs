using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    // 工程设置窗体_YN：Init 读出的设置在确定时写回工程
    public partial class 工程设置窗体_YN
    {
        private sealed class TaxSetting
        {
            public string TaxMode;
        }

        //确定：计税方式只在工程还没有时写入；模板变了时各单位工程执行标准变更
        private bool SaveSettings()
        {
            TemplateInfoItem template = this.templateComboBox.SelectedItem as TemplateInfoItem;
            MementoMonitorVistor.Notify(() => Document);
            MementoMonitorVistor.Notify(() => Document.GcInfo);
            MementoMonitorVistor.Notify(() => Document.FzDeFault);
            MementoMonitorVistor.Notify(() => Document.Info);
            if (string.IsNullOrEmpty(Document.DocCalcMode))
                Document.DocCalcMode = this.taxModeComboBox.Text;
            Document.UseIntelligentNumbers = this.intelligentNumberCheckBox.Checked;
            Document.FzDeFault.FzDeLib = this.rationLibComboBox.Text;
            Document.GcInfo.JJLX = this.pricingTypeComboBox.Text;
            if (template != null && template.ID != Document.Info.MBID)
            {
                Document.ForEachCatalogs<Dwgc>(c => perfromRation(template, c));
                Document.Info.MBID = template.ID;
                Document.Info.MBMC = template.Name;
                Document.Info.Ration = template.SpecialtyName;
            }
            Document.OnDocChanged();
            return true;
        }

        //非一般计税的工程
        private bool IsMatHardwareVatMode()
        {
            return Document.PayTaxMode != GcPayTaxMode.yb;
        }

        private TaxSetting CurrentTaxSetting()
        {
            return new TaxSetting { TaxMode = QdProjectHelper.ConvertPayTaxModeToStr(Document.PayTaxMode) };
        }

        //所选定额库所属的专业
        private GcSpecialty CurrentSpecialty()
        {
            string name = GcSpecialtyConfig.GetSpecialtyName(this.rationLibComboBox.Text);
            return GcSpecialtyConfig.GetSpecialty().FirstOrDefault(s => s.Name == name);
        }

        private bool IsDocumentPricingType(string pricingType)
        {
            return pricingType == this.Document.GcInfo.JJLX;
        }

        private static string GetAreaFilePath()
        {
            return Path.Combine(Application.StartupPath, "Libraries", "地区.dat");
        }
    }
}
