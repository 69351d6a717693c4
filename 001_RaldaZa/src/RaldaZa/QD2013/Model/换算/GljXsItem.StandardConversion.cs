namespace RaldaZa.QD2013.Model.换算
{
    public partial class GljXsItem
    {
        /// <summary>基础系数列（换算管理集里建好的）</summary>
        public bool IsBuile { get; set; }
    }
}
