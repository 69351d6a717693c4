using System.Collections.Generic;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013
{
    /// <summary>定额、清单、材料等基础数据的提供者</summary>
    public interface IDataProvider
    {
        void SetDefaultParams(string pProvince, string pRation);
        List<XmItem> GetRation(string debh, bool pFindInOtherDb = false);
        List<RationData> GetRationByBhBm(string pBh, bool pFindInOtherDb = false);
        IMaterialData GetFullMaterial(string province, string clkMc, string pBh);
        List<TongHsMaterial> GetTongHsMaterialList(string province, string clkMc, string pConditions);
        List<SjHsMaterial> GetSjHsMaterialList(string pConditions);
    }
}
