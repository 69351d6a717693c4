/*
 * Talks to a remote account service: it loads the server address, key id and key, then builds
 * signed GET requests for login, registration, verification codes, user-record reads and writes,
 * token checks, logout and server time, and reads the decoded replies. Each request body is a
 * brace-wrapped "name=value&" text ending in "json=&flag=", which GetSignFlag signs and encodes
 * into the single flag query parameter. Replies pass through ClientCXJsonAccess.DecodingForString
 * and ToStrParam, and success means a "code" of "1102". TokenID, Result, ReturnInfo and
 * UseOnLineTimeout are instance state that calls overwrite, and a constructor must load the key id
 * and key before any request.
 */
using RaldaZa.Framework.Extension;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Windows.Forms;

namespace RaldaZa.Framework.Core.CXAPI
{
    /// <summary>
    /// 类名称：注册获取API最新服务的接口
    /// 命名空间：RaldaZa.Framework.Core.CXAPI
    /// </summary>
    public class UcSysAPI
    {
        //通讯服务器地址
        private string _CommunicationUrl = "";

        /// <summary>
        /// 通讯服务器地址
        /// </summary>
        public string CommunicationUrl
        {
            // Read-only outside the class; filled from the XML file by GetParameter or by the
            // three-argument constructor, and put in front of every request path except in
            // IsTokenValid and GotoUserInfoWeb, which use a fixed host.
            get { return _CommunicationUrl; }
        }
        //通讯服务器秘钥ID
        private string _CommunicationKeyId = "";

        /// <summary>
        /// 通讯服务器秘钥ID
        /// </summary>
        public string CommunicationKeyId
        {
            // Sent as the keyid field in every request body; it stays empty when neither the file
            // nor the constructor supplies it.
            get { return _CommunicationKeyId; }
        }
        //通讯服务器密钥
        private string _CommunicationKey = "";
        /// <summary>
        /// 通讯服务器密钥
        /// </summary>
        public string CommunicationKey
        {
            // Never placed in a request body itself; GetSignFlag passes it to
            // ClientCXJsonAccess.GetBackSign to compute the signature.
            get { return _CommunicationKey; }
        }

        //Token
        private string _TokenID = null;

        /// <summary>
        /// 令牌
        /// </summary>
        public string TokenID
        {
            // Starts as null. IsLoginResult overwrites it from every login reply, IsRegisterResult
            // clears it and sets it only on success, and UserLoginOut sets it to empty.
            get { return _TokenID; }
            set { _TokenID = value; }
        }

        /// <summary>
        /// 返回信息
        /// </summary>
        private string _ReturnInfo = null;

        /// <summary>
        /// 返回信息
        /// </summary>
        public string ReturnInfo
        {
            get { return _ReturnInfo; }
            // Written only when a request fails and the reply has a message. It is never cleared
            // on success, so after a successful call it may still hold an earlier failure's text.
            set { _ReturnInfo = value; }
        }

        /// <summary>
        /// Holds the decoded reply of the last IsLoginResult request that reached the server;
        /// GetAudiStatus reads it afterwards.
        /// </summary>
        private string _Result = null;

        /// <summary>
        /// 返回值
        /// </summary>
        public string Result
        {
            get { return _Result; }
            // Private setter: only IsLoginResult assigns it, so other requests leave the stored
            // login reply in place.
            private set { _Result = value; }
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public UcSysAPI()
        {
            //初始化通讯服务器地址和秘钥信息
            _CommunicationUrl = "";
            // These assignments repeat the field initializers. GetParameter below then replaces
            // them when the configuration file supplies values.
            _CommunicationKeyId = "";
            _CommunicationKey = "";
            //建立连接次数
            UseOnLineTimeout = 0;
            // Reads the configuration now, so constructing an instance touches the file system. A
            // missing CommunicationServer.txt makes StreamReader throw out of the constructor.
            GetParameter();
        }

        /// <summary>
        /// 获取服务端传输参数
        /// </summary>
        public void GetParameter()
        {
            // Key_Is_Display becomes true only after a Communication element has been read, so
            // later calls are no-ops and the first loaded values stay. If the XML file was absent,
            // each call tries again.
            if (Key_Is_Display)
            {
                return;
            }

            //服务端参数信息
            string appPath = AppDomain.CurrentDomain.BaseDirectory;

            // The folder is the application base directory concatenated directly with the first
            // non-blank line of CommunicationServer.txt, untrimmed, and Path.Combine then adds the
            // file name. When the text file has no non-blank line the key is null, concatenation
            // treats it as nothing, and the XML is looked for in the base directory itself.
            string queryFile = Path.Combine(appPath + ReadCommunicationKey(), "CommunicationServer.xml");

            // A missing file is not an error: the fields keep their current values and
            // Key_Is_Display stays false.
            if (File.Exists(queryFile))
            {
                //读取XML
                XDocument docQuery = XDocument.Load(queryFile);
                // XDocument.Elements returns the root only when it is named Communication. The
                // file's root must therefore be a Communication element with url, keyid and key
                // children; any other root leaves the list empty.
                var queryList = docQuery.Elements("Communication").ToList<XElement>();

                XElement queryEle = queryList.FirstOrDefault();
                if (queryEle != null)
                {
                    // Each child is optional. A missing one leaves the matching field unchanged,
                    // yet the load is still marked complete below.
                    XElement url = queryEle.Element("url");
                    XElement keyid = queryEle.Element("keyid");
                    XElement key = queryEle.Element("key");

                    //通讯服务器秘钥ID
                    if (keyid != null)
                    {
                        _CommunicationKeyId = (string)keyid.Value;
                    }
                    //通讯服务器地址
                    if (url != null)
                    {
                        _CommunicationUrl = (string)url.Value;
                    }
                    //通讯服务器密钥
                    if (key != null)
                    {
                        _CommunicationKey = (string)key.Value;
                    }
                    // Set even if all three children were missing, which stops any further attempt
                    // to load in this instance.
                    Key_Is_Display = true;
                }

            }

        }

        /// <summary>
        /// Guard flag for GetParameter: true once a Communication element has been processed.
        /// </summary>
        private bool Key_Is_Display;

        //文件中读取的标识
        private string _FileKey;

        //文件是否已读取完毕
        private bool Key_File_Read;

        //通过文件数据获取

        private string ReadCommunicationKey()
        {
            // Key_File_Read is set only when the end of the file is reached. When a non-blank line
            // exists, the file is opened and scanned again on every call. A file with no non-blank
            // line is read once, and the cached null is returned afterwards.
            if (Key_File_Read)
            {
                return this._FileKey;
            }

            // Reset before the scan, so a value from an earlier call is not kept if this scan ends
            // differently.
            this._FileKey = "";
            // The file must exist in the base directory, and its text is read with the system's
            // default encoding.
            using (StreamReader reader = new StreamReader(AppDomain.CurrentDomain.BaseDirectory + @"CommunicationServer.txt", System.Text.Encoding.Default))
            {
                while (true)
                {
                    // Blank and whitespace-only lines are skipped. For example, the lines "", "
                    // ", "abc" return "abc" on the third pass, and the line is returned untrimmed.
                    string fileText = reader.ReadLine();
                    this._FileKey = fileText;
                    // ReadLine yields null at end of file, so in that case _FileKey ends as null
                    // rather than empty.
                    if (fileText == null)
                    {
                        Key_File_Read = true;
                        return this._FileKey;
                    }
                    if (fileText.Trim().Length > 0)
                    {
                        return this._FileKey;
                    }
                }
            }
        }

        /// <summary>
        /// 初始化通讯服务器地址和秘钥信息
        /// </summary>
        /// <param name="url">通讯服务器地址</param>
        /// <param name="keyID">通讯服务器秘钥ID</param>
        /// <param name="key">通讯服务器密钥</param>
        public UcSysAPI(string url, string keyID, string key)
        {
            // All three values must be non-empty. If any is null or empty, none is taken and the
            // fields stay empty. Unlike the parameterless constructor, this one never reads the
            // configuration file.
            if (string.IsNullOrEmpty(url) == false && string.IsNullOrEmpty(keyID) == false && string.IsNullOrEmpty(key) == false)
            {
                this._CommunicationUrl = url;
                this._CommunicationKeyId = keyID;
                this._CommunicationKey = key;
            }
        }

        #region 用户登录

        /// <summary>
        /// 判断请求的结果，登录是否成功，如果登录成功，会返回Token
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="userPwd">密码</param>
        /// <returns>登录是否成功，如果登录成功，会返回Token</returns>
        public bool IsLoginResult(string userName, string userPwd)
        {
            // Delegates with multiple-open mode off, so this form always sends a login request;
            // the login time it gets back is discarded.
            string loginTime = "";
            return IsLoginResult(userName, userPwd, out loginTime, false);
        }

        /// <summary>
        /// 判断请求的结果，登录是否成功，如果登录成功，会返回Token
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="userPwd">密码</param>
        /// <param name="loginTime">登录时间</param>
        /// <param name="isMultipleOpenMode">是否支持多开状态</param>
        /// <returns>登录是否成功，如果登录成功，会返回Token</returns>
        public bool IsLoginResult(string userName, string userPwd, out string loginTime, Boolean isMultipleOpenMode = false)
        {
            //验证组合
            string[] verification = null;

            // The body is signed text, not JSON. With the fields below it becomes
            // "{keyid=K&userName=U&userPwd=P&MachineCode=M&json=&flag=}", and the values are
            // appended without escaping.
            StringBuilder content = new StringBuilder();

            content.Append("{");
            //秘钥ID
            content.Append("keyid=" + this.CommunicationKeyId + "&");
            //联系用户名
            content.Append("userName=" + userName + "&");
            //密码
            content.Append("userPwd=" + userPwd + "&");
            // Appends whatever ClientCXJsonAccess.GetIP returns under the name MachineCode.
            content.Append("MachineCode=" + ClientCXJsonAccess.GetIP() + "&"); //登录IP
            // Every request body ends with this pair, because GetSignFlag finds "&flag=" and
            // replaces it with the signature.
            content.Append("json=&flag=");
            content.Append("}");

            // verification is always null at this point, so the list below is always used. It
            // names the fields handed to GetBackSign together with the body text.
            if (verification == null)
            {
                verification = new string[] { "json", "userName", "userPwd", "MachineCode" };
            }
            // The communication key is not in the body; it takes part only inside GetSignFlag.
            string keyFlag = this.GetSignFlag(verification, content.ToString());

            string requestURL = this.CommunicationUrl + "/AuthorizeMngr/UserLogin";
            // The whole signed and encoded body travels as the single flag parameter, and the
            // query carries no other fields.
            requestURL = requestURL + "?flag=" + keyFlag;

            // The signed URL is built first even when this shortcut returns. In multiple-open
            // mode, a current TokenID that IsTokenValid accepts skips the login call and reports
            // the local time as the login time.
            if (isMultipleOpenMode)
            {
                //用户已经登录
                if (IsTokenValid(TokenID))
                {
                    // DateTime.Now.ToString uses the current culture's format, which can differ
                    // from the loginTime text the server returns on the normal path.
                    loginTime = DateTime.Now.ToString();
                    // IsTokenValid also answers true when the check got no reply, so this path can
                    // succeed without a server answer; in that case it has incremented
                    // UseOnLineTimeout.
                    return true;
                }
            }

            // Result keeps the decoded reply for GetAudiStatus and is replaced on every login that
            // reaches this line.
            this.Result = ClientCXJsonAccess.GetBackJsonData(requestURL);
            //解密
            this.Result = ClientCXJsonAccess.DecodingForString(this.Result);

            // TokenID and loginTime are taken from the reply before the code is checked, so a
            // failed login also overwrites the stored token with whatever the reply holds.
            TokenID = ClientCXJsonAccess.ToStrParam(this.Result, "tokenID");

            loginTime = ClientCXJsonAccess.ToStrParam(this.Result, "loginTime");

            //业务请求链接地址获取数据
            if (ClientCXJsonAccess.ToStrParam(this.Result, "code") == "1102")
            {
                // Only code "1102" counts as success; any other code, or none, falls through to
                // the failure branch.
                return true;
            }

            //登录失败
            ReturnInfo = ClientCXJsonAccess.ToStrParam(this.Result, "message");

            // On failure, ReturnInfo carries the reply's message field.
            return false;
        }

        #endregion

        #region 获取新版本升级程序链接地址

        /// <summary>
        /// 从返回结果中获取新版本允许或禁止标记
        /// </summary>
        /// <returns>新版本允许或禁止开关AuditIsAllowed</returns>
        public string GetAudiStatus()
        {
            // Works only after IsLoginResult has stored a reply; with no stored reply it returns
            // null.
            if (string.IsNullOrEmpty(Result) == false)
            {
                // Lazily captures the text between the quotes after "AC": in the raw reply, so
                // {"AC":"1"} gives "1". No JSON parsing is done, so whitespace around the colon
                // prevents a match.
                Regex regexObj = new Regex(@"""AC"":""(.*?)""");
                Match resultObj = regexObj.Match(Result);
                // A failed match has an unsuccessful group whose Value is empty, so a reply
                // without the key yields an empty string, not null.
                return resultObj.Groups[1].Value;
            }

            return null;
        }

        #endregion

        #region 用户注册
        /// <summary>
        /// 判断请求的结果，注册是否成功，如果注册成功，会返回Token
        /// </summary>
        /// <param name="userName">用户名（默认为手机号码）</param>
        /// <param name="userPwd">密码</param>
        /// <param name="code">验证码</param>
        /// <returns>注册是否成功，如果注册成功，会返回Token</returns>
        public bool IsRegisterResult(string userName, string userPwd, string code)
        {
            // Cleared first, so after a failed registration TokenID is empty rather than holding
            // an older token.
            TokenID = "";

            //验证组合
            string[] verification = null;

            StringBuilder content = new StringBuilder();

            // Same layout as login with the phone code added:
            // "{keyid=K&userName=U&userPwd=P&machineCode=M&Code=C&json=&flag=}". Here the field is
            // spelled machineCode, and the signing list below uses that same spelling.
            content.Append("{");
            //秘钥ID
            content.Append("keyid=" + this.CommunicationKeyId + "&");
            //联系用户名
            content.Append("userName=" + userName + "&");
            //密码
            content.Append("userPwd=" + userPwd + "&");
            //注册IP
            content.Append("machineCode=" + ClientCXJsonAccess.GetIP() + "&");
            //由于账户为手机号码，因此将传递验证码
            content.Append("Code=" + code + "&");
            content.Append("json=&flag=");
            content.Append("}");

            if (verification == null)
            {
                verification = new string[] { "json", "userName", "userPwd", "machineCode", "Code" };
            }
            string keyFlag = this.GetSignFlag(verification, content.ToString());

            string requestURL = this.CommunicationUrl + "/AuthorizeMngr/UserRegister" + "?flag=" + keyFlag;
            // Unlike IsLoginResult, this method keeps the reply only in a local, so Result is not
            // touched.
            string result = ClientCXJsonAccess.GetBackJsonData(requestURL);
            //解密
            result = ClientCXJsonAccess.DecodingForString(result);

            //业务请求链接地址获取数据
            if (ClientCXJsonAccess.ToStrParam(result, "code") == "1102")
            {
                // The token is taken only on success.
                TokenID = ClientCXJsonAccess.ToStrParam(result, "tokenID");
                return true;
            }

            //注册失败
            ReturnInfo = ClientCXJsonAccess.ToStrParam(result, "message");

            return false;
        }

        #endregion

        #region 注册（Web端空间）
        /// <summary>
        /// 获取用户注册Web连接地址
        /// 时间：2014-12-09
        /// </summary>
        /// <returns>返回获取用户注册Web连接地址</returns>
        /// <param name="isReturn">0:表示不需要调用返回页面，1：表示需要返回指定页面</param>
        /// <param name="returnUrl">调用结束返回指定页面</param>
        public string RegisterUrl(int isReturn = 0, string returnUrl = "")
        {
            //验证组合
            string[] verification = null;

            // Builds a URL for a browser page without sending any request, so there is no reply to
            // check.
            StringBuilder content = new StringBuilder();

            // With the default arguments the body is
            // "{keyid=K&returnUrl=&isReturn=0&json=&flag=}", and isReturn is written as its
            // decimal text.
            content.Append("{");
            //秘钥ID
            content.Append("keyid=" + this.CommunicationKeyId + "&");

            //地址
            content.Append("returnUrl=" + returnUrl + "&");

            //状态
            content.Append("isReturn=" + isReturn + "&");

            content.Append("json=&flag=");
            content.Append("}");

            if (verification == null)
            {
                verification = new string[] { "json", "isReturn", "returnUrl" };
            }
            string keyFlag = this.GetSignFlag(verification, content.ToString());

            // The caller receives the full address. Its signature is computed now, from the key id
            // and key loaded at this moment.
            return CommunicationUrl + "/WorkbenchMngr/RegisteredUrl" + "?flag=" + keyFlag;
        }

        #endregion

        #region 注册（忘记密码）
        /// <summary>
        /// 获取用户忘记密码Web连接地址
        /// 时间：2014-12-10
        /// </summary>
        /// <returns>获取用户忘记密码Web连接地址</returns>
        public string ForgetPassWordUrl()
        {
            //验证组合
            string[] verification = null;

            // Smallest body form, "{keyid=K&json=&flag=}", signed with only json in the list. Like
            // RegisterUrl, it returns a URL and sends nothing.
            StringBuilder content = new StringBuilder();

            content.Append("{");
            //秘钥ID
            content.Append("keyid=" + this.CommunicationKeyId + "&");
            content.Append("json=&flag=");
            content.Append("}");

            if (verification == null)
            {
                verification = new string[] { "json" };
            }
            string keyFlag = this.GetSignFlag(verification, content.ToString());

            return CommunicationUrl + "/WorkbenchMngr/ForgetPwdUrl" + "?flag=" + keyFlag;
        }

        #endregion

        #region 联系我们

        /// <summary>
        /// 获取联系我们web地址
        /// </summary>
        /// <returns>获取联系我们web地址</returns>
        public string ContactUs()
        {
            // Plain page address with no signature. If CommunicationUrl is still empty, the result
            // is just the path.
            return CommunicationUrl + "/Workbench/Cooperate/ContactUs.html";
        }

        #endregion

        #region 发送手机验证码

        /// <summary>
        /// 发送手机验证码
        /// 时间：2014-12-06
        /// </summary>
        /// <returns>true：成功 false:失败</returns>
        public bool IsMobileSenndCode(string userName)
        {
            //验证组合
            string[] verification = null;

            // Body is "{keyid=K&userName=U&json=&flag=}", and the only user field is userName.
            StringBuilder content = new StringBuilder();

            content.Append("{");
            //秘钥ID
            content.Append("keyid=" + this.CommunicationKeyId + "&");
            //联系用户名
            content.Append("userName=" + userName + "&");
            content.Append("json=&flag=");
            content.Append("}");

            if (verification == null)
            {
                verification = new string[] { "json", "userName" };
            }
            string keyFlag = this.GetSignFlag(verification, content.ToString());

            string requestURL = this.CommunicationUrl + "/AuthorizeMngr/MobileSenndCode" + "?flag=" + keyFlag;
            string result = ClientCXJsonAccess.GetBackJsonData(requestURL);
            //解密
            result = ClientCXJsonAccess.DecodingForString(result);

            //业务请求链接地址获取数据
            if (ClientCXJsonAccess.ToStrParam(result, "code") == "1102")
            {
                // True only on code "1102", and ReturnInfo is left alone in that case.
                return true;
            }

            //失败
            ReturnInfo = ClientCXJsonAccess.ToStrParam(result, "message");

            return false;

        }

        #endregion

        #region 初始化用户基本信息

        /// <summary>
        ///  该方法初始化用户的基本信息。包括标识号，试用期到期日期等。
        /// </summary>
        /// <param name="tokenID">标识号</param>
        /// <param name="dTime">注册时间</param>
        /// <returns>如初始化成功返回true,否则返回false</returns>
        public bool UserInfoInit(string tokenID, string dTime)
        {
            //注册时间
            DateTime registerTime2 = DateTime.Parse(dTime);

            // DateTime.Parse uses the current culture and throws FormatException for text it
            // cannot read, before any request is made.
            UserInfo userinfo = new UserInfo();
            // Times are stored as culture-formatted text. The expiry is the parsed registration
            // time plus 15 days, so a registration at 09:30 expires at 09:30 fifteen days later.
            userinfo.RegisterTime = registerTime2.ToString();
            //到期时间
            userinfo.OverdueTime = registerTime2.AddDays(15).ToString();
            // Version 0 is written for the account and for every specialty below; GetUseVersions
            // and GetSpecialtyVersions later read these values back.
            userinfo.Versions = 0;

            //添加专业版本信息
            List<SpecialtyInfo> list = new List<SpecialtyInfo>();
            // This overload seeds five specialties, 221, 222, 223, 224 and 226, all sharing the
            // account's registration and expiry text. The other two overloads seed only the first
            // three.
            list.Add(new SpecialtyInfo() { SpecialtyID = "221", SpecialtyName = "市政", RegisterTime = userinfo.RegisterTime, OverdueTime = userinfo.OverdueTime, Versions = 0 });
            list.Add(new SpecialtyInfo() { SpecialtyID = "222", SpecialtyName = "建筑", RegisterTime = userinfo.RegisterTime, OverdueTime = userinfo.OverdueTime, Versions = 0 });
            list.Add(new SpecialtyInfo() { SpecialtyID = "223", SpecialtyName = "电气", RegisterTime = userinfo.RegisterTime, OverdueTime = userinfo.OverdueTime, Versions = 0 });
            list.Add(new SpecialtyInfo() { SpecialtyID = "224", SpecialtyName = "给排水", RegisterTime = userinfo.RegisterTime, OverdueTime = userinfo.OverdueTime, Versions = 0 });
            list.Add(new SpecialtyInfo() { SpecialtyID = "226", SpecialtyName = "通讯", RegisterTime = userinfo.RegisterTime, OverdueTime = userinfo.OverdueTime, Versions = 0 });

            userinfo.SpecialtyList = list;

            //转换JSON
            string jsonUser = JsonHelper.DataContractJsonSerialize<UserInfo>(userinfo).Replace("\\", "");

            // Every backslash is removed from the serialized JSON, including escape characters the
            // serializer emits. The text is then encoded with EncodingForString and sent through
            // UseInfoWrite, whose result is returned unchanged.
            return UseInfoWrite(tokenID, ClientCXJsonAccess.EncodingForString(jsonUser));
        }

        /// <summary>
        /// 该方法初始化用户的基本信息。包括标识号，试用期到期日期等。
        /// 该方法与UserInfoInit(string tokenID, string dTime)不同之处在于增加了oTime参数（返回具体到期时间）
        /// </summary>
        /// <param name="tokenID">标识号</param>
        /// <param name="dTime">注册时间</param>
        /// <param name="oTime">返回到期时间</param>
        /// <returns>如初始化成功返回true,否则返回false</returns>
        public bool UserInfoInit(string tokenID, string dTime, out string oTime)
        {
            //注册时间
            DateTime registerTime2 = DateTime.Parse(dTime);
            //到期时间
            DateTime overdueTime = registerTime2.AddDays(15);

            // Same as the first overload, except that the expiry is kept as a DateTime for oTime
            // and only three specialties are written.
            UserInfo userinfo = new UserInfo();
            userinfo.RegisterTime = registerTime2.ToString();
            userinfo.OverdueTime = overdueTime.ToString();
            userinfo.Versions = 0;

            //添加专业版本信息
            List<SpecialtyInfo> list = new List<SpecialtyInfo>();
            list.Add(new SpecialtyInfo() { SpecialtyID = "221", SpecialtyName = "市政", RegisterTime = userinfo.RegisterTime, OverdueTime = userinfo.OverdueTime, Versions = 0 });
            list.Add(new SpecialtyInfo() { SpecialtyID = "222", SpecialtyName = "建筑", RegisterTime = userinfo.RegisterTime, OverdueTime = userinfo.OverdueTime, Versions = 0 });
            list.Add(new SpecialtyInfo() { SpecialtyID = "223", SpecialtyName = "电气", RegisterTime = userinfo.RegisterTime, OverdueTime = userinfo.OverdueTime, Versions = 0 });
            userinfo.SpecialtyList = list;

            //转换JSON
            string jsonUser = JsonHelper.DataContractJsonSerialize<UserInfo>(userinfo).Replace("\\", "");

            // oTime gets only the date part, in the current culture's short date format. It is
            // assigned before the write, so it is set even if UseInfoWrite returns false.
            oTime = overdueTime.ToShortDateString();

            return UseInfoWrite(tokenID, ClientCXJsonAccess.EncodingForString(jsonUser));
        }

        /// <summary>
        /// 该方法初始化用户的基本信息。包括标识号，试用期到期日期等。
        /// 该方法与UserInfoInit(string tokenID, string dTime)不同之处在于增加了userInfo参数（返回账户信息）
        /// </summary>
        /// <param name="tokenID">标识号</param>
        /// <param name="dTime">注册时间</param>
        /// <param name="userInfo">返回账户信息</param>
        /// <returns>如初始化成功返回true,否则返回false</returns>
        public bool UserInfoInit(string tokenID, string dTime, out UserInfo userInfo)
        {
            //注册时间
            DateTime registerTime2 = DateTime.Parse(dTime);

            // The out record is filled in place, so the caller gets the account with three
            // specialties whether or not the server write succeeds. A parse failure above throws
            // before the record is assigned.
            userInfo = new UserInfo();
            userInfo.RegisterTime = registerTime2.ToString();
            //到期时间
            userInfo.OverdueTime = registerTime2.AddDays(15).ToString();
            userInfo.Versions = 0;

            //添加专业版本信息
            List<SpecialtyInfo> list = new List<SpecialtyInfo>();
            list.Add(new SpecialtyInfo() { SpecialtyID = "221", SpecialtyName = "市政", RegisterTime = userInfo.RegisterTime, OverdueTime = userInfo.OverdueTime, Versions = 0 });
            list.Add(new SpecialtyInfo() { SpecialtyID = "222", SpecialtyName = "建筑", RegisterTime = userInfo.RegisterTime, OverdueTime = userInfo.OverdueTime, Versions = 0 });
            list.Add(new SpecialtyInfo() { SpecialtyID = "223", SpecialtyName = "电气", RegisterTime = userInfo.RegisterTime, OverdueTime = userInfo.OverdueTime, Versions = 0 });
            userInfo.SpecialtyList = list;

            //转换JSON
            string jsonUser = JsonHelper.DataContractJsonSerialize<UserInfo>(userInfo).Replace("\\", "");

            return UseInfoWrite(tokenID, ClientCXJsonAccess.EncodingForString(jsonUser));
        }
        #endregion



        #region 根据专业ID获取专业信息
        /// <summary>
        /// 根据专业ID获取专业信息
        /// </summary>
        /// <param name="id">专业ID</param>
        /// <returns>返回专业信息</returns>
        public SpecialtyInfo GetSpecialtyByID(string id)
        {

            // A local table only, with no request. It rebuilds the five known specialties on every
            // call, with today's short date as both registration and expiry.
            List<SpecialtyInfo> list = new List<SpecialtyInfo>();
            list.Add(new SpecialtyInfo() { SpecialtyID = "221", SpecialtyName = "市政", RegisterTime = DateTime.Now.ToShortDateString(), OverdueTime = DateTime.Now.ToShortDateString(), Versions = 0 });
            list.Add(new SpecialtyInfo() { SpecialtyID = "222", SpecialtyName = "建筑", RegisterTime = DateTime.Now.ToShortDateString(), OverdueTime = DateTime.Now.ToShortDateString(), Versions = 0 });
            list.Add(new SpecialtyInfo() { SpecialtyID = "223", SpecialtyName = "电气", RegisterTime = DateTime.Now.ToShortDateString(), OverdueTime = DateTime.Now.ToShortDateString(), Versions = 0 });
            list.Add(new SpecialtyInfo() { SpecialtyID = "224", SpecialtyName = "给排水", RegisterTime = DateTime.Now.ToShortDateString(), OverdueTime = DateTime.Now.ToShortDateString(), Versions = 0 });
            list.Add(new SpecialtyInfo() { SpecialtyID = "226", SpecialtyName = "通讯", RegisterTime = DateTime.Now.ToShortDateString(), OverdueTime = DateTime.Now.ToShortDateString(), Versions = 0 });

            // Matching is exact on the id string, so an id outside the table, such as "225", gives
            // null.
            return list.FirstOrDefault(u => u.SpecialtyID == id);
        }

        #endregion

        #region 获取试用版本值
        /// <summary>
        /// 本程序定期联网验证，该方法返回要使用的验证版本
        /// </summary>
        /// <param name="tokenID">标识号</param>
        /// <returns>返回要使用的验证版本</returns>
        public int GetUseVersions(string tokenID)
        {
            //存储返回值
            int userVersions = -1;

            //获取用户信息
            string userJson = GetUserInfo(tokenID);

            // -1 is returned unless the reply code is "1102", the message parses as a positive
            // integer, and the data decodes to a UserInfo.
            if (ClientCXJsonAccess.ToStrParam(userJson, "code") == "1102")
            {
                string message = ClientCXJsonAccess.ToStrParam(userJson, "message");

                string data = ClientCXJsonAccess.ToStrParam(userJson, "data");

                int numGet = 0;

                // A message that is not a number leaves numGet at 0, which skips the read and
                // keeps -1.
                int.TryParse(message, out numGet);

                try
                {
                    if (numGet > 0)
                    {
                        // The data field is itself encoded, so it is decoded a second time after
                        // GetUserInfo's own decoding and then deserialized. Any failure is
                        // swallowed, and the result stays -1.
                        userVersions = JsonHelper.DataContractJsonDeserialize<UserInfo>(ClientCXJsonAccess.DecodingForString(data)).Versions;
                    }
                }
                catch (Exception)
                {
                }
            }
            return userVersions;
        }

        #endregion

        #region 用户附属信息写入

        /// <summary>
        ///  写入用户附属信息
        /// </summary>
        /// <param name="tokenID">令牌</param>
        /// <param name="message">等待写入的信息</param>
        /// <returns>返回是否成功，其它信息在ReturnInfo</returns>
        public bool UseInfoWrite(string tokenID, string message)
        {
            // Body is "{keyid=K&tokenID=T&message=M&json=&flag=}", where M is the already encoded
            // payload from UserInfoInit. The signing list names json, tokenID and data.
            string[] verification = null;

            StringBuilder content = new StringBuilder();

            content.Append("{");
            //秘钥ID
            content.Append("keyid=" + this.CommunicationKeyId + "&");
            //标识号
            content.Append("tokenID=" + tokenID + "&");
            //等待写入
            content.Append("message=" + message + "&");
            content.Append("json=&flag=");
            content.Append("}");

            if (verification == null)
            {
                verification = new string[] { "json", "tokenID", "data" };
            }
            string keyFlag = this.GetSignFlag(verification, content.ToString());

            string requestURL = this.CommunicationUrl + "/UserInfoMngr/UseInfoWrite" + "?flag=" + keyFlag;
            string result = ClientCXJsonAccess.GetBackJsonData(requestURL);
            //解密
            result = ClientCXJsonAccess.DecodingForString(result);

            //业务请求链接地址获取数据
            if (ClientCXJsonAccess.ToStrParam(result, "code") == "1102")
            {
                // Success is code "1102"; otherwise ReturnInfo gets the message and false is
                // returned.
                return true;
            }

            //写入失败
            ReturnInfo = ClientCXJsonAccess.ToStrParam(result, "message");

            return false;
        }
        #endregion

        #region 用户在线验证
        /// <summary>
        /// 本程序定期联网验证，该方法验证用户是否在线
        /// </summary>
        /// <param name="tokenID">标识号</param>
        /// <returns>如验证成功返回true,否则返回false</returns>
        public bool UseOnLine(string tokenID)
        {
            //验证组合
            string[] verification = null;

            // Same token-only body as GetUserInfo, sent to the UseOnLine endpoint. Unlike
            // IsTokenValid, this method does not touch UseOnLineTimeout.
            StringBuilder content = new StringBuilder();

            content.Append("{");
            //秘钥ID
            content.Append("keyid=" + this.CommunicationKeyId + "&");
            //Token ID
            content.Append("tokenID=" + tokenID + "&");
            content.Append("json=&flag=");
            content.Append("}");

            if (verification == null)
            {
                verification = new string[] { "json", "tokenID" };
            }
            string keyFlag = this.GetSignFlag(verification, content.ToString());

            string requestURL = this.CommunicationUrl + "/UserInfoMngr/UseOnLine" + "?flag=" + keyFlag;
            string result = ClientCXJsonAccess.GetBackJsonData(requestURL);
            //解密
            result = ClientCXJsonAccess.DecodingForString(result);

            //业务请求链接地址获取数据
            if (ClientCXJsonAccess.ToStrParam(result, "code") == "1102")
            {

                return true;
            }

            //在线验证失败
            ReturnInfo = ClientCXJsonAccess.ToStrParam(result, "message"); ;

            return false;
        }
        #endregion

        #region 获取用户信息
        /// <summary>
        /// 该方法获取用户信息
        /// </summary>
        /// <param name="tokenID">标识号</param>
        /// <returns>返回解密后的用户信息</returns>
        public string GetUserInfo(string tokenID)
        {
            //验证组合
            string[] verification = null;

            // Token-only body, "{keyid=K&tokenID=T&json=&flag=}".
            StringBuilder content = new StringBuilder();

            content.Append("{");
            //秘钥ID
            content.Append("keyid=" + this.CommunicationKeyId + "&");
            //标识号
            content.Append("tokenID=" + tokenID + "&");
            content.Append("json=&flag=");
            content.Append("}");

            if (verification == null)
            {
                verification = new string[] { "json", "tokenID" };
            }
            string keyFlag = this.GetSignFlag(verification, content.ToString());


            string requestURL = this.CommunicationUrl + "/AuthorizeMngr/UserInfoGet?flag=" + keyFlag;

            // Returns the decoded reply without checking its code. Callers such as GetUseVersions,
            // SurplusNumberOfDays and GetSpecialtyList read code, message and data themselves.
            return ClientCXJsonAccess.DecodingForString(ClientCXJsonAccess.GetBackJsonData(requestURL));

        }

        #endregion

        #region 分享下载通讯接口

        /// <summary>
        /// 获取临时授权信息
        /// </summary>
        /// <param name="Token">用户信息标识</param>
        /// <returns>返回解密后的结果</returns>
        public string GetBackUserApplyInfo(string Token)
        {
            //验证组合
            string[] verification = null;

            // Same token-only body as GetUserInfo, sent to the SpaceMngr endpoint; the decoded
            // reply is returned unchecked.
            StringBuilder content = new StringBuilder();

            content.Append("{");
            //秘钥ID
            content.Append("keyid=" + this.CommunicationKeyId + "&");
            //Token
            content.Append("tokenID=" + Token + "&");
            content.Append("json=&flag=");
            content.Append("}");

            if (verification == null)
            {
                verification = new String[] { "json", "tokenID" };
            }
            string keyFlag = this.GetSignFlag(verification, content.ToString());
            //组合链接
            string requestURL = this.CommunicationUrl + "/SpaceMngr/GetBackUserApplyInfo?flag=" + keyFlag;

            return ClientCXJsonAccess.DecodingForString(ClientCXJsonAccess.GetBackJsonData(requestURL));
        }

        #endregion

        #region 用户退出
        /// <summary>
        /// 退出登录
        /// </summary>
        /// <param name="tokenID">标识号</param>
        /// <returns>返回执行结果PM：成功或失败（用户未开启试用期、无效令牌或未知错误）</returns>
        public string UserLoginOut(string tokenID)
        {
            //验证组合
            string[] verification = null;

            // Token-only body sent to the GetTrialInit endpoint; the decoded reply is returned as
            // text without interpretation.
            StringBuilder content = new StringBuilder();

            content.Append("{");
            //秘钥ID
            content.Append("keyid=" + this.CommunicationKeyId + "&");
            //Token
            content.Append("tokenID=" + tokenID + "&");
            content.Append("json=&flag=");
            content.Append("}");

            if (verification == null)
            {
                verification = new string[] { "json", "tokenID" };
            }
            string keyFlag = this.GetSignFlag(verification, content.ToString());

            string requestURL = this.CommunicationUrl + "/AppMngr/GetTrialInit?flag=" + keyFlag;

            // TokenID is cleared before the request is sent, so the local logout happens even if
            // the server call fails or throws.
            TokenID = String.Empty;

            string json = ClientCXJsonAccess.GetBackJsonData(requestURL);

            //返回执行结果
            return ClientCXJsonAccess.DecodingForString(json);
        }
        #endregion

        #region 判断是否过期

        /// <summary>
        /// 判断是否过期
        /// </summary>
        /// <param name="tokenID">标识号</param>
        /// <returns>true：过期 false:不过期</returns>
        public bool IsOverdue(string tokenID)
        {
            // True when the remaining-day count is zero or more. Every failure in
            // SurplusNumberOfDays yields -1, so an unreachable server or an unreadable record
            // makes this return false.
            return SurplusNumberOfDays(tokenID) >= 0;
        }
        #endregion

        #region 剩余时间天数
        /// <summary>
        /// 用户的有效期，过期之后不可使用
        /// </summary>
        /// <param name="tokenID">标识号</param>
        /// <returns>返回好多天失效</returns>
        public int SurplusNumberOfDays(string tokenID)
        {
            //返回值
            int day = -1;

            //用户信息
            string userStr = GetUserInfo(tokenID);

            // Makes two requests: GetUserInfo above and GetCurrentServerTime below. The data field
            // is still encoded here and is decoded inside the try.
            userStr = ClientCXJsonAccess.ToStrParam(userStr, "data");

            // The reply code is not checked; only a non-empty data field leads to the comparison.
            if (String.IsNullOrEmpty(userStr.Trim()) == false)
            {

                try
                {
                    userStr = ClientCXJsonAccess.DecodingForString(userStr);

                    UserInfo userInfoAdd = JsonHelper.DataContractJsonDeserialize<UserInfo>(userStr);

                    //当前时间
                    string currTime = GetCurrentServerTime();

                    if (String.IsNullOrEmpty(currTime) == false)
                    {
                        // The result is whatever DateTimeHelper.CompareToDatetimeByString returns
                        // for the stored expiry text against the server time. An empty server time
                        // leaves -1.
                        day = DateTimeHelper.CompareToDatetimeByString(userInfoAdd.OverdueTime, currTime);
                    }

                }
                catch (Exception ex)
                {
                    // Errors are logged, and the method still returns -1.
                    LogHelper.LogError(ex.Message);
                }
            }

            return day;
        }

        /// <summary>
        /// 用户的有效期，过期之后不可使用
        /// </summary>
        /// <param name="tokenID">标识号</param>
        /// <param name="currTime">当前在线时间</param>
        /// <returns>返回好多天失效</returns>
        public int SurplusNumberOfDays(string tokenID, string currTime)
        {
            //返回值
            int day = -1;

            //用户信息
            string userStr = GetUserInfo(tokenID);

            // Same as the overload above, but the caller supplies the current time, which saves
            // the server-time request. Errors here are swallowed without logging.
            userStr = ClientCXJsonAccess.ToStrParam(userStr, "data");

            if (String.IsNullOrEmpty(userStr.Trim()) == false)
            {
                try
                {
                    userStr = ClientCXJsonAccess.DecodingForString(userStr);

                    UserInfo userInfoAdd = JsonHelper.DataContractJsonDeserialize<UserInfo>(userStr);

                    if (String.IsNullOrEmpty(currTime) == false)
                    {
                        day = DateTimeHelper.CompareToDatetimeByString(userInfoAdd.OverdueTime, currTime);
                    }
                }
                catch (Exception)
                {

                }
            }

            return day;
        }
        #endregion

        #region 专业版本写入

        /// <summary>
        /// 获取专业版本列表
        /// </summary>
        /// <param name="tokenID">Token信息</param>
        /// <returns></returns>
        public List<SpecialtyInfo> GetSpecialtyList(string tokenID)
        {
            //返回信息
            List<SpecialtyInfo> list = null;

            //用户信息
            string userStr = GetUserInfo(tokenID);

            //获取状态
            if (ClientCXJsonAccess.ToStrParam(userStr, "code") == "1102")
            {
                //获取返回值
                string codePro =  ClientCXJsonAccess.ToStrParam(userStr, "message"); ;
                // Data is the encoded account record written by UserInfoInit.
                string data = ClientCXJsonAccess.ToStrParam(userStr, "data"); ;

                int num;
                //状态信息
                int.TryParse(codePro,out num);

                try
                {
                    if (String.IsNullOrEmpty(data) == false)
                    {
                        // Null is returned when the code is not "1102", the data is empty, or
                        // decoding or deserialization throws. Otherwise the list comes from the
                        // stored record, with three or five entries depending on which
                        // UserInfoInit overload wrote it.
                        list = JsonHelper.DataContractJsonDeserialize<UserInfo>(ClientCXJsonAccess.DecodingForString(data)).SpecialtyList;
                    }
                }
                catch (Exception)
                {

                }

            }
            return list;
        }

        #endregion

        #region 检车全部专业是否过期
        /// <summary>
        /// 判断全部专业是否过期回
        /// </summary>
        /// <param name="list">专业版本列表</param>
        /// <returns>true:过期 false：没有过期</returns>
        public bool IsAllSpecialtyOverdue(List<SpecialtyInfo> list)
        {
            bool flag = false;
            // The list must not be null, since Count is read directly. An empty list, or an empty
            // server time, returns false without further checks.
            if (list.Count > 0)
            {
                //当前时间
                string currTime = GetCurrentServerTime();

                if (String.IsNullOrEmpty(currTime) == false)
                {
                    foreach (SpecialtyInfo item in list)
                    {
                        // Stops at the first specialty whose comparison is zero or more, so one
                        // such entry makes the whole result true.
                        if (DateTimeHelper.CompareToDatetimeByString(item.OverdueTime, currTime) >= 0)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
            }

            return flag;
        }
        #endregion

        #region 检车专业是否过期
        /// <summary>
        ///  判断某一专业是否过期回
        /// </summary>
        /// <param name="info">专业版本信息</param>
        /// <returns>true:过期 false：没有过期</returns>
        public bool IsSpecialtyOverdue(SpecialtyInfo info)
        {
            // A null info, or an empty server time, gives false. Otherwise each call makes one
            // server-time request.
            if (info != null)
            {
                //当前时间
                string currTime = GetCurrentServerTime();

                if (String.IsNullOrEmpty(currTime) == false)
                {
                    return DateTimeHelper.CompareToDatetimeByString(info.OverdueTime, currTime) >= 0;
                }
            }

            return false;
        }

        /// <summary>
        ///  判断某一专业是否过期回
        /// </summary>
        /// <param name="specialtyID">专业版本信息</param>
        /// <param name="list">专业信息列表</param>
        /// <returns>true:过期 false：没有过期</returns>
        public bool IsSpecialtyOverdue(string specialtyID, List<SpecialtyInfo> list)
        {
            // FirstOrDefault runs before the Count check, so a null list throws here.
            SpecialtyInfo info = list.FirstOrDefault(u => u.SpecialtyID == specialtyID);

            if (list.Count > 0 && info != null)
            {
                //当前时间
                string currTime = GetCurrentServerTime();
                if (String.IsNullOrEmpty(currTime) == false)
                {
                    return DateTimeHelper.CompareToDatetimeByString(info.OverdueTime, currTime) >= 0;
                }
            }

            return false;
        }
        #endregion

        #region 根据专业ID获取版本类型

        /// <summary>
        /// 根据专业ID获取版本类型
        /// </summary>
        /// <param name="specialtyID">专业ID</param>
        /// <param name="list">专业信息列表</param>
        /// <returns></returns>
        public int GetSpecialtyVersions(string specialtyID, List<SpecialtyInfo> list)
        {
            // -1 means the id was not found or the list was empty; a null list throws in
            // FirstOrDefault.
            int versions = -1;
            //获取专业信息
            SpecialtyInfo info = list.FirstOrDefault(u => u.SpecialtyID == specialtyID);

            if (list.Count > 0 && info != null)
            {
                //获取版本类型
                versions = info.Versions;
            }

            return versions;
        }
        #endregion

        #region 获取当前时间
        /// <summary>
        /// 获取当前时间
        /// </summary>
        /// <returns>返回服务器所在的日期</returns>
        public string GetCurrentServerTime()
        {
            //验证组合
            string[] verification = null;

            //请求标示
            StringBuilder content = new StringBuilder();

            // Body "{keyid=K&json=&flag=}" is sent to GetBlackCurrentTime, and the server time
            // comes back in the message field.
            content.Append("{");
            //秘钥ID
            content.Append("keyid=" + this.CommunicationKeyId + "&");
            content.Append("json=&flag=");
            content.Append("}");

            if (verification == null)
            {
                verification = new string[] { "json" };
            }
            string keyFlag = this.GetSignFlag(verification, content.ToString());

            string requestURL = this.CommunicationUrl + "/AppMngr/GetBlackCurrentTime?flag=" + keyFlag;
            string jsonUser = ClientCXJsonAccess.DecodingForString(ClientCXJsonAccess.GetBackJsonData(requestURL));

            // Code "1105" maps to an empty string, which every caller in this class treats as an
            // unknown time. Any other code returns the message field.
            return ClientCXJsonAccess.ToStrParam(jsonUser, "code") == "1105" ? "" : ClientCXJsonAccess.ToStrParam(jsonUser, "message");
        }
        #endregion

        #region 检测Token是否有效
        /// <summary>
        /// 检测Token是否有效
        /// </summary>
        ///<param name="令牌">令牌</param>
        /// <returns>true:有效 false:无效</returns>
        public bool IsTokenValid(string 令牌)
        {
            //验证Token是否有效
            //验证组合
            string[] verification = null;

            // Token-only body, but sent to a fixed host instead of CommunicationUrl, so the loaded
            // address is not used.
            StringBuilder content = new StringBuilder();
            content.Append("{");
            //秘钥ID
            content.Append("keyid=" + this.CommunicationKeyId + "&");
            //Token ID
            content.Append("tokenID=" + 令牌 + "&");
            content.Append("json=&flag=");
            content.Append("}");
            if (verification == null)
            {
                verification = new string[] { "json", "tokenID" };
            }
            string keyFlag = this.GetSignFlag(verification, content.ToString());
            string requestURL = "http://api.example/AppMngr/ExUse?flag=" + keyFlag;
            // The reply drives UseOnLineTimeout, which counts consecutive unanswered or
            // unrecognized checks. The parameterless constructor sets it to 0.
            string json = ClientCXJsonAccess.DecodingForString(ClientCXJsonAccess.GetBackJsonData(requestURL));

            int useTimeout;

            //无返回，记录一次超时
            if (String.IsNullOrEmpty(json))
            {
                // An empty reply counts as a timeout yet still reports the token as valid. For
                // example, three empty replies in a row raise the counter from 0 to 3, equal to
                // MaxUseOnLineTimeout.
                useTimeout = UseOnLineTimeout;
                UseOnLineTimeout = useTimeout + 1;

                return true;
            }

            if (ClientCXJsonAccess.ToStrParam(json, "code") == "1102")
            {
                // A definite answer, code "1102" for valid or "1105" for invalid, resets the
                // counter to 0.
                UseOnLineTimeout = 0;

                return true;
            }

            if (ClientCXJsonAccess.ToStrParam(json, "code") == "1105")
            {
                UseOnLineTimeout = 0;

                // "1105" is the only answer that reports the token as invalid.
                return false;
            }

            // Any other code is treated like a missing reply: it is counted and the token is
            // accepted.
            useTimeout = UseOnLineTimeout;

            UseOnLineTimeout = useTimeout + 1;

            return true;
        }
        #endregion

        #region 在线验证超时

        /// <summary>
        /// 在线验证超时次数
        /// </summary>
        private int _UseOnLineTimeout;

        /// <summary>
        /// The public setter lets callers reset the count. Inside the class it changes only in the
        /// parameterless constructor and in IsTokenValid.
        /// </summary>
        public int UseOnLineTimeout
        {
            get { return _UseOnLineTimeout; }
            set { _UseOnLineTimeout = value; }
        }

        /// <summary>
        /// 最大在线验证超时次数
        /// </summary>
        public int MaxUseOnLineTimeout
        {
            // A fixed limit of 3 consecutive unanswered token checks.
            get { return 3; }
        }

        #endregion

        #region 访问用户信息系统
        /// <summary>
        /// 访问用户信息系统，用来查阅充值记录
        /// 初始化用户信息Web中心地址
        /// </summary>
        /// <param name="tokenId">Token标示符</param>
        public void GotoUserInfoWeb(String tokenId)
        {
            //验证组合
            string[] verification = null;

            // Signs a token-only body like the other calls, then hands the resulting address to
            // the shell instead of requesting it.
            StringBuilder content = new StringBuilder();

            content.Append("{");
            //秘钥ID
            content.Append("keyid=" + this.CommunicationKeyId + "&");
            //Token ID
            content.Append("tokenID=" + tokenId + "&");
            content.Append("json=&flag=");
            content.Append("}");

            if (verification == null)
            {
                verification = new string[] { "json", "tokenID" };
            }
            string keyFlag = this.GetSignFlag(verification, content.ToString());

            // Uses the fixed host, not CommunicationUrl.
            string requestURL = "http://api.example/UserInfoMngr/Index?flag=" + keyFlag;

            // Process.Start with an address opens it in the system's default handler. Failures
            // propagate to the caller, since nothing is caught here.
            Process.Start(requestURL);
        }
        #endregion

        #region 判断是否联网

        /// <summary>
        /// 判断是否联网
        /// </summary>
        /// <returns>true:联网，false：断网</returns>
        public bool IsNetworking()
        {
            //是否联网
            try
            {
                //验证组合
                string[] verification = null;

                // Sends the same server-time request as GetCurrentServerTime but only checks that
                // the decoded reply is non-empty. Any code, including "1105", counts as connected.
                StringBuilder content = new StringBuilder();
                content.Append("{");
                //秘钥ID
                content.Append("keyid=" + this.CommunicationKeyId + "&");
                content.Append("json=&flag=");
                content.Append("}");
                if (verification == null)
                {
                    verification = new string[] { "json" };
                }
                string keyFlag = this.GetSignFlag(verification, content.ToString());
                string requestURL = this.CommunicationUrl + "/AppMngr/GetBlackCurrentTime?flag=" + keyFlag;
                string json = ClientCXJsonAccess.DecodingForString(ClientCXJsonAccess.GetBackJsonData(requestURL));
                return String.IsNullOrEmpty(json) == false;
            }
            catch (Exception ex)
            {
                // Exceptions from signing, the request or decoding show a message box with the
                // error text, and the method then returns false.
                MessageBox.Show("错误提示:" + ex.Message);
            }

            return false;
        }

        #endregion

        #region 签名认证

        /// <summary>
        /// 签名认证Get请求API接口
        /// </summary>
        /// <param name="verification">参与签名的参数名</param>
        /// <param name="content">请求内容</param>
        /// <returns>签名后编码的请求内容</returns>
        private string GetSignFlag(string[] verification, string content)
        {
            // The signature is computed from the listed field names, the body text and the
            // communication key; the key itself never enters the body.
            string keyFlag = ClientCXJsonAccess.GetBackSign(verification, content.ToString(), _CommunicationKey);
            // The "&flag=" marker is replaced by that signature, so "{keyid=K&json=&flag=}"
            // becomes "{keyid=K&json=S}" for signature S. The whole text is then encoded with
            // EncodingForString to become the flag query value.
            keyFlag = ClientCXJsonAccess.EncodingForString(content.ToString().Replace("&flag=", keyFlag));
            // Returns the encoded body, which callers append after "?flag=" without further
            // escaping.
            return keyFlag;
        }

        #endregion
    }
}
