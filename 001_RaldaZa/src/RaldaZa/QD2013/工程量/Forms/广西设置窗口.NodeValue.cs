/*
 * Clears one pair of fields on a tree node's XmItem, chosen by the window caption, then hands the
 * item to SetFzXx.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.UIControl;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using RaldaZa.Framework;
                                
namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class 广西设置窗口 : Form
    {
        private void SetNodeValue(TreeListNode node)
        {
            XmItem xmItem = null;
            // Nodes holding any other data are left alone, and SetFzXx is not called for them.
            if (node.DataAs<XmItem>() != null)
            {
                xmItem = node.DataAs<XmItem>();
                // Caption "YT" clears the Bs pair; any other caption clears the Ys pair.
                if (this.Text == "YT")
                {
                    xmItem.TemporaryBsXx = null;
                    xmItem.BsXx = null;
                }
                else
                {
                    xmItem.TemporaryYsXx = null;
                    xmItem.YsXx = null;
                }
                // Called after clearing, so it sees the chosen pair already null.
                SetFzXx(xmItem);
            }

            return;

        }
    }
}
