namespace RaldaZa.QD2013.Model
{
    public partial class FyItem
    {
        /// <summary>显示的计算式：总承包服务费页在有费率时加括号显示</summary>
        public string ShowExpression { get; set; }
    }
}
