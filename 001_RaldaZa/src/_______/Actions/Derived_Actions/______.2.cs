/*
 * Declares a class with only an empty constructor, so it holds no state or behaviour.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;

namespace 专业工程暂估价.Actions.Derived_Actions
{
    public class 增加默认项目
    {
        public 增加默认项目()
        {

        }
    }
}
