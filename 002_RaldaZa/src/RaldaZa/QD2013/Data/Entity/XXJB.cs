/*
 * Serializable entity holding one price-information row: material code, name, unit, specification,
 * prices, category, brand and notes. It also carries Idx, Weight, SumWeight and isPjj. Every
 * property is a plain getter and setter with no validation, and only CLM is an auto-property.
 * Property names do not mirror the private field names, so the field behind each property must be
 * read from its accessor.
 */
using System;

namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 信息价信息表实体类
    /// </summary>
    [Serializable]
    public partial class XXJB
    {
        /// <summary>
        /// Under [Serializable], field-based formatters store these private field names. Renaming a
        /// field therefore changes the serialized form and breaks reading data written before.
        /// </summary>
        private int _ID;
        private int? _CLLBID;
        private int? _序号;
        private string _材料编号;
        private string _价格模型;
        private string _材料名称;
        private string _材料单位;
        private string _规格型号;
        private decimal? _市场价;
        private string _生产厂家;
        private string _类别名称;
        private string _类别拼音码;
        private string _M_类型;
        private string _建设内容;
        private string _备注1;
        private string _备注2;
        private decimal? _含税市场价;
        /// <summary>
        /// Starts as an empty string, so bhsFDJ returns "" rather than null until set; the other
        /// string fields here start null.
        /// </summary>
        private string _标准价格含税 = "";
        /// <summary>
        /// Nullable, so Idx reads null until assigned. By contrast, weight and sumWeight start at 0
        /// and is_pjj starts at false.
        /// </summary>
        private int? index;
        private decimal  weight;        
        private decimal sumWeight;
        private bool is_pjj;
        private string _M_厂名;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// 材料类别ID
        /// </summary>
        public int? CLLBID
        {
            get { return _CLLBID; }
            set { _CLLBID = value; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int? SortID
        {
            get { return _序号; }
            set { _序号 = value; }
        }
        /// <summary>
        /// 材料、设备编码
        /// </summary>
        public string CLBH
        {
            get { return _材料编号; }
            set { _材料编号 = value; }
        }
        /// <summary>
        /// 机构码，也就是省市县代码
        /// </summary>
        public string JGM
        {
            // JGM reads and writes _价格模型.
            get { return _价格模型; }
            set { _价格模型 = value; }
        }
        /// <summary>
        /// 材料、设备名称
        /// </summary>
        public string CLMC
        {
            get { return _材料名称; }
            set { _材料名称 = value; }
        }
        /// <summary>
        /// 材料、设备单位
        /// </summary>
        public string CLDW
        {
            get { return _材料单位; }
            set { _材料单位 = value; }
        }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string CLGG
        {
            get { return _规格型号; }
            set { _规格型号 = value; }
        }
        /// <summary>
        /// 材料、设备单价
        /// </summary>
        public decimal? CLDJ
        {
            // CLDJ reads and writes _市场价, which is separate from the field behind bhscldj.
            get { return _市场价; }
            set { _市场价 = value; }
        }
        /// <summary>
        /// 生产厂家
        /// </summary>
        public string FDJ
        {
            // FDJ uses _生产厂家, a field distinct from the _M_厂名 used by pp.
            get { return _生产厂家; }
            set { _生产厂家 = value; }
        }
        /// <summary>
        /// 类别名称
        /// </summary>
        public string LBMC
        {
            get { return _类别名称; }
            set { _类别名称 = value; }
        }
        /// <summary>
        /// 类别拼音码
        /// </summary>
        public string CLLB
        {
            get { return _类别拼音码; }
            set { _类别拼音码 = value; }
        }
        /// <summary>
        /// 类型(分为   主材，辅材，机械，人工，设备，辅材分为：  "水，零星材料，油，电，砂，石..."
        /// </summary>
        public string PYM
        {
            // PYM reads and writes _M_类型.
            get { return _M_类型; }
            set { _M_类型 = value; }
        }
        /// <summary>
        /// 其他
        /// </summary>
        public string qkbm
        {
            // qkbm reads and writes _建设内容.
            get { return _建设内容; }
            set { _建设内容 = value; }
        }
        /// <summary>
        /// 备注1
        /// </summary>
        public string BZ
        {
            get { return _备注1; }
            set { _备注1 = value; }
        }
        /// <summary>
        /// 备注2
        /// </summary>
        public string rclbh
        {
            // rclbh reads and writes _备注2, while BZ uses _备注1.
            get { return _备注2; }
            set { _备注2 = value; }
        }
        /// <summary>
        /// 品牌
        /// </summary>
        public string pp
        {
            // pp reads and writes _M_厂名.
            get { return _M_厂名; }
            set { _M_厂名 = value; }
        }
        /// <summary>
        /// 不含税
        /// </summary>
        public decimal? bhscldj
        {
            // bhscldj reads and writes _含税市场价. Setting it never changes CLDJ, and setting CLDJ
            // never changes it.
            get { return _含税市场价; }
            set { _含税市场价 = value; }
        }
        /// <summary>
        /// 说明标准设备预算价中单价是否含税
        /// </summary>
        public string bhsFDJ
        {
            // bhsFDJ reads and writes _标准价格含税.
            get { return _标准价格含税; }
            set { _标准价格含税 = value; }
        }

        public int? Idx
        {
            get
            {
                return index;
            }

            set
            {
                index = value;
            }
        }

        public decimal Weight
        {
            get
            {
                return weight;
            }

            set
            {
                weight = value;
            }
        }

        public decimal SumWeight
        {
            get
            {
                // Stored exactly as given; nothing in this class keeps SumWeight equal to any
                // total of Weight values.
                return sumWeight;
            }

            set
            {
                sumWeight = value;
            }
        }

        public bool isPjj
        {
            get
            {
                // Plain flag with no link to any price field; it reads false until set.
                return is_pjj;
            }

            set
            {
                is_pjj = value;
            }
        }

        public string CLM
        {
            // The initializer runs for each new instance, so CLM starts as "" rather than null,
            // like bhsFDJ.
            get; set;
        } = "";
    }
}
