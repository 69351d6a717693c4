namespace RaldaZa.QD2013.Model;

/// <summary>
/// Settings for how a unit price is sourced: JJ directly, or per-component quantity and price
/// strings for labour, auxiliary material, machinery, main material and equipment.
/// </summary>
public class KhsOpr
{
    #region 进价的来源方式

    /// <summary>
    ///     直接用进价的文本值，文本值可以是表达式
    /// </summary>
    private string _JJ = "";

    /// <summary>
    ///     含暂估甲供金额时是否用进价
    /// </summary>
    private bool _isJJHaveZC;

    /// <summary>
    ///     人工数量
    /// </summary>
    private string _RGXS = "";

    /// <summary>
    ///     人工单价
    /// </summary>
    private string _RGDJ = "";

    /// <summary>
    ///     辅材数量
    /// </summary>
    private string _FCXS = "";

    /// <summary>
    ///     辅材单价
    /// </summary>
    private string _FCDJ = "";

    /// <summary>
    ///     机械数量
    /// </summary>
    private string _JXXS = "";

    /// <summary>
    ///     机械单价
    /// </summary>
    private string _JXDJ = "";

    /// <summary>
    ///     主材数量
    /// </summary>
    private string _ZCXS = "";

    /// <summary>
    ///     主材单价
    /// </summary>
    private string _ZCDJ = "";

    /// <summary>
    ///     设备数量
    /// </summary>
    private string _SBXS = "";

    /// <summary>
    ///     设备单价
    /// </summary>
    private string _SBDJ = "";

    #endregion

    /// <summary>
    ///     直接用进价的文本值，文本值可以是表达式
    /// </summary>
    public string JJ
    {
        // JJ may hold an expression rather than a number, so it is kept as text and never parsed
        // here.
        get => _JJ;
        set => _JJ = value;
    }

    /// <summary>
    ///     含暂估甲供金额时，是否用进价
    /// </summary>
    public bool IsJjHaveZc
    {
        // Defaults to false, so amounts with provisional or owner-supplied parts skip JJ unless
        // set.
        get => _isJJHaveZC;
        set => _isJJHaveZC = value;
    }

    /// <summary>
    ///     人工数量
    /// </summary>
    public string RGXS
    {
        // All quantity and price fields start as empty strings, never null, until a caller assigns
        // null.
        get => _RGXS;
        set => _RGXS = value;
    }

    /// <summary>
    ///     人工单价
    /// </summary>
    public string RGDJ
    {
        get => _RGDJ;
        set => _RGDJ = value;
    }

    /// <summary>
    ///     辅材数量
    /// </summary>
    public string FCXS
    {
        get => _FCXS;
        set => _FCXS = value;
    }

    /// <summary>
    ///     辅材单价
    /// </summary>
    public string FCDJ
    {
        get => _FCDJ;
        set => _FCDJ = value;
    }

    /// <summary>
    ///     机械数量
    /// </summary>
    public string JXXS
    {
        get => _JXXS;
        set => _JXXS = value;
    }

    /// <summary>
    ///     机械单价
    /// </summary>
    public string JXDJ
    {
        get => _JXDJ;
        set => _JXDJ = value;
    }

    /// <summary>
    ///     主材数量
    /// </summary>
    public string ZCXS
    {
        get => _ZCXS;
        set => _ZCXS = value;
    }

    /// <summary>
    ///     主材单价
    /// </summary>
    public string ZCDJ
    {
        get => _ZCDJ;
        set => _ZCDJ = value;
    }

    /// <summary>
    ///     设备数量
    /// </summary>
    public string SBXS
    {
        get => _SBXS;
        set => _SBXS = value;
    }

    /// <summary>
    ///     设备单价
    /// </summary>
    public string SBDJ
    {
        get => _SBDJ;
        set => _SBDJ = value;
    }
}
