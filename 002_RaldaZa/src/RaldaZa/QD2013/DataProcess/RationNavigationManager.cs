using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.DataCenter.DataCache;
using RaldaZa.QD2013.Data.Core.Standard.Model;
using RaldaZa.QD2013.Interface;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.DataCenter;
using RaldaZa.QD2013.Model.帮助类;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.Modes;
using RaldaZa.QD2013.QDCommon.Interface;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.DataProcess
{
	/// <summary>
	/// Resolves the norm (定额) library per specialty and routes every query and edit to the shared
	/// engines, passing the resolved library's Path. Most members return null or false when no
	/// library resolves rather than throwing.
	/// </summary>
	public class RationNavigationManager : IRationNavigationManager
	{
		/// <summary>
		/// Shared by all instances and created lazily on first use without locking, so concurrent
		/// first access could build more than one engine.
		/// </summary>
		private static RationDataEngine rationEngine;
		private static MaterialDataEngine materialEngine;
		/// <summary>
		/// Empty or null means this instance works on the user's custom library instead of a
		/// specialty library; set only by the constructor.
		/// </summary>
		private readonly string mySpecialtyName;

		public static RationDataEngine RationEngine { get { return rationEngine ?? (rationEngine = new RationDataEngine()); } }
		public static MaterialDataEngine MaterialEngine { get { return materialEngine ?? (materialEngine = new MaterialDataEngine()); } }
		#region 构造函数

		/// <summary>
		/// Re-read from QdDataCenter on each access, so it reflects the current library list at
		/// call time.
		/// </summary>
		private IEnumerable<BaseLibrary> AllRationLibrary { get { return QdDataCenter.GetRationLibrary(); } }
		public RationNavigationManager()
		{
		}

		public RationNavigationManager(string specialtyName)
		{
			mySpecialtyName = specialtyName;
		}

		#endregion

		#region 定额库/材料库管理

		/// <summary>
		/// Resolved again on every access, so each query method calls it several times; a
		/// custom-library instance also repeats the directory and file checks in
		/// GetCustomRationLibrary each time.
		/// </summary>
		public BaseLibrary RationLibrary
		{
			get
			{
				if (string.IsNullOrEmpty(mySpecialtyName))
				{
					return GetCustomRationLibrary();
				}
				return GetRationLibraryBySpecialty(mySpecialtyName);
			}
		}

		public BaseLibrary MaterialLibrary
		{
			get
			{
				return GetMaterialLibrary();
			}
		}

		private BaseLibrary GetRationLibraryBySpecialty(string specialtyName)
		{
			// Returns null when no library has this specialty, which is what makes the null guards
			// in the query methods fire.
			return QdDataCenter.GetRationLibrary().FirstOrDefault(p => p.Specialty == specialtyName);
		}

		/// <summary>
		/// 获取当前客户定额库
		/// </summary>
		public BaseLibrary GetCustomRationLibrary()
		{
			// The template in the data template folder is copied as the initial custom library.
			string customRationTemplateFile = System.IO.Path.Combine(QdPath.GetDataMbFile(), "CustomRation.db");
			string defaultCustomRation = QdPath.GetUserFilePath();
			if (!System.IO.Directory.Exists(defaultCustomRation))
				System.IO.Directory.CreateDirectory(defaultCustomRation);

			string customRationFilePath = QdPath.GetCurUserCustomRationFile();
			// Copies the template only when the user file is missing, so an existing custom
			// library is never overwritten; when the template is also absent the returned Path
			// points to a file that does not exist.
			if (!System.IO.File.Exists(customRationFilePath) && System.IO.File.Exists(customRationTemplateFile))
			{
				System.IO.File.Copy(customRationTemplateFile, customRationFilePath);
			}

			// Only Path is set, so MaterialDb and ProjectName stay at their defaults for the
			// custom library.
			BaseLibrary customBaseLibrary = new BaseLibrary();
			customBaseLibrary.Path = customRationFilePath;
			return customBaseLibrary;
		}

		/// <summary>
		/// 找到与当前定额库的材料库路径一样的材料库
		/// </summary>
		private BaseLibrary GetMaterialLibrary()
		{
			// A library with no MaterialDb yields null, and every material query then returns
			// null.
			if (RationLibrary.MaterialDb == null)
				return null;

			string appPath = QdPath.AppPath;
			// MaterialDb is relative to the application folder; the match below is an exact string
			// comparison, so a path written differently will not match.
			string materialLibraryPath = System.IO.Path.Combine(appPath, RationLibrary.MaterialDb);
			return QdDataCenter.GetMaterialLibrary()
				.FirstOrDefault(p => p.Path == materialLibraryPath);
		}

		#endregion

		#region 取应用定额、材料数据
		/// <summary>
		/// 获得所有相似的定额数据
		/// </summary>
		public static DataTable GetAllRationData(string queryStr)
		{
			// Stays null when no libraries exist; searches that return null are merged or assigned
			// as they come.
			DataTable dataTable = null;

			using (IEnumerator<BaseLibrary> enumerator = QdDataCenter.GetRationLibrary().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					DataTable searchTable = new RationNavigationManager(enumerator.Current.Specialty).GetRationDataLikeKey(queryStr);
					if (dataTable != null)
					{
						// Merge appends rows from later libraries into the first non-null table,
						// so columns must line up for rows to merge cleanly.
						dataTable.Merge(searchTable);

					}
					else
					{
						dataTable = searchTable;
					}
				}
			}

			return dataTable;
		}

		/// <summary>
		/// 返回定额目录数据
		/// </summary>
		public DataTable GetRationCatalog()
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetRationCatalog(RationLibrary.Path);
		}

		/// <summary>
		/// 搜索定额数据
		/// </summary>
		public DataTable GetRationDataLikeKey(string queryStr)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetRationDataLikeKey(RationLibrary.Path, queryStr);
		}

		/// <summary>
		/// 返回定额目录对应的定额
		/// </summary>
		public DataTable GetRationData(string classId)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetRationData(RationLibrary.Path, classId);
		}

		/// <summary>
		/// 返回定额目录对应的定额
		/// </summary>
		public DataTable GetCustomRationData(string classId)
		{
			if (null == RationLibrary)
				return null;

			// classId is concatenated into the filter text unquoted, so it must be a numeric id.
			return RationEngine.GetAllCustomRationData(RationLibrary.Path, "C_CATALOG_SYSTEM_ID = " + classId);
		}

		/// <summary>
		/// 返回自定义定额
		/// </summary>
		public DataTable GetCustomRation(string condition = null)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetAllCustomRationData(RationLibrary.Path, condition);
		}

		public DataTable GetRationDataByBh(string bh)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetAllRationData(RationLibrary.Path, bh);
		}

		public DataTable GetRationDataByBhBm(string bh)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetRationDataWithBM(RationLibrary.Path, bh);
		}

		/// <summary> 获得定额详细信息 </summary>
		public IDataReader GetRationDetailData(string rationId)
		{
			// Stays empty unless the library's project is listed in ExtendedProvinces; the engine
			// receives it as an extra parameter.
			string YueJiaZhiShu = "";
			if (null == RationLibrary)
				return null;

			if (!string.IsNullOrEmpty(RationLibrary.ProjectName)
				&& AppSetting.ExtendedProvinces.ContainsKey(RationLibrary.ProjectName))
			{
				YueJiaZhiShu = QdPath.GetExtendedProvinceValue(RationLibrary.ProjectName);
			}

			return RationEngine.GetRationContentById(RationLibrary.Path, rationId, YueJiaZhiShu);
		}

		/// <summary>获得定额组成内容 </summary>
		public IDataReader GetRationDetailComposeData(string rationId)
		{
			string YueJiaZhiShu = "";
			if (null == RationLibrary)
				return null;

			if (!string.IsNullOrEmpty(RationLibrary.ProjectName)
				&& AppSetting.ExtendedProvinces.ContainsKey(RationLibrary.ProjectName))
			{
				YueJiaZhiShu = QdPath.GetExtendedProvinceValue(RationLibrary.ProjectName);
			}

			return RationEngine.GetRationDetailComposeData(RationLibrary.Path, rationId, YueJiaZhiShu);
		}

		public DataTable GetCustomRationDetailData(string rationId)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetCustomRationDetailData(RationLibrary.Path, rationId);
		}

		public DataTable GetYzgjZcByBh(string rationId)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetYzgjZcByBh(RationLibrary.Path, rationId);
		}

		#region 材料相关

		public DataTable GetMaterialPartData(string bh)
		{
			if (null == MaterialLibrary)
				return null;

			return MaterialEngine.GetMaterialPartData(MaterialLibrary.Path, bh);
		}

		/// <summary> 取人材机列表(机械组成部分) </summary>
		public DataTable GetMaterialPartData(int clid)
		{
			if (null == MaterialLibrary)
				return null;

			return MaterialEngine.GetMaterialPartData(MaterialLibrary.Path, clid);
		}

		/// <summary>
		/// Runs a norm-engine query against the norm library's path.
		/// </summary>
		public DataTable GetCustomMaterialPartData(string parentId)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetCustomRationDetailZcData(RationLibrary.Path, parentId);
		}

		#endregion

		public DataTable GetRationDataByCondition(string key)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.SearchRationData(RationLibrary.Path, key);
		}

		public DataTable GetRationDataByConditionAndClassId(string rangebh, string key)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.SearchRationDataInRange(RationLibrary.Path, rangebh, key);
		}

		public DataTable GetCustomRationDataByConditionAndClassId(string rangebh, string key)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetCustomRationDataByConditionAndClassId(RationLibrary.Path, rangebh, key);
		}
#if SECOND_COPY
        /// <summary>
        /// 获取人定义材料/机械、管理费和利润
        /// </summary>
        public DataTable GetOptionalContent(string ratid)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetOptionalContent(RationLibrary.Path, ratid);
		}
#endif

		public DataTable GetRationDataById(int id)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetRationDataById(RationLibrary.Path, id);
		}

		public DataTable GetCustomRationDataById(int id)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetCustomRationDataById(RationLibrary.Path, id);
		}

		#endregion


		#region 获得替换了组成材料的数据

		/// <summary>
		/// Loads the component rows for material code iid into cmds; what DataTable2MaterialData
		/// does with a null table is decided outside this file.
		/// </summary>
		private void ReadMaterialData(string iid, IList<IMaterialData> cmds)
		{
			DatUtils.DataTable2MaterialData(GetMaterialPartData(iid), cmds);
		}

		private void ReadCustomMaterialData(string iid, IList<IMaterialData> cmds)
		{
			DatUtils.DataTable2MaterialData(GetCustomMaterialPartData(iid), cmds);
		}

		/// <summary>
		/// 替换组成材料中的信息
		/// </summary>
		public void ReplaceRgfzc(string rationId, IList<IMaterialData> materialDatas)
		{
			IDataReader readcmp = GetRationDetailComposeData(rationId);
			List<MaterialCompose> materialComposes = ReaderMaterialCompose(readcmp);

			if (AppSetting.IsYunNanSheng() && AppSetting.MajorVersionTag == "2.0" && materialComposes.Count > 0)
			{
				foreach (var materialData in materialDatas)
				{
					if (materialData.LB == "00")//00人工
					{
						// Existing components of each labour item are cleared before the compose
						// rows for it are added; a labour item with no compose rows ends up with
						// an empty list.
						materialData.GetMaterials().Clear();
						List<MaterialCompose> compose = materialComposes
							.Where(x => x.pid == materialData.ID)
							.ToList();
						if (compose.Count > 0)
						{
							foreach (MaterialCompose item in compose)
							{
								MaterialData md = new MaterialData();
								md.ID = item.id;
								md.BH = item.matBh;
								md.MC = item.clMc;
								md.DW = item.clDw;
								md.GG = item.clGg;
								md.SL = item.hl;
								md.LB = item.clLb;
								md.DJ = item.sqDj;
								md.SQDJ = item.sqDj;
								md.SHDJ = item.shDj;
								// The pre-tax price also fills DJ and SQJJ, and the post-tax price
								// fills SHJJ, so both price pairs agree for these components.
								md.SQJJ = item.sqDj;
								md.SHJJ = item.shDj;
								materialData.GetMaterials().Add(md);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills materialDatas with the norm's resource consumption; throws only on a null list,
		/// and leaves the list empty when no detail reader is available.
		/// </summary>
		private void ReadRationDetailData(string iid, IList<IMaterialData> materialDatas)
		{
			if (materialDatas == null)
				throw new Exception(@"空地址不能读取！");

			materialDatas.Clear(); //之前有IList数据，先清除

			IDataReader readrf = GetRationDetailData(iid);
			// A closed reader is treated the same as no data.
			if (null == readrf || readrf.IsClosed)
				return;
			// Compose rows are read before the detail loop so the Yunnan pass below can attach
			// them to the labour items.
			IDataReader readcmp = GetRationDetailComposeData(iid);
            List<MaterialCompose> materialComposes = ReaderMaterialCompose(readcmp);

            while (readrf.Read())
			{
				IMaterialData md = DataRow2MaterialData(readrf); //从材料库中读材料，获取材料信息
				materialDatas.Add(md);
			}
			if (AppSetting.IsYunNanSheng() && AppSetting.MajorVersionTag == "2.0" && materialComposes.Count > 0)
			{
				foreach (var materialData in materialDatas)
				{
					if (materialData.LB == "00")//00人工
					{
						materialData.GetMaterials().Clear();
						List<MaterialCompose> compose = materialComposes
							.Where(x => x.pid == materialData.ID)
							.ToList();
						if (compose.Count > 0)
						{
							foreach (MaterialCompose item in compose)
							{
								MaterialData md = new MaterialData();
								md.ID = item.id;
								md.BH = item.matBh;
								md.MC = item.clMc;
								md.DW = item.clDw;
								md.GG = item.clGg;
								md.SL = item.hl;
								md.LB = item.clLb;
								md.DJ = item.sqDj;
								md.SQDJ = item.sqDj;
								md.SHDJ = item.shDj;
								md.SQJJ = item.sqDj;
								md.SHJJ = item.shDj;
								materialData.GetMaterials().Add(md);
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// Drains the reader into a list and returns an empty list for a null reader, so callers
        /// can always test Count.
        /// </summary>
        private List<MaterialCompose> ReaderMaterialCompose(
            IDataReader readcmp)
        {
            List<MaterialCompose> materialComposes = new List<MaterialCompose>();
            if (readcmp == null)
                return materialComposes;
            while (readcmp.Read())
            {
                MaterialCompose item = new MaterialCompose();
                item.id = readcmp.FieldAs<int>("ID");
                item.ratId = readcmp.FieldAs<int>("RAT_ID");
                item.matBh = readcmp.FieldAs<string>("MAT_BH");
                item.clMc = readcmp.FieldAs<string>("CL_MC");
                item.clDw = readcmp.FieldAs<string>("CL_DW");
                item.clGg = readcmp.FieldAs<string>("CL_GG");
                item.sqDj = readcmp.FieldAs<double>("SQ_DJ");
                item.shDj = readcmp.FieldAs<double>("SH_DJ");
                item.clLb = readcmp.FieldAs<string>("CL_LB");
                item.idx = readcmp.FieldAs<int>("IDX");
                item.hl = readcmp.FieldAs<double>("HL");
                item.pid = readcmp.FieldAs<int>("PID");
                materialComposes.Add(item);
            }
            return materialComposes;
        }

        /// <summary>
        ///	读取一行数据，算出该材料的单价构成信息。
        /// </summary>
        public IMaterialData DataRow2MaterialData(IDataReader dr)
		{
			IMaterialData mat = null;
			double cl_dj = 0;
			double cl_jj = 0;
			MaterialData md = null;
			GcPayTaxMode gscct;

			// FieldAs with several names takes the first column present, so one method serves
			// norm-detail rows from either table layout.
			string bh = dr.FieldAs<string>("CL_BH", "FBH_BH", "MAT_BH");
			string materialDbName = System.IO.Path.GetFileNameWithoutExtension(RationLibrary.MaterialDb);
			mat = DataCenterCache.GetMat(bh, materialDbName);

			try
			{
				// Any failure reading prices leaves them at 0 and is swallowed, so a row without
				// price columns still produces a material.
				cl_dj = dr.FieldAs<double>("CLDJ", "MAT_DJ", "DJ");
				cl_jj = dr.FieldAs<double>("JJ");
			}
			catch { }

			// Material not found in the cached material library: it is built from the norm row,
			// registered in DefRcj and given its components.
			if (null == mat)	//若材料库中没有该材料，则按照定额表的数据建立material
			{
				md = new MaterialData();
				md.BH = bh;
				md.MC = dr.FieldAs<string>("CL_MC", "MAT_MC");
				md.DW = dr.FieldAs<string>("CL_DW", "MAT_DW");
				md.GG = dr.FieldAs<string>("CL_GG", "MAT_GG");
				// Overwritten below when the pay-tax mode is yb or jy; kept only in any other
				// mode.
				md.DJ = dr.FieldAs<double>("CLDJ", "MAT_DJ");
				md.SL = dr.FieldAs<double>("SL");
				md.LB = dr.FieldAs<string>("CL_LB", "MAT_LB");
				md.PP = dr.FieldAs<string>("PP");
				md.CLINFOBH = dr.FieldAs<string>("CLINFOBH");
				md.Jjkmc = System.IO.Path.GetFileNameWithoutExtension(RationLibrary.MaterialDb);

				// yb uses the pre-tax price and jy uses the post-tax price for both DJ and JJ; in
				// any other mode DJ and JJ are left as they were.
				gscct = JjCommon.CurrentPayTaxMode;
				if (gscct == GcPayTaxMode.yb)
				{
					md.DJ = cl_dj;
					md.JJ = cl_dj;
				}
				else if (gscct == GcPayTaxMode.jy)
				{
					md.DJ = cl_jj;
					md.JJ = cl_jj;
				}
				md.SQDJ = cl_dj;
				md.SHDJ = cl_jj;
				md.SQJJ = cl_dj;
				md.SHJJ = cl_jj;

				DataCenterCache.DefRcj.AddMat(md);
				ReadMaterialData(bh, md.GetMaterials());
				return md;
			}

			// Wraps the cached material so the norm-specific quantity, category and prices go on
			// the wrapper.
			CMaterialData cmd = new CMaterialData(mat);
			cmd.SL = dr.FieldAs<double>("SL");
			string lb = dr.FieldAs<string>("CL_LB", "MAT_LB"); 	//材料类别
			// An empty category in the norm row keeps the cached material's category.
			if (!string.IsNullOrEmpty(lb))
				cmd.LB = lb;

			gscct = JjCommon.CurrentPayTaxMode;
			if (gscct == GcPayTaxMode.yb)
			{
				cmd.DJ = cl_dj;
				cmd.JJ = cl_dj;
			}
			else if (gscct == GcPayTaxMode.jy)
			{
				cmd.DJ = cl_jj;
				cmd.JJ = cl_jj;
			}
			cmd.SQDJ = cl_dj;
			cmd.SHDJ = cl_jj;
			cmd.SQJJ = cl_dj;
			cmd.SHJJ = cl_jj;
			return cmd;
		}

		/// <summary>
		/// 返回定额子项数据
		/// </summary>
		private void CreateRationSubsetData(string iid, IList<IRationData> outList, RationNavigationManager rationNavigationManager)
		{
			if (outList == null)
				throw new Exception(@"空地址不能读取！");

			outList.Clear();

			DataTable dataTable = this.GetYzgjZcByBh(iid);
			if (dataTable == null || dataTable.Rows.Count < 1)
				return;
			foreach (DataRow row in dataTable.Rows)
			{
				string id = row["SOURCE_RAT_ID"].ToStr();
				var ddr = rationNavigationManager.GetRationData(id);
				if (ddr != null && ddr.Rows.Count > 0)
				{
						var rts = ReadRationDataOfRow(ddr.Rows[0], rationNavigationManager, false, false);
						rts.SL = Convert.ToDouble(row["SOURCE_RAT_SL"].ToStr()); // 调整系数
						outList.Add(rts);
				}
			}
		}

		/// <summary> 读取人材机列表为Material（独立费zk用） </summary>
		private void ReadMaterialDetailData(string iid, IList<IMaterialData> materialDatas)
		{
			if (materialDatas == null)
				throw new Exception(@"空地址不能读取！");

			materialDatas.Clear(); //之前有数据，先清除

			DataTable dt = GetCustomRationDetailData(iid);
			if (dt == null || dt.Rows.Count < 1)
				return;
			foreach (DataRow dataRow in dt.Rows)
			{
				IMaterialData md = DatUtils.DataRow2MaterialData(dataRow);
				materialDatas.Add(md);
				if (!dataRow.IsNull("RAT_ID"))
				{
					ReadCustomMaterialData(dataRow["RAT_ID"].ToString(), md.GetMaterials());
				}
			}
		}

		/// <summary> 读取一行数据，算出该定额的所有人材机。  </summary>
		private RationData ReadRationData(DataRow dr, bool isShowChildrenRationData = false)
		{
			RationData rd = null;
			string ratId;

			rd = new RationData();
			ratId = dr["ID"].ToString();
			rd.ID = ratId;

			rd.BH = dr.Field<string>("FBH_BH");
			rd.BHBM = dr.Field<string>("BH_BM");
			rd.MC = dr.Field<string>("MC");
			rd.DW = dr.Field<string>("DW");
			rd.LB = dr.Field<string>("LB");

			try
			{
				// Absent or null columns throw inside Field<T>; these are optional and left at
				// their defaults when they do.
				rd.CatalogId = dr.Field<int>("RAT_CATALOG_ID");
			}
			catch { }

			try
			{
				rd.GZNR = dr.Field<string>("GZNR");
			}
			catch { }

			if (isShowChildrenRationData)
			{
				//isShowChildrenRationData = true取出来的yzgj是子项yzgj没有再打开子项yzgj
				ReadMaterialDetailData(ratId, rd.Materials);
				if (AppSetting.IsYunNanSheng20Project())
				{
					// In Yunnan 2.0 projects the tax-inclusive and tax-exclusive prices of custom
					// items are both forced to DJ.
					rd.Materials.ForEach(m =>
					{
						m.SQJJ = m.DJ;
						m.SHJJ = m.DJ;
					});
				}
			}
			else
			{
				//isShowChildrenRationData = false取出来的yzgj是总项yzgj里包含子项人材机
				ReadRationDetailData(ratId, rd.Materials);
				ReadComposeRations(ratId, rd.Rations);//把数据库中的“组成定额”赋给rd.Rations
			}

			rd.SpecialtyName = mySpecialtyName;
			// Adjustment runs last so it applies to the final material list.
			AdjustMaterialQuantity(rd);
			return rd;
		}

		/// <summary>读取一行数据(没有查询人材机），算出该定额 </summary>
		private RationData ReadRationDataWithoutMaterials(DataRow dr, RationNavigationManager rationNavigationManager)
		{
			RationData rd = null;
			string ratId;
			rd = new RationData();

			ratId = dr["ID"].ToString();
			rd.ID = ratId;
			rd.BH = dr.Field<string>("FBH_BH");
			rd.MC = dr.Field<string>("MC");
			// With an empty province, a unit column is tried first and falls back to DW, and the
			// unit factor comes from RATID; a missing or non-long value gives 1.
			if (AppSetting.CurProvince == "")
			{
				try
				{
					rd.DW = dr.Field<string>("");
				}
				catch { }
				if (string.IsNullOrEmpty(rd.DW))
					rd.DW = dr.Field<string>("DW");
				try
				{
					// The long-to-int cast is unchecked, so values outside the int range wrap.
					rd.DWXS = (int)dr.Field<long>("RATID");
				}
				catch (System.Exception)
				{
					rd.DWXS = 1;
				}
			}
			else
			{
				rd.DW = dr.Field<string>("DW");
			}
			rd.LB = dr.Field<string>("LB");

			try
			{
				rd.CatalogId = dr.Field<int>("RAT_CATALOG_ID");
			}
			catch { }

			try
			{
				rd.GZNR = dr.Field<string>("GZNR");
			}
			catch { }
			rationNavigationManager.CreateRationSubsetData(rd.BH, rd.Rations,rationNavigationManager); //把数据库中“组成定额”也赋给rd.Rations

			rd.SpecialtyName = rationNavigationManager.mySpecialtyName;
			return rd;
		}

		/// <summary>读取一行数据，算出该定额的所有人材机。  </summary>
		private RationData ReadRationDataOfRow(DataRow dr, RationNavigationManager rationNavigationManager, bool isShowChildrenRationData = false, bool keepDj = false)
		{
			RationData rd = null;
			string ratId;

			rd = new RationData();
			ratId = dr["ID"].ToString();
			rd.ID = ratId;

			rd.BH = dr.Field<string>("FBH_BH");
			rd.BHBM = dr.Field<string>("BH_BM");
			rd.MC = dr.Field<string>("MC");

			if (keepDj)
			{
				try
				{
					rd.DJ = dr.Field<double>("CLDJ");
				}
				catch { }
			}

			if (AppSetting.CurProvince == "")
			{
				try
				{
					rd.DW = dr.Field<string>("");
				}
				catch { }
				if (string.IsNullOrEmpty(rd.DW))
					rd.DW = dr.Field<string>("DW");
				try
				{
					rd.DWXS = (int)dr.Field<long>("RATID");
				}
				catch (System.Exception)
				{
					rd.DWXS = 1;
				}
			}
			else
			{
				rd.DW = dr.Field<string>("DW");
			}
			rd.LB = dr.Field<string>("LB");

			try
			{
				rd.CatalogId = dr.Field<int>("RAT_CATALOG_ID");
			}
			catch { }

			try
			{
				rd.GZNR = dr.Field<string>("GZNR");
			}
			catch { }

			if (isShowChildrenRationData)
			{
				//isShowChildrenRationData = true取出来的yzgj是子项yzgj没有再打开子项yzgj
				rationNavigationManager.ReadMaterialDetailData(ratId, rd.Materials);
			}
			else
			{
				//isShowChildrenRationData = false取出来的yzgj是总项yzgj里包含子项人材机
				rationNavigationManager.ReadRationDetailData(ratId, rd.Materials);
			}

			rd.SpecialtyName = rationNavigationManager.mySpecialtyName;
			AdjustMaterialQuantity(rd);
			return rd;
		}

		/// <summary>
		/// 四川省按消耗量含量调整系数调整材料数量
		/// </summary>
		private void AdjustMaterialQuantity(RationData rd)
		{
			double s;
			if (rd == null)
				return;
			if (!AppSetting.IsSiChuanSheng())
				return;
			foreach (IMaterialData md in rd.Materials)
			{
				string ybh = ClBmUtils.GetYbh(md.BH);
				if (!消耗量含量调整系数帮助者.Contain(ybh))
					continue;
				s = 消耗量含量调整系数帮助者.GetTzXs(ybh, JjCommon.CurrentPayTaxMode); //消耗量含量调整系数
				md.SL = md.SL * s;
			}
		}

		/// <summary>
		/// 返回定额数据（不含人材机）
		/// </summary>
		private List<RationData> GetRationDataListWithoutMaterials(DataTable dt, RationNavigationManager rn)
		{
			List<RationData> lrd = new List<RationData>();
			if (dt != null)
			{
				foreach (DataRow dr in dt.Rows)
				{
					RationData rd = this.ReadRationDataWithoutMaterials(dr, rn);
					lrd.Add(rd);
				}
			}
			return lrd;
		}

		/// <summary>
		///  返回定额数据
		/// </summary>
		private List<RationData> GetRationDataList(DataTable dt, RationNavigationManager rn, bool keepDj = false)
		{
			List<RationData> lrd = new List<RationData>();
			if (dt != null)
			{
				foreach (DataRow dr in dt.Rows)
				{
					RationData rd = this.ReadRationDataOfRow(dr, rn, false, keepDj);
					lrd.Add(rd);
				}
			}
			return lrd;
		}
		#endregion


		public RationData GetRationData(int rationid)
		{
			DataTable dt;
			DataRow dr;

			dt = GetRationDataById(rationid);
			if ((dt == null) || (dt.Rows.Count <= 0))
				return null;

			dr = dt.Rows[0];
			return ReadRationData(dr, false);
		}

		/// <summary>
		/// 不获取人材机系数
		/// </summary>
		public RationData GetCustomRationData(int rationid)
		{
			DataTable dt;
			DataRow dr;

			dt = GetCustomRationDataById(rationid);
			if ((dt == null) || (dt.Rows.Count <= 0))
				return null;

			dr = dt.Rows[0];
			return ReadRationData(dr, true);
		}

		/// <summary>
		/// 不获取人材机系数(工程组价定额)
		/// </summary>
		public List<RationData> GetBcRationDatas(string rationBh)
		{
			// The parameterless manager targets the custom library whatever this instance's
			// specialty is.
			RationNavigationManager rationNavigationManager = new RationNavigationManager();
			// Single quotes are doubled because the code is placed inside a quoted SQL literal.
			string safeRationBh = (rationBh ?? string.Empty).Replace("'", "''");
			var datatable = rationNavigationManager.GetCustomRation($" TYPE= 2 and FBH_BH ='{safeRationBh}'");
			return this.GetRationDataList(datatable, rationNavigationManager);
		}

		/// <summary>
		/// Lookup order: the given specialty or this library, then the independent library in
		/// Jilin, then every library when isFindOtherDb is set; the first non-empty result wins.
		/// BH_BM is searched only in Yunnan with isUseBhBm.
		/// </summary>
		public List<RationData> GetRationData(string rationBh, bool isFindOtherDb = false, string specialtyName = "", bool isUseBhBm = false, bool keepDj = false)
		{
			//1、按照当前对象查询，如果为空，执行下一步
			var rationNavigationManager = this;
			DataTable dt = null;

			//2、特定的专业名称(定额库或者专业)查询，如果为空，执行下一步
			if (!string.IsNullOrEmpty(specialtyName))
			{
				rationNavigationManager = new RationNavigationManager(specialtyName);
				if (AppSetting.CurProvince == "云南省" && isUseBhBm)
				{
					dt = rationNavigationManager.GetRationDataByBhBm(rationBh);
				}
				else
				{
					dt = rationNavigationManager.GetRationDataByBh(rationBh);
				}
			}
			else
			{
				if (AppSetting.CurProvince == "云南省" && isUseBhBm)
				{
					dt = rationNavigationManager.GetRationDataByBhBm(rationBh);
				}
				else
				{
					dt = rationNavigationManager.GetRationDataByBh(rationBh);
				}
			}

			// The Yunnan check inside this branch can never be true, because the province is
			// already Jilin.
			if (AppSetting.CurProvince == "吉林省")		//如果还没找到，查询独立定额
			{
				if (dt == null || dt.Rows.Count < 1)
				{
					rationNavigationManager = new RationNavigationManager(FzdexzItemDelib.DeLib);
					if (AppSetting.CurProvince == "云南省" && isUseBhBm)
					{
						dt = rationNavigationManager.GetRationDataByBhBm(rationBh);
					}
					else
					{
						dt = rationNavigationManager.GetRationDataByBh(rationBh);
					}
				}
			}
			if (isFindOtherDb) //如果还没找到，则直接查询
			{
				if ((dt == null) || (dt.Rows.Count < 1))
				{
					// This fallback also revisits the current library.
					foreach (BaseLibrary item in AllRationLibrary)
					{
						rationNavigationManager = new RationNavigationManager(item.Specialty);
						if (AppSetting.CurProvince == "云南省" && isUseBhBm)
						{
							dt = rationNavigationManager.GetRationDataByBhBm(rationBh);
						}
						else
						{
							dt = rationNavigationManager.GetRationDataByBh(rationBh);
						}
						if (dt != null && dt.Rows.Count > 0)
							break;
					}
				}
			}

			// Rows are read through the manager that found them, so their details come from the
			// same library.
			return this.GetRationDataList(dt, rationNavigationManager, keepDj);
		}

		public List<RationData> GetRationDataByBhBm(string rationBh, bool isFindOtherDb = false)
		{
			var rationNavigationManager = this;
			DataTable dt = rationNavigationManager.GetRationDataByBhBm(rationBh);

			if (isFindOtherDb) //如果还没找到，则直接查询
			{
				if ((dt == null) || (dt.Rows.Count < 1))
				{
					// The current specialty is excluded because it was already searched above.
					var allRationLibrary = AllRationLibrary.Where(a => a.Specialty != mySpecialtyName);
					foreach (BaseLibrary item in allRationLibrary)
					{
						rationNavigationManager = new RationNavigationManager(item.Specialty);
						dt = rationNavigationManager.GetRationDataByBhBm(rationBh);
						if (dt != null && dt.Rows.Count > 0)
							break;
					}
				}
			}

			return this.GetRationDataList(dt, rationNavigationManager);
		}

		public DataTable GetRationDataByMc(string mc)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetRationDataByMc(RationLibrary.Path, mc);
		}
		public DataTable GetRationDataByMcAndDw(string mc, string dw)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetRationDataByMcAndDw(RationLibrary.Path, mc, dw);
		}

		public List<RationData> GetRationDataByMc(string mc, bool pFindInOtherDb = false)
		{
			var rationNavigationManager = this;
			DataTable dt = rationNavigationManager.GetRationDataByMc(mc);

			if (pFindInOtherDb) 	//如果还没找到，则直接查询
			{
				if ((dt == null) || (dt.Rows.Count < 1))
				{
					foreach (BaseLibrary item in AllRationLibrary.Where(a => a.Specialty != mySpecialtyName))
					{
						rationNavigationManager = new RationNavigationManager(item.Specialty);
						dt = rationNavigationManager.GetRationDataByMc(mc);
						if (dt != null && dt.Rows.Count > 0)
							break;
					}
				}
			}

			return this.GetRationDataList(dt, rationNavigationManager);
		}

		public List<RationData> GetRationDataByMcAndDw(string mc, string dw, bool pFindInOtherDb = false)
		{
			var rationNavigationManager = this;
			DataTable dt = rationNavigationManager.GetRationDataByMcAndDw(mc,dw);

			if (pFindInOtherDb)     //如果还没找到，则直接查询
			{
				if ((dt == null) || (dt.Rows.Count < 1))
				{
					foreach (BaseLibrary item in AllRationLibrary.Where(a => a.Specialty != mySpecialtyName))
					{
						rationNavigationManager = new RationNavigationManager(item.Specialty);
						dt = rationNavigationManager.GetRationDataByMcAndDw(mc, dw);
						if (dt != null && dt.Rows.Count > 0)
							break;
					}
				}
			}

			return this.GetRationDataList(dt, rationNavigationManager);
		}

        /// <summary>
        /// 根据编号返回定额列表
        /// </summary>
        public List<RationData> GetRationInfoByBh(string pRationBh, out string pSpecialtyName)
		{
			List<RationData> rds = new List<RationData>();
			var rationNavigationManager = this;
			// Changed only when a match comes from another library.
			pSpecialtyName = mySpecialtyName; 	//默认为当前定额库的专业名称

			DataTable dt = rationNavigationManager.GetRationDataByBh(pRationBh);

			if ((dt == null) || dt.Rows.Count < 1)
			{
				foreach (BaseLibrary item in AllRationLibrary.Where(a => a.Specialty != mySpecialtyName))
				{
					rationNavigationManager = new RationNavigationManager(item.Specialty);
					dt = rationNavigationManager.GetRationDataByBh(pRationBh);
					if (dt != null && dt.Rows.Count > 0)
					{
						pSpecialtyName = item.Specialty; //这种专业定额库的专业信息
						break;
					}
				}
			}
			if ((dt == null) || dt.Rows.Count < 1)
				return rds;
			foreach (DataRow dr in dt.Rows)
			{
				RationData rd = new RationData();
				rds.Add(rd);

				// Field<string> on a numeric ID column throws an invalid cast.
				string ratId = dr["ID"].ToString();
				rd.ID = ratId;

				rd.BH = dr.Field<string>("FBH_BH");
				rd.MC = dr.Field<string>("MC");
				rd.DW = dr.Field<string>("DW");
				rd.LB = dr.Field<string>("DEFI_LB");
				rd.GZNR = dr.Field<string>("GZNR");

				rationNavigationManager.ReadRationDetailData(ratId, rd.Materials); //把数据库中的“人材机总消耗”赋给rd.Materials
				rationNavigationManager.ReadComposeRations(ratId, rd.Rations);	//把数据库中的“组成定额”赋给rd.Rations
            }
			return rds;
		}
		#region 定额组成（包括材料定额、机械定额、独立费定额）

		/// <summary>
		/// 获取定额组成数据集
		/// </summary>
		/// <param name="masterRationId">主项定额标识</param>
		public DataTable GetDezc(int masterRationId)
		{
			if (null == RationLibrary)
				return null;

			return RationEngine.GetDezc(RationLibrary.Path, masterRationId);
		}

		/// <summary> 获得所有组成定额数据  </summary>
		private void ReadComposeRations(string masterRateId, List<IRationData> rations)
		{
			if (rations == null)
				return;
			rations.Clear();
			// The id must parse as an int; a non-numeric id throws.
			DataTable dt = GetDezc(int.Parse(masterRateId));
			if (dt != null)
			{
				foreach (DataRow dr in dt.Rows)
				{ 	//数据行列
					// Each compose norm is fully read with its own compose norms, so a cycle in
					// the compose data would recurse without end.
					RationData rd = GetRationDataByBh1(dr["BH"].ToStr());
					if (rd != null)
					{
						rations.Add(rd);
						// Parsed after the add, so a bad SL value throws with the item already in
						// the list.
						rd.SL = double.Parse(dr["SL"].ToStr());
					}
				}
			}
		}

		/// <summary>	获取定额数据集 	</summary>
		public RationData GetRationDataByBh1(string bh)
		{
			DataTable dt;
			dt = GetRationDataByBh(bh);
			if ((dt != null) && (dt.Rows.Count > 0))
				return ReadRationData(dt.Rows[0]);
			return null;
		}

		/// <summary> 创建下通用定额库（单个） 	 </summary>
		public bool InsertRations(List<XmItem> list, int sort = -1, int rcid = 1)
		{
			if (null == RationLibrary)
				return false;
			return RationEngine.batchInsertCustomRationData(RationLibrary.Path, list, sort, rcid);
		}

		/// <summary> 创建下通用定额库（批量） </summary>
		public bool InsertRations(List<BaseModel> list)
		{
			if (null == RationLibrary)
				return false;
			return RationEngine.batchInsertCustomRationData(RationLibrary.Path, list);
		}

		public bool ReplaceRations(List<BaseModel> addList, string deleteIdList)
		{
			if (null == RationLibrary)
				return false;

			return RationEngine.ReplaceRations(RationLibrary.Path, addList, deleteIdList);
		}

		/// <summary> 获取节点下的最大排序值（用于插入时，根据类别的保留顺序） </summary>
		public int GetMaxSortId(int parentId = -1)
		{
			// -1 signals that no library resolved.
			if (null == RationLibrary)
				return -1; // 异常

			return RationEngine.GetMaxSortId(RationLibrary.Path, parentId);
		}

		/// <summary> 插下定额目录下的定额信息 </summary>
		public string InsertRationCatalog(string catalogName, int id, int sort)
		{
			if (null == RationLibrary)
				return null;
			return RationEngine.InsertRationCatalog(RationLibrary.Path, catalogName, id, sort);
		}

		public bool DeleteRationCatalog(int id)
		{
			if (null == RationLibrary)
				return false;
			return RationEngine.DeleteRationCatalog(RationLibrary.Path, id);
		}

		/// <summary> 修改自定义定额目录层次 </summary>
		public bool UpdateRationCatalogSort(int id, int sort)
		{
			if (null == RationLibrary)
				return false;
			return RationEngine.UpdateRationCatalogSort(RationLibrary.Path, id, sort);
		}

		/// <summary> 修改自定义定额目录名称 </summary>
		public bool UpdateRationCatalogName(int id, string name)
		{
			if (null == RationLibrary)
				return false;
			return RationEngine.UpdateRationCatalogName(RationLibrary.Path, id, name);
		}

		public List<BaseModel> GetCustomRationData()
		{
			if (null == RationLibrary)
				return null;
			return RationEngine.GetCustomRationData(RationLibrary.Path);
		}

		/// <summary> 取自定义定额的所有人材机消耗量数据 </summary>
		public List<BaseModel> GetCustomRationContentData()
		{
			if (null == RationLibrary)
				return null;
			return RationEngine.GetCustomRationContentData(RationLibrary.Path);
		}

		/// <summary> 根据自定义定额的ID，修改定额数据  </summary>
		public bool UpdateCustomRationData(BaseModel ration)
		{
			if (null == RationLibrary)
				return false;
			return RationEngine.UpdateCustomRationData(RationLibrary.Path, ration);
		}

		/// <summary> 取自定义定额中的组成人材机内容 </summary>
		public List<BaseModel> GetCustomRationContentZcData()
		{
			if (null == RationLibrary)
				return null;
			return RationEngine.GetCustomRationContentZcData(RationLibrary.Path);
		}

		/// <summary> 删除定额 </summary>
		public bool DeleteRations(string idList)
		{
			if (null == RationLibrary)
				return false;
			return RationEngine.DeleteRations(RationLibrary.Path, idList);
		}

		/// <summary>  根据定额的ID，修改定额数据 </summary>
		public bool UpdateRation(BaseModel model)
		{
			if (null == RationLibrary)
				return false;
			return RationEngine.UpdateRation(RationLibrary.Path, model);
		}

		/// <summary> 增加人材机消耗量数据（批量） </summary>
		public bool InsertRationContents(List<BaseModel> baseModels)
		{
			if (null == RationLibrary)
				return false;
			return RationEngine.InsertRationContents(RationLibrary.Path, baseModels);
		}

		/// <summary> 删除人材机消耗量数据（批量） </summary>
		public bool DeleteRationContents(string contentidList)
		{
			if (null == RationLibrary)
				return false;
			return RationEngine.DeleteRationContents(RationLibrary.Path, contentidList);
		}

		/// <summary> 删除人材机组成数据（批量） </summary>
		public bool DeleteRationContentZcs(string zcidList)
		{
			if (null == RationLibrary)
				return false;
			return RationEngine.DeleteRationContentZcs(RationLibrary.Path, zcidList);
		}

		/// <summary> 修改单条人材机消耗量数据 </summary>
		public bool UpdateRationContent(BaseModel model)
		{
			if (null == RationLibrary)
				return false;
			return RationEngine.UpdateRationContent(RationLibrary.Path, model);
		}

		/// <summary> 修改单条人材机组成数据 </summary>
		public bool UpdateRationContentZc(BaseModel model)
		{
			if (null == RationLibrary)
				return false;
			return RationEngine.UpdateRationContentZc(RationLibrary.Path, model);
		}

		#endregion

		#region 查询定额

		/// <summary>
		/// 查询同名的定额
		/// </summary>
		/// <param name="bh">编号</param>
		/// <param name="isFindOtherDb">是否在其他定额库查询</param>
		public List<RationData> GetYzgjItems(string bh, bool isFindOtherDb = false)
		{
			var rationNavigationManager = this;
			DataTable dt = rationNavigationManager.GetRationDataByBh(bh);

			if (isFindOtherDb) //如果还没找到，则直接查询
			{
				if ((dt == null) || (dt.Rows.Count < 1))
				{
					// Contains with an empty string is always true, so every library is searched,
					// including the current one.
					foreach (BaseLibrary item in AllRationLibrary.Where(p => p.Specialty.Contains("")))
					{
						rationNavigationManager = new RationNavigationManager(item.Specialty);
						dt = rationNavigationManager.GetRationDataByBh(bh);
						if (dt != null && dt.Rows.Count > 0)
							break;
					}
				}
			}

			return this.GetRationDataListWithoutMaterials(dt, rationNavigationManager);
		}

		#endregion
    }
}
