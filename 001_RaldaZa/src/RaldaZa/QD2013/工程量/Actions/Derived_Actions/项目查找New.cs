/*
 * Opens the find window for the bill form's current item list type and sends the user's pick back
 * so that item gets focus in the form. PerformAction gets the window from 查找窗体.GetInstance, using
 * the workspace and XmListType as keys. It points the window's ToFind callback at OnFind and shows
 * it as a modeless window owned by View. OnFind passes the chosen XmItem to GoTofocus on View.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.右键菜单窗体;
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.项目查找")]
    public class 项目查找New : NewFbfxViewAction
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public 项目查找New(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            XmListType xmListType = GetXmListType(View);
            查找窗体 form = (查找窗体)GetFindForm(workspace, xmListType);
            // ToFind is set again on every call, so a window that is already open reports finds to
            // this action's View.
            form.ToFind = new Action<XmItem>(OnFind);
            form.TopLevel = true;
            // A window that is already visible is only activated, so it is not shown a second
            // time.
            if (form.Visible)
            {
                form.Activate();
            }
            else
            {
                form.Show(View);
            }
            // Finding changes no data, so no history memento is returned.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFind(XmItem a)
        {
            LocateItem(View, a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static XmListType GetXmListType(object a)
        {
            return ((RaldaZa.QD2013.BillQuantity.BillQuantityForm)a).XmListType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFindForm(object a, XmListType xmListType)
        {
            return 查找窗体.GetInstance((IDocumentWorkspace)a, xmListType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LocateItem(object a, object b)
        {
            ((RaldaZa.QD2013.BillQuantity.BillQuantityForm)a).GoTofocus((XmItem)b);
        }
    }
}
