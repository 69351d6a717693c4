/*
 * Links the ribbon form's toolstrip items and ribbon bar items to action types and runs those
 * actions, and shows notices to the user. InitUI rewrites toolstrip tags that name a type in this
 * form's assembly to the type's short name, then refreshes action state through the active
 * document workspace. InvokeAction turns a tag string into an application action built with this
 * form, and falls back to a workspace action built with the active document workspace. ShowPopMsg
 * moves alerts and message boxes onto the UI thread. The document-change handlers stop painting
 * while the active document switches and resume it once the status bar and bar item states are
 * refreshed.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013
{
    public partial class AppWorkspace1 : RibbonForm, IAppWorkspace, IEnumerable, IBaseWorkspace, IAppWait
    {
        /// <summary>
        /// Plain get and set over fdataprovider with no checks, so null can be stored and read
        /// back.
        /// </summary>
        public IDataProvider DataProvider
        {
            get { return fdataprovider; }
            set { this.fdataprovider = value; }
        }

        /// <summary>
        /// Runs the tag preparation first, then the state refresh; each call of InitUI repeats both
        /// steps.
        /// </summary>
        public void InitUI()
        {
            InitActions();
            UpdateActions();
        }

        /// <summary>
        /// Walks the toolstrip and rewrites tags that hold a full type name. A tag that names no
        /// type in this assembly is left unchanged.
        /// </summary>
        public void InitActions()
        {
            // The delegate is declared as null first so the lambda body can call itself through
            // the variable.
            Action<ToolStripItemCollection> loopStripItemsAction = null;
            loopStripItemsAction = new Action<ToolStripItemCollection>((stripItems) =>
            {
                foreach (ToolStripItem item in stripItems)
                {
                    // An untagged item is treated as a container, and only certain nestings lead
                    // to a recursive call.
                    if (item.Tag == null)
                    {
                        // Path from a split button: its dropdown buttons, then their dropdown
                        // buttons, whose DropDown items go to the recursion. Tagged items at the
                        // levels in between are not rewritten.
                        if (item is ToolStripSplitButton)
                        {
                            foreach (ToolStripItem tsrItem in ((ToolStripSplitButton)item).DropDownItems)
                            {
                                if (tsrItem is ToolStripDropDownButton stripButton)
                                {
                                    if (stripButton.DropDown == null)
                                    {
                                        continue;
                                    }

                                    foreach (var itemToMoreContent in stripButton.DropDown.Items)
                                    {
                                        if (itemToMoreContent is ToolStripDropDownButton buttonForMoreContent)
                                        {
                                            if (buttonForMoreContent.DropDown != null)
                                            {
                                                loopStripItemsAction.Invoke(buttonForMoreContent.DropDown.Items);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (item is ToolStripDropDownButton)
                        {
                            // Path from a dropdown button: split buttons in its DropDown, their
                            // dropdown buttons, then the dropdown buttons inside those, whose
                            // DropDown items go to the recursion.
                            if (((ToolStripDropDownButton)item).DropDown != null)
                            {
                                foreach (ToolStripItem tsrItem in ((ToolStripDropDownButton)item).DropDown.Items)
                                {
                                    if (tsrItem is ToolStripSplitButton)
                                    {
                                        foreach (ToolStripItem tsrItem2 in ((ToolStripSplitButton)tsrItem).DropDownItems)
                                        {
                                            if (tsrItem2 is ToolStripDropDownButton stripButton)
                                            {
                                                if (stripButton.DropDown == null)
                                                {
                                                    continue;
                                                }

                                                foreach (var itemToMoreContent in stripButton.DropDown.Items)
                                                {
                                                    if (itemToMoreContent is ToolStripDropDownButton buttonForMoreContent)
                                                    {
                                                        if (buttonForMoreContent.DropDown != null)
                                                        {
                                                            loopStripItemsAction.Invoke(buttonForMoreContent.DropDown.Items);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The tag text is looked up as a full type name in the assembly that
                        // declares this form's runtime type.
                        string assemblyQualifiedName = item.Tag.ToString();
                        var actionDetail = this.GetType().Assembly.GetType(assemblyQualifiedName);
                        if (actionDetail != null)
                        {
                            // For example, a tag "A.B.SaveAction" that resolves becomes
                            // "SaveAction". A later pass looks up the short name, which
                            // Assembly.GetType does not find unless the type has no namespace, so
                            // that tag then stays as it is.
                            item.Tag = actionDetail.Name;
                        }
                    }
                }
            });
            // Only the items of toolStrip are prepared; other strips are not walked here.
            loopStripItemsAction(this.toolStrip.Items);
        }

        /// <summary>
        /// Delegates the action refresh to the active document workspace, if there is one, and then
        /// reloads the user info, which also happens when no document workspace is active.
        /// </summary>
        public void UpdateActions()
        {
            if (this.ActiveDocumentWorkspace != null)
            {
                this.ActiveDocumentWorkspace.UpdateActions();
            }

            this.InitUserInfo();
        }

        /// <summary>
        /// Shows a DevExpress alert owned by this form. When called from another thread, it queues
        /// the call with BeginInvoke and returns before the alert appears.
        /// </summary>
        public void ShowPopMsg(string text, string caption = "提示")
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.alertControl.Show(this, caption, text);
                }));
            }
            else
            {
                this.alertControl.Show(this, caption, text);
            }
        }

        /// <summary>
        /// When isShowPop is true, shows the nonmodal alert; otherwise shows a modal information
        /// box with an OK button. Either way the notice runs on the UI thread.
        /// </summary>
        public void ShowPopMsg(string text,
            string caption, bool isShowPop)
        {
            Action ac = () =>
            {
                if (isShowPop)
                {
                    // This runs on the UI thread by now, so the first overload shows the alert
                    // directly instead of queueing it again.
                    ShowPopMsg(text, caption);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            };

            // BeginInvoke does not wait, so a caller on a worker thread keeps running before the
            // box is closed or even shown.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(ac);
            }
            else
            {
                ac();
            }
        }

        /// <summary>
        /// Returns the form itself as the control that hosts the workspace.
        /// </summary>
        public Control FindControl()
        {
            return this;
        }

        /// <summary>
        /// Explicit interface implementation: enumerating the form with foreach yields the entries
        /// of _documentWorkspaceList.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._documentWorkspaceList.GetEnumerator();
        }

        /// <summary>
        /// Walks the given collection with the same nesting rules as InitActions, starting from the
        /// collection passed in, not from toolStrip. No branch handles tagged items.
        /// </summary>
        public void BandControls(ToolStripItemCollection toolStripItemCollection)
        {
            // The delegate is declared as null first so the lambda body can call itself through
            // the variable.
            Action<ToolStripItemCollection> loopStripItemsAction = null;
            loopStripItemsAction = new Action<ToolStripItemCollection>((stripItems) =>
            {
                foreach (ToolStripItem item in stripItems)
                {
                    if (item.Tag == null)
                    {
                        if(item is ToolStripSplitButton)
                        {
                            foreach (ToolStripItem tsrItem in ((ToolStripSplitButton)item).DropDownItems)
                            {
                                if (tsrItem is ToolStripDropDownButton stripButton)
                                {
                                    if (stripButton.DropDown == null)
                                    {
                                        continue;
                                    }

                                    foreach (var itemToMoreContent in stripButton.DropDown.Items)
                                    {
                                        if (itemToMoreContent is ToolStripDropDownButton buttonForMoreContent)
                                        {
                                            if (buttonForMoreContent.DropDown != null)
                                            {
                                                loopStripItemsAction.Invoke(buttonForMoreContent.DropDown.Items);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (item is ToolStripDropDownButton)
                        {
                            if (((ToolStripDropDownButton)item).DropDown != null)
                            {
                                foreach (ToolStripItem tsrItem in ((ToolStripDropDownButton)item).DropDown.Items)
                                {
                                    if (tsrItem is ToolStripSplitButton)
                                    {
                                        foreach (ToolStripItem tsrItem2 in ((ToolStripSplitButton)tsrItem).DropDownItems)
                                        {
                                            if (tsrItem2 is ToolStripDropDownButton stripButton)
                                            {
                                                if (stripButton.DropDown == null)
                                                {
                                                    continue;
                                                }

                                                foreach (var itemToMoreContent in stripButton.DropDown.Items)
                                                {
                                                    if (itemToMoreContent is ToolStripDropDownButton buttonForMoreContent)
                                                    {
                                                        if (buttonForMoreContent.DropDown != null)
                                                        {
                                                            loopStripItemsAction.Invoke(buttonForMoreContent.DropDown.Items);
                                                        }
                                                    }
                                                }

                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }

            });
            // The walk starts at the caller's collection, and the recursion goes into deeper
            // dropdowns from there.
            loopStripItemsAction.Invoke(toolStripItemCollection);
        }

        public void BandBarList()
        {
            // Nothing is arranged when the dictionary is null; both lists go through
            // ArrangeBarItems in order, first the user-control keys, then the items linked in
            // appMenu.
            if (UserRibbonControl.UserControlDic != null)
            {
                // Both lists are passed to SetAction, one after the other.
                Action<List<BarItem>> loopFunc = new Action<List<BarItem>>(SetAction);
                // The keys of the dictionary are BarItem instances, copied into a list.
                var controlList = UserRibbonControl.UserControlDic.Keys.ToList();
                loopFunc(controlList);

                // Each link in appMenu maps to its BarItem. An item linked twice appears twice,
                // and an item that is also a dictionary key goes through SetAction in both calls.
                var barItemList = from bi in this.appMenu.ItemLinks.ToList()
                                  select bi.Item;

                loopFunc(barItemList.ToList());
            }
        }

        /// <summary>
        /// Returns false for a null or empty tag, or when neither assembly yields an action. When
        /// an application-level action is found, it returns true without checking the outcome of
        /// PerformAction.
        /// </summary>
        public bool InvokeAction(object tag)
        {
            string actionName = tag != null ? tag.ToString() : null;
            if (string.IsNullOrEmpty(actionName))
            {
                return false;
            }

            // Both lookups ask for a constructor with one argument: this form for application
            // actions, the document workspace for workspace actions.
            int paramCount = 1;
            // Application actions are searched first, so a name that exists in both assemblies
            // always runs the form-level action.
            IAppAction action = ActionUtils.CreateActionByAssembly<IAppAction>(this.GetType().Assembly, actionName, paramCount, new object[] { this });
            if (action != null)
            {
                this.PerformAction(action);
                return true;
            }

            // The workspace fallback needs an active document workspace. Without one, a name that
            // is not an application action yields false.
            if (this.ActiveDocumentWorkspace == null)
            {
                return false;
            }

            // Searches the assembly that declares the active workspace's runtime type, which can
            // differ from this form's assembly.
            IWorkspaceAction documentAction = ActionUtils.CreateActionByAssembly<IWorkspaceAction>(this.ActiveDocumentWorkspace.GetType().Assembly, actionName, paramCount, new object[] { this.ActiveDocumentWorkspace });
            if (documentAction == null)
            {
                return false;
            }

            // Unlike the application branch, the result here comes from the workspace's
            // PerformAction.
            return this.ActiveDocumentWorkspace.PerformAction(documentAction);
        }

        #region 私有方法

        private void ActiveDocumentWorkspace_ActiveDocumentChanging(object sender, Framework.Common.EventArgs<Model.Document> e)
        {
            // Stops painting the form while the active document switches. ActiveDocumentChanged
            // resumes it, so the two events are expected in that order.
            RaldaZa.Framework.UIBase.UI.SuspendControlPainting(this);
        }

        private void ActiveDocumentWorkspace_ActiveDocumentChanged(object sender, System.EventArgs e)
        {
            // The status bar is refreshed even when no document workspace is active. Bar item
            // states are refreshed only when one is.
            UpdateDocInfoInStatusBar();
            if (this.ActiveDocumentWorkspace != null)
            {
                UpdateBarItemState((Model.Document)this.ActiveDocumentWorkspace.Document);
            }

            // Painting resumes only after both refreshes, so the switch is drawn once with the new
            // document state. ResumeLayout(true) then forces a layout pass.
            RaldaZa.Framework.UIBase.UI.ResumeControlPainting(this);
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Suspends and resumes layout with performLayout false, so no layout pass is forced here;
        /// first and second are not read.
        /// </summary>
        private void RelayoutWorkspace(int first, int second)
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
