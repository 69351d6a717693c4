using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.Model
{
    public partial class GcCatalog
    {
        //费率表中企业管理费下的各类别
        public List<string> GetQyglfLbs()
        {
            FlItem item = FlTable.GetFlItem("企业管理费");
            return item == null ? new List<string>() : item.Items.Select(i => i.Lb).Distinct().ToList();
        }
    }
}
