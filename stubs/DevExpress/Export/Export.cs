// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
namespace DevExpress.Export
{
    public enum ExportType { Default, DataAware, WYSIWYG }
}

namespace DevExpress.Export.Xl
{
    public enum XlHorizontalAlignment { General, Left, Center, Right, Fill, Justify, CenterContinuous, Distributed }
}
