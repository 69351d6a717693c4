using System.Collections.Generic;
using Newtonsoft.Json;
using RaldaZa.QD2013.QDBusiness.Service;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.企业数据.组价库
{
    public static partial class XmCompositionAPI
    {
        /// <summary>组价库的标签；服务没有答复时为 null</summary>
        public static List<string> GetTags()
        {
            string json = BaseAPI.RequestGet(EnterpriseDataAPI.GetHostUrl() + "dbapi/GetXmCompositionTags", "", 30, "组价库", UserInfo.TokenID, false, false, false);
            return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<List<string>>(json);
        }
    }
}
