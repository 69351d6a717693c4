namespace RaldaZa.QD2013.Data
{
    using RaldaZa.QD2013.QDCommon;
    using System.Data;
    using System.Reflection;

    // What the material-price window (信息价维护.MatPriceServiceFrm) asks of a price database:
    // its materials (材料表), its categories (XXJCLLB) and its price name (sjbVer).
    public partial class XxjMaterialDataDb
    {
        /// <summary>The price name (省份.城市.材料类型.期数) the database carries.</summary>
        public string GetAllMatterAreaFromDB() => GetVer();

        public void ReplacePrice(string name) => UpdateXXJVer(name);

        public void VXXJMaterialServicePriceAdd(string name) => UpdateXXJVer(name);

        public DataTable GetAllMatterClassFromDB_White() => QueryTable("select * from XXJCLLB");

        public DataTable GetAllMatterPriceFromDB_White() => SelectAll();

        /// <summary>组合材料的组成明细与编码表</summary>
        public object GetDetailTable() => QueryTable("select * from 组合材料明细");

        public object GetCodeTable() => QueryTable("select * from 组合材料");

        /// <summary>Back to the plain library: the prices are cleared, the materials stay.</summary>
        public void ResetToBasicFormat() => Execute("update 材料表 set CLDJ=null, BHSCLDJ=null, FDJ=null, BHSFDJ=null");

        public bool DeleteMaterials(string[] ids) => Execute("delete from 材料表 where ID in @ids", new { ids }) > 0;

        public bool DeleteMaterialClasses(string[] codes) => Execute("delete from XXJCLLB where LBBM in @codes", new { codes }) > 0;

        public bool DeleteMaterialClass(string id) => Execute("delete from XXJCLLB where ID=@id", new { id }) > 0;

        /// <summary>A category's place among its siblings (its sortid).</summary>
        public int GetPid_SubId(int id) => GetIdx(id);

        public void SetPid_SubId(int sortid, int id) => UpdateXXJIdxByID(sortid, id);

        /// <summary>
        /// One value of a material written to a city's price database (the file named sheet): the
        /// material's member of that name, in the column of that name, for its code.
        /// </summary>
        public static bool UpdateCitySheetXxj(string sheet, XXJMaterialData data, string field)
        {
            PropertyInfo property = typeof(XXJMaterialData).GetProperty(field);
            if (property == null)
                return false;
            using (var db = new XxjMaterialDataDb(sheet, null))
                return db.Execute("update 材料表 set " + field + "=@v where CLBH=@bh", new { v = property.GetValue(data, null), bh = data.BH }) > 0;
        }
    }
}
