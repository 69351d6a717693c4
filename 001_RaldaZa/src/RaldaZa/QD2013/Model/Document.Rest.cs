namespace RaldaZa.QD2013.Model
{
    public partial class Document
    {
        /// <summary>工程文档本身作为元素（根元素），生成当前期进度文件取其名称作文件名</summary>
        public Element Element => this;
    }
}
