namespace RaldaZa.QD2013.工程量.Forms
{
    internal static class TreeListColumnName
    {
        public const string BH = "BH", MC = "MC", DW = "DW", SL = "SL", DJ = "DJ", HJ = "HJ";
    }
}
