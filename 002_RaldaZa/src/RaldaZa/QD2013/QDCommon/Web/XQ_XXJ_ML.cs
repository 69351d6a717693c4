/*
 * Tree node: children holds nodes of the same type, so one object can carry a whole subtree, and
 * parentId is a plain string beside it.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.Common;
using System.Runtime.Serialization.Json;

namespace RaldaZa.QD2013.QDCommon.Web
{
    /// <summary>
    /// 陕西省目录实体类
    /// </summary>
    public class XQ_XXJ_ML
    {
        public string id { get; set; }
        public string parentId { get; set; }
        public string mc { get; set; }
        public int index { get; set; }
        /// <summary>
        /// There is no initializer, so children is null unless something assigns a list; code
        /// walking the tree must check for null.
        /// </summary>
        public List<XQ_XXJ_ML> children { get; set; }
    }
}
