/*
 * Turns material rows from a DataRow or an IDataReader into IMaterialData objects, checking the
 * shared DataCenterCache.DefRcj store first by the "材料编号" column. If the store already holds that
 * code, the result is a CMaterialData built from the stored entry, and the row supplies only the
 * quantity and a non-empty type. Otherwise a MaterialData is filled from the row's columns and
 * added to the store. The table overload sends each row through the DataRow path and appends the
 * results to a list the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RaldaZa.Framework.Data;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.DataCenter.DataCache;
namespace RaldaZa.QD2013.DataProcess
{
    /// <summary>
    /// 这里存放些静态的代码，以供共用
    /// </summary>
    public static class DatUtils
    {
        /// <summary>
        /// <para>将DataRow转换为IMaterialData的对象, DataRow必须为材料表中的数据列</para>
        /// <para>用于在功能模块中将已有的材料数据转换为相应的IMaterialData，以方便调用较复杂的算法</para>
        /// </summary>
        /// <param name="dr">可以为DataRow或DataRowView</param>
        /// <returns>返回的对象中有原数据集中材料的ID、名称、指定谅、单位、价格属性。如果材料包含在定额中，
        /// 含量是从定额人材机总表取的实际值</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IMaterialData DataRow2MaterialData(DataRow dr)
        {
            string bh = dr.FieldAs<string>("材料编号");
            // This lookup is what decides between the two paths. When the code is known, the row's
            // name, unit, spec and price are not read.
            IMaterialData md = DataCenterCache.DefRcj.GetMat(bh);
            if (md != null)
            {
                CMaterialData cmd = new CMaterialData(md);
                cmd.SL = dr.FieldAs<double>("含量");
                string lb = dr.FieldAs<string>("类型");
                // A null or empty type keeps the stored entry's type instead of blanking it.
                if (!string.IsNullOrEmpty(lb))
                {
                    cmd.LB = lb;
                }
                return cmd;
            }
            MaterialData dmd = new MaterialData();
            dmd.BH = bh;
            dmd.MC = dr.FieldAs<string>("材料名称");
            dmd.DW = dr.FieldAs<string>("单位");
            dmd.GG = dr.FieldAs<string>("规格型号");
            dmd.DJ = dr.FieldAs<double>("单价");
            dmd.SL = dr.FieldAs<double>("含量");
            dmd.LB = dr.FieldAs<string>("类型");
            dmd.PP = dr.FieldAs<string>("价格");
            // CLINFOBH is read from the same column as BH, so both hold the same code.
            dmd.CLINFOBH = dr.FieldAs<string>("材料编号");
            // Once a code is added here, later rows with that code take the first path. For
            // example, if two rows share a code, the second row keeps its own quantity but gets
            // the first row's name and price.
            DataCenterCache.DefRcj.AddMat(dmd);
            return dmd;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IMaterialData DataRow2MaterialData(IDataReader dr)
        {
            string bh = dr.FieldAs<string>("材料编号");
            IMaterialData md = DataCenterCache.DefRcj.GetMat(bh);
            if (md != null)
            {
                CMaterialData cmd = new CMaterialData(md);
                cmd.SL = dr.FieldAs<double>("含量");
                string lb = dr.FieldAs<string>("类型");
                if (!string.IsNullOrEmpty(lb))
                {
                    cmd.LB = lb;
                }
                return cmd;
            }
            MaterialData dmd = new MaterialData();
            dmd.BH = bh;
            dmd.MC = dr.FieldAs<string>("材料名称");
            dmd.DW = dr.FieldAs<string>("单位");
            dmd.GG = dr.FieldAs<string>("规格型号");
            dmd.DJ = dr.FieldAs<double>("单价");
            dmd.SL = dr.FieldAs<double>("含量");
            dmd.LB = dr.FieldAs<string>("类型");
            dmd.PP = dr.FieldAs<string>("价格");
            dmd.CLINFOBH = dr.FieldAs<string>("材料编号");
            DataCenterCache.DefRcj.AddMat(dmd);
            return dmd;
        }
        /// <summary>
        /// 将材料的原数据集转换为IMaterialData的列表
        /// </summary>
        /// <param name="materialData">材料的原数据集</param>
        /// <param name="materialDatas">用于存放返回值的泛型集合</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DataTable2MaterialData(DataTable materialData, IList<IMaterialData> materialDatas)
        {
            // A null or row-less table returns without touching the list. Otherwise the list must
            // be non-null.
            if (materialData == null || materialData.Rows.Count < 1) return;
            DataRowCollection rows = materialData.Rows;
            for (int i = 0; i < rows.Count; i++)
            {
                IMaterialData md = DataRow2MaterialData(rows[i]);
                // Results are appended in row order and the list is never cleared, so calling this
                // again adds to earlier results.
                materialDatas.Add(md);
            }
        }
    }
}
