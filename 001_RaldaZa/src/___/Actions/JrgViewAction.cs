/*
 * Provides an abstract base for workspace actions bound to a view of type T, which the constructor
 * stores and JrgView exposes. CheckView throws when no view was given. GetMaxNumber proposes the
 * next number, as text, from the root nodes of the view's operating tree list.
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

namespace 计日工.Actions
{
    public abstract class JrgViewAction<T> : DocumentWorkspaceAction where T : IBaseJrgFormExpansion
    {

        private T jrgView;

        public T JrgView { get { return jrgView; } }

        public JrgViewAction(T jrgView)
        {
            this.jrgView = jrgView;
        }

        public void CheckView()
        {
            // Subclasses call this before using JrgView. GetMaxNumber does not call it, so a
            // missing view fails there instead.
            if (jrgView == null)
            {
                throw new Exception("JrgView无效");
            }
        }

        /// <summary>
        /// Every root node decides the result: id becomes the largest of their numbers.
        /// For example, BH values 1, 5, 3 give 5, so "6" is returned.
        /// </summary>
        public string GetMaxNumber()
        {
            var tl = JrgView.OperatingTreeList;
            // An empty list returns "1" at once. Without this branch the loop would leave id at 1
            // and return "2".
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

            int newid = id + 1;
            return newid.ToString();
        }

    }
}
