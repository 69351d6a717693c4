namespace RaldaZa.UIControl
{
    // Options the Guangxi settings window's designer sets on its two trees, under the names it uses.
    public partial class cxTreeList
    {
        public bool AllowDeleteRow { get => AllowDeleteNode; set => AllowDeleteNode = value; }

        public bool AllowDragRow { get => AllowDragDrop; set => AllowDragDrop = value; }

        public bool ShowCheckBox { get => ShowTreeChecks; set => ShowTreeChecks = value; }

        public bool EnableCopy { get; set; }

        public bool EnableCut { get; set; }

        public bool EnablePaste { get; set; }
    }
}
