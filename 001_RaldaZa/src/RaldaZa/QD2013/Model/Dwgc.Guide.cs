namespace RaldaZa.QD2013.Model
{
    public partial class Dwgc
    {
        // 新建工程向导按计价地区、定额定下的信息价期次与调差文件号（记在单位工程的模板信息上）
        public void SetFgje(long xxjIndex) => Info.XXJIndex = xxjIndex;

        public void SetDgyj(long jxtbIndex) => Info.JXTBIndex = jxtbIndex;
    }

    public partial class Document
    {
        // 材料价格（信息价、调差）的帮助对象
        public CljgHelper GetDGGTCComboHelper() => GetHelpers().CljgHelper;
    }

    public partial class CljgHelper
    {
        // 地区信息价期次、定额调差文件：工程中该名称的文件号
        public long GetAreaTcMode(string name, string path) => GetInfoPriceVersion(name, path);

        public long GetRationTcMode(string name, string path) => GetPriceVersion(name, path);
    }
}
