using NPOI.SS.UserModel;

namespace CellStyling
{
    /// <summary>标题：粗体、居中</summary>
    class TitleStyle : CellStyleHandler
    {
        internal override ICellStyle ApplyStyle(ICellStyle style)
        {
            IFont font = ((IWorkbook)CellStyleHandler.GetWorkbook()).CreateFont();
            font.IsBold = true;
            style.SetFont(font);
            style.Alignment = HorizontalAlignment.Center;
            style.VerticalAlignment = VerticalAlignment.Center;
            return style;
        }
    }

    class LeftStyle : CellStyleHandler
    {
        internal override ICellStyle ApplyStyle(ICellStyle style)
        {
            style.Alignment = HorizontalAlignment.Left;
            return style;
        }
    }

    class RightStyle : CellStyleHandler
    {
        internal override ICellStyle ApplyStyle(ICellStyle style)
        {
            style.Alignment = HorizontalAlignment.Right;
            return style;
        }
    }
}
