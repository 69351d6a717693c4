namespace RaldaZa.QD2013.QDCommon
{
    public partial class GcSpecialty
    {
        /// <summary>
        /// 专业的计价类型，以“;”分隔（工程设置中可选的计价类型）
        /// </summary>
        public string FetureSource { get; set; }
    }
}
