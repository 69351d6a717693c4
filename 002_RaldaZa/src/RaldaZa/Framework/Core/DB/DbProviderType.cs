namespace RaldaZa.Framework.Core.DB
{
    /// <summary>
    /// 指定数据库类型
    /// </summary>
    public enum DbProviderType
    {
        /// <summary>
        /// sqlserver2000
        /// </summary>
        SqlServer2000 = 0,
        /// <summary>
        /// sqlserver
        /// </summary>
        SqlServer = 1,
        /// <summary>
        /// oracle
        /// </summary>
        Oracle = 2,
        /// <summary>
        /// sqlite
        /// </summary>
        SqLite = 3,
        /// <summary>
        /// oledb
        /// </summary>
        OleDb = 4,
        MySql = 5
    }
}
