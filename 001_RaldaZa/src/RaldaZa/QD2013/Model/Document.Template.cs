namespace RaldaZa.QD2013.Model
{
    public partial class Document
    {
        /// <summary>
        /// 整理文档树（各级挂好所有者），返回文档本身
        /// </summary>
        public Document Check()
        {
            ReSetOwner();
            return this;
        }
    }
}
