/*
 * Holds one ration record for serialization: an integer key, an optional index and reference ids,
 * text fields, and nullable labour, material, machinery, unit-price and total amounts. It also
 * owns a list of content rows. CustomRationContentList is a named, serializable list type, so the
 * record can carry its child rows as a single property.
 */
using System;
using System.Collections.Generic;
namespace RaldaZa.QD2013.Data.Core.Standard.Model
{
	/// <summary>
	/// 实体类 ：全国统一定额中间层实体，1时此实体
	/// </summary>
	[Serializable]
	public class CustomRation:BaseModel
	{
        public CustomRation()
        { }

		#region Model
        public int ID { get; set; }
        /// <summary>
        /// 新添加序号
        /// </summary>
        public int? Idx { get; set; }

        public string BH { get; set; }

        public string MC { get; set; }
        public string DW { get; set; }
        /// <summary>
        /// 人工费合计
        /// </summary>
        public decimal? RGF { get; set; }
        /// <summary>
        /// 材料合计
        /// </summary>
        public decimal? CLF { get; set; }
        /// <summary>
        /// 机械合计
        /// </summary>
        public decimal? JXF { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public decimal? DJ { get; set; }
        /// <summary>
        /// 总合价
        /// </summary>
        public decimal? ZHJ { get; set; }
        public string PYM { get; set; }

        public int? RCID { get; set; }

        public int? Workid { get; set; }

        public string Descr { get; set; }

        public int? dwxs { get; set; }
        public string jbdw { get; set; }
        public string BZ { get; set; }
        public string LB { get; set; }
        /// <summary>
        /// Starts as an empty list, so rows can be added to a new record without a null check. The
        /// setter can still replace it, including with null.
        /// </summary>
        public CustomRationContentList CustomRationContentList { get; set; } = new CustomRationContentList();
        public string GZNR { get; set; }
		#endregion
	}

    [Serializable]
    public class CustomRationContentList : List<CustomRationContent>
    {

        public CustomRationContentList()
            : base()
        { }
      
    }
}
