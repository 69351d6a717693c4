/*
 * Base for actions that run against a form expansion of type T, which the constructor stores and
 * QtxmView exposes. CheckView guards the form and its FyTable before use. GetMaxNumber proposes
 * the next item number: it walks the nodes of the form's OperatingTreeList, reads each node's
 * FyItem BH value as an integer, and returns one more than the largest.
 */
using RaldaZa.QD2013;
using System;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Blending;
using RaldaZa.Framework.Extension;
using System.Xml.Serialization;
using 其他项目.Actions;

namespace 其他项目.Actions
{
    /// <summary>
    /// 清单窗体操作
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class QtxmViewAction<T>:DocumentWorkspaceAction where T:IBaseQtxmFormExpansion
    {
        /// <summary>
        /// 获得清单窗体
        /// </summary>
        private readonly T qtxmView;

        /// <summary>
        /// 构造函数
        /// </summary>
        public QtxmViewAction(T qtxmView)
        {
            this.qtxmView = qtxmView;
        }

        public T QtxmView => qtxmView;

        public void CheckView()
        {
            // Throws when either the form or its FyTable is missing, so callers can check before
            // touching the table.
            if(this.qtxmView==null)
            {
                throw new Exception("验证表格为空");
            }
            if(qtxmView.FyTable==null)
            {
                throw new Exception("清单表格为空");
            }
        }

        /// <summary>
        /// 获取最大编号
        /// </summary>
        /// <returns></returns>
        public string GetMaxNumber()
        {
            
            //获取操作树

            cxTreeList tr= qtxmView.OperatingTreeList;

            int maxNumber = 0;


            // An empty tree skips the scan and yields "1" straight away.
            if (tr.Nodes.Count == 0)
            {
                return "1";
            }
            else
            {
                foreach (cxTreeListNode node in tr.Nodes)
                {
                    FyItem fy = node.DataAs<FyItem>();

                    // Because maxNumber starts at 0, BH values at or below zero leave it at 0, so
                    // the result is at least 1.
                    if (fy.BH.TryToInt() >= maxNumber)
                    {
                        maxNumber = fy.BH.TryToInt();
                    }
                }

            }

            // Example: BH values "3", "7" and "5" give maxNumber 7, so this returns "8".
            int result = maxNumber + 1;
            return result.ToString();
        }
    }
}
