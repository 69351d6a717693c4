namespace RaldaZa.QD2013.QDBusiness.exports {
    public partial class 云南全国导则导出 {
    }
}
