using System.Collections.Generic;
using Newtonsoft.Json;
using RaldaZa.QD2013.Model.组价;
using RaldaZa.QD2013.QDBusiness.Service;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.企业数据.组价库
{
    /// <summary>企业数据服务的组价库：按清单编码（九位）取库中的清单组价</summary>
    public static partial class XmCompositionAPI
    {
        /// <summary>服务没有答复时为 null</summary>
        public static List<QdxModel> GetQdxModels(string code)
        {
            string json = BaseAPI.RequestGet(EnterpriseDataAPI.GetHostUrl() + "dbapi/GetXmCompositions/" + code, "", 30, "组价库", UserInfo.TokenID, false, false, false);
            return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<List<QdxModel>>(json);
        }
    }
}
