/*
 * Plain data class holding a name, an id and a boolean isMember flag, with no logic of its own.
 */
using RaldaZa.QD2013.Common;
using System.Runtime.Serialization.Json;

namespace RaldaZa.QD2013.QDCommon.Web
{
    /// <summary>
    /// 陕西省详请实体类
    /// </summary>
    public partial class XQ_XXJ
    {
        public string name { get; set; }
        public string id { get; set; }
        public bool isMember { get; set; }
    }
}
