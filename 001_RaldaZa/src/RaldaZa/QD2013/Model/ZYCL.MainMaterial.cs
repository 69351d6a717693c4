using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    // What the main-material price page reads and writes on a main material beside its link.
    public partial class ZYCL
    {
        /// <summary>小计</summary>
        [XmlIgnore]
        public double XJ { get; set; }

        /// <summary>关联工料机的编码、说明、名称、数量</summary>
        public string Glbh { get; set; }
        public string Glsm { get; set; }
        public string Glmc { get; set; }
        public double Glsl { get; set; }

        /// <summary>记下是否与汇总的材料关联</summary>
        public void SetState(bool associated)
        {
            IsAssociated = associated;
        }
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class ZYCL
    {
        /// <summary>Excel 导入的编号列（数值）</summary>
        public double Ft { get; set; }

        /// <summary>Excel 导入的数量列</summary>
        public double GCL { get; set; }
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class ZYCL
    {
        /// <summary>确认标记（3：已确认为主要材料）</summary>
        public int IsUniSure { get; set; }
    }

    public partial class ZGCL
    {
        /// <summary>确认标记（3：已确认为暂估价材料）</summary>
        public int IsUniSure { get; set; }
    }
}
