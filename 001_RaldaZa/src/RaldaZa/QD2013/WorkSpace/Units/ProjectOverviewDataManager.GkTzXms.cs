/*
 * Loads a province-specific project overview XML file once, when the type is first used, and
 * answers read-only queries against it. LBMC items yield batch-mark and name pairs, or a
 * comma-joined list of batch marks for one specialty. BDXM sections are flattened into lists of
 * GkXm items. Each query first checks that the root was loaded and throws a resource-message
 * exception if it, or a section it needs, is missing. The three GkXm builders share one local
 * delegate that turns every child element's ZDM, Name and Note attributes into a GkXm, appended in
 * the order the sections are visited.
 */
namespace RaldaZa.QD2013.WorkSpace.Units
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Xml.Linq;
	using RaldaZa.Framework.Common;
	using RaldaZa.Framework.Core;
	using RaldaZa.Framework.Extension;
	using RaldaZa.QD2013.Model;
	using RaldaZa.QD2013.QDCommon;
	using RaldaZa.QD2013.Resources;

	public partial class ProjectOverviewDataManager
	{
		/// <summary>
		/// *. static constructor.
		/// </summary>
		static ProjectOverviewDataManager()
		{
			// The static constructor runs once, before any member of the type is used, so this
			// flag starts false.
			ProjectOverviewDataManager.IsRootXElementExtendsInited = false;
			// The province is read only here, so the loaded document stays fixed for the life of
			// the type. If loading throws, the type fails to initialize and every later use of it
			// throws too.
			ProjectOverviewDataManager.GY7ZUT0mIwW = XElementEx.Load(QdPath.GetProvinceConfigFile(AppSetting.CurProvince, "ProjectOverview_ALL"));
			ProjectOverviewDataManager.KrpZUZlBWa9 = new Dictionary<string, XElement>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<object> GetAllLbmc()
		{
			List<object> ret = new List<object>();

			if (GY7ZUT0mIwW == null) {
				throw new Exception(ModuleRes.UniqueCode1021);
			}
			XElement lbmcNode = GY7ZUT0mIwW.Element("LBMC");
			if (lbmcNode != null) {
				// Items are the grandchildren of LBMC, under ITEM elements; only those with a
				// non-empty BatchMark are considered.
				foreach (XElement item in lbmcNode.Elements("ITEM").Elements().ToList().FindAll(delegate(XElement c) {
				                                                                     	return c.AttribAsString("BatchMark") != "";
				                                                                     })) {
					string code = item.AttribAsString("BatchMark");
					string name = item.AttribAsString("MC");
					// An item with a batch mark but no MC name is dropped, so every returned Pair
					// has both parts filled.
					if (code != "" && name != "") {
						ret.Add(new Pair<string, string>(code, name));
					}
				}
			}

			return ret;
		}

		//***{读取ProjectOverview_ALL.xml中对应的专业名称的批量名称}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetLbmcByZymcStrs(string zymc)
		{
			string ret = "";

			if (GY7ZUT0mIwW == null) {
				throw new Exception(ModuleRes.UniqueCode1021);
			}
			XElement lbmcNode = GY7ZUT0mIwW.Element("LBMC");
			if (lbmcNode != null) {
				foreach (XElement item in lbmcNode.Elements("ITEM").Elements().ToList().FindAll(delegate(XElement c) {
				                                                                     	// This method matches the specialty on the ZYMC
				                                                                     	// attribute, where the BDXM lookups below use Zymc.
				                                                                     	return c.AttribAsString("BatchMark") != "" && c.AttribAsString("ZYMC") == zymc;
				                                                                     })) {
					string mc = item.AttribAsString("BatchMark");
					if (mc != "") {
						ret += mc + ",";
					}
				}
			}
			// Example: marks "A" and "B" build "A,B,", and removing the trailing comma returns
			// "A,B".
			return ret.RemoveLastChar();
		}

		/// <summary>
		/// 创建与对应专业下的工程类别的项目概况，不等于“单位工程”的
		/// </summary>
		/// <param name="zymc">专业名称</param>
		/// <param name="gclb">工程类别</param>
		/// <returns>相关的工程</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<GkXm> GetGkTzXmsOfBt(string zymc, string gclb)
		{
			// Returns null rather than an empty list when either argument is missing, so callers
			// must check for null.
			if (string.IsNullOrEmpty(zymc) || string.IsNullOrEmpty(gclb)) {
				return null;
			}

			if (GY7ZUT0mIwW == null) {
				throw new Exception(ModuleRes.UniqueCode1021);
			}
			XElement bdNode = GY7ZUT0mIwW.Element("BDXM");
			if (bdNode == null) {
				throw new Exception(ModuleRes.UniqueCode1041);
			}

			List<GkXm> ret = new List<GkXm>();

			Action<IEnumerable<XElement>> getgktzAct = null;
			// Every child element becomes a GkXm whatever its tag name, and items are appended in
			// visiting order.
			getgktzAct = delegate(IEnumerable<XElement> gktz) {
				if (gktz != null) {
					foreach (var itemGkTz in gktz) {
						GkXm gkXmTmp = new GkXm();
						gkXmTmp.From(itemGkTz.AttribAsString("ZDM"),
						             itemGkTz.AttribAsString("Name"),
						             itemGkTz.AttribAsString("Note"));
						ret.Add(gkXmTmp);
					}
				}
			};

			//建筑工程的内容
			XElement jzgc = bdNode.Element("JZGC");
			if (jzgc != null) {
				// JZGC children are added first, for every specialty and category.
				getgktzAct.Invoke(jzgc.Elements());
			}

			IEnumerable<XElement> xmDmNums = bdNode.Elements("XMDMNUM");
			if (xmDmNums != null) {
				// Only the first XMDMNUM whose Zymc equals zymc is used; later duplicates are
				// ignored.
				XElement targetXMDMNUM = xmDmNums.FirstOrDefault(delegate(XElement c) {
				                                                 	if (c.AttribAsString("Zymc") == zymc) {
				                                                 		return true;
				                                                 	}
				                                                 	return false;
				                                                 });
				// Elements() here also returns the GCLBNUM children themselves, so each category
				// node becomes a GkXm before the matched category's own children are added.
				if (targetXMDMNUM != null) {
					//被选中专业下的内容
					getgktzAct.Invoke(targetXMDMNUM.Elements());

					IEnumerable<XElement> gclbNums = targetXMDMNUM.Elements("GCLBNUM");
					if (gclbNums != null) {
						XElement targetGCLBNUM = gclbNums.FirstOrDefault(delegate(XElement c) {
						                                                 	// The category is matched against the ZDM attribute
						                                                 	// of the GCLBNUM node.
						                                                 	if (c.AttribAsString("ZDM") == gclb) {
						                                                 		return true;
						                                                 	}
						                                                 	return false;
						                                                 });
						if (targetGCLBNUM != null) {
							//被选中专业，被选中的工程类别下的内容
							getgktzAct.Invoke(targetGCLBNUM.Elements());
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// 创建单位工程的项目概况
		/// </summary>
		/// <returns>相关的工程</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<GkXm> GetGkTzXmsOfBtCq()
		{
			if (GY7ZUT0mIwW == null) {
				throw new Exception(ModuleRes.UniqueCode1021);
			}
			XElement bdNode = GY7ZUT0mIwW.Element("BDXM");
			if (bdNode == null) {
				throw new Exception(ModuleRes.UniqueCode1041);
			}

			List<GkXm> ret = new List<GkXm>();

			Action<IEnumerable<XElement>> getgktzAct = null;
			getgktzAct = delegate(IEnumerable<XElement> gktz) {
				if (gktz != null) {
					foreach (var itemGkTz in gktz) {
						GkXm gkXmTmp = new GkXm();
						gkXmTmp.From(itemGkTz.AttribAsString("ZDM"),
						             itemGkTz.AttribAsString("Name"),
						             itemGkTz.AttribAsString("Note"));
						ret.Add(gkXmTmp);
					}
				}
			};

			IEnumerable<XElement> nodeXmdmnums = bdNode.Elements("XMDMNUM");
			if (nodeXmdmnums != null) {
				// The order is fixed: items from the 建筑工程 section come first, then those from
				// 建设项目; a missing section is skipped.
				XElement nodeGcnum = nodeXmdmnums.FirstOrDefault(x => x.AttribAsString("Zymc") == "建筑工程");
				if (nodeGcnum != null) {
					getgktzAct.Invoke(nodeGcnum.Elements());
				}

				//建设项目专业
				XElement nodejsgcNum = nodeXmdmnums.FirstOrDefault(x => x.AttribAsString("Zymc") == "建设项目");
				if (nodejsgcNum != null) {
					getgktzAct.Invoke(nodejsgcNum.Elements());
				}
			}
			return ret;
		}

		/// <summary>
		/// 创建与单位统一的概况
		/// </summary>
		/// <param name="zymc">专业名称</param>
		/// <param name="gclb">工程类别</param>
		/// <returns>相关的工程</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<GkXm> GetGkTzXmsOfBtCqDwgc(string zymc, string gclb)
		{
			if (GY7ZUT0mIwW == null) {
				throw new Exception(ModuleRes.UniqueCode1021);
			}
			XElement bdNode = GY7ZUT0mIwW.Element("BDXM");
			if (bdNode == null) {
				throw new Exception(ModuleRes.UniqueCode1041);
			}

			XElement lbNode = GY7ZUT0mIwW.Element("LBMC");
			if (lbNode == null) {
				// A missing LBMC section throws the same message as a missing BDXM.
				throw new Exception(ModuleRes.UniqueCode1041);
			}

			List<GkXm> ret = new List<GkXm>();

			Action<IEnumerable<XElement>> getgktzAct = null;
			getgktzAct = delegate(IEnumerable<XElement> gktz) {
				if (gktz != null) {
					foreach (var itemGkTz in gktz) {
						GkXm gkXmTmp = new GkXm();
						gkXmTmp.From(itemGkTz.AttribAsString("ZDM"),
						             itemGkTz.AttribAsString("Name"),
						             itemGkTz.AttribAsString("Note"));
						ret.Add(gkXmTmp);
					}
				}
			};

			//受被约束的专业类别name属性
			IEnumerable<XElement> nodeXmdmnums = bdNode.Elements("XMDMNUM");
			IEnumerable<XElement> nodeItems = lbNode.Elements("ITEM").Elements();
			List<string> filterIds = new List<string>();
			if (nodeItems != null) {
				foreach (var itemNodeItem in nodeItems.ToList().FindAll(x => x.AttribAsString("BatchMark").IsNotNullOrEmpty())) { //有批量名称的才『纳入统计』
					if (itemNodeItem.AttribAsString("BatchMark") == "") {
						filterIds.Add(itemNodeItem.AttribAsString("MC"));
					} else if (itemNodeItem.AttribAsString("BatchMark") == gclb) {
						filterIds.Add(itemNodeItem.AttribAsString("MC"));
					}
				}
			}

			if (nodeXmdmnums != null) {
				// Sections are added in LBMC order. A name that appears twice in filterIds adds
				// its section's children twice.
				foreach (var itemFilterId in filterIds) {
					XElement nodeGcnum = nodeXmdmnums.FirstOrDefault(x => x.AttribAsString("Zymc") == itemFilterId);
					if (nodeGcnum != null) {
						getgktzAct.Invoke(nodeGcnum.Elements());
					}
				}
			}

			return ret;
		}
	}
}
