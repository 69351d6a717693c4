namespace RaldaZa.QD2013.Model
{
    public partial class Document
    {
        // 交换文件导入的文档：即由电子标书生成的文档
        public void enableDzV3Mode(bool value)
        {
            IsFromDzZb = value;
        }
    }
}
