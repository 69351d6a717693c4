/*
 * Holds the signed-in user's state in static properties shared by the whole process, and clears
 * that state on logout. Logout resets the login flag, account name and token in memory, then
 * rewrites the saved account file so automatic login is off at the next start. The file is left
 * untouched when it is missing, empty or does not deserialize to a user.
 */
using System;
using System.Text;
using System.IO;
using RaldaZa.Framework.Core.CXAPI;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Core.Helper;

namespace RaldaZa.QD2013.QDCommon
{
    public static class UserInfo
    {
        #region 全局变量

        /// <summary>
        /// 是否离线模式运行，true为离线模式，false为在线模式
        /// </summary>
        public static bool IsOffLine { get; set; }

        private static string _tokenID;
        /// <summary>
        /// 获取或设置系统临时密钥，由联网账户登录后返回
        /// </summary>
        public static string TokenID
        {
            get { return _tokenID; }
            set { _tokenID = value; }
        }

        private static string _name;
        /// <summary>
        /// 获取或设置用户登录账户名
        /// </summary>
        public static string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private static string _trueName;
        /// <summary>
        /// 获取或设置用户真实姓名
        /// </summary>
        public static string TrueName
        {
            get { return _trueName; }
            set { _trueName = value; }
        }

        private static DateTime _loginTime;
        /// <summary>
        /// 获取或设置用户登录时间
        /// </summary>
        public static DateTime LoginTime
        {
            get { return _loginTime; }
            set { _loginTime = value; }
        }

        private static bool _isLogin;
        /// <summary>
        /// 获取用户是否已登录，true为已登录，false为游客
        /// </summary>
        public static bool IsLogin
        {
            get { return _isLogin; }
            set { _isLogin = value; }
        }

        private static string pwd;
        /// <summary>
        /// 本地保存的与联网系统同步的登录密码
        /// </summary>
        public static string Pwd
        {
            get { return pwd; }
            set { pwd = value; }
        }

        private static bool mIsMulti;
        /// <summary>
        /// 是否为多级次系统
        /// </summary>
        public static bool IsMultiMode
        {
            get { return mIsMulti; }
            set { mIsMulti = value; }
        }

        private static bool mIsStudyVerion;
        /// <summary>
        /// 是否为学习版
        /// </summary>
        public static bool IsStudyVersion
        {
            get { return mIsStudyVerion; }
            set { mIsStudyVerion = value; }
        }


        #endregion

        /// <summary>
        /// 清除用户登录信息
        /// </summary>
        public static void Logout()
        {
            // Only the login flag, name and token are reset; TrueName, LoginTime, Pwd and the mode
            // flags keep their current values.
            IsLogin = false;
            Name = null;
            TokenID = null;

            string text = string.Empty;
            string accountFile = QdPath.GetAccountFilePath();

            if (File.Exists(accountFile) == true)
            {
                text = File.ReadAllText(accountFile, Encoding.Default);
            }

            // When the account file is absent or empty, text stays empty, so nothing is decrypted
            // or written back.
            if (!string.IsNullOrEmpty(text) == true)
            {
                // The file holds DES-encrypted JSON, so it is decrypted before deserializing and
                // encrypted again before saving, which keeps the stored format unchanged.
                text = CryptUtils.DesDecrypt(text);
                UserLogin user = JsonHelper.DataContractJsonDeserialize<UserLogin>(text);
                if (user != null)
                {
                    // Zero turns automatic login off; every other saved field is written back as
                    // it was read.
                    user.IsAutoLogin = 0;
                    // Every occurrence of this namespace prefix is removed from the serialized
                    // text before it is encrypted and stored.
                    text = JsonHelper.DataContractJsonSerialize<UserLogin>(user).Replace("RaldaZa.Framework.WinForm.CXAPI.", "");

                    File.WriteAllText(accountFile, CryptUtils.DesEncrypt(text));
                }
            }
        }
    }
}
