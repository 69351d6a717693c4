/*
 * Holds a resource's protection settings as type, hash code, salt and origin fields, and
 * round-trips them through a semicolon-separated string. GetInfo writes the fields in the order
 * the string constructor reads them. SetPwd fills them, and CheckPwd tests a password against
 * them. An empty RcCode means no password, so GetInfo returns "" and CheckPwd accepts any input.
 */
using System;
using RaldaZa.Framework.Core.Helper;
using RaldaZa.Framework.Extension;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// 资源加密信息
    /// </summary>
    [Serializable]
    public partial class RcCryptInfo : IRcCryptInfo
    {
        /// <summary>
        /// 获取资源代码
        /// </summary>
        public string RcCode { get; set; }

        /// <summary>
        /// 获取资源来源单位
        /// </summary>
        public string RcOrg { get; set; }

        /// <summary>
        /// 获取资源加密类型
        /// </summary>
        public int RcType { get; set; }

        /// <summary>
        /// 获取或设置资源加密的时候，所使用的盐值（随机值）
        /// </summary>
        public string RcSalt { get; set; }

        /// <summary>
        /// 构造
        /// </summary>
        public RcCryptInfo()
        {
            this.Init();
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="info"></param>
        public RcCryptInfo(string info)
        {
            this.Init();
            // The string must split into exactly four parts in the order type;code;salt;org, for
            // example "1;abc;s;o"; any other count leaves the defaults from Init in place.
            string[] by = info.Split(';');
            if (by.Length != 4)
            {
                return;
            }

            this.RcType = by[0].ToInt();
            this.RcCode = by[1];
            this.RcSalt = by[2];
            this.RcOrg = by[3];
        }

        private void Init()
        {
            this.RcType = 0;
            this.RcCode = "";
            this.RcSalt = "";
            this.RcOrg = "";
        }

        /// <summary>
        /// 验证是否有密码
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(this.RcCode);
        }

        /// <summary>
        /// 获取组合信息
        /// </summary>
        /// <returns></returns>
        public string GetInfo()
        {
            if (!this.IsEmpty())
            {
                return string.Format("{0};{1};{2};{3}",
                    this.RcType, this.RcCode, this.RcSalt, this.RcOrg);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 检查口令
        /// </summary>
        /// <returns></returns>
        public bool CheckPwd(string pwd)
        {
            // Starts as true only when no code is stored, so a non-empty code with a type other
            // than 1 always fails the check.
            bool result = string.IsNullOrEmpty(this.RcCode);
            if (this.RcType == 1)
            {
                if (string.IsNullOrEmpty(this.RcCode))
                {
                    result = true;
                }
                else
                {
                    // Hashes the candidate with the stored salt appended, the same way SetPwd
                    // built RcCode, and compares the two strings exactly.
                    result = CryptUtils.SHA256(pwd + this.RcSalt) == this.RcCode;
                }
            }

            return result;
        }

        /// <summary>
        /// 设置口令
        /// </summary>
        /// <param name="pwd"></param>
        /// <param name="type"></param>
        public void SetPwd(string pwd, int type)
        {
            // An empty password clears every field back to the unprotected state; a non-empty
            // password with a type other than 1 leaves all fields unchanged.
            if (string.IsNullOrEmpty(pwd))
            {
                RcOrg = "";
                RcCode = "";
                RcSalt = "";
                this.RcType = 0;
            }
            else if (type == 1)
            {
                // RcOrg keeps an AES-encrypted copy of the password under a fixed key, while a
                // fresh GUID salt makes RcCode differ each time the same password is set.
                this.RcOrg = CryptUtils.AES_Encrypt(pwd, "51eF6caQ");
                RcSalt = Guid.NewGuid().ToString();
                this.RcCode = CryptUtils.SHA256(pwd + RcSalt);
                this.RcType = type;
            }
        }
    }
}
