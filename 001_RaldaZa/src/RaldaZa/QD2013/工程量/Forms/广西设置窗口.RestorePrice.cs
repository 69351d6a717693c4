/*
 * Copies the temporary value of the item focused in tlPlus onto items in tlMain, or clears those
 * values. btnHy_Click picks the target field by the window caption; 标记清除 resets both fields on
 * every item.
 */
using System;
using System.Windows.Forms;

using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Helper;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.UIControl;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class 广西设置窗口 : Form
    {
        /// <summary>
        /// 还原报价
        /// </summary>
        private void btnHy_Click(object sender, EventArgs e)
        {
            XmItem itemP = tlPlus.FocusedNode?.Tag as XmItem;
            tlMain.ForEachNode(p =>
            {
                XmItem item = p.DataAs<XmItem>();
                // Nodes without an XmItem, and items for which IsDex is false, are skipped.
                if (item == null || !item.IsDex())
                {
                    return;
                }
                // Under this caption the value goes to TemporaryBsXx; any other caption writes
                // TemporaryYsXx instead.
                if (Text == "预算定额计价")
                {
                    item.TemporaryBsXx = itemP.TemporaryBsXx;
                    return;
                }
                // An empty TemporaryBsXx is written as null rather than copied as it is.
                if (itemP.TemporaryBsXx.IsNotNullOrEmpty())
                {
                    item.TemporaryYsXx = itemP.TemporaryBsXx;
                }
                else
                {
                    item.TemporaryYsXx = null;
                }
            });
        }

        /// <summary>
        /// 标记清除  还原报价
        /// </summary>
        private void 标记清除()
        {
            tlMain.ForEachNode(p =>
                {
                    XmItem item = p.DataAs<XmItem>();
                    if (item == null)
                    {
                        return;
                    }

                    // Unlike btnHy_Click, this clears every item, not only those for which IsDex
                    // holds.
                    item.TemporaryBsXx = null;
                    item.TemporaryYsXx = null;
                });
        }
    }
}
