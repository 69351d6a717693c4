/*
 * Provides an abstract base for actions bound to a view of type T, passed in through the
 * constructor. CheckView requires both the view and its FyTable. GetMaxNumber proposes the next
 * number from the root nodes of the view's operating tree list.
 */
using 计日工;
using RaldaZa.Framework;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;

namespace 签证及索赔计价表.Actions
{
    public abstract class DlfViewAction<T> : DocumentWorkspaceAction where T : 其他费扩展.独立费.接口.IBaseDlqfFormExpansion
    {

        private T dlfView;

        public T DlfView { get { return dlfView; } }

        public DlfViewAction(T dlfView)
        {
            this.dlfView = dlfView;
        }

        public void CheckView()
        {
            if (dlfView == null)
            {
                throw new Exception("DlfView无效");
            }
            // A view without a FyTable is rejected as well, so subclasses that call CheckView can
            // rely on it.
            if (dlfView.FyTable == null)
            {
                throw new Exception("DlfView.FyTable无效");
            }
        }

        /// <summary>
        /// Every root node decides the result: id becomes the largest of their numbers, and at least 1.
        /// For example, BH values 2, 7, 4 give 7, so "8" is returned.
        /// </summary>
        public string GetMaxNumber()
        {
            var tl = DlfView.OperatingTreeList;
            // With no root nodes this returns "1", while a list whose numbers are all at most 1
            // returns "2".
            if (tl.Nodes.Count == 0)
            {
                return "1";
            }
            var id = 1;
            IEnumerator enumer = tl.Nodes.GetEnumerator();
            try
            {
                while (enumer.MoveNext())
                {
                    // A root node that is not a cxTreeListNode throws InvalidCastException here.
                    var node = (cxTreeListNode)enumer.Current;
                    var data = node.DataAs<FyItem>();
                    id = Math.Max(id, data.BH.TryToInt());
                }
            }
            finally
            {
                // A foreach would dispose the enumerator itself, so it is disposed here by hand.
                var disposable = enumer as IDisposable;
                if (disposable != null) { disposable.Dispose(); }
            }

            // The result is one past the largest number, so gaps below it are never reused.
            int newid = id + 1;
            return newid.ToString();
        }

    }
}
