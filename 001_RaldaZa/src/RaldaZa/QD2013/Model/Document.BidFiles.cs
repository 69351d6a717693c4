namespace RaldaZa.QD2013.Model
{
    partial class Document
    {
        //投标文件：标准类别为投标
        public bool IsTender => GcInfo.BZLB != null && GcInfo.BZLB.Contains("投标");
    }
}
