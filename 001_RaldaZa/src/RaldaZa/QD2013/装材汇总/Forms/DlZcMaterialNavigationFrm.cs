using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.装材汇总.Forms
{
    /// <summary>装材库：在材料库中按编号、名称或规格筛选，把选中的材料作为装材返回</summary>
    public class DlZcMaterialNavigationFrm : MaterialSearchFrm
    {
        public DlZcMaterialNavigationFrm()
            : base("装材库")
        {
        }

        /// <summary>为真时只作浏览（导航），为假时选材料返回</summary>
        public bool NavigationModel { get; set; }

        public void Init()
        {
            MultiSelect = !NavigationModel;
            LoadLibraries(QdDataCenter.GetMaterialLibrary());
        }

        /// <summary>选中的材料，各成一条新装材</summary>
        public IEnumerable<ZpsClItem> GetZpsClItems()
        {
            return Selected().Select(m => new ZpsClItem { BH = m.BH, CLMC = m.MC, CLGG = m.GG, CLDW = m.DW, DJ = m.DJ }).ToList();
        }
    }
}
