/*
 * Fetches material, main-material and material-category data from a project given by its path, and
 * returns each result as a named DataTable. Every query method except GetData builds a new
 * business-layer object (CLBBll, CLZCBll or CLLBBll) from the path and an empty second argument.
 * It runs one query, casts the result to DataTable, sets its TableName and returns it. Any
 * exception is swallowed, so every failure, including a null or non-DataTable result, reaches the
 * caller as null. The class holds no fields, so calls share no state and may come in any order.
 */
using System.Data;

using RaldaZa.QD2013.Data;
using RaldaZa.QD2013.Data.Core.Material;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.DataCenter
{
    /// <summary>
    /// 专用于造价信息平台
    /// </summary>
    public class MaterialDataEngine
    {
        #region ---获取单位基础数据---
        #region ---全国信息价维护移植过来---

        /// <summary>
        /// NoInlining keeps the JIT from inlining this method, so it stays a separate frame in
        /// stack traces; every member here carries the same attribute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetData(string header, out int errorCode)
        {
            // The header is not read: each call sets errorCode to 0 and returns null.
            errorCode = 0;
            return null;
        }


        #endregion

        #region ---获取材料表数据---

        /// <summary>
        /// 获取材料表数据
        /// </summary>
        /// <param name="path">项目路径</param>
        /// <param name="clbh">材料编号</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable GetMaterialData(string path, string clbh)
        {
            // Starting at null means any exception caught below leaves null as the result.
            DataTable dataTable = null;

            try
            {
                // A fresh CLBBll is made for the given path on every call; nothing is cached
                // between calls.
                CLBBll materialBll = new CLBBll(path, "");
                // If the query returns null, the cast on the next line yields null and setting
                // TableName throws NullReferenceException. The catch then makes the method return
                // null, so an empty result and an error look the same to the caller.
                object dataTable1 = materialBll.GetListByCLBH(clbh);
                ((System.Data.DataTable)dataTable1).TableName = "材料表";
                // The table is returned only after it has been renamed, so callers always see
                // "材料表" as its name.
                dataTable = (DataTable)dataTable1;
            }
            catch { }
            return dataTable;
        }

        /// <summary>
        /// 获取材料表数据[按类别编码]
        /// </summary>
        /// <param name="path">项目路径</param>
        /// <param name="lbbm">类别编码</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable GetMaterialDataByLbbm(string path, string lbbm)
        {
            // Same flow as GetMaterialData(path, clbh), but it selects by category code through
            // GetListByLbBm.
            DataTable dataTable = null;

            try
            {
                CLBBll materialBll = new CLBBll(path, "");
                // A result that is not a DataTable makes the cast below throw
                // InvalidCastException, which is swallowed, giving null.
                object dataTable1 = materialBll.GetListByLbBm(lbbm);
                ((System.Data.DataTable)dataTable1).TableName = "材料表";
                dataTable = (DataTable)dataTable1;
            }
            catch { }
            return dataTable;
        }

        /// <summary>
        /// 获取材料表数据
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable GetMaterialData(string path)
        {
            DataTable dataTable = null;

            try
            {
                // Takes every row through GetAllList, with no filter from the caller.
                object dataTable1 = new CLBBll(path, "").GetAllList();
                ((System.Data.DataTable)dataTable1).TableName = "材料表";
                dataTable = ((System.Data.DataTable)dataTable1);
            }
            catch { }
            return dataTable;
        }

        #region ---通过写Sql条件得到的数据---

        /// <summary>
        /// 通过写Sql条件得到的数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable GetMaterialDataByWhere(string path, string strWhere)
        {
            DataTable dataTable = null;

            try
            {
                // The caller's condition text goes to GetListByWhere as given; this method neither
                // checks nor changes it.
                object dataTable1 = new CLBBll(path, "").GetListByWhere(strWhere);
                ((System.Data.DataTable)dataTable1).TableName = "材料表";
                dataTable = (DataTable)dataTable1;
            }
            catch { }
            return dataTable;
        }

        #endregion

        #region ---获取主材表数据---

        /// <summary>
        /// 获取主材表数据
        /// </summary>
        /// <param name="path">项目路径</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable GetMaterialZcData(string path)
        {
            DataTable dataTable = null;

            try
            {
                // The source is CLZCBll rather than CLBBll, yet the table gets the same "材料表"
                // name. A consumer that matches on table name alone cannot tell these rows from
                // the material-table results.
                object dataTable1 = new CLZCBll(path, "").GetAllCLBList();
                ((System.Data.DataTable)dataTable1).TableName = "材料表";
                dataTable = (DataTable)dataTable1;
            }
            catch { }
            return dataTable;
        }

        /// <summary>
        /// 获取主材表数据（新版）
        /// </summary>
        /// <param name="path">项目路径</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable GetMaterialZcDataNew(string path)
        {
            DataTable dataTable = null;

            try
            {
                // Same as GetMaterialZcData, except that it queries GetAllCLBListNew.
                object dataTable1 = new CLZCBll(path, "").GetAllCLBListNew();
                ((System.Data.DataTable)dataTable1).TableName = "材料表";
                dataTable = (DataTable)dataTable1;
            }
            catch { }
            return dataTable;
        }

        #endregion

        #endregion

        #region ---获取金钢钻价的数据---

        /// <summary>
        /// 按条件获取材料表数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="clbh"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable GetMaterialDataByCondition(string path, string clbh)
        {
            DataTable dataTable = null;

            try
            {
                // Passes clbh with a fixed false second argument to GetListByCondition.
                object dataTable1 = new CLBBll(path, "").GetListByCondition(clbh, false);
                ((System.Data.DataTable)dataTable1).TableName = "材料表";
                dataTable = (DataTable)dataTable1;
            }
            catch { }
            return dataTable;
        }

        #endregion

        #region ---获取已经转换后的单价数据（测试使用）---

        /// <summary>
        /// 获取已经转换后的单价数据（测试使用）
        /// </summary>
        /// <param name="path">项目路径</param>
        /// <param name="clbh">材料编号 支持默认值*</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable GetMaterialConvertDataByCondition(string path, string clbh)
        {
            // Stays null if either query or the rename throws.
            System.Data.DataTable dt = null;
            try
            {
                // One CLBBll instance serves both possible queries below.
                CLBBll materialBll = new CLBBll(path, "");
                // The general conversion list is always queried first, even when the YunNan branch
                // will replace it.
                System.Data.DataTable convertTable = (DataTable)materialBll.GetMaterialConvertList(clbh);
                // When IsYunNanSheng is true, the first result is discarded and
                // GetMaterialConvertListYunNan supplies the table, so two queries run. An
                // exception in either one yields null.
                if (AppSetting.IsYunNanSheng())
                    convertTable = (DataTable)materialBll.GetMaterialConvertListYunNan(clbh);
                // Here the cast happens before the rename, so a null from the chosen query throws
                // at this line and the method returns null.
                convertTable.TableName = "材料表";
                dt = convertTable;
            }
            catch { }
            return dt;
        }
        #endregion
        #endregion

        #region ---获取单位基础数据---

        /// <summary>
        /// 获取单位基础数据
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable GetMaterialByCondition(string path, string clbh)
        {
            DataTable dataTable = null;

            try
            {
                // Queries GetMaterialList with clbh; the result is named "材料表" like the other
                // CLBBll results.
                object dataTable1 = new CLBBll(path, "").GetMaterialList(clbh);
                ((System.Data.DataTable)dataTable1).TableName = "材料表";
                dataTable = (DataTable)dataTable1;
            }
            catch { }
            return dataTable;
        }

        #endregion

        #region ---获取材料预算价采用信息---

        /// <summary>
        /// 获取材料预算价采用信息
        /// </summary>
        /// <param name="path"></param>
        /// <param name="clbh"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable GetMaterialPartData(string path, string clbh)
        {
            DataTable dataTable = null;

            try
            {
                // This overload selects by material code through GetCLZCByCLBH. The int overload
                // below selects by id instead, and C# chooses between them by the argument's type.
                object dataTable1 = new CLZCBll(path, "").GetCLZCByCLBH(clbh);
                ((System.Data.DataTable)dataTable1).TableName = "材料表";
                dataTable = (DataTable)dataTable1;
            }
            catch { }
            return dataTable;
        }

        /// <summary>
        /// 获取材料预算价采用信息
        /// </summary>
        /// <param name="path"></param>
        /// <param name="clid"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable GetMaterialPartData(string path, int clid)
        {
            DataTable dataTable = null;

            try
            {
                // Looks up by integer id through GetCLZCByCLID; apart from that it follows the
                // same flow as the string overload.
                object dataTable1 = new CLZCBll(path, "").GetCLZCByCLID(clid);
                ((System.Data.DataTable)dataTable1).TableName = "材料表";
                dataTable = (DataTable)dataTable1;
            }
            catch { }
            return dataTable;
        }
        #endregion

        #region ---获取材料类别表的数据---

        /// <summary>
        /// 获取材料类别表的数据
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Data.DataTable GetCatalogData(string path)
        {
            DataTable dataTable = null;

            try
            {
                // Reads the category table through CLLBBll and names it "材料类别表", which keeps it
                // apart from the material tables in a DataSet.
                object dataTable1 = new CLLBBll(path, "").GetAllList();
                ((System.Data.DataTable)dataTable1).TableName = "材料类别表";
                dataTable = (DataTable)dataTable1;
            }
            catch { }
            return dataTable;
        }

        #endregion

        #region ---构造方法---
        /// <summary>
        /// The constructor does nothing, so any instance behaves the same as any other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MaterialDataEngine()
        {
        }
        #endregion
    }
}
