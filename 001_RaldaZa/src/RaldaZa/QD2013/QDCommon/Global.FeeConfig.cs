namespace RaldaZa.QD2013.QDCommon
{
    // 取费设置页的常量（各取其名）
    public static partial class Global
    {
        public const string CLTJ = "CLTJ";
        public const string CONFIG_BH = "CONFIG_BH";
        public const string CONFIG_FYHZ_HZMC = "CONFIG_FYHZ_HZMC";
        public const string CONFIG_FYHZ_JFJC = "CONFIG_FYHZ_JFJC";
        public const string CONFIG_MC = "CONFIG_MC";
        public const string CONFIG_QFTYBL = "CONFIG_QFTYBL";
        public const string CONFIG_XMMC = "CONFIG_XMMC";
        public const string CONFIG_ZT = "CONFIG_ZT";
        public const string FYMC = "FYMC";
        public const string PROP_CACL_NAME = "PROP_CACL_NAME";
        public const string PROP__CLTJ = "PROP__CLTJ";
        public const string PROP__JSFS = "PROP__JSFS";
        public const string QFTYBL = "QFTYBL";
        public const string RGF_NUMBER = "RGF_NUMBER";
        public const string TYQFFW_单位工程 = "TYQFFW_单位工程";
        public const string TYQFFW_单项工程 = "TYQFFW_单项工程";
        public const string VALUE = "VALUE";
        public const string WJTZ_CSXM = "WJTZ_CSXM";
        public const string WJTZ_ZHDJ = "WJTZ_ZHDJ";
        public const string 一般计税方法 = "一般计税方法";
        public const string 不计取 = "不计取";
        public const string 同步 = "同步";
        public const string 安全文明施工费 = "安全文明施工费";
        public const string 安全文明施工费1 = "安全文明施工费1";
        public const string 安全文明施工费2 = "安全文明施工费2";
        public const string 安全文明施工费2_新 = "安全文明施工费2_新";
        public const string 安全文明施工费3 = "安全文明施工费3";
        public const string 安全文明施工费3_新 = "安全文明施工费3_新";
        public const string 安全文明施工费4 = "安全文明施工费4";
        public const string 新费率标记 = "新费率标记";
        public const string 期限 = "期限";
        public const string 期限前缀 = "期限前缀";
        public const string 期限后缀 = "期限后缀";
        public const string 期限天数1 = "期限天数1";
        public const string 期限天数10 = "期限天数10";
        public const string 期限天数11 = "期限天数11";
        public const string 期限天数2 = "期限天数2";
        public const string 期限天数3 = "期限天数3";
        public const string 期限天数4 = "期限天数4";
        public const string 期限天数5 = "期限天数5";
        public const string 期限天数6 = "期限天数6";
        public const string 期限天数7 = "期限天数7";
        public const string 期限天数8 = "期限天数8";
        public const string 期限天数9 = "期限天数9";
        public const string 期限选项1 = "期限选项1";
        public const string 期限选项10 = "期限选项10";
        public const string 期限选项11 = "期限选项11";
        public const string 期限选项12 = "期限选项12";
        public const string 期限选项13 = "期限选项13";
        public const string 期限选项2 = "期限选项2";
        public const string 期限选项3 = "期限选项3";
        public const string 期限选项4 = "期限选项4";
        public const string 期限选项5 = "期限选项5";
        public const string 期限选项6 = "期限选项6";
        public const string 期限选项7 = "期限选项7";
        public const string 期限选项8 = "期限选项8";
        public const string 期限选项9 = "期限选项9";
        public const string 期限间隔 = "期限间隔";
        public const string 税费 = "税费";
        public const string 编辑工程特征 = "编辑工程特征";
        public const string 编辑费用汇总 = "编辑费用汇总";
        public const string 计算基础 = "计算基础";
        public const string 设置费率 = "设置费率";
        public const string 设计概算_预算总价 = "设计概算_预算总价";
        public const string 设计概算总价 = "设计概算总价";
        public const string 费用金额 = "费用金额";
        public const string 默认 = "默认";
        public const string 默认取费比例 = "默认取费比例";
    }
}
