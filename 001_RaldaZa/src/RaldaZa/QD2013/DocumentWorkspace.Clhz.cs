using System.Collections.Generic;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013
{
    public partial interface IDocumentWorkspace
    {
        /// <summary>材料汇总中选中的行</summary>
        List<ClHzItem> ClhzList { get; set; }
        void SummaryChange();
    }

    public partial class DocumentWorkspace
    {
        public List<ClHzItem> ClhzList { get; set; }

        /// <summary>材料汇总变了：清掉选中的汇总行，各视图重新取数</summary>
        public void SummaryChange()
        {
            if (ClhzList != null)
                ClhzList.Clear();
            Notify(ViewNotifyState.ForceRefresh, false);
        }
    }
}
