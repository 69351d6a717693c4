/*
 * Extends QtFyViewExpansion by overriding two members that supply a control and a fixed display
 * name.
 */
using RaldaZa.QD2013;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;

namespace 材料_工程设备_暂估价
{
    public class 材料_工程设备_暂估价插件 : RaldaZa.QD2013.QtFyViewExpansion
    {
        public override Control GenerateControl()
        {
            // Each call builds a new form instance rather than reusing one.
            return new 材料_工程设备_暂估价窗体();
        }


        public override string GetName()
        {
            return "材料、工程设备暂估价";
        }
    }
}
