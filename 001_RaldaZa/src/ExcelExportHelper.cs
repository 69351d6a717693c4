using System;

/// <summary>
/// Excel 导出的单元格样式
/// </summary>
public static class ExcelExportHelper
{
    [Flags]
    public enum ExcelStyle
    {
        date = 1,
        money = 2,
        title = 4,
        left = 8,
        right = 16
    }
}
