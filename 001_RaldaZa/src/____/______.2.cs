/*
 * Plugs a 其他项目窗体 control into a QtFyViewExpansion host under the name 其他项目, registering the
 * plugin's language resources when it is constructed.
 */
using RaldaZa.QD2013;
using System.Windows.Forms;

namespace 其他项目
{
    /// <summary>
    /// 其他项目插件
    /// </summary>
    public class 其他项目插件 : QtFyViewExpansion
    {
        public override Control GenerateControl()
        {
            return new 其他项目窗体();
        }
        public override string GetName()
        {
            return "其他项目";
        }

        public 其他项目插件()
        {
            Languages.AddPluginRes(this);
        }
    }
}
