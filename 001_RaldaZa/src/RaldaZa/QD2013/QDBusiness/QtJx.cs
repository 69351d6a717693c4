/*
 * Decides whether a code is excluded by testing it against match lists, one built from
 * ExcludeBhBmFw for codes and one from ExcludeJXBH for organizations. Each list is built by
 * BmCodeMatchFactory on first use and then cached, so later changes to either property are not
 * picked up once its list exists.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
namespace RaldaZa.QD2013.QDBusiness
{
    public class QtJx
    {
        /// <summary>
        /// 取费程序中工程类别的排除编码，该编码及子节点，取费行，都不应用当前取费行以下的取费模板
        /// </summary>
        public string ExcludeBhBmFw { get; set; }

        /// <summary>
        /// 不适用的组织机构
        /// </summary>
        public string ExcludeJXBH { get; set; }

        public bool IsExCludeMatch(string rationBhBm)
        {
            // A null or empty code never counts as excluded.
            if (String.IsNullOrEmpty(rationBhBm)) return false;
            // Built only while still null and the range string is non-empty, so an empty range
            // leaves it null and every call returns false.
            if (this._BmCodeMatchList == null && !String.IsNullOrEmpty(ExcludeBhBmFw))
                this._BmCodeMatchList = BmCodeMatchFactory.Generate(ExcludeBhBmFw);

            // True when any item in the list matches, since Find returns null when none does.
            if (this._BmCodeMatchList == null) return false; else
                return this._BmCodeMatchList.Find(p => p.IsMatch(rationBhBm)) != null;
        }

        public bool IsJxExCludeMatch(string jxbh)
        {
            if (String.IsNullOrEmpty(jxbh)) return false;

            // Same lazy build as the code check, but from ExcludeJXBH into its own separate cache.
            if (this._jxBmCodeMatchList == null && !String.IsNullOrEmpty(this.ExcludeJXBH))
                this._jxBmCodeMatchList = BmCodeMatchFactory.Generate(ExcludeJXBH);

            if (this._jxBmCodeMatchList == null) return false; else
                return this._jxBmCodeMatchList.Find(p => p.IsMatch(jxbh)) != null;
        }

        /// <summary>
        /// 不适用编码的正则式，为了处理效率，使用前必须把该值转换为正则匹配对象列表，该操作用_BmCodeMatchList判断，为null则初始
        /// </summary>
        private List<BmCodeMatchBaseItem> _BmCodeMatchList = null;

        /// <summary>
        /// 组织机构匹配对象
        /// </summary>
        private List<BmCodeMatchBaseItem> _jxBmCodeMatchList = null;
    }
}
