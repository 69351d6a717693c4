namespace RaldaZa.QD2013.QdViewShare
{
    /// <summary>定额行：编号、名称、单位，GX 为是否勾选</summary>
    public class De
    {
        public string BH { get; set; }
        public string MC { get; set; }
        public string DW { get; set; }
        public bool GX { get; set; }
    }
}
