using NPOI.SS.UserModel;

/// <summary>
/// One cell style of the Excel export (CellStyling.CellStyleFactory): applies its format or
/// alignment to a bordered style of the workbook that the factory is building styles for.
/// </summary>
abstract class CellStyleHandler
{
    [System.ThreadStatic]
    private static IWorkbook workbook;

    /// <summary>The workbook whose styles are being built (set by the factory before applying)</summary>
    internal static object GetWorkbook()
    {
        return workbook;
    }

    internal static void SetWorkbook(IWorkbook value)
    {
        workbook = value;
    }

    internal abstract ICellStyle ApplyStyle(ICellStyle style);
}
