using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表
{
    /// <summary>
    /// 主要材料价格表页（主要材料价格表Expansions 交出的插件；written from that factory, as the
    /// other document pages: it makes the page's view, the contractor's main-material price table）
    /// </summary>
    public class 主要材料价格表 : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new NewZyClPriceTableFrom();
        }

        public override string GetName()
        {
            return "主要材料价格表";
        }
    }
}
