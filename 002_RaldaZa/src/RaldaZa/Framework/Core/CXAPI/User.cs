/*
 * Holds a user's account data in two plain classes: UserInfo carries registration and expiry
 * times, a Versions number and a list of SpecialtyInfo entries, and each entry repeats those time
 * and Versions fields for one specialty. Every property just reads or writes its backing field,
 * with no checks, parsing or defaults.
 */
using System.Collections.Generic;

namespace RaldaZa.Framework.Core.CXAPI
{
    #region 用户信息
    /// <summary>
    ///用户信息
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// Times are kept as raw strings that nothing here parses or compares, so their format
        /// depends on whatever code fills them.
        /// </summary>
        private string registerTime;
        /// <summary>
        /// 注册时间
        /// </summary>
        public string RegisterTime
        {
            get { return registerTime; }
            set { registerTime = value; }
        }

        private string overdueTime;
        /// <summary>
        /// 过期时间
        /// </summary>
        public string OverdueTime
        {
            get { return overdueTime; }
            set { overdueTime = value; }
        }

        /// <summary>
        /// 授权信息
        /// </summary>
        private int versions;
        public int Versions
        {
            get { return versions; }
            set { versions = value; }
        }

        /// <summary>
        /// 专业列表
        /// </summary>
        private List<SpecialtyInfo> specialtyList;
        /// <summary>
        /// The list is null until it is assigned, so callers must set it before adding entries or
        /// iterating over it.
        /// </summary>
        public List<SpecialtyInfo> SpecialtyList
        {
            get { return specialtyList; }
            set { specialtyList = value; }
        }
    }

    /// <summary>
    /// 专业信息
    /// </summary>
    public class SpecialtyInfo
    {
        private string specialtyID;
		/// <summary>
        /// 专业ID
        /// </summary>
		public string SpecialtyID
        {
			get { return specialtyID; }
			set { specialtyID = value; }
		}

        private string specialtyName;
        /// <summary>
        /// 专业名称
        /// </summary>
        public string SpecialtyName
        {
            get { return specialtyName; }
            set { specialtyName = value; }
        }

        /// <summary>
        /// A specialty's times are separate from UserInfo's, and nothing here keeps the two in
        /// step.
        /// </summary>
        private string registerTime;
        /// <summary>
        /// 注册时间
        /// </summary>
        public string RegisterTime
        {
            get { return registerTime; }
            set { registerTime = value; }
        }

        private string overdueTime;
        /// <summary>
        /// 过期时间
        /// </summary>
        public string OverdueTime
        {
            get { return overdueTime; }
            set { overdueTime = value; }
        }

        /// <summary>
        /// This is a plain int with no range check, so any value is stored as given.
        /// </summary>
        private int versions;
        /// <summary>
        /// 单机版、网络版、保障版
        /// </summary>
        public int Versions
        {
            get { return versions; }
            set { versions = value; }
        }
    }
    #endregion
}
