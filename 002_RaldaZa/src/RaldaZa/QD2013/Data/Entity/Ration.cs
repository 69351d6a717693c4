#region using

using System;
#endregion

namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 对象:Ration
    /// 
    /// </summary>
    [Serializable]
    public partial class Ration
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Ration()
        {
            // Every price field (RGF, CLF, JXF, glf, lr, DJ, ZHJ) is a nullable decimal that
            // starts out null rather than zero, so code that sums them must treat null as a
            // missing value. Nothing here computes DJ or ZHJ from the other fees; they are stored
            // as given. Idx, PTID, RCID, Workid and dwxs are also nullable and start out null. The
            // only work done here is the OnCreated hook, which a partial implementation may fill
            // in and which is dropped when none exists.
            OnCreated();
        }
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Idx
        /// </summary>
        public int? Idx { get; set; }
        /// <summary>
        /// BH
        /// </summary>
        public string BH { get; set; }
        /// <summary>
        /// 人材机名称
        /// </summary>
        public string MC { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string DW { get; set; }
        /// <summary>
        /// 人工费
        /// </summary>
        public decimal? RGF { get; set; }
        /// <summary>
        /// 材料费
        /// </summary>
        public decimal? CLF { get; set; }
        /// <summary>
        /// 机械费
        /// </summary>
        public decimal? JXF { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public decimal? DJ { get; set; }
        /// <summary>
        /// 综合单价
        /// </summary>
        public decimal? ZHJ { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string PYM { get; set; }
        /// <summary>
        /// 属性ID
        /// </summary>
        public int? PTID { get; set; }
        /// <summary>
        /// RCID
        /// </summary>
        public int? RCID { get; set; }
        /// <summary>
        /// Workid
        /// </summary>
        public int? Workid { get; set; }
        /// <summary>
        /// Descr
        /// </summary>
        public string Descr { get; set; }
        /// <summary>
        /// BhBm
        /// </summary>
        public string BhBm { get; set; }
        /// <summary>
        /// dwxs
        /// </summary>
        public int? dwxs { get; set; }
        /// <summary>
        /// 管理费
        /// </summary>
        public decimal? glf { get; set; }
        /// <summary>
        /// grhl
        /// </summary>
        public decimal? grhl { get; set; }
        /// <summary>
        /// jbdw
        /// </summary>
        public string jbdw { get; set; }
        /// <summary>
        /// lr
        /// </summary>
        public decimal? lr { get; set; }
        /// <summary>
        /// DELY
        /// </summary>
        public string DELY { get; set; }
        /// <summary>
        /// BZ
        /// </summary>
        public string BZ { get; set; }
        /// <summary>
        /// LB
        /// </summary>
        public string LB { get; set; }
        /// <summary>
        /// GZNR
        /// </summary>
        public string GZNR { get; set; }

        /// <summary>
        /// 在创建时执行自定义的方法
        /// </summary>
        partial void OnCreated();

    }
}
