/*
 * These types hold figures for periodic progress reporting. MlYgPeriod stores one period's figures
 * as independent doubles, plus a begin month, an end month and an owned list of YgXxjd rows, each
 * row holding four text fields. MlYgSummary holds two more amounts. Periosd names a period and
 * formats its start and end text as one string. MlYgPeriods and PeriosdTable are element lists of
 * those types. No class derives one stored value from another, so every total and ratio is
 * whatever a caller last set. Every property accessor is marked not to be inlined, and each type
 * is marked serializable.
 */
using System;
using System.Runtime.CompilerServices;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.项目;
namespace RaldaZa.QD2013.Model.验工.目录
{
    /// <summary>
    /// Each double starts at 0.0 and is stored exactly as set, with no validation and no
    /// recomputation when another field changes; for example, setting HT_SBJE leaves HT_BL as it
    /// was.
    /// </summary>
    [Serializable]
    public class MlYgPeriod : Element
	{
		#region 获取或设置当前进度情况合计本期完成金额，合计同比增减
		/// <summary>
		/// Nothing rejects NaN or infinity, so such values are kept and read back unchanged.
		/// </summary>
		private double htSbje;

		/// <summary>
		/// 获取或设置当前进度情况合计本期完成金额，合计同比增减
		/// </summary>
		public double HT_SBJE
		{
			// NoInlining keeps this accessor a real method call that the JIT will not fold into
			// its caller; every accessor in these types carries the same attribute.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return htSbje;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				htSbje = value;
			}
		}
		#endregion
		#region 获取或设置当前进度情况合计本期完成累计完成金额，合计同比增减
		private double htSdje;

		/// <summary>
		/// 获取或设置当前进度情况合计本期完成累计完成金额，合计同比增减
		/// </summary>
		public double HT_SDJE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return htSdje;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				htSdje = value;
			}
		}
		#endregion
		#region 获取或设置当前进度情况合计本期工程完成占比        %
		/// <summary>
		/// No range check is made, so whether a percentage is kept as 50 or as 0.5 is decided by
		/// whoever sets it.
		/// </summary>
		private double htBl;

		/// <summary>
		/// 获取或设置当前进度情况合计本期工程完成占比        %
		/// </summary>
		public double HT_BL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return htBl;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				htBl = value;
			}
		}
		#endregion
		#region 获取或设置当前进度情况合计累计工程完成占比
		private double htZjje;

		/// <summary>
		/// 获取或设置当前进度情况合计累计工程完成占比
		/// </summary>
		public double HT_ZJJE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return htZjje;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				htZjje = value;
			}
		}
		#endregion
		#region 获取或设置当前进度情况合计本月预计完成
		private double htZjbl;

		/// <summary>
		/// 获取或设置当前进度情况合计本月预计完成
		/// </summary>
		public double HT_ZJBL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return htZjbl;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				htZjbl = value;
			}
		}
		#endregion
		#region 获取或设置当前进度情况合计两个月预计完成
		private double htFbfx;

		/// <summary>
		/// 获取或设置当前进度情况合计两个月预计完成
		/// </summary>
		public double HT_FBFX
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return htFbfx;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				htFbfx = value;
			}
		}
		#endregion
		#region 获取或设置主要形象进度完成情况，合计土石方挖填工程
		private double htCsxm;

		/// <summary>
		/// 获取或设置主要形象进度完成情况，合计土石方挖填工程
		/// </summary>
		public double HT_CSXM
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return htCsxm;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				htCsxm = value;
			}
		}
		#endregion
		#region 获取或设置预算工程合计其他项目
		private double htQtxm;

		/// <summary>
		/// 获取或设置预算工程合计其他项目
		/// </summary>
		public double HT_QTXM
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return htQtxm;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				htQtxm = value;
			}
		}
		#endregion
		#region 获取或设置预算工程合计尚需工日

		private double htGf;

		/// <summary>
		/// 获取或设置预算工程合计尚需工日
		/// </summary>
		public double HT_GF
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return htGf;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				htGf = value;
			}
		}
		#endregion
		#region 获取或设置预算工程合计涉及劳务分包单位数量

		/// <summary>
		/// Although it is described as a number of units, the field is a double, so a fractional
		/// value is stored without rounding.
		/// </summary>
		private double htSj;

		/// <summary>
		/// 获取或设置预算工程合计涉及劳务分包单位数量
		/// </summary>
		public double HT_SJ
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return htSj;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				htSj = value;
			}
		}
		#endregion
		#region 当年计划统计
		#region 获取或设置本期初计划金额本年度计划金额
		/// <summary>
		/// The TZ_ fields below are kept apart from the HT_ fields above; nothing here links them
		/// or sums one group into the other.
		/// </summary>
		private double tzRcjtz;

		/// <summary>
		/// 获取或设置本期初计划金额本年度计划金额
		/// </summary>
		public double TZ_RCJTZ
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tzRcjtz;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tzRcjtz = value;
			}
		}
		#endregion
		#region 获取或设置本期初计划金额本期计划完成金额
		private double tzSbje;

		/// <summary>
		/// 获取或设置本期初计划金额本期计划完成金额
		/// </summary>
		public double TZ_SBJE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tzSbje;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tzSbje = value;
			}
		}
		#endregion
		#region 获取或设置本期初计划金额截至上月累计计划完成金额

		private double tzSdje;

		/// <summary>
		/// 获取或设置本期初计划金额截至上月累计计划完成金额
		/// </summary>
		public double TZ_SDJE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tzSdje;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tzSdje = value;
			}
		}
		#endregion
		#region 获取或设置土石方劳动竣工
		private double tzRgjc;

		/// <summary>
		/// 获取或设置土石方劳动竣工
		/// </summary>
		public double TZ_RGJC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tzRgjc;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tzRgjc = value;
			}
		}
		#endregion
		#region 获取或设置土石方材料竣工

		private double tzCljc;

		/// <summary>
		/// 获取或设置土石方材料竣工
		/// </summary>
		public double TZ_CLJC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tzCljc;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tzCljc = value;
			}
		}
		#endregion
		#region 获取或设置土石方租构机械竣工
		private double tzZgcljc;

		/// <summary>
		/// 获取或设置土石方租构机械竣工
		/// </summary>
		public double TZ_ZGCLJC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tzZgcljc;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tzZgcljc = value;
			}
		}
		#endregion
		#region 获取或设置土石方施工机械竣工
		private double tzJxjc;

		/// <summary>
		/// 获取或设置土石方施工机械竣工
		/// </summary>
		public double TZ_JXJC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tzJxjc;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tzJxjc = value;
			}
		}
		#endregion
		#region 获取或设置土石方级差工费
		private double tzJcgf;

		/// <summary>
		/// 获取或设置土石方级差工费
		/// </summary>
		public double TZ_JCGF
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tzJcgf;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tzJcgf = value;
			}
		}
		#endregion
		#region 获取或设置土石方级差设计竣工

		private double tzJcsj;

		/// <summary>
		/// 获取或设置土石方级差设计竣工
		/// </summary>
		public double TZ_JCSJ
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tzJcsj;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tzJcsj = value;
			}
		}
		#endregion
		#endregion
		#region 汇总统计

		#region 获取或设置汇总当前产值金额本期产值
		/// <summary>
		/// The HZ_ figures are stored values too, not derived from the TZ_ or HT_ fields, so
		/// changing those leaves these as they were.
		/// </summary>
		private double hzSbje;

		/// <summary>
		/// 获取或设置汇总当前产值金额本期产值
		/// </summary>
		public double HZ_SBJE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hzSbje;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hzSbje = value;
			}
		}
		#endregion
		#region 获取或设置汇总当前产值合同外产值

		private double hzSdje;

		/// <summary>
		/// 获取或设置汇总当前产值合同外产值
		/// </summary>
		public double HZ_SDJE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hzSdje;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hzSdje = value;
			}
		}
		#endregion
		#region 获取或设置汇总当前产值金额两个月进度情况
		private double hzZjje;

		/// <summary>
		/// 获取或设置汇总当前产值金额两个月进度情况
		/// </summary>
		public double HZ_ZJJE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hzZjje;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hzZjje = value;
			}
		}
		#endregion
		#region 获取或设置汇总当前产值工程完成占比
		private double hzZjbl;

		/// <summary>
		/// 获取或设置汇总当前产值工程完成占比
		/// </summary>
		public double HZ_ZJBL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hzZjbl;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hzZjbl = value;
			}
		}
		#endregion
		#endregion
		#region 获取或设置工程形象计划列表

		/// <summary>
		/// Made on first read, as the model's owned lists are: the 形象进度 page lists it and adds
		/// to it without a check.
		/// </summary>
		private ElementList<YgXxjd> xxjds;

		/// <summary>
		/// 获取或工程形象计划列表
		/// </summary>
		public ElementList<YgXxjd> Xxjds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The field is passed by ref so that OwnedList can assign it in place; the value
				// returned comes from that helper, not straight from the field.
				return OwnedList(ref xxjds);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Stores the given list as is, null included, with no owner check; the getter
				// hands this field to OwnedList on the next read.
				xxjds = value;
			}
		}
		#endregion
		#region 获取或设置统计期开始月份
		/// <summary>
		/// The month bounds are plain ints: nothing checks their range or requires PeriodBegin to
		/// be no later than PeriodEnd, and an unset bound reads as 0.
		/// </summary>
		private int periodBegin;

		/// <summary>
		/// 获取或设置统计期开始月份
		/// </summary>
		public int PeriodBegin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return periodBegin;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				periodBegin = value;
			}
		}
		#endregion
		#region 获取或设置统计期结束月份
		/// <summary>
		/// Nothing updates this value when PeriodBegin changes, and it reads as 0 until it is set.
		/// </summary>
		private int periodEnd;

		/// <summary>
		/// 获取或设置统计期结束月份
		/// </summary>
		public int PeriodEnd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return periodEnd;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				periodEnd = value;
			}
		}
		#endregion
    }

    /// <summary>
    /// A list of MlYgPeriod elements; both constructors run the ElementList base constructor first
    /// and then pass the new list to QObject.初始化本类.
    /// </summary>
    [Serializable]
	public class MlYgPeriods:ElementList<MlYgPeriod>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MlYgPeriods()
            : base()
        {
            // This call runs only after the base constructor has finished, so it receives a fully
            // constructed base list.
            QObject.初始化本类(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
		public MlYgPeriods(Object owner)
            : base(owner)
        {
            // Same order as the parameterless constructor; only the owner handed to the base
            // differs.
            QObject.初始化本类(this);
        }
    }

	/// <summary>
	/// Two stored amounts with no link to MlYgPeriod's fields; both read 0.0 until set.
	/// </summary>
	[Serializable]
	public class MlYgSummary:Element
	{
		/// <summary>
		/// Neither constructor adds anything beyond the Element base; the owner overload passes its
		/// argument straight through.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MlYgSummary()
            : base()
        {
		
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MlYgSummary(Object owner)
            : base(owner)
        {
            
		}
		#region 获取或设置截至上月累计当前产值金额本期产值
		/// <summary>
		/// Wc_SbJe and Wc_SdJe are separate amounts, and neither is ever added into the other.
		/// </summary>
		private double wcSbje;

		/// <summary>
		/// 获取或设置截至上月累计当前产值金额本期产值
		/// </summary>
		public double Wc_SbJe
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return wcSbje;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				wcSbje = value;
			}
		}
		#endregion
		#region 获取或设置截至上月累计当前产值合同外产值

		private double wcSdje;

		/// <summary>
		/// 获取或设置截至上月累计当前产值合同外产值
		/// </summary>
		public double Wc_SdJe
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return wcSdje;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				wcSdje = value;
			}
		}
		#endregion
    }

    /// <summary>
    /// 形象进度的计划统计表
    /// </summary>
    [Serializable]
	public class YgXxjd:Element
	{
		#region 获取或设置名称

		/// <summary>
		/// The four text fields are null until set, and no length or emptiness check is made on
		/// them.
		/// </summary>
		private string xmmc;

		/// <summary>
		/// 获取或设置名称
		/// </summary>
		public string XMMC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xmmc;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				xmmc = value;
			}
		}
		#endregion
		#region 获取或设置详细内容
		private string xxjdms;

		/// <summary>
		/// 获取或设置详细内容
		/// </summary>
		public string XXJDMS
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xxjdms;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				xxjdms = value;
			}
		}
		#endregion
		#region 获取或设置总包签认
		private string jlqr;

		/// <summary>
		/// 获取或设置总包签认
		/// </summary>
		public string JLQR
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return jlqr;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				jlqr = value;
			}
		}
		#endregion
		#region 获取或设置建设单位
		private string jsdwqr;

		/// <summary>
		/// 获取或设置建设单位
		/// </summary>
		public string JSDWQR
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return jsdwqr;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				jsdwqr = value;
			}
		}
		#endregion

		/// <summary>
		/// Only a parameterless constructor is declared, so unlike the other element types here a
		/// YgXxjd cannot be given an owner when it is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public YgXxjd()
            : base()
        {
		
        }
	}

    /// <summary>
    /// 周期
    /// </summary>
    [Serializable]
	public class Periosd:Element
	{
        #region 周期名称
        /// <summary>
        /// The name is free text, and ToMessageString does not use it; that method prints only the
        /// two bounds.
        /// </summary>
        private string periosdName;
        /// <summary>
        /// 周期名称
        /// </summary>
        public string PeriosdName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return periosdName;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                periosdName = value;
            }
        }
        #endregion
        #region 起始日期
        /// <summary>
        /// Start and end are kept as strings, not DateTime, so no parsing or ordering check happens
        /// when they are set.
        /// </summary>
        private string startTime;
        /// <summary>
        /// 起始日期
        /// </summary>
        public string StartTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return startTime;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                startTime = value;
            }
        }
        #endregion
        #region 结束日期
        private string endTime;
        /// <summary>
        /// 结束日期
        /// </summary>
        public string EndTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return endTime;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                endTime = value;
            }
        }
        #endregion
        #region 构造方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Periosd()
            : base()
        {
		
        }
        /// <summary>
        /// The owner overload passes the owner to the Element base unchanged and does nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Periosd(Object owner)
            : base(owner)
        {


        }

        /// <summary>
        /// Joins the two bounds with a tilde: StartTime "A" and EndTime "B" give "A~B".
        /// string.Format writes a null argument as empty text, so a missing EndTime gives "A~"
        /// instead of throwing.
        /// </summary>
        public string ToMessageString()
        {
            return string.Format("{0}~{1}", StartTime, EndTime);
        }

        #endregion
    }

    /// <summary>
    /// A list of Periosd elements, built the same way as MlYgPeriods: the base constructor runs,
    /// then the new list goes to QObject.初始化本类.
    /// </summary>
    [Serializable]
	public class PeriosdTable:ElementList<Periosd>
	{
        #region 构造方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PeriosdTable()
            : base()
        {
            QObject.初始化本类(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PeriosdTable(Object owner)
            : base(owner)
        {
            // As in the parameterless constructor, this call comes after the base constructor;
            // only the owner passed to the base differs.
            QObject.初始化本类(this);
        }  
        #endregion
    }

}
