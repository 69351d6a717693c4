namespace RaldaZa.UIControl
{
    public partial class cxTreeList
    {
        /// <summary>项目名称类别：列表的行属于哪类项目（工作特征和工作内容视图按它找当前清单）</summary>
        public string XmNamd { get; set; }
    }
}
