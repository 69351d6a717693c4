/*
 * The factory returns a one-element static array holding the plugin, and that plugin builds a
 * fresh ClHzFrm control on demand under a fixed name.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using System.Windows.Forms;


namespace 材料汇总扩展
{
    /// <summary>
    /// 需要扩展项目内的插件方式：①编写插件代码,②编译生成dll文件到Plugin下，放在Plugin下的插件默认为项目内插件
    /// </summary>
    public class 项目内插件 : IExpansionFactory<IClhzViewExpansion>
    {
        /// 提供扩展实例 ///
        private static readonly IClhzViewExpansion[] _instance = {
             new 材料汇总扩展插件()
        };

        /// 提供扩展实例 ///
        public IClhzViewExpansion[] GetExpansionInstances()
        {
            // Every call returns the same array object, so all callers share it and its single
            // plugin instance.
            return _instance;
        }
    }

    /// <summary>
    /// 需要扩展的插件模板
    /// </summary>
    public class 材料汇总扩展插件 : ClhzViewExpansion
    {
        /// <summary>
        /// 生成该控件
        /// </summary>
        public override Control GenerateControl()
        {

            // A new control is created on each call; nothing is cached.
            return new ClHzFrm();
        }

        /// <summary>
        /// 界面控件名字
        /// </summary>
        public override string GetName()
        {
            // The name is constant.
            return "临时";
        }
    }
}
