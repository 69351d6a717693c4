using System.Xml.Linq;
using RaldaZa.QD2013.TemplateCenter;

namespace RaldaZa.QD2013.Model
{
    //费用定额的转换状态
    public enum ConvertRule
    {
        Normal
    }

    public partial class FyDeTable
    {
        public ConvertRule State { get; set; }

        /// <summary>
        /// 按费用定额模板的内容重列费用项
        /// </summary>
        public void LoadData(XElement root)
        {
            FyDeFyItems.Clear();
            DocTempleteHelper.LoadFyDeFyItems(FyDeFyItems, root.Elements());
        }
    }
}
