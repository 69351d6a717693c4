/*
 * Declares the base class for the fixed-price measure fee forms; its constructor passes itself to
 * the inherited Init.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;

namespace 总价措施费扩展.共享
{
    /// <summary>
    /// 所有总价措施费窗体的基类
    /// </summary>
    public class BaseZjCsFyExpansionView : BaseExpansionView
    {
        public BaseZjCsFyExpansionView()
        {
            this.Init(this);
        }
    }
}
