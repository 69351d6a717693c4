using RaldaZa.QD2013.QDBusiness.Service;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>登录账户在企业数据服务上的信息</summary>
    public static class RaldaZaQdUserInfo
    {
        /// <summary>账户所连的工程标识，由服务给出；服务没有答复时为 null</summary>
        public static string ConnectGcid()
        {
            return BaseAPI.RequestGet(EnterpriseDataAPI.GetHostUrl() + "dbapi/ConnectGcid", "", 30, "组价库", UserInfo.TokenID, false, false, false);
        }
    }
}
