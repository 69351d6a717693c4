namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    partial class 云南_电子标_2021
    {
        private System.Collections.Hashtable ndHT880hZft;
        private System.Collections.Generic.Dictionary<string, RaldaZa.QD2013.Model.GcgkItem> UgDT8sgjh3j;
        private System.Collections.Generic.Dictionary<string, string> YYlT8Sag45m;
    }
}
