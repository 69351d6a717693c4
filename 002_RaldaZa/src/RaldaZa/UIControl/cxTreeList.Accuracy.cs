using System;

namespace RaldaZa.UIControl
{
    // Options the precision window's designer sets on its two trees, under the names it uses.
    public partial class cxTreeList
    {
        public bool AllowMultiSelect { get => OptionsSelection.MultiSelect; set => OptionsSelection.MultiSelect = value; }

        public bool KeepSelectedOnClick { get => OptionsSelection.KeepSelectedOnClick; set => OptionsSelection.KeepSelectedOnClick = value; }

        public bool AutoExpandAll { get => DataAutoExpand; set => DataAutoExpand = value; }

        public bool CanDeleteNode { get => AllowDeleteNode; set => AllowDeleteNode = value; }

        public bool DragDropNode { get => AllowDragDrop; set => AllowDragDrop = value; }

        public bool ShowNodeCheckBox { get => ShowTreeChecks; set => ShowTreeChecks = value; }

        // 显示帮助文字；删除时由用户确认取消或删除
        public bool HasHelpText { get; set; }

        public bool UserJudgeCancelOrDelete { get; set; }

        public bool ReadOnly { get; set; }

        // 删除、新建节点与节点改变时的回调
        public EventHandler OnDeleteNode { get; set; }

        public EventHandler OnNewNode { get; set; }

        public EventHandler OnNodeChanged { get; set; }
    }
}
