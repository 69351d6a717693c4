using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;
using FastReport;
using FastReport.Table;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using static DevExpress.XtraBars.LinksInfo;
using DevExpress.XtraBars.Alerter;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa;
using System.ServiceModel;
using Newtonsoft.Json.Linq;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 程序界面顶层窗体控制器
    /// </summary>
    public partial class AppWorkspace1 : DevExpress.XtraBars.Ribbon.RibbonForm, IAppWorkspace
    {
        private void ShowAlertControl(string caption, string text)
        {
            alertControl.Show(this, caption, text);
        }

        /// <summary>
        /// isShowPop picks a non-blocking alert popup; otherwise a modal message box blocks until
        /// it is closed.
        /// </summary>
        private void ShowAlertOrMessage(bool isShowPop, string caption, string text)
        {
            if (isShowPop)
            {
                alertControl.Show(this, caption, text);
            }
            else
            {
                MessageBox.Show(text, caption);
            }
        }

        /// <summary>
        /// Walks one level of a ToolStrip collection; recursion into submenus goes through
        /// loopStripItemsAction, so the caller decides whether nested levels are visited at all.
        /// </summary>
        private void BindStripItemsClick(System.Windows.Forms.ToolStripItemCollection list, Action<ToolStripItemCollection> loopStripItemsAction)
        {
            foreach (System.Windows.Forms.ToolStripItem item in list)
            {
                if (item.Tag != null)
                {
                    // Removing before adding keeps exactly one DoActionClick subscription per
                    // tagged item, so calling this repeatedly never makes one click run the action
                    // twice.
                    item.Click -= new EventHandler(this.DoActionClick);
                    item.Click += new EventHandler(this.DoActionClick);
                }
                // Items without a Tag still get their submenus walked, so untagged parent menus do
                // not hide tagged children.
                ToolStripDropDownItem toolmenu = item as ToolStripDropDownItem;
                if (toolmenu != null)
                {
                    loopStripItemsAction(toolmenu.DropDownItems);
                }
            }
        }

#if SECOND_COPY
        /// <summary>
        /// Recomputes Enabled, Visible and Checked from the item Tag and the current state: login,
        /// the active document, the history setting and the current province. Items whose Tag is
        /// null or whose string form is empty are left unchanged, but their submenus are still
        /// walked.
        /// </summary>
        private void LoopStripItems(System.Windows.Forms.ToolStripItemCollection list, Action<ToolStripItemCollection> loopStripItemsAction)
        {

            foreach (System.Windows.Forms.ToolStripItem item in list)
            {

                if (item.Tag != null)
                {
                    string str_lb = item.Tag.ToString();
                    if (!string.IsNullOrEmpty(str_lb))
                    {
                        if (str_lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(385432))
                        {
                            if (!item.Enabled)
                                item.Enabled = true;
                        }
                        else if (str_lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(394140) || str_lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(394228))
                        {
                            // Visibility follows EnableHistory and Enabled follows the open
                            // document, recomputed on every pass.
                            item.Visible = QDCommon.AppSetting.EnableHistory;
                            item.Enabled = ActiveDocumentWorkspace != null;
                        }
                        else if (str_lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(403104))
                        {
                            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                            if (menuItem != null)
                            {
                                // Checked mirrors the read-only flag of the open document and is
                                // cleared when no document is open.
                                menuItem.Checked = ActiveDocumentWorkspace != null && ActiveDocumentWorkspace.IsReadOnly;
                            }
                            item.Enabled = ActiveDocumentWorkspace != null;
                        }
                        else
                        {
                            // Both Contains checks below run on the same tag, so when a tag
                            // matches both, the open-document rule runs second and overrides the
                            // login result.
                            if (str_lb.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(466962)) && !str_lb.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(318926)))
                            {
                                item.Enabled = RaldaZa.QD2013.QDCommon.UserInfo.IsLogin;
                            }
                            if (str_lb.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(466972)))
                            {
                                item.Enabled = ActiveDocumentWorkspace != null;
                                if (QDCommon.AppSetting.CurProvince == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167978))
                                {
                                    if (str_lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(385748))
                                    {
                                        item.Visible = false;
                                    }
                                    else if (str_lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(395358))
                                    {
                                        if (RaldaZa.QD2013.QDCommon.JjCommon.IsShModel)
                                            item.Visible = true;
                                        else
                                            item.Visible = false;
                                    }
                                    else if (str_lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(395276))
                                    {
                                        // The null-conditional chain treats a missing workspace,
                                        // document or GcInfo as not matching, and a null
                                        // IsFromDzZb as false, so the item is hidden instead of
                                        // throwing.
                                        item.Visible = ActiveDocumentWorkspace?.Document?.GcInfo?.BZLB == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(131710) || ((ActiveDocumentWorkspace?.Document?.IsFromDzZb) ?? false);
                                    }
                                }
                                else if (str_lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(392054) || str_lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(386438)
                                    || str_lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(386552) || str_lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(395276))
                                {
                                    // One of these tags is shown conditionally in the province
                                    // branch above, so hiding it here applies only outside that
                                    // province.
                                    item.Visible = false;
                                }
                                if (str_lb == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(386982))
                                {
                                    if (QDCommon.AppSetting.CurProvince == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173044))
                                    {
                                        item.Visible = true;
                                        // In this province the item stays visible but loses the
                                        // shared DoActionClick handler, so clicking it no longer
                                        // reaches the common action dispatch; only handlers
                                        // attached elsewhere still run.
                                        item.Click -= new EventHandler(this.DoActionClick);
                                    }
                                    else
                                    {
                                        item.Visible = false;
                                    }
                                }
                            }
                        }
                    }
                }
                // Recursion runs after the item's own state is set, and also for items whose Tag
                // is null or empty.
                ToolStripDropDownItem toolmenu = item as ToolStripDropDownItem;
                if (toolmenu != null)
                {
                    loopStripItemsAction(toolmenu.DropDownItems);
                }
            }
        }
#endif
    }
}
