namespace RaldaZa.QD2013.Model.提取模板项目
{
    /// <summary>The names the window's cell handlers give the row's data (PmiField), over this view model's own fields.</summary>
    public partial class PickUpMbItemViewModel
    {
        /// <summary>系数</summary>
        public double Value { get => Xs; set => Xs = value; }

        public double DefaultValue { get => DefXs; set => DefXs = value; }

        /// <summary>提取量（系数 × 工程量）</summary>
        public double AloneZj { get => MbGcl; set => MbGcl = value; }

        public double BaseValue { get => Gcl; set => Gcl = value; }

        /// <summary>模板类别：选中的模板项目名称，或“不取”</summary>
        public string Cs { get => MbLb; set => MbLb = value; }

        public string ValueCode { get => MbBH; set => MbBH = value; }

        public string FeeCode { get => MbBH; set => MbBH = value; }

        public string FeeName { get => MbDefaultLb; set => MbDefaultLb = value; }

        /// <summary>部位项或构件项</summary>
        public string Kind { get => Gllb; set => Gllb = value; }

        public XmItem SelectedItem { get => csItem; set => csItem = value; }

        public XmItem XmItemModel { get => deItem; set => deItem = value; }

        public int ValueType { get; set; }
    }

    /// <summary>Column tags of the template-extraction window: the view model's property names.</summary>
    public static class PmiField
    {
        public const string PmiModel = "PmiModel";
        public const string Value = "Value";
        public const string AloneZj = "AloneZj";
        public const string Cs = "Cs";
        public const string ValueCode = "ValueCode";
        public const string XmItemModel = "XmItemModel";
    }

    public static class PickUpMbItemViewModelField
    {
        public const string Selected = "Selected";
    }

    /// <summary>The values the window's built piece uses: the "none" choice listed first, and the two template kinds.</summary>
    public static class PmiConst
    {
        public const string CustomItem = "不取";
        public const string ParentKind = "部位项";
        public const string ChildKind = "构件项";
    }
}
