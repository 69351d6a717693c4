/*
 * Looks up a single ration, bill listing or material by path and id through a ShareDataEngine, and
 * copies the first row of the returned DataTable into a RationData, ListingData or MaterialData.
 * Each public lookup returns a fresh empty object for a null id and null when no row comes back.
 * Ration mapping also calls GeneralDeDetail, which appends one MaterialData per detail row to the
 * ration's Materials list.
 */
using RaldaZa.QD2013.DataCenter.DataCenter;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.DataCenter.DataProcess
{
    public class ShareNavigationManager
    {
        /// <summary>
        /// Stays null until ShareDataEngine is first read; that one instance then serves every
        /// query of this manager.
        /// </summary>
        ShareDataEngine _ShareDataEngine;

        public ShareDataEngine ShareDataEngine { get { return _ShareDataEngine ?? (_ShareDataEngine = new ShareDataEngine()); } }

        /// <summary>
        /// Callers must handle two outcomes: an empty RationData when id is null, and null when the
        /// engine returns no table or no rows. Only the first row is mapped, even if several match.
        /// </summary>
        public RationData GeneralRationData(string path, string id)
        {
            RationData ration = new RationData();
            if (id == null) { return ration; }
            DataTable table = ShareDataEngine.GetRation(path, id);
            try
            {
                if (table != null && table.Rows.Count > 0)
                {
                    DataRow row = table.Rows[0];
                    return GeneralRationData(row, path);
                }
                else
                {
                    return null;
                }
            }
            finally
            {
                // The return value is built before this runs, so the table is disposed only after
                // its data has been copied out, on both the found and not-found paths.
                if (table != null) { table.Dispose(); }
            }
        }

        /// <summary>
        /// Field&lt;double&gt; throws if 数量 or 单价 is DBNull. A DBNull ID becomes an empty string
        /// through ToString and is passed on to the detail query as such.
        /// </summary>
        private RationData GeneralRationData(DataRow row, string path)
        {
            RationData ration = new RationData();
            ration.ID = row["ID"].ToString();
            ration.BH = row.Field<string>("编号");
            ration.MC = row.Field<string>("名称");
            ration.DW = row.Field<string>("单位");
            ration.LB = row.Field<string>("类别");
            ration.SL = row.Field<double>("数量");
            ration.DJ = row.Field<double>("单价");
            ration.CatalogId = row.FieldAs<int>("pid");
            ration.GZNR = row.FieldAs<string>("工作内容");
            GeneralDeDetail(path, row["ID"].ToString(), ration.Materials);
            return ration;
        }

        public ListingData GeneralListingData(string path, string id)
        {
            ListingData listing = new ListingData();
            if (id == null) { return listing; }
            DataTable table = ShareDataEngine.GetBill(path, id);
            try
            {
                if (table != null && table.Rows.Count > 0)
                {
                    DataRow row = table.Rows[0];
                    return GeneralListingData(row);
                }
                else
                {
                    return null;
                }
            }
            finally
            {
                if (table != null) { table.Dispose(); }
            }
        }

        private ListingData GeneralListingData(DataRow row)
        {
            ListingData items = new ListingData();
            var id = row["ID"].ToString();
            // A row with an empty or DBNull ID gives a ListingData with no fields set rather than
            // null.
            if (string.IsNullOrEmpty(id)) { return items; }
            items.ID = id;
            items.BH = row.Field<string>("编号");
            items.MC = row.Field<string>("名称");
            items.DW = row.Field<string>("单位");
            // JSGZ is filled from the PID column.
            items.JSGZ = row.Field<string>("PID");
            items.GZNR = row.Field<string>("工作内容");
            return items;
        }

        public MaterialData GeneralMaterialData(string path, string id)
        {
            MaterialData meterial = new MaterialData();
            if (id == null) { return meterial; }
            DataTable table = ShareDataEngine.GetMaterial(path, id);
            try
            {
                if (table != null && table.Rows.Count > 0)
                {
                    DataRow row = table.Rows[0];
                    return GeneralMaterialData(row);
                }
                else
                {
                    return null;
                }
            }
            finally
            {
                if (table != null) { table.Dispose(); }
            }
        }

        /// <summary>
        /// Adds to the caller's list without clearing it, so repeating a rid adds its rows again.
        /// Nothing is added for a null rid or a missing or empty table, and the table is disposed
        /// either way.
        /// </summary>
        public void GeneralDeDetail(string path, string rid, List<IMaterialData> datas)
        {
            if (rid == null) return;
            using (System.Data.DataTable detail = this.ShareDataEngine.GetRationDetail(path, rid))
            {
                if (detail != null && detail.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow r in detail.Rows)
                    {
                        MaterialData data = GetMaterialData(r);
                        datas.Add(data);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Reads through Field&lt;T&gt;, so a DBNull 单价 or 数量 throws, and SHDJ and SQDJ stay unset.
        /// </summary>
        private MaterialData GeneralMaterialData(DataRow row)
        {
            MaterialData meterial = new MaterialData();
            meterial.BH = row.Field<string>("编号");
            meterial.MC = row.Field<string>("名称");
            meterial.DW = row.Field<string>("单位");
            meterial.GG = row.Field<string>("规格");
            meterial.LB = row.Field<string>("类别");
            meterial.DJ = row.Field<double>("单价");
            meterial.SL = row.Field<double>("数量");
            return meterial;
        }

        private MaterialData GetMaterialData(DataRow row)
        {
            MaterialData meterial = new MaterialData();
            meterial.BH = row.FieldAs<string>("编号");
            meterial.MC = row.FieldAs<string>("名称");
            meterial.DW = row.FieldAs<string>("单位");
            meterial.GG = row.FieldAs<string>("规格");
            meterial.LB = row.FieldAs<string>("类别");
            meterial.DJ = row.FieldAs<double>("单价");
            meterial.SL = row.FieldAs<double>("数量");
            // SHDJ and SQDJ take the same 单价 column as DJ, so all three start equal for each
            // detail row.
            meterial.SHDJ = row.FieldAs<double>("单价");
            meterial.SQDJ = row.FieldAs<double>("单价");
            return meterial;
        }
    }
}
