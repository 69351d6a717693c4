/*
 * Supplies the cell values for the form's extra tree-list columns by overriding
 * GetNodeValueExtand. It reads the workspace through the base View and checks whether the
 * selection filter has a selected item. If one is selected, it derives the "OriginalContent",
 * "NewContent" and "ConversionFactor" values from the element's ContentCode, ConversionInfo and
 * Failure properties.
 */
using System;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.Framework.Extension;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace 换算信息.Actions
{
    /// <summary>
    /// 换算信息列显示控制类
    /// </summary>
    public class ConversionInfoBandHelper : ElementListBandHelper<ConversionInfoFrm>
    {
        public ConversionInfoBandHelper(ConversionInfoFrm form)
            : base(form)
        {
        }

        /// <summary>
        /// Resolves to null when the helper has no view attached.
        /// </summary>
        private IDocumentWorkspace _Workspace
        {
            get
            {
                return View == null ? null : View.Workspace;
            }
        }


        /// <summary>
        /// Returns null for any other field name, or when the filter has no selected item;
        /// defvalue, cellstate and band are not read.
        /// </summary>
        public override object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate, TreeListBand band)
        {
            object nodeVal = null;
            if (_Workspace.Selection.XmFilter.SelectDeItem != null)
            {
                if (fieldname == "OriginalContent")
                {
                    nodeVal = element.GetPropertyValue("ContentCode");
                }
                else if (fieldname == "NewContent")
                {
                    string contentCode = element.GetPropertyValue("ContentCode").ToStr();
                    string info = element.GetPropertyValue("ConversionInfo").ToStr();
                    // Removes every occurrence of the content code from the conversion info, e.g.
                    // code "A1" and info "A1×2" give "×2". An empty code skips Replace, which
                    // rejects an empty search string, so the info is shown as is.
                    nodeVal = string.IsNullOrEmpty(contentCode) ? info : info.Replace(contentCode, "");
                }
                else if (fieldname == "ConversionFactor")
                {
                    var fail = element.GetPropertyValue("Failure");
                    // Null and empty failure values both count as no failure; any other text shows
                    // the fixed failure prefix rather than the failure text itself.
                    string failInfo = fail == null ? null : fail.ToStr();
                    if (string.IsNullOrEmpty(failInfo))
                        nodeVal = ("");
                    else
                        nodeVal = "失败：";
                }
            }
            return nodeVal;
        }

    }
}
