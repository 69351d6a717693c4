/*
 * Keeps the materials of one library file in memory and links each composite material to its
 * components. LoadLib does a full reload only when the path changes. It clears the list cache,
 * reads every material, then reads composition rows and appends a component entry to the parent's
 * material list. The other methods look up or add materials in that same list cache.
 */
using RaldaZa.Framework.Data.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Data.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.DataCenter.DataCache
{
    public class ClkCache
    {
        /// <summary>
        /// Starts null, so a first LoadLib call with a null path returns at once and loads nothing.
        /// </summary>
        public string LibPath { get; private set; }
        private ClListCache clListCache;

        public ClkCache()
        {
            this.clListCache = new ClListCache();
        }

        public List<MaterialData> GetMatItems()
        {
            return this.clListCache.Caches;
        }

        /// <summary>
        /// Gives true only when the code resolves to a material whose component list holds at least
        /// one entry. An unknown code, a null list or an empty list each give false.
        /// </summary>
        public bool IsBcpMat(string bh)
        {
            IMaterialData dcMaterial = GetMat(bh);
            if (dcMaterial == null)
            {
                return false;
            }
            return (dcMaterial.GetMaterials()?.Any() ?? false);
        }

        public IMaterialData GetMat(string bh)
        {
            return (IMaterialData)this.clListCache.GetMat(bh);
        }

        public IMaterialData GetMat(IBaseReadClInfo clInfo)
        {
            return (IMaterialData)this.clListCache.GetMat(clInfo);
        }

        public void AddMat(IMaterialData material)
        {
            this.clListCache.AddMat(material);
        }

        public void LoadLib(string libPath)
        {
            if (this.LibPath == libPath)
            {
                return;
            }
            this.clListCache.Clear();
            this.LibPath = libPath;
            // Materials must be read first, because each composition row below resolves both its
            // parent (D1) and its component (D3) through the cache.
            using (var read = (IDataReader)new JjFastDataReader().GetAllMats(libPath))
            {
                string name = Path.GetFileNameWithoutExtension(libPath);
                this.clListCache.ReadCaches(read, name);
            }
            using (var readC = (IDataReader)new JjFastDataReader().GetAllMatCompose(libPath))
            {
                while (readC.Read())
                {
                    var rele = readC.FieldAsString("D1", "");
                    var mt = (IMaterialData)this.clListCache.GetMat(rele);
                    IList<IMaterialData> cs = null;
                    if (mt != null&& mt.GetMaterials()!=null)
                    {
                        cs = mt.GetMaterials();
                    }
                    var bh = readC.FieldAsString("D3", "");
                    var materialnew = (IMaterialData)this.clListCache.GetMat(bh);
                    // A row is skipped when its parent has no existing component list or its
                    // component code is not cached. No list is created here; rows are only
                    // appended.
                    if (cs == null)
                    {
                        continue;
                    }
                    if (materialnew == null)
                    {
                        continue;
                    }
                    var sl = readC.FieldAs<double>("D10");
                    double jysl = 0;
                    // D11 is read only for this province; elsewhere JYSL stays 0.
                    if (AppSetting.CurProvince == "宁夏")
                    {
                        jysl = readC.FieldAs<double>("D11");
                    }
                    CMaterialData item = new CMaterialData();
                    item.SL = sl;
                    item.Material = materialnew;
                    item.LB = materialnew.LB;
                    item.Jjkmc = materialnew.Jjkmc;
                    item.JYSL = jysl;
                    item.SHDJ = materialnew.SHDJ;
                    cs.Add(item);
                }
            }
        }
    }
}
