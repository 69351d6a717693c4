using System;
using RaldaZa.QD2013.Data.Core.Standard.Model;
using RaldaZa.QD2013.Data.Core.Standard;

namespace RaldaZa.QD2013.Data.Core.Standard.Model
{
    /// <summary>
    /// 定额项目子目
    /// </summary>
    [Serializable]
    public class Ration : BaseModel
    {
        /// <summary>
        /// 核心业务数据表主键ID
        /// </summary>
        public int ID
        {
            get;
            set;
        }

        /// <summary>
        /// 排序号
        /// </summary>
        public int? Idx
        {
            get;
            set;
        }

        /// <summary>
        /// 子目编号
        /// </summary>
        public string BH
        {
            get;
            set;
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string MC
        {
            get;
            set;
        }

        /// <summary>
        /// 单位
        /// </summary>
        public string DW
        {
            get;
            set;
        }

        /// <summary>
        /// 人工费
        /// </summary>
        public decimal? RGF
        {
            get;
            set;
        }

        /// <summary>
        /// 材料费
        /// </summary>
        public decimal? CLF
        {
            get;
            set;
        }

        /// <summary>
        /// 机械费
        /// </summary>
        public decimal? JXF
        {
            get;
            set;
        }

        /// <summary>
        /// 定价
        /// </summary>
        public decimal? DJ
        {
            // The cost parts on this class are separate nullable values; nothing here recomputes
            // this price from labour, material and machinery, so a change to one part does not
            // update it.
            get;
            set;
        }

        /// <summary>
        /// 暂估价
        /// </summary>
        public decimal? ZHJ
        {
            // Nullable; an item without provisional pricing keeps null here rather than zero.
            get;
            set;
        }

        /// <summary>
        /// 项目拼音码
        /// </summary>
        public string PYM
        {
            get;
            set;
        }

        /// <summary>
        /// 工程类型ID
        /// </summary>
        public int? PTID
        {
            // Refers to a ProjectType ID; null means the item is not tied to a project type.
            get;
            set;
        }

        /// <summary>
        /// 章节ID,叶子节点
        /// </summary>
        public int? RCID
        {
            // Expected to point at a leaf chapter only, so items never attach to a chapter that
            // has sub-chapters.
            get;
            set;
        }

        /// <summary>
        /// 定额ID
        /// </summary>
        public int? Workid
        {
            get;
            set;
        }

        /// <summary>
        ///项目描述
        /// </summary>
        public string Descr
        {
            get;
            set;
        }

        /// <summary>
        /// 编号代码
        /// </summary>
        public string BhBm
        {
            get;
            set;
        }

        #region 下列字段为造价咨询版独有字段

        /// <summary>
        /// 定额单位系数
        /// </summary>
        public int? dwxs
        {
            // Integer unit factor; a null value must be handled before any division or scaling by
            // it.
            get;
            set;
        }

        /// <summary>
        /// 管理费
        /// </summary>
        public decimal? glf
        {
            get;
            set;
        }

        /// <summary>
        /// 规费和利润
        /// </summary>
        public decimal? grhl
        {
            // Fees and profit combined; profit is also held separately below, so summing both can
            // count profit twice.
            get;
            set;
        }

        /// <summary>
        /// 价表单位
        /// </summary>
        public string jbdw
        {
            get;
            set;
        }

        /// <summary>
        /// 利润
        /// </summary>
        public decimal? lr
        {
            get;
            set;
        }

        /// <summary>
        /// 单价来源
        /// </summary>
        public string DELY
        {
            // Free text source of the unit price; no fixed set of values is enforced here.
            get;
            set;
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string BZ
        {
            get;
            set;
        }
        #endregion
    }
}
