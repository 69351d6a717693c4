namespace RaldaZa.UIControl
{
    public partial class cxTreeList
    {
        /// <summary>项目名称类别：列表的行属于哪类项目（工作特征和工作内容视图按它找当前清单）</summary>
        public string XmNamd { get; set; }

        /// <summary>是否允许在末行下加新行</summary>
        public bool AllowAddRow { get; set; }

        /// <summary>行前是否显示勾选框</summary>
        public bool ShowTreeChecks { get => OptionsView.ShowCheckBoxes; set => OptionsView.ShowCheckBoxes = value; }

        /// <summary>是否允许拖放行</summary>
        public bool AllowDragDrop { get; set; }

        /// <summary>删除行时连同子行一起删除</summary>
        public bool DeleteWithChildren { get; set; }

        /// <summary>行前显示的图标</summary>
        public System.Windows.Forms.ImageList DisplayImageList { get; set; }
    }
}
