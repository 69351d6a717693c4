using System.Xml.Serialization;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model
{
    public partial class Document : IGenerateQPackInfo
    {
        public string RepareStatus { get; set; }

        public string MarketPriceInclTaxCommand { get; set; }

        public string YgGlWithMachinePriceCommand { get; set; }

        public string RwJgItemGuid { get; set; }

        [XmlIgnore]
        public int PeroidIndex { get => CurrentPeriosdIdx; set => CurrentPeriosdIdx = value; }

        //审核时在改送审数据
        [XmlIgnore]
        public bool IsEditSsModel { get; set; }

        [XmlIgnore]
        public string DocumentName => System.IO.Path.GetFileNameWithoutExtension(FileName ?? string.Empty);

        //包的页脚信息：文档版本
        public string GetHeaderInfo()
        {
            return Version ?? string.Empty;
        }

        public void WriteToPack(IPackWriter writer)
        {
            WriteToAddtch(writer);
        }
    }
}
