/*
 * Declares a two-member enum with values 1 and 2, and the SQL execution contract for plain and
 * parameterized commands, batched commands, DataSet queries and scalar reads.
 */
using System.Collections.Generic;
using System.Data;

namespace RaldaZa.QD2013.Data.Common.Utils
{
    public enum DataTypes
    {
        Clk = 0x01,
        Dek = 0x02,
    }

    public interface IDbHelper
    {
        int ExecuteNonQuery(string sqlStr, IDataParameter[] parameters);
        int ExecuteNonQuery(string sqlStr);
        /// <summary>
        /// Takes the queries and their parameter arrays as two separate lists.
        /// </summary>
        int ExecuteNonQuery(IList<string> query, IList<IDataParameter[]> parameters);
        DataSet ExecuteDataSet(string sqlStr, string tableName);
        object ExecuteScalar(string sqlStr);
    }
}
