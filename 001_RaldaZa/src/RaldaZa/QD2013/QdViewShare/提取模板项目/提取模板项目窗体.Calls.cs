using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.提取模板项目;

namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    /// <summary>提取位置：组合框的一项（ID 为 0 人材机表、1 分部分项、2 措施项目）</summary>
    public class TqWz
    {
        public int ID { get; set; }

        public string Value { get; set; }
    }

    partial class 提取模板项目窗体
    {
        /// <summary>手动选出的提取位置记到该行上</summary>
        private void UpdateData(PickUpMbItemViewModel model, XmItem xmItem)
        {
            if (model != null)
                model.Jtwz = xmItem;
        }
    }
}
