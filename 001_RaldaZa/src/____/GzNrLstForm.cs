/*
 * Shows the selected item's work content in one of two ways: as a tree list on one page or as
 * read-only text on another. RefreshData reads the item selected in the workspace filter. If the
 * document passes IsQdj and the item is top-level, it shows the list page and binds that item's
 * GzNr entries into the tree through a helper created on first use. Otherwise it shows the item's
 * GZNR text. The GzNr and GzNrItems properties both come from QdItem, so each is null whenever
 * QdItem is.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Repository;
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QdViewShare;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using 工作内容.Actions;

namespace 工作内容
{
    /// <summary>
    /// 工作内容列表
    /// </summary>
    public partial class GzNrLstForm : RaldaZa.QD2013.BaseGclExpansionView
    {

        private GznrBandHelper _bandHelper;

        public GzNrLstForm()
        {
            InitializeComponent();
        }

        public override void ShowGridLayoutDesigner()
        {
           
            var layoutName = string.Empty;
            // With no layout name, an empty path is passed. For a name such as "A", the path
            // becomes StartupPath\Layout\A.xml.
            if (!string.IsNullOrEmpty(tlQdGznr.LayoutName))
                layoutName = Path.Combine(Application.StartupPath, "Layout", tlQdGznr.LayoutName + ".xml");

            CxTreeListUtils.RunLayoutDesigner(tlQdGznr, layoutName, false);
        }

        public override void BandActions()
        {
            BandControls(toolStrip1.Items);
        }

        public GznrBandHelper BandHelper
        {
            // Created on first access, then reused on every later call; the helper is given this
            // form.
            get { return _bandHelper ?? (_bandHelper = new GznrBandHelper(this)); }
        }

        #region 配置共性区

        public override void RefreshData()
        {
            XmItem current;

            // The cast expects the document to be a GcCatalog, and throws InvalidCastException for
            // any other type.
            if (((GcCatalog) Workspace.Document).IsQdjj())
            {
                current = (XmItem) Workspace.Selection.XmFilter.SelectItem;

                if (current != null && current.IsTopXm())
                {
                    navigationFrame1.SelectedPage = pageList;
                    BandHelper.Band(OperatingTreeList, ((GzNr) current.GZNRS).GzNrItems, 0, null, true);
                }
                else
                {
                    navigationFrame1.SelectedPage = pageText;
                    // With no selection, the text box keeps whatever text it showed before.
                    if (current != null)
                        txtGzNr.Text = current.GZNR;
                }
            }
            else
            {
                navigationFrame1.SelectedPage = pageText;
                current = (XmItem) Workspace.Selection.XmFilter.SelectItem;
                if (current != null)
                    txtGzNr.Text = current.GZNR;
            }

            // Fonts are rebuilt only when the form's size differs from the app setting, so
            // refreshes at the same size skip the rebuild.
            if (Font.Size.ToInt() != AppSetting.FontSizeAsInt)
                SetFontSize(AppSetting.FontSizeAsInt);
        }


        public cxTreeList OperatingTreeList
        {
            get { return tlQdGznr; }
        }

        public override void SetFontSize(int size)
        {
            FontSizeSetting.UpdateSize(size);
            OperatingTreeList.Appearance.Row.Font = new Font("微软雅黑", size);
            FontSizeSetting.SetColumnHeaderFont(OperatingTreeList,size);
            txtGzNr.Font = new Font("微软雅黑",size);
        }
        public GcKeyValueList<GzNrItem> GzNrItems
        {
            get
            {
                // Null passes through when no item is selected or the selected item fails IsQdx.
                if (GzNr == null)
                    return null;
                return GzNr.GzNrItems;
            }
            
        }

        public GzNr GzNr
        {
            get
            {
                var selectItem = QdItem;
                if (selectItem == null) return null;
                return (GzNr) selectItem.GZNRS;
            }
        }

        public XmItem QdItem
        {
            get
            {

                XmItem result = null;

                if (Workspace != null)
                {
                    if (Workspace.Selection.XmFilter.SelectItem == null) return null;

                    // A selected item that fails IsQdx still gives null, the same as having no
                    // selection.
                    if (((XmItem) Workspace.Selection.XmFilter.SelectItem).IsQdx())
                        result = (XmItem) Workspace.Selection.XmFilter.SelectItem;
                }

                return result;
            }
        }



        #endregion

    }
}
