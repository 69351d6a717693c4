/*
 * Serializable holder for the local data host and the control-authorisation client settings. The
 * constructor assigns nothing, so both properties stay null until they are set, for example by
 * deserialization.
 */
using System;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 服务器资料信息配置文件
    /// 资料数据主机
    /// 控件授权客户端
    /// </summary>
    [Serializable]
    public class EnterpriseDataHostConfig
    {
        private JcsjbzHost jcsjbzHost;
        private IdentityClient identityClient;

        /// <summary>
        /// 本地化数据主机
        /// </summary>
        public JcsjbzHost JcsjbzHost { get { return this.jcsjbzHost; } set { jcsjbzHost = value; } }

        public IdentityClient IdentityClient { get { return identityClient; } set { identityClient = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnterpriseDataHostConfig()
        {
        }
    }
}
