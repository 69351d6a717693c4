/*
 * Fills a cache of MaterialData objects from a data reader and answers lookups against it.
 * ReadCaches reads the column names once, then builds one MaterialData per row from the columns it
 * recognises, tags each with the library name it is given, and appends it to the inherited Caches
 * list. Two finders over Caches are created lazily on first use. One serves GetMat(string),
 * ExistMat and AddMat, and the other serves GetMat(IBaseReadClInfo). Clear empties the base cache
 * and drops both finders.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.DataCenter.DataCache
{
    /// <summary>类型描述： 材料数据 缓存
    /// </summary>
    public class ClListCache : Framework.Data.Core.DataReaderCache<MaterialData>
    {        
        /// <summary>
        /// 查询 全国信息价材料数据 缓存
        /// </summary>
        public ClListCache()
            : base()
        { }

        /// <summary>
        /// 查询 材料数据 缓存
        /// </summary>
        public ClListCache(System.Data.IDataReader reader)
            :base(reader)
        {
        }

        public override void ReadCaches(System.Data.IDataReader dataReader,  string libName)
        {
            // Column names are collected once and upper-cased, so the switch below matches no
            // matter what case the reader reports, and every row is then read by these upper-case
            // names.
            List<string> fields = new List<string>();

            for (var i = 0; i < dataReader.FieldCount; i++)
            {
                var key = dataReader.GetName(i).ToUpper();

                fields.Add(key);
            }
            while (dataReader.Read())
            {
                MaterialData mat = new MaterialData();

                foreach (var flkey in fields)
                {
                    // A null or DBNull value is skipped, so the matching property keeps whatever
                    // default a new MaterialData has.
                    var v = dataReader[flkey];

                    if (v == null || v is System.DBNull)
                    {
                        continue;
                    }

                    // Columns not listed here, such as XIUZHENGHSL or JJKMC (which Field2PropName
                    // does know), are read but never stored.
                    switch (flkey)
                    {
                        case "CLBH":
                            mat.BH = v.ToString();
                            break;
                        case "CLLX":
                            mat.LB = v.ToString();
                            break;
                        case "CLMC":
                            mat.MC = v.ToString();
                            break;
                        case "CLGG":
                            mat.GG = v.ToString();
                            break;
                        case "CLDW":
                            mat.DW = v.ToString();
                            break;
                        case "SQJJ":
                            // One SQJJ value sets both SQJJ and SQDJ, so the two start out equal;
                            // SHJJ fills SHJJ and SHDJ the same way.
                            mat.SQJJ = mat.SQDJ = v.ToFloat();
                            break;
                        case "SHJJ":
                            mat.SHJJ = mat.SHDJ = v.ToFloat();
                            break;
                        case "ZZSL":
                            mat.ZZSL = v.ToFloat();
                            break;
                        case "LBBM":
                            mat.LBBM = v.ToString();
                            break;
                        case "CLINFOBH":
                            mat.CLINFOBH = v.ToString();
                            break;
                        case "IDX":
                            mat.Idx = v.ToInt();
                            break;
                            
                    }
                }

                ///版本类型名称
                mat.Jjkmc = libName;

                // Rows are appended in reader order, each carrying the same Jjkmc taken from
                // libName for this whole batch.
                Caches.Add(mat);
            }
        }
 


        /// <summary>
        /// Null until AddMat, GetMat(string) or ExistMat first runs, whichever comes first, and
        /// null again after Clear.
        /// </summary>
        ClBmFinder<IMaterialData> bmFinder; //材料

        /// <summary>
        /// 添加材料编号定位
        /// </summary>
        public void AddMat(IMaterialData  mat)
        {
            if (bmFinder == null)
            {
                // The finder is seeded from the current Caches the first time it is needed.
                bmFinder = new ClBmFinder<IMaterialData>(this.Caches);
            }

            // The item is registered only with the finder; Caches itself is not appended to here.
            bmFinder.AddItem(mat);
        }

        /// <summary>
        /// Created only by GetMat(IBaseReadClInfo) and reset by Clear.
        /// </summary>
        ClMcGgDwFinder<IBaseReadClInfo> clInfoFinder; //材料综合

        /// <summary>
        /// Every listed case maps a name to itself, and unlisted names fall through unchanged, so
        /// the result always equals the input; "CLBH" gives "CLBH" and "ABC" gives "ABC".
        /// </summary>
        protected override string Field2PropName(string name)
        {
            string propName = name;

            switch    (name)
               {
                          case "CLBH":
                              propName = "CLBH";
                            break;
                          case "CLLX":
                              propName = "CLLX";
                            break;
                          case "CLMC":
                              propName = "CLMC";
                            break;
                          case "CLGG":
                              propName = "CLGG";
                            break;
                          case "CLDW":
                              propName = "CLDW";
                            break;
                          case "XIUZHENGHSL":
                              propName = "XIUZHENGHSL";
                            break;
                          case "SQJJ":
                              propName = "SQJJ";
                            break;
                          case "SHJJ":
                              propName = "SHJJ";
                            break;
                          case "ZZSL":
                              propName = "ZZSL";
                            break;
                          case "JJKMC":
                              propName = "JJKMC";
                            break;
                          case "LBBM":
                              propName = "LBBM";
                            break;
                          case "CLINFOBH":
                              propName = "CLINFOBH";
                            break;

               }

            return propName;
        }

        /// <summary>
        /// 清除 缓冲区
        /// </summary>
        public override void Clear()
        {
            // The base cache is emptied first, then both finders are released.
            base.Clear();

            // Dropping the finders makes the next lookup rebuild them from the emptied cache.
            bmFinder = null;
            clInfoFinder = null;
        }

        /// <summary>
        /// 根据材料编号 查找 对应的材料对象
        /// </summary>
        public IMaterialData GetMat(string clbm)
        {
            if (bmFinder == null)
            {
                bmFinder = new ClBmFinder<IMaterialData>(this.Caches);
            }

            // The result is whatever the finder's FinItem returns for this key.
            return bmFinder.FinItem(clbm);
        }

        /// <summary>
        /// 根据材料信息 查材料数据
        /// </summary>
        public IMaterialData GetMat(IBaseReadClInfo  clInfo)
        {
            // A null clInfo throws before any finder is built.
            if (clInfo == null)
            {
                throw new ArgumentNullException("材料信息编号为空或不正确！");
            }

            if (clInfoFinder == null)
            {
                clInfoFinder = new ClMcGgDwFinder<IBaseReadClInfo>(this.Caches);
            }

            // The key is the code from GetMcDwGgCode. Because of the "as" cast, a found item that
            // is not an IMaterialData comes back as null rather than throwing.
            return clInfoFinder.FinItem( clInfo.GetMcDwGgCode()) as IMaterialData;
        }

        /// <summary>
        /// 判断 材料编号 是否存在
        /// </summary>
        public bool ExistMat(string clbm)
        {
            if (bmFinder == null)
            {
                bmFinder = new ClBmFinder<IMaterialData>(this.Caches);
            }

            // This uses the same finder as GetMat(string), so calling ExistMat first also builds
            // it for later lookups.
            return bmFinder.ExistItem(clbm); ;
        }
    }
}
