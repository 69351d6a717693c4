/*
 * Plain data holder with five string properties and one boolean flag, each with a public getter
 * and setter and no logic.
 */
namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    /// <summary>
    /// 单位工程造价分析模型
    /// </summary>
    public class CostAnalysisDwgcViewModel
    {
        public string Mc { get; set; }

        public string Bm { get; set; }

        public string Nr { get; set; }

        public string Bl { get; set; }

        public bool Hide { get; set; }

        public string Tag { get; set; }
    }
}
