namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 服务器资料信息配置类
    /// </summary>
    public class ServerHost
    {
        /// <summary>
        /// 服务器地址
        /// </summary>
        string url;

        /// <summary>
        /// 服务器地址
        /// </summary>
        public string Url { get { return this.url; } set { this.url = value; } }
    }

    /// <summary>
    /// 控件授权
    /// 控件授权客户端
    /// </summary>
    public class IdentityClient : ServerHost
    {
        /// <summary>
        /// 终端代码
        /// </summary>
        string clientId;
        /// <summary>
        /// 区域代码
        /// </summary>
        string scope;

        /// <summary>
        /// 终端代码
        /// </summary>
        public string ClientId { get { return this.clientId; } set { this.clientId = value; } }
        /// <summary>
        /// 区域代码
        /// </summary>
        public string Scope { get { return this.scope; } set { this.scope = value; } }
    }

    /// <summary>
    /// 资料数据主机：本地化数据主机
    /// </summary>
    public class JcsjbzHost : ServerHost
    {
    }
}
