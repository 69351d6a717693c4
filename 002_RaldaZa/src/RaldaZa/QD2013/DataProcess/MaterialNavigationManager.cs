/*
 * Resolves which material library database a caller works against, then passes reads and edits to
 * engine and business-layer objects opened on that library's file path. The province and ration
 * values fixed at construction decide the library. With no province, a per-user custom material
 * file, seeded from a template, is used. With a province, the library is looked up in
 * QdDataCenter's lists by project name, optionally narrowed through the MaterialDb of a matching
 * ration library. The library properties repeat their lookup on every access, and methods taking
 * clkmc instead match a library by file name. Failures come back as null, false, -1 or an empty
 * string, never as exceptions.
 */
using RaldaZa.QD2013.Data.Core.Material;
using RaldaZa.QD2013.Data.Core.Material.Model;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using RaldaZa.QD2013.QD2013Model.DataCenter;
using CLLB = RaldaZa.QD2013.Data.Core.Material.Model.CLLB;
using CustomCLB = RaldaZa.QD2013.Data.Core.Material.Model.CustomCLB;
using CustomCLZC = RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC;

namespace RaldaZa.QD2013.DataProcess
{
    /// <summary>
    /// 定额导航器
    /// </summary>
    public class MaterialNavigationManager: IMaterialNavigationManager
    {
        #region 成员变量 属性

        /// <summary>
        /// 定额所在省份
        /// </summary>
        private readonly string province = "";
        /// <summary>
        /// Only used when a province is set: a non-empty value selects the ration library whose
        /// DataName equals it, and that library's MaterialDb then picks the material file. Empty
        /// skips that step.
        /// </summary>
        private readonly string ration = "";

        /// <summary>
        /// Backing field for MaterialEngine, created on first use and shared by every read method
        /// afterwards.
        /// </summary>
        private MaterialDataEngine mEngine;

        /// <summary>
        /// Province stays empty, so MaterialLibrary, XxjMaterialLibrary and MaterialLibrary2017 all
        /// resolve to the per-user custom material file.
        /// </summary>
        public MaterialNavigationManager()
        {
        }

        public MaterialNavigationManager(string province)
        {
            this.province = province;
        }

        /// <summary>
        /// Giving both values lets GetProvinceMaterialLibrary try the ration-based match before its
        /// plain province match.
        /// </summary>
        public MaterialNavigationManager(string province, string ration)
        {
            this.province = province;
            this.ration = ration;
        }

        public MaterialDataEngine MaterialEngine
        {
            // The null-coalescing assignment builds the engine once and returns the same instance
            // on later calls.
            get { return mEngine??(mEngine = new MaterialDataEngine()); }
        }

        /// <summary>
        /// 获取项目附带的全国信息价材料定额
        /// </summary>
        public BaseLibrary MaterialLibrary
        {
            // Not cached: each access runs the lookup again, and with an empty province it repeats
            // the directory and file checks in GetMaterialLibrary.
            get
            {
                // A null or empty province means no provincial library applies, so the per-user
                // custom file is returned instead of null.
                if (string.IsNullOrEmpty(province))
                    return GetMaterialLibrary();

                return GetProvinceMaterialLibrary();
            }
        }

        /// <summary>
        /// 获取项目附带的信息价材料定额
        /// </summary>
        public BaseLibrary XxjMaterialLibrary
        {
            // Same empty-province fallback as MaterialLibrary, but with a province the search uses
            // the separate information-price list.
            get
            {
                if (string.IsNullOrEmpty(province))
                    return GetMaterialLibrary();

                return GetProvinceXxjMaterialLibrary();
            }
        }

        //目前只有北京2017需要加载
        public BaseLibrary MaterialLibrary2017
        {
            get
            {
                if (string.IsNullOrEmpty(province))
                    return GetMaterialLibrary();

                // Unlike the other lookups this matches library Name rather than ProjectName, and
                // yields null when nothing matches.
                return QdDataCenter.GetMaterialLibrary().FirstOrDefault(p => p.Name == province);
            }
        }

        /// <summary>
        /// Matches clkmc against NameNoExt, so a caller passes the file name without extension.
        /// Libraries with an empty Path are skipped, and the result is null when none fits.
        /// </summary>
        private BaseLibrary GetProvinceMaterialLibrary(string clkmc)
        {
            return QdDataCenter.GetMaterialLibrary().FirstOrDefault(p =>
                p.ProjectName == province && !string.IsNullOrEmpty(p.Path) && clkmc == p.NameNoExt);
        }

        private BaseLibrary GetProvinceMaterialLibrary()
        {
            // The full list is fetched once so both branches below search the same snapshot.
            var all = QdDataCenter.GetMaterialLibrary();
            if (!string.IsNullOrEmpty(ration))
            {
                // Finds the ration library for this province and ration by calling
                // IsSameMaterialData on each entry of the list returned for a null argument.
                var library = QdDataCenter.GetRationLibrary(null).FirstOrDefault(p => IsSameMaterialData(p));
                // MaterialDb is read through a cast to string, and an empty value falls through to
                // the plain province match at the end.
                if (library != null && !string.IsNullOrEmpty((string)library.MaterialDb))
                {
                    // Drops directory and extension so the value can be compared with NameNoExt;
                    // for example, a MaterialDb of Materials.db compares as Materials.
                    var mat = Path.GetFileNameWithoutExtension((string)library.MaterialDb);
                    // Once a ration library names a file, its result is returned as is: if no
                    // library with that file name exists, the answer is null and the province
                    // fallback below is not tried.
                    return all.FirstOrDefault(p =>
                        p.ProjectName == province && !string.IsNullOrEmpty(p.Path) && mat == p.NameNoExt);
                }
            }

            // Fallback for an empty ration, no matching ration library, or an empty MaterialDb:
            // the first library of the province, without the non-empty Path check used above.
            return all.FirstOrDefault(p => IsSameMaterial(p));
        }
        private BaseLibrary GetProvinceXxjMaterialLibrary()
        {
            // Searches only the information-price list and matches by province alone; null when
            // the province has none.
            return QdDataCenter.GetXxjMaterialLibrary().FirstOrDefault(p => IsSameMaterialData2(p));
        }

        /// <summary>
        /// Builds a library pointing at the current user's custom material database, seeding it
        /// from the template the first time.
        /// </summary>
        private BaseLibrary GetMaterialLibrary()
        {
            var sourceFile = Path.Combine(QdPath.GetDataMbFile(), "CustomMaterial.db");
            var path = QdPath.GetUserFilePath();
            // The user folder is created first because copying into a missing directory would
            // fail.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            var matFile = QdPath.GetCurUserCustomMaterialFile();
            // Copies only when the user file is absent, so an existing file with the user's edits
            // is never replaced. If the template is missing too, the returned Path names a file
            // that does not exist.
            if (!File.Exists(matFile) && File.Exists(sourceFile))
                File.Copy(sourceFile, matFile);
            // Only Path is filled in; other properties keep their defaults, so name or project
            // checks on this object will not match provincial libraries.
            var library = new BaseLibrary();
            library.Path = matFile;
            return library;
        }

        #endregion

        #region 获取数据

        /// <summary>
        /// 获取材料类别
        /// </summary>
        /// <returns></returns>
        public DataTable GetMaterialCatalog()
        {
            // MaterialLibrary is evaluated twice here, once for the null check and once for Path,
            // and each evaluation repeats the lookup.
            if (MaterialLibrary == null)
                return null;
            return MaterialEngine.GetCatalogData(MaterialLibrary.Path);
        }

        /// <summary>
        /// 获取材料类别
        /// </summary>
        /// <returns></returns>
        public DataTable GetXxjMaterialCatalog()
        {
            // Null when the province has no information-price library; an empty province still
            // gives the custom file's catalog.
            if (XxjMaterialLibrary == null)
                return null;
            return MaterialEngine.GetCatalogData(XxjMaterialLibrary.Path);
        }

        /// <summary>
        /// 按编号分别检索数据
        /// </summary>
        /// <param name="bh">编号</param>
        /// <returns></returns>
        public DataTable GetMaterialPartData(string bh)
        {
            if (MaterialLibrary == null)
                return null;

            // bh is passed through unchanged to the engine, which does the actual filtering inside
            // the resolved file.
            return MaterialEngine.GetMaterialPartData(MaterialLibrary.Path, bh);
        }

        /// <summary>
        /// 按编号和材料数据库分别检索数据
        /// </summary>
        /// <param name="bh">编号</param>
        /// <param name="clkmc">材料数据库名称</param>
        /// <returns></returns>
        public DataTable GetMaterialPartData(string clkmc,string bh)
        {
            // This overload ignores the ration-based choice and uses the library whose file name
            // equals clkmc within the current province.
            var library = GetProvinceMaterialLibrary(clkmc);
            if (library == null)
                return null;

            return MaterialEngine.GetMaterialPartData(library.Path, bh);

        }

        /// <summary>
        /// Same lookup as the bh overload but filtered by the integer material id.
        /// </summary>
        public DataTable GetMaterialPartData(int clid)
        {
            if (MaterialLibrary == null)
                return null;

            return MaterialEngine.GetMaterialPartData(MaterialLibrary.Path, clid);
        }
        /// <summary>
        /// 按类别编号检索材料
        /// </summary>
        /// <param name="bh">类别编号</param>
        /// <returns></returns>
        public DataTable GetMaterialData(string bh)
        {
            if (MaterialLibrary == null)
                return null;
            return MaterialEngine.GetMaterialData(MaterialLibrary.Path, bh);
        }

        /// <summary>
        /// 按类别编号检索材料
        /// </summary>
        /// <param name="bh">类别编号</param>
        /// <param name="clkmc">材料定额库</param>
        /// <returns></returns>
        public DataTable GetMaterialData(string clkmc,string bh)
        {
            // Returns null, not an empty table, when clkmc names no library of this province.
            var library = GetProvinceMaterialLibrary(clkmc);
            if (library == null)
                return null;
            return MaterialEngine.GetMaterialData(library.Path, bh);
        }

        /// <summary>
        /// 按类别编号检索材料
        /// </summary>
        /// <param name="bh">类别编号</param>
        /// <param name="clkmc">材料定额库</param>
        /// <returns></returns>
        public DataTable GetMaterialDataByLbbm(string clkmc, string bh)
        {
            var library = GetProvinceMaterialLibrary(clkmc);
            if (library == null)
                return null;
            // Same file resolution as GetMaterialData(clkmc, bh), but the engine filters by the
            // category code.
            return MaterialEngine.GetMaterialDataByLbbm(library.Path, bh);
        }

        public DataTable GetCatalogData(string clkmc)
        {
            // Lets a caller browse the catalog of any named library in the province, independent
            // of the configured ration.
            var library = GetProvinceMaterialLibrary(clkmc);
            if (library == null)
                return null;

            return MaterialEngine.GetCatalogData(library.Path);
        }
        /// <summary>
        /// 获取所有材料
        /// </summary>
        /// <returns></returns>
        public DataTable GetMaterialData()
        {
            if (MaterialLibrary == null)
                return null;
            return MaterialEngine.GetMaterialData(MaterialLibrary.Path);
        }

        /// <summary>
        /// Reads from the library chosen by Name, so it can differ from GetMaterialData when the
        /// province matches a ProjectName but no Name.
        /// </summary>
        public DataTable GetMaterialData2017()
        {
            if (MaterialLibrary2017 == null)
                return null;
            return MaterialEngine.GetMaterialData(MaterialLibrary2017.Path);
        }


        /// <summary>
        /// 获取所有信息价材料
        /// </summary>
        /// <returns></returns>
        public DataTable GetXxjMaterialData()
        {
            if (XxjMaterialLibrary == null)
                return null;
            return MaterialEngine.GetMaterialData(XxjMaterialLibrary.Path);
        }

        /// <summary>
        /// 获取所有材料组成
        /// </summary>
        /// <returns></returns>
        public DataTable GetMaterialZcData()
        {
            if (MaterialLibrary == null)
                return null;
            // Reads composition rows from the same file whose materials GetMaterialData returns.
            return MaterialEngine.GetMaterialZcData(MaterialLibrary.Path);
        }

        /// <summary>
        /// 获取所有材料组成
        /// </summary>
        /// <returns></returns>
        public DataTable GetMaterialZcDataNew()
        {
            if (MaterialLibrary == null)
                return null;
            return MaterialEngine.GetMaterialZcDataNew(MaterialLibrary.Path);
        }

        /// <summary>
        /// 按条件显示材料类别
        /// </summary>
        /// <returns></returns>
        public DataTable GetMaterialConvetData(string condition)
        {
            if (MaterialLibrary == null)
                return null;
            // condition is handed unchanged to the engine, which applies it inside the resolved
            // file.
            return MaterialEngine.GetMaterialConvertDataByCondition(MaterialLibrary.Path, condition);
        }

        /// <summary>
        /// 按条件显示材料
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetMaterialData2(string condition)
        {
            if (MaterialLibrary == null)
                return null;
            return MaterialEngine.GetMaterialByCondition(MaterialLibrary.Path, condition);
        }

        /// <summary>
        /// 按条件显示材料类别
        /// </summary>
        /// <returns></returns>
        public DataTable GetMaterialConvetData(string clkmc, string condition)
        {
            // Same condition lookup as the single-argument overload, but against the library named
            // by clkmc.
            var library = GetProvinceMaterialLibrary(clkmc);
            if (library == null)
                return null;
            return MaterialEngine.GetMaterialConvertDataByCondition(library.Path, condition);
        }

        #endregion

        #region 编辑自定义数据
        /// <summary>
        /// 插入分类目录
        /// </summary>
        /// <param name="name"></param>
        /// <param name="parentId"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public string InsertMaterialCatalog(string name, int parentId, int sort)
        {
            try
            {
                // No null check here: if no library resolves, reading Path throws and the catch
                // turns it into a null result.
                var bll = new CLLBBll(MaterialLibrary.Path, "");
                var cllb = new CLLB();
                cllb.LBMC = name;
                cllb.ParentID = parentId;
                // The category is tagged with the same value that GetCustomCl filters on, so the
                // entries created here are the ones that lookup returns.
                cllb.CLLB1 = QdDong.DataMaterial.ToString();
                cllb.Sort = sort;
                // Returns the new row's id as text; null on any failure.
                return bll.InsertAndSelectLastId(cllb);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 得到当前最大的有效排序
        /// </summary>
        /// <returns></returns>
        public int GetMaxSortId()
        {
            try
            {
                var bll = new CLLBBll(MaterialLibrary.Path, "");
                return bll.GetMaxSortId();
            }
            catch
            {
                // -1 signals failure and cannot be a valid maximum sort value.
                return -1;
            }
        }

        /// <summary>
        /// 删除目录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteMaterialCatalog(int id)
        {
            try
            {
                var bll = new CLLBBll(MaterialLibrary.Path, "");
                bll.Delete(id);
            }
            catch
            {
                return false;
            }
            // Any exception from resolving the library or deleting yields false; otherwise true.
            return true;
        }
        /// <summary>
        /// 查找直接定额数据
        /// </summary>
        /// <returns></returns>
        public List<CustomCLB> GetCustomCl()
        {
            try
            {
                var bll = new CustomCLBBll(MaterialLibrary.Path, "");
                // Filters by the same tag value that InsertMaterialCatalog writes into new
                // categories.
                return bll.GetModelList(QdDong.DataMaterial.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 查找子目构件数据
        /// </summary>
        /// <returns></returns>
        public List<CustomCLZC> GetCustomClZc()
        {
            try
            {
                var bll = new CustomCLZCBll(MaterialLibrary.Path, "");
                // Passes an empty filter string to the business layer.
                return bll.GetModelList("");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 插入材料定额
        /// </summary>
        /// <param name="clb"></param>
        /// <returns></returns>
        public string InsertCustomMaterial(CustomCLB clb)
        {
            if (MaterialLibrary == null)
                return null;
            try
            {
                var bll = new CustomCLBBll(MaterialLibrary.Path, "");
                // A duplicate also returns null, so callers cannot tell a rejected duplicate from
                // a failed insert.
                if (bll.IsSameMaterial(clb))
                    return null;
                return bll.InsertAndSelectLastId(clb);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Passes the material headers and composition rows to the business layer in one call; any
        /// exception becomes false.
        /// </summary>
        public bool InsertCustomMaterials(List<BaseModel> clb, List<BaseModel> clzcList)
        {
            if (MaterialLibrary == null)
                return false;
            try
            {
                var bll = new CustomCLBBll(MaterialLibrary.Path, "");
                bll.Insert(clb, clzcList);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same as InsertCustomMaterials but through the business layer's InsertAt path.
        /// </summary>
        public bool InsertAtCustomMaterials(List<BaseModel> clb, List<BaseModel> clbzc)
        {
            if (MaterialLibrary == null)
                return false;
            try
            {
                var bll = new CustomCLBBll(MaterialLibrary.Path, "");
                bll.InsertAt(clb, clbzc);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool InsertCustomMaterialZcs(List<BaseModel> clb)
        {
            if (MaterialLibrary == null)
                return false;
            try
            {
                var bll = new CustomCLZCBll(MaterialLibrary.Path, "");
                bll.Insert(clb);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 插入材料定额
        /// </summary>
        /// <param name="clb"></param>
        /// <returns></returns>
        public string InsertAtCustomMaterial(CustomCLB clb)
        {
            if (MaterialLibrary == null)
                return null;
            try
            {
                var bll = new CustomCLBBll(MaterialLibrary.Path, "");
                if (bll.IsSameMaterial(clb))
                    return null;
                // Same duplicate rule as InsertCustomMaterial, but the record is added through
                // InsertAtAndSelectLastId.
                return bll.InsertAtAndSelectLastId(clb);
            }
            catch
            {
                return null;
            }
        }

        public bool InsertAt(CustomCLZC clb)
        {
            if (MaterialLibrary == null)
                return false;
            try
            {
                var bll = new CustomCLZCBll(MaterialLibrary.Path, "");
                // Passes on the business layer's own result; exceptions become false.
                return bll.InsertAt(clb);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 更新材料定额
        /// </summary>
        /// <param name="clb"></param>
        /// <returns></returns>
        public bool UpdateCustomMaterial(CustomCLB clb)
        {
            if (MaterialLibrary == null)
                return false;
            try
            {
                var bll = new CustomCLBBll(MaterialLibrary.Path, "");
                return bll.Update(clb);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 更新材料构成
        /// </summary>
        /// <param name="clb"></param>
        /// <returns></returns>
        public bool UpdateCustomMaterialZc(CustomCLZC clb)
        {
            if (MaterialLibrary == null)
                return false;
            try
            {
                var bll = new CustomCLZCBll(MaterialLibrary.Path, "");
                return bll.Update(clb);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 插入材料定额
        /// </summary>
        /// <param name="pMaterials"></param>
        /// <param name="catalog">默认是自定义定额数据</param>
        /// <returns></returns>
        public bool InsertMaterialData(List<HLItem> pMaterials, int catalog = 1)
        {
            // Stops before any writes when no library resolves.
            if (MaterialLibrary == null)
                return false;
            try
            {
                // Headers and compositions go to two business objects opened on the same file.
                var bll = new CustomCLBBll(MaterialLibrary.Path, "");
                var zcBll = new CustomCLZCBll(MaterialLibrary.Path, "");
                var list = new List<BaseModel>();
                var bcpList = new List<BaseModel>();
                // First pass maps each HLItem to a material header, keeping the order of
                // pMaterials.
                for (var i = 0; i < pMaterials.Count; i++)
                {
                    var item = pMaterials[i];
                    var cl = new CustomCLB();
                    cl.CLBH = item.BH;
                    cl.CLMC = item.MC;
                    cl.CLGG = item.GG;
                    cl.PP = item.PP;
                    cl.CLDW = item.DW;
                    cl.CLDJ = (decimal)item.DJ;
                    cl.CLLB = item.LB;
                    // Every header gets the same category id, 1 unless the caller passes another.
                    cl.CLDLBID = catalog;
                    list.Add(cl);
                }
                // The second loop reads each header's ID after this call, so the IDs must be set
                // on these objects once Insert returns.
                bll.Insert(list);

                for (int i = 0; i < list.Count; i++)
                {
                    // Pairs pMaterials[i] with list[i] by index, which holds because the first
                    // loop added exactly one header per item in order.
                    bcpList.AddRange(GetnewBcpList(pMaterials[i], (list[i] as CustomCLB).ID));
                }
                // Compositions are written only after all headers, since each row needs its
                // parent's ID. If this step throws, the headers already inserted stay and the
                // method still returns false.
                zcBll.Insert(bcpList);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取材料构成
        /// </summary>
        /// <param name="material"></param>
        /// <param name="clbId"></param>
        /// <returns></returns>
        List<BaseModel> GetnewBcpList(HLItem material, int clbId)
        {
            var zcList = new List<BaseModel>();
            // Captures the item count once in i and walks j from 0 up to it; an item with no
            // composition entries yields an empty list.
            for (int i = material.BcpItems.Count, j = 0; j < i; j++)
            {
                var bcp = material.BcpItems[j];
                // ParentID ties each composition row to the header just inserted; the other fields
                // copy across from the composition entry.
                var cl = new CustomCLZC()
                    {
                        ParentID = clbId,
                        CLBH = bcp.BH,
                        CLMC = bcp.MC,
                        CLGG = bcp.GG,
                        PP = bcp.PP,
                        CLDW = bcp.DW,
                        CLDJ = (decimal)bcp.DJ,
                        CLLB = bcp.LB,
                        CLSL = (decimal)bcp.SL,
                        CLHJ = (decimal)(bcp.HJ),
                    };
                zcList.Add(cl);
            }
            return zcList;
        }

        /// <summary>
        /// 删除定额
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public bool DeleteCustomMaterial(List<BaseModel> models)
        {
            if (MaterialLibrary == null)
                return false;
            try
            {
                var bll = new CustomCLBBll(MaterialLibrary.Path, "");
                // Joins the IDs with a single quote before each one; IDs 5 and 9 give "'5'9".
                // Non-CustomCLB models are ignored, and an empty list gives an empty string.
                string str = models.OfType<CustomCLB>().Aggregate("",
                                                                     (current, model) =>
                                                                          current + "'" + model.ID);
                return bll.Delete(str);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 删除材料
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public bool DeleteCustomMaterialZc(List<BaseModel> models)
        {
            if (MaterialLibrary == null)
                return false;
            try
            {
                var bll = new CustomCLZCBll(MaterialLibrary.Path, "");
                // Builds the same quote-prefixed ID string as DeleteCustomMaterial, here from
                // CustomCLZC models only.
                string str = models.OfType<CustomCLZC>().Aggregate("",
                                                                      (current, model) =>
                                                                           current + "'" + model.ID);
                // The -1 argument is passed through unchanged to DeleteList.
                return bll.DeleteList(str, -1);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 更新直接定额目录排序
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public bool UpdateCustomCllbSort(int id, int sort)
        {
            try
            {
                // No null check on MaterialLibrary; a missing library surfaces as an exception
                // that the catch turns into false.
                var bll = new CLLBBll(MaterialLibrary.Path, "");
                return bll.UpdateSort(id, sort);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 更新名字
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool UpdateCustomCllbName(int id, string name)
        {
            try
            {
                var bll = new CLLBBll(MaterialLibrary.Path, "");
                return bll.UpdateName(id, name);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// No null check on MaterialLibrary either; a missing library throws inside the try and
        /// returns false.
        /// </summary>
        public bool InsertAtCustomMaterialZcs(List<BaseModel> baseModels)
        {
            try
            {
                var bll = new CustomCLZCBll(MaterialLibrary.Path, "");
                return bll.InsertAt(baseModels);
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 定额更新
        /// <summary>
        /// 更新定额数据
        /// </summary>
        /// <param name="clbh"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public bool UpdateCustomCLB(string clbh, int? sort)
        {
            try
            {
                var bll = new CustomCLBBll(MaterialLibrary.Path, "");
                // Writes sort into the field named Count for the record identified by clbh. A null
                // sort becomes an empty string, because ToString on an empty nullable returns "".
                return bll.Update("Count", sort.ToString(), clbh);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 更新定额数据
        /// </summary>
        /// <param name="model"></param> 
        /// <returns></returns>
        public bool UpdateCustomCLB(BaseModel model)
        {
            try
            {
                var bll = new CustomCLBBll(MaterialLibrary.Path, "");
                // Any BaseModel is passed on; exceptions, including a missing library, give false.
                return bll.Update(model);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取新的材料编号
        /// </summary>
        /// <param name="cllb">材料类别</param>
        /// <returns></returns>
        public string GetNewCLBHByLb(string cllb)
        {
            try
            {
                var bll = new CustomCLBBll(MaterialLibrary.Path, "");
                return bll.GetNewCLBHByLb(cllb);
            }
            catch
            {
                // An empty string, not null, signals that no number could be generated.
                return "";
            }
        }
        #endregion 

        /// <summary>
        /// Used for ration libraries: both province and ration must match exactly, so an empty
        /// ration only matches entries whose DataName is also empty.
        /// </summary>
        private bool IsSameMaterialData(BaseLibrary library)
        {
            return library.ProjectName == province && library.DataName == ration;
        }

        /// <summary>
        /// Province-only match used as the last fallback in GetProvinceMaterialLibrary.
        /// </summary>
        private bool IsSameMaterial(BaseLibrary library)
        {
            return library.ProjectName == province;
        }

        /// <summary>
        /// Same test as IsSameMaterial, applied to the information-price list.
        /// </summary>
        private bool IsSameMaterialData2(BaseLibrary library)
        {
            return library.ProjectName == province;
        }
    }
}
