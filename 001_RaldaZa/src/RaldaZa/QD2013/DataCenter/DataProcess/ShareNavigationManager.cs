/*
 * Builds ration, listing (bill) and material objects from DataTables returned by a lazily created
 * ShareDataEngine. Each public General method asks the engine for a table by path and id, disposes
 * it after use and maps only its first row. A null id gives a new empty object without any query,
 * while a null or empty table gives null. Building a ration makes a second query through
 * GeneralDeDetail, which appends the ration's detail rows to its Materials list.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.DataCenter.DataCenter;
using System.Data;
using System.Runtime.CompilerServices;
using RaldaZa.Framework.Extension;
namespace RaldaZa.QD2013.DataCenter.DataProcess
{
    public class ShareNavigationManager
    {
        /// <summary>
        /// Created on first access through the property below and then reused for every later query
        /// made by this manager.
        /// </summary>
        private ShareDataEngine shareDataEngine;
        public ShareDataEngine ShareDataEngine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return shareDataEngine ?? (shareDataEngine = new ShareDataEngine());
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RationData GeneralRationData(string path, string id)
        {
            RationData emptyData = new RationData();
            // A null id skips the engine, so callers get an empty object here but null when the id
            // finds no row.
            if (id == null)
            {
                return emptyData;
            }
            using (DataTable dt = ShareDataEngine.GetRation(path, id))
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    return CreateRationData(row, path);
                }
                // Null rather than the empty object above, so "no id" and "nothing found" can be
                // told apart.
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ListingData GeneralListingData(string path, string id)
        {
            ListingData emptyData = new ListingData();
            if (id == null)
            {
                return emptyData;
            }
            using (DataTable dt = ShareDataEngine.GetBill(path, id))
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    return CreateListingData(row);
                }
                return null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialData GeneralMaterialData(string path, string id)
        {
            MaterialData emptyData = new MaterialData();
            if (id == null)
            {
                return emptyData;
            }
            using (DataTable dt = ShareDataEngine.GetMaterial(path, id))
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    return CreateMaterialData(row);
                }
                return null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GeneralDeDetail(string path,string rid,List<IMaterialData> datas)
        {
            if (rid != null)
            {
                using (DataTable dt = ShareDataEngine.GetRationDetail(path, rid))
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Unlike the single-object methods, every row is mapped, one MaterialData
                        // each, in table order.
                        foreach (DataRow item in dt.Rows)
                        {
                            MaterialData mData = CreateDetailMaterialData(item);
                            datas.Add(mData);
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private RationData CreateRationData(DataRow row, string path)
        {
            RationData data = new RationData();
            // The indexer plus ToString turns a DBNull id into an empty string instead of failing.
            string rationId = row["RationID"].ToString();
            data.ID = rationId;
            data.BH = row.Field<string>("sbh");
            data.MC = row.Field<string>("mc");
            data.DW = row.Field<string>("gzdw");
            data.LB = row.Field<string>("lb");
            // Field<double> throws when the column holds DBNull, so quantity and price must be
            // present for the row to map.
            data.SL = row.Field<double>("sl");
            data.DJ = row.Field<double>("dj");
            // CatalogId comes from the "ID" column, which is separate from the RationID used as
            // the object's ID.
            data.CatalogId = row.FieldAs<int>("ID");
            data.GZNR = row.FieldAs<string>("gznr");
            // Reads RationID again and fills this new ration's Materials with its detail rows,
            // querying with the same path.
            GeneralDeDetail(path, row["RationID"].ToString(), data.Materials);
            return data;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ListingData CreateListingData(DataRow row)
        {
            ListingData data = new ListingData();
            string billId = row["BillId"].ToString();
            // An empty id, including a DBNull one, returns a ListingData with no fields set.
            if (string.IsNullOrEmpty(billId))
            {
                return data;
            }
            data.ID = billId;
            data.BH = row.Field<string>("sbh");
            data.MC = row.Field<string>("mc");
            data.DW = row.Field<string>("gzdw");
            data.JSGZ = row.Field<string>("jsgz");
            data.GZNR = row.Field<string>("gznr");
            return data;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MaterialData CreateMaterialData(DataRow a)
        {
            MaterialData material = new MaterialData();
            material.BH = a.Field<string>("sbh");
            material.MC = a.Field<string>("mc");
            material.DW = a.Field<string>("gzdw");
            material.GG = a.Field<string>("ggxh");
            material.LB = a.Field<string>("lb");
            material.DJ = a.Field<double>("dj");
            material.SL = a.Field<double>("sl");
            return material;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MaterialData CreateDetailMaterialData(DataRow a)
        {
            MaterialData detailMaterial = new MaterialData();
            detailMaterial.BH = a.FieldAs<string>("sbh");
            detailMaterial.MC = a.FieldAs<string>("mc");
            detailMaterial.DW = a.FieldAs<string>("gzdw");
            detailMaterial.GG = a.FieldAs<string>("ggxh");
            detailMaterial.DJ = a.FieldAs<double>("dj");
            detailMaterial.SL = a.FieldAs<double>("sl");
            detailMaterial.LB = a.FieldAs<string>("lb");
            // SHDJ and SQDJ are read from the same "dj" column as DJ, so all three prices start
            // out equal.
            detailMaterial.SHDJ = a.FieldAs<double>("dj");
            detailMaterial.SQDJ = a.FieldAs<double>("dj");
            return detailMaterial;
        }
    }
}
