namespace RaldaZa.QD2013.Model
{
    public partial class ZGCL
    {
        /// <summary>
        /// 是否本身
        /// </summary>
        public bool Myself { get; set; }
    }
}
