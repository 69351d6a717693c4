/*
 * Holds one ration's data as settable properties; Code and Name read and write BH and MC rather
 * than storing values of their own. Child rations and materials sit in lists the constructor
 * creates empty, and XmItem conversion is passed to DataConvertUtils.Data2DeItem.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.QDCommon.Interface;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 项目的定额数据
    /// </summary>
    public class RationData : IRationData
    {
        public string ID { get; set; }
        /// <summary>
        /// 定额编号
        /// </summary>
        public string BH { get; set; }
        /// <summary>
        /// 定额编码
        /// </summary>
        public string BHBM { get; set; }
        /// <summary>
        /// 定额名称
        /// </summary>
        public string MC { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string DW { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public double DJ { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public double SL { get; set; }
        /// <summary>
        /// 补充项目标准级别（人工，材料，机械）
        /// </summary>
        public string LB { get; set; }
        /// <summary>
        /// 工作内容
        /// </summary>
        public string GZNR { get; set; }
        /// <summary>
        /// 单位系数
        /// </summary>
        public int DWXS { get; set; }
        
        public string SpecialtyName { get; set; }

        public int CatalogId { get; set; }

        /// <summary>
        /// Code has no storage of its own, so assigning Code = "A1" makes BH read "A1" as well.
        /// </summary>
        public string Code { get => BH; set => BH = value; }
        public string Name { get => MC; set => MC = value; }

        public RaldaZa.QD2013.Model.XmItem ToXmItem() => RaldaZa.QD2013.Model.DataConvertUtils.Data2DeItem(this);

        /// <summary>
        /// Unlike ToXmItem, this writes into the caller's existing XmItem instead of returning a
        /// new one.
        /// </summary>
        public void CopyToXm(RaldaZa.QD2013.Model.XmItem xm) => RaldaZa.QD2013.Model.DataConvertUtils.Data2DeItem(this, xm);

        /// <summary>
        /// 包含的子定额
        /// </summary>
        public List<IRationData> Rations { get; set; }

        /// <summary>
        /// 主要材料
        /// </summary>
        public List<IMaterialData> Materials { get; set; }

        public RationData()
        {
            // Starting both lists empty lets callers add children without a null check, though the
            // public setters can still replace them.
            Rations = new List<IRationData>();
            Materials = new List<IMaterialData>();
        }
        
    }
}
