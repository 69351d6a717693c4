namespace RaldaZa.QD2013.DataProcess
{
    /// <summary>库表的列名</summary>
    public static class DataBaseColumnName
    {
        public const string QdRationClass = "QdRationClass";
    }
}
