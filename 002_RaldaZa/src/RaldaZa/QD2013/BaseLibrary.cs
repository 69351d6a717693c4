using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 数据加载信息，是工程列表数据和生成临时数据中所配置的信息.
    /// </summary>
    [Serializable]
    public class BaseLibrary
    {
        /// <summary>
        /// 数据应用名称，如建筑、市政、装饰等
        /// </summary>
        [XmlAttribute]
        public string ID { get; set; }

        /// <summary>
        /// 数据所在的目录
        /// </summary>
        [XmlAttribute]
        public string BH { get; set; }

        /// <summary>
        /// 定额名称，如：2006年工程造价信息市场价格
        /// </summary>
        [XmlAttribute]
        public string DataName { get; set; }

        /// <summary>
        /// 工程项目名称
        /// </summary>
        [XmlAttribute]
        public string ProjectName { get; set; }

        /// <summary>
        /// 专业
        /// </summary>
        [XmlAttribute]
        public string Specialty { get; set; }

        /// <summary>
        /// 工料机类型，综合、建筑、装饰等
        /// </summary>
        [XmlAttribute]
        public string TypeName { get; set; }

        /// <summary>
        /// 资源类型：人、料、机、企
        /// </summary>
        [XmlAttribute]
        public string ResourceType { get; set; }

        /// <summary>
        /// 工程价计算模式
        /// </summary>
        [XmlAttribute]
        public string ValuModel { get; set; }

        /// <summary>
        /// 版本号，"2006年12月","CSH","ZH"
        /// </summary>
        [XmlAttribute]
        public string Ver { get; set; }

        /// <summary>
        /// 发布日期
        /// </summary>
        [XmlElement]
        public DateTime? ReleDate { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        [XmlAttribute]
        public int State { get; set; }

        /// <summary>
        /// 是否用户手动添加
        /// </summary>
        [XmlAttribute]
        public int IsUserAdded { get; set; }

        /// <summary>
        ///分类信息 标准换算、定额换算
        /// </summary>
        [XmlAttribute]
        public string TypeSort { get; set; }

        /// <summary>
        /// 模板类型 "标准换算"/"定额换算"
        /// </summary>
        [XmlAttribute]
        public string TemplateKind { get; set; }

        /// <summary>
        /// "总价计税"/"单价计税"
        /// </summary>
        public string PayTaxMode { get; set; }

        /// <summary>
        /// 数据类型:单位估价表、工料机汇总表、人工表、材料表、施工机械台班表、费用表等
        /// </summary>
        [XmlAttribute]
        public string DataSort { get; set; }

        /// <summary>
        /// 以下作为定额库所在工料机类型的简称，在调价 中对应过去的“定额库所在工料机信息”
        /// </summary>
        [XmlAttribute]
        public string ListingDb { get; set; }

        /// <summary>
        /// 配比信息
        /// </summary>
        [XmlAttribute]
        public string RationDb { get; set; }

        /// <summary>
        /// 材料信息
        /// </summary>
        [XmlAttribute]
        public string MaterialDb { get; set; }

        /// <summary>
        /// 排序。数字越小越靠前
        /// </summary>
        [XmlAttribute]
        public int Idx { get; set; } = 0;

        /// <summary>
        /// 数据完整路径
        /// </summary>
        [XmlIgnore]
        public string Path { get; set; }

        /// <summary>
        /// 数据文件名，带后缀
        /// </summary>
        [XmlIgnore]
        public string Name { get; set; }

        /// <summary>
        /// 数据文件名不带后缀
        /// </summary>
        [XmlIgnore]
        public string NameNoExt { get; set; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. It runs before any attributes
        /// are read, so the serializer then overwrites ID when the XML has an ID attribute. If the
        /// attribute is absent, the generated value stays.
        /// </summary>
        public BaseLibrary()
        {
            // Each new instance gets a distinct key in the 36-character hyphenated GUID form. Its
            // hex letters are uppercased so string comparisons of IDs do not depend on letter
            // case.
            ID = System.Guid.NewGuid().ToString().ToUpper();
        }
    }

}
