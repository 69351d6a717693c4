namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 江西全国导则导出
    {
        private string s零值文本 = "0";
        private string s数值格式 = "G";
    }
}
