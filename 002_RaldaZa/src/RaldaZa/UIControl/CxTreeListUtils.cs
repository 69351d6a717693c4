/*
 * Extension methods on cxTreeList that save and restore its layout by creating a new
 * CxTreeListLayoutHelper for each call, so no state is kept between calls. RunLayoutDesigner takes
 * the current layout as XML and shows it in a modal LayoutDesignerForm. It applies the edited
 * layout only when the dialog returns OK. The shared LayoutHelper.ColumnWidthRatio is set to 1
 * while this runs and is put back afterwards.
 */
using System;
using DevExpress.XtraTreeList;
using System.Windows.Forms;

namespace RaldaZa.UIControl
{
    public static class CxTreeListUtils
    {
        /// <summary> 启动布局设计器 </summary>
        /// <param name="treeList"></param>
        /// <param name="defaultLayoutFileName">指定存储布局文件的文件名, 命名格式:“表名.xml”</param>
        public static void RunLayoutDesigner(this cxTreeList treeList, String defaultLayoutFileName, bool isYg=false)
        {
            // Keep the shared static ratio so the finally block can restore it even if building
            // the helper, showing the form or applying the layout throws. Every other user of
            // LayoutHelper sees a ratio of 1 until then.
            double widthRatio = LayoutHelper.ColumnWidthRatio;
            LayoutHelper.ColumnWidthRatio = 1d;
            try
            {
                CxTreeListLayoutHelper<cxTreeList> layoutHelper = new CxTreeListLayoutHelper<cxTreeList>(treeList);
                // The layout is captured before the form opens, while the ratio is 1, and handed
                // to the designer as its starting XML.
                String xmlLayout = layoutHelper.SaveLayoutToXml(isYg);
                using (LayoutDesignerForm layoutDesignerForm = new LayoutDesignerForm())
                {
                    layoutDesignerForm.TreeList = treeList;
                    layoutDesignerForm.Text = treeList.LayoutName;
                    layoutDesignerForm.StartPosition = FormStartPosition.CenterScreen;
                    layoutDesignerForm.XmlLayout = xmlLayout;
                    layoutDesignerForm.InitCbUnifiedHeight();
                    layoutDesignerForm.DefaultLayoutFileName = defaultLayoutFileName;     //指定存储布局文件的文件名, 命名格式:“表名.xml”
                    DialogResult modalResult = layoutDesignerForm.ShowDialog();
                    // This runs whatever the dialog result is, and before the OK check, so the
                    // form's close handling happens even when the edit is cancelled.
                    layoutDesignerForm.OnDesignerClosed();
                    // Any result other than OK, such as Cancel or closing the window, skips the
                    // restore, so this method leaves the tree's layout as it was.
                    if (modalResult == DialogResult.OK)
                    {
                        // The helper built before the dialog is reused, so the XML from the
                        // designer goes back onto the same treeList.
                        layoutHelper.RestoreLayoutFromXml(layoutDesignerForm.SaveLayout());
                    }
                }
            }
            finally
            {
                LayoutHelper.ColumnWidthRatio = widthRatio;
            }
        }

        /// <summary>
        /// Only forwards to RunLayoutDesigner with the same arguments.
        /// </summary>
        public static void ShowLayoutDesigner(this cxTreeList treeList, String defaultLayoutFileName, bool isYg=false)
        {
            RunLayoutDesigner(treeList, defaultLayoutFileName, isYg);
        }

        public static void RestoreLayout(this cxTreeList treeList)
        {
            // No file name is passed here, so the helper decides which stored layout to load.
            new CxTreeListLayoutHelper<cxTreeList>(treeList).RestoreLayout();
        }

        public static void RestoreLayout(this cxTreeList treeList, String fileName)
        {
            new CxTreeListLayoutHelper<cxTreeList>(treeList).RestoreLayout(fileName);
        }
        /// <summary> 保存布局 </summary>
        /// <param name="treeList"></param>
        public static void SaveLayout(this cxTreeList treeList,bool isYg=false)
        {
            CxTreeListLayoutHelper<cxTreeList> layoutHelper = new CxTreeListLayoutHelper<cxTreeList>(treeList);
            // isYg defaults to false, which gives the same call as omitting it.
            layoutHelper.SaveLayout(isYg);
        }//end SaveLayout
        /// <summary> 保存布局 </summary>
        /// <param name="treeList"></param>
        public static void SaveShModelLayout(this cxTreeList treeList)
        {
            new CxTreeListLayoutHelper<cxTreeList>(treeList).SaveShModelLayout();
        }
        /// <summary> 保存布局 </summary>
        /// <param name="treeList"></param>
        /// <param name="fileName"></param>
        public static void SaveLayout(this cxTreeList treeList, String fileName)
        {
            CxTreeListLayoutHelper<cxTreeList> layoutHelper = new CxTreeListLayoutHelper<cxTreeList>(treeList);
            // The second argument is fixed at false, unlike the parameterless overload, which
            // passes the caller's isYg.
            layoutHelper.SaveLayout(fileName,false);
        }//end SaveLayout
    }
}
