using RaldaZa.QD2013.WorkSpace.Units;

namespace RaldaZa.QD2013.Model
{
    public partial class GcCatalog
    {
        /// <summary>
        /// 工程概况项的值取本目录概况中同名项的值；没有时取其缺省值
        /// </summary>
        public void SetBaseValue(GkXm gkXm)
        {
            GcgkItem item = Gcgk.Find(g => g.Name == gkXm.Mc);
            gkXm.Value = item != null ? item.Value : gkXm.DefVal;
        }
    }
}
