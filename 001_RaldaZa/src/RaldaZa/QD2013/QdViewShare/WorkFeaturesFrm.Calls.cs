using System;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;
using WorkFeature = 工作特征和工作内容.WorkFeature;

namespace RaldaZa.QD2013.QdViewShare
{
    // The names that WorkFeaturesFrm.TextAndToolbar.cs and its designer use and no file declares, joined to
    // what the designer creates and to the twins in WorkFeaturesFrm.HistoryAndHelpers.cs (see the README).
    partial class WorkFeaturesFrm
    {
        // The list panel (the tree and its tool bar) as the designer creates it.
        Panel panelList => pnlTree;

        // The timer that timer_Tick pauses.
        Timer tickTimer => timer1;

        // The header panel (mode radios and caption) that takes the font with the tool bar and the
        // tree (picked as the only other top area of the view).
        Control headerPanel => pnlTop;

        /// <summary>页签上的标题</summary>
        public string TabText { get; set; }

        // The constructor's view order is the program's font size (GetSettingFontSize in
        // .HistoryAndHelpers; the designer draws at the default 9), applied as ApplyViewFontSize applies it.
        int GetDefaultViewOrder() => GetSettingFontSize();

        void SetViewOrder(int order) => ApplyViewFontSize(this, order);

        bool ExecuteAction(IWorkspaceAction action) => PerformAction(action);

        // On load the view takes the program's font size (GetSettingFontSize, ApplyViewFontSize) and shows its bill's
        // features: the batch-call window, which shows it as its features dialog, refreshes it nowhere else.
        void WorkFeaturesFrm_Load(object sender, EventArgs e)
        {
            ApplyViewFontSize(this, GetSettingFontSize());
            RefreshData();
        }

        void toolStripSplitButton1_Click(object sender, EventArgs e) => SplitButton_ButtonClick(sender, e);

        // The check column's editor: no version of the view says more than that it is a check box.
        void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
        }

        // The feature whose name is the focused feature item's name.
        sealed class FeatureNameFilter
        {
            public string data;

            public bool IsNamed(WorkFeature feature) => feature.Name == data;
        }
    }
}
