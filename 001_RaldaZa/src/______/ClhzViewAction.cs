/*
 * Holds a form expansion of type T for workspace actions built on it. The constructor stores the
 * form, ClhzView exposes it read-only, and CheckView throws when none was supplied.
 */
using RaldaZa.Framework;
using RaldaZa.QD2013;
using DevExpress.XtraTreeList;
using System;
using RaldaZa.QD2013.Model;

namespace 材料汇总扩展
{
    public abstract class ClhzViewAction<T> : DocumentWorkspaceAction where T : IBaseClhzFormExpansion
    {
        private T _clhzView;

        public ClhzViewAction(T clhzView)
        {
            this._clhzView = clhzView;
        }

        public T ClhzView
        {
            get { return _clhzView; }
        }

        /// <summary>
        /// Call this before derived actions use ClhzView. A null form is the only condition
        /// checked.
        /// </summary>
        public void CheckView()
        {
            if (_clhzView == null)
            {
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(573400));
            }
        }

        public string GetMaxNumber()
        {
            var treeList = _clhzView.OperatingTreeList;

            return "";
        }
    }
}
