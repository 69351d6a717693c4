/*
 * Shared database constants: pipe-separated allowed file extensions, a header name and a default
 * password.
 */
#nullable disable
namespace RaldaZa.QD2013.Data.Common;

public class PubDbConst
{
    public const string AllowDataBaseExt = ".dek|.clk|.qdk|.zyk|.mbk";

    public const string LibraryHeader = "DBInfo";

    public const string DefaultDbPasswd = "";
}
