namespace RaldaZa.QD2013.Model
{
    public partial class XmTz
    {
        //特征的文字：按文字描述时取其文字，否则各条特征（名称:值）一行一条
        public string GetGCTZText(string bm, string code, string name, string features, string prefix, bool withName)
        {
            if (UseText)
                return Text;
            return string.Join("\r\n", System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(XmTzItems, t => !string.IsNullOrEmpty(t.Value)), t => t.GetTzText()));
        }
    }
}
