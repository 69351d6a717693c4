/*
 * Turns a project into an exported file and provides lookup helpers that turn specialty names,
 * pricing codes and file-kind strings into numeric codes. ExportToFile stores the compliance-check
 * flag and export type, creates the target file and passes its stream to ExportToStream. The
 * material matcher and calculation engine are created lazily on first access and then reused.
 * DetZylbForDwgc depends on JjGfDate, so the pricing rule year should be set before it is called.
 */
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
namespace RaldaZa.QD2013.QDBusiness.exports
{
	/// <summary>
	///     云南导则导出类
	/// </summary>
	public partial class 云南导则导出 : DzExportBase
	{
		/// <summary>
		///     材料数据匹配对象
		/// </summary>
		private McMatchHelper mMcMatchHelper;

		/// <summary>
		///     计算引擎
		/// </summary>
		private PrjCalc.IProjectCalctorHelper mCalctor;

		/// <summary>
		///     当前工作区
		/// </summary>
		private IDocumentWorkspace mWorkspace;

		/// <summary>
		///     当前标段文档
		/// </summary>
		private Model.Document mDoc;

		/// <summary>
		///     当前要导出的类型(1.招标工程量清单、2.投标控制价、3.投标报价、4.竣工结算价、5.竣工结算费率)
		/// </summary>
		private FjDzType mFjdzType;

		/// <summary>
		///     项目特征缓存
		/// </summary>
		private readonly Dictionary<string, GcgkItem> mXmtzCache;


		/// <summary>
		///     项目总价
		/// </summary>
		private double mTotal;

		/// <summary>
		///     计价规则
		/// </summary>
		private int mXxguize;

		/// <summary>
		///     导出到指定文件
		/// </summary>
		/// <param name="workspace"></param>
		/// <param name="filename"></param>
		/// <param name="isForYn"></param>
		public void ExportToFile(IDocumentWorkspace workspace, string filename, bool isForYn, FjDzType mfjdzType = FjDzType.投标报价)
		{
			// Both settings are stored before the file is opened, so they are already in place
			// when ExportToStream runs.
			IsExportYnDz = isForYn;
			this.FjdzType = mfjdzType;

			// FileMode.Create replaces any existing file at this path. The using block closes the
			// stream even if the export throws.
			using (FileStream xmlfs = new FileStream(filename, FileMode.Create))
			{
				this.ExportToStream(workspace, xmlfs);
			}
		}

		/// <summary>
		///     匹配材料对象
		/// </summary>
		public McMatchHelper McHelper
		{
			// Created on first read from the local data directory; later reads return the same
			// instance.
			get { return this.mMcMatchHelper ?? (this.mMcMatchHelper = new McMatchHelper(AppcontextHelper.LocalDataDir)); }
		}

		/// <summary>
		///     计算引擎
		/// </summary>
		public PrjCalc.IProjectCalctorHelper Calctor
		{
			get
			{
				// Lazy creation: the first read builds a ProjectCalcHelper and every later read
				// returns that same object.
				if (this.mCalctor == null)
				{
					this.mCalctor = new PrjCalc.ProjectCalcHelper();
				}
				return this.mCalctor;
			}
		}

		/// <summary>
		///     当前工作区
		/// </summary>
		private IDocumentWorkspace Workspace
		{
			get { return this.mWorkspace; }
			set { this.mWorkspace = value; }
		}

		/// <summary>
		///     当前项目文档
		/// </summary>
		public Model.Document ProjectDoc
		{
			get { return this.mDoc; }
			set { this.mDoc = value; }
		}

		/// <summary>
		///     当前要导出的类型
		/// </summary>
		private FjDzType FjdzType
		{
			get { return this.mFjdzType; }
			set { this.mFjdzType = value; }
		}

		/// <summary>
		///     项目特征缓存
		/// </summary>
		private Dictionary<string, GcgkItem> XmtzCache
		{
			get { return this.mXmtzCache; }
		}


		/// <summary>
		///     项目总价
		/// </summary>
		public double ProjectTotal
		{
			get { return this.mTotal; }
			set { this.mTotal = value; }
		}

		/// <summary>
		///     计价规则
		/// </summary>
		public int JjGfDate
		{
			get { return this.mXxguize; }
			set { this.mXxguize = value; }
		}

		/// <summary>
		///     是否执行云南电子文件的符合性检查
		/// </summary>
		public bool IsExportYnDz { get; set; }


		/// <summary>
		///     获取专业类型名称
		/// </summary>
		/// <param name="ration">计价依据</param>
		/// <returns></returns>
		public string GetZylb(string ration)
		{
			// Null or empty input returns an empty string, the same result as an unrecognised
			// code.
			if (string.IsNullOrEmpty(ration))
			{
				return "";
			}
			// Codes are matched exactly and case-sensitively; for example "ZY02" yields 通风空调工程 and
			// "zy02" falls to the default empty string.
			switch (ration)
			{
				case "ZY01":
					return "电气设备安装工程";
				case "GYD11-102-2011":
					return "电力工程";
				case "ZY02":
					return "通风空调工程";
				case "ZY03":
					return "仿古建筑工程";
				case "ZY04":
					return "绿色建筑工程";
				case "ZY05":
					return "房屋维修与装饰工程";
				case "ZY06":
					return "通信设备及线路工程";
				case "ZY07":
					return "刷油";
				case "ZY08":
					return "广西工程建设标准定额";
				case "ZY09":
					return "城市地下综合管廊工程(计算规范)";
				case "GYD11-202-2011":
					return "改造岩土工程";
				case "ZY10":
					return "防腐蚀绝热工程";
				case "ZY11":
					return "房屋建筑与装饰工程";
				case "GYD11-101-2011":
					return "房屋建筑工程";
				default:
					return "";
			}
		}


		/// <summary>
		///     判定专业类型
		/// </summary>
		/// <returns></returns>
		public int DetZylbForDwgc(string zylbForDw)
		{
			if (string.IsNullOrEmpty(zylbForDw))
			{
				return 0;
			}
			// The numbering depends on the rule year. For example, 绿色建筑工程 gives 4 under both 2008
			// and 2013, but 房屋建筑工程 gives 1 only under 2008 and 0 under 2013.
			if (this.JjGfDate == 2008)
			{
				switch (zylbForDw)
				{
					case "房屋建筑工程":
						return 1;
					case "房屋建筑与装饰工程":
						return 2;
					case "仿古建筑工程":
						return 3;
					case "绿色建筑工程":
						return 4;
					case "房屋维修与装饰工程":
						return 8;
					default:
						return 0;
				}
			}
			if (this.JjGfDate == 2013)
			{
				switch (zylbForDw)
				{
					case "电气设备安装工程":
						return 1;
					case "通风空调工程":
						return 3;
					case "绿色建筑工程":
						return 4;
					case "房屋维修与装饰工程":
						return 8;
					case "通信设备及线路工程":
						return 12;
					case "刷油":
						return 15;
					case "防腐蚀绝热工程":
						return 16;
					case "广西工程建设标准定额":
						return 17;
					case "城市地下综合管廊工程(计算规范)":
						return 18;
					default:
						return 0;
				}
			}
			// Any JjGfDate other than 2008 or 2013, including the default 0, maps every name to 0.
			return 0;
		}

		/// <summary>
		///     获取文件类型值
		/// </summary>
		/// <param name="fileKind"></param>
		/// <returns></returns>
		public int GetFileKind(string fileKind)
		{
			// Exact string comparison; null or any other value returns 0.
			if (fileKind == "RalvotorDevmoneyFile")
			{
				return 1;
			}
			if (fileKind == "RalvotorQuotationFile")
			{
				return 2;
			}
			if (fileKind == "RalvotorXayhFile")
			{
				return 3;
			}
			return 0;
		}

		/// <summary>
		///     返回专业类型
		/// </summary>
		/// <param name="zylb"></param>
		/// <returns></returns>
		private int GetZylbCode(string zylb)
		{
			// Codes are not contiguous: 市政工程 is 4 and 园林绿化工程 is 5, and no name maps to 3.
			if (zylb == "建筑工程")
			{
				return 1;
			}
			if (zylb == "安装工程")
			{
				return 2;
			}
			if (zylb == "市政工程")
			{
				return 4;
			}
			if (zylb == "园林绿化工程")
			{
				return 5;
			}
			return 0;
		}

		/// <summary>
		///     返回专业类型
		/// </summary>
		/// <param name="zylb"></param>
		/// <returns></returns>
		private int GetZylbGroup(string zylb)
		{
			// Unlike GetZylbCode, 市政工程 maps to 3 here, and 园林绿化工程 is not recognised, so it returns
			// 0.
			if (zylb == "建筑工程")
			{
				return 1;
			}
			if (zylb == "安装工程")
			{
				return 2;
			}
			if (zylb == "市政工程")
			{
				return 3;
			}
			return 0;
		}
	}
}
