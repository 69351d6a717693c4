/*
 * Decides whether an AccuracyRule is shown by matching its Name to the text of the selected
 * tcl_工程信息 tab.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraGrid.Views.Grid;

namespace RaldaZa.QD2013.WorkSpace.输入设置
{
    public partial class 工程属性窗体_YN : Form
    {
        private bool ShouldShow(AccuracyRule m)
        {
            // String == compares exactly, with case sensitivity and no trimming, so a rule named
            // "Tab" won't match a "tab" caption.
            return m.Name == this.tcl_工程信息.SelectedTab.Text;
        }
    }
}
