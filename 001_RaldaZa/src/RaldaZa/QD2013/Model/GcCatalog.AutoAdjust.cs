namespace RaldaZa.QD2013.Model
{
    public partial class GcCatalog
    {
        // 已生成控制价的目录（工程.工程自动调价的控制价一步）
        public bool IsKZJ { get; set; }
    }
}
