using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Model
{
    // 工程概况（ProjectOverviewDataManager）读取的工程信息
    public partial class Document
    {
        //工程所含专业：各单位工程定额所属专业的名称，以“;”分隔
        [XmlIgnore]
        public string ZyMc
        {
            get
            {
                var names = new List<string>();
                this.ForEachCatalogs<Dwgc>(dw =>
                {
                    string zy = GcSpecialtyConfig.GetSpecialtyName(dw.Info.Ration);
                    if (!string.IsNullOrEmpty(zy) && !names.Contains(zy))
                        names.Add(zy);
                });
                return string.Join(";", names);
            }
        }

        //工程内简单指标的来源（其第一个元素为指标目录）
        [XmlIgnore]
        public XElement SourceProp { get; set; }
    }
}
