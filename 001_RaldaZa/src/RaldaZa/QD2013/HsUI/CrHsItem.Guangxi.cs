using System.Collections.Generic;

namespace RaldaZa.QD2013.HsUI
{
    // 广西设置窗口的定额单价换算所用的名称
    public partial class CrHsItem
    {
        /// <summary>基准值（换算项上为步距）</summary>
        public double Val { get; set; }

        /// <summary>可选的换算项</summary>
        public List<CrHsItem> Items { get; } = new List<CrHsItem>();

        /// <summary>换算的定额编号 / 特征文字，逗号分隔</summary>
        public string SType { get; set; }

        /// <summary>各特征的基准数，逗号分隔</summary>
        public string HSType { get; set; }

        public bool IsInt { get; set; }

        /// <summary>换算后追加到特征描述的文字</summary>
        public string AddText { get; set; }
    }
}
