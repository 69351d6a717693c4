using System.ComponentModel;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// this is an Enum  for the Built-In Categories which parameter are barked.
    /// </summary>
    public enum BuiltInCategory
    {
        /// <summary>
        /// OST_None is zero with an empty description, so it is the default value.
        /// </summary>
        [Description("")]
        OST_None = 0,
        // result: 该参数属性是否属于预算书模板
        [Description("目录")]
        OST_GcCategory = 1000001,
        // result:该参数属性是否属于项目文件模板（决算）
        [Description("项目")]
        OST_XmElement = 1000002,
        // result:该参数属性是否属于消耗量模板（概算指标）
        [Description("含量")]
        OST_HLElement = 1000003,
    };
}
