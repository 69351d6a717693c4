using RaldaZa.QD2013.Model.验工.调差;

namespace RaldaZa.QD2013.Model
{
    // 从EXCEL文件提取工程量窗体 (.2) 按期取含量行的验工数量：各期的调差数据与其当期数量
    public partial class HLItem
    {
        // 各期（按期号）
        [System.Xml.Serialization.XmlIgnore]
        public TcYgPeriods bvvZUV1UASo32xhqAXWt => YG?.Periods;

        // 含量行的验工数量
        [System.Xml.Serialization.XmlIgnore]
        public double xxv { get => YG_SL; set => YG_SL = value; }
    }
}

namespace RaldaZa.QD2013.Model.验工.调差
{
    public partial class TcYgPeriod
    {
        // 该期的当期数量
        [System.Xml.Serialization.XmlIgnore]
        public double xxv { get => YG_BL_DqSl; set => YG_BL_DqSl = value; }
    }
}
