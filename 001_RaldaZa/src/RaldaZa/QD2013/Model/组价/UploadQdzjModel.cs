using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RaldaZa.QD2013.QDBusiness.Service;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Model.组价
{
    /// <summary>上传到企业数据服务组价库的清单组价：所属工程和各清单项（连同其定额）</summary>
    public class UploadQdzjModel
    {
        public string Gcid { get; set; }

        public List<Qdx> Qdxs { get; set; }

        /// <summary>发送到服务；服务没有答复时抛出异常</summary>
        public void Upload(bool overwrite)
        {
            string json = JsonConvert.SerializeObject(new { Gcid, Overwrite = overwrite, Qdxs });
            string answer = BaseAPI.RequestGet(EnterpriseDataAPI.GetHostUrl() + "dbapi/UploadXmComposition", json, 30, "组价库", UserInfo.TokenID, false, false, false);
            if (answer == null)
                throw new InvalidOperationException("组价库");
        }
    }
}
