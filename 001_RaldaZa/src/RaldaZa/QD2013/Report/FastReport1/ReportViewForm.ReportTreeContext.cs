/*
 * Builds and searches the report tree of ReportViewForm, and sets control properties through small
 * static helpers. ReportTreeContext keeps the state for one tree pass. AddGroupNodes adds a node
 * for each ReportGroup, then hands each group's child groups and items to the AddGroups and
 * AddItems delegates. AddItemNodes adds item nodes, leaving out any item that a Report in
 * reportFilters hides. SelectNodeByName walks the nodes through the SelectSameNameNode delegate,
 * looking for the last used report name, and records the hit in selNode and isFinded. The caller
 * must assign form, reportFilters and the three delegates before these methods run; the outer
 * helpers cast object arguments and write one property each on WinForms, FastReport preview and
 * PrintSetup objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FastReport.Preview;
using FastReport.Utils;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Report.GenerateData;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class ReportViewForm : BaseDocumentExpansionView
    {
        private sealed partial class ReportTreeContext
        {
            /// <summary>
            /// Owning form. IsFilterForActiveCatalog reads its Workspace, AddGroupNodes adds
            /// top-level nodes to its reportTreeView, and SelectNodeByName reads its lastReportName
            /// and lastReportGroupName, so it must be set before any of them run.
            /// </summary>
            public ReportViewForm form;

            /// <summary>
            /// Reports checked against each item in AddItemNodes. An item gets a node only when
            /// none of them hides it, so an empty list lets every item through, and a null list
            /// throws NullReferenceException at the first item.
            /// </summary>
            public List<Report> reportFilters;

            /// <summary>
            /// Invoked by AddGroupNodes with each group's child groups. If it is unassigned, the
            /// first group added throws NullReferenceException.
            /// </summary>
            public Action<TreeNode, List<ReportGroup>> AddGroups;

            /// <summary>
            /// Invoked by AddGroupNodes with a group's items and that group's name, after its child
            /// groups have been handled.
            /// </summary>
            public Action<TreeNode, List<ReportItem>, string> AddItems;

            /// <summary>
            /// Set together with selNode when SelectNodeByName takes a node; once true, every later
            /// call returns at once. Nothing in this file resets it, so a new search needs a new
            /// context or a reset by the caller.
            /// </summary>
            public bool isFinded;

            /// <summary>
            /// Node chosen by SelectNodeByName, null until a match is found; a non-null value also
            /// stops the scan at every level of the search.
            /// </summary>
            public TreeNode selNode;

            /// <summary>
            /// Invoked by SelectNodeByName on a collection obtained from each scanned node, so the
            /// search moves down the tree through this delegate rather than by a direct call.
            /// </summary>
            public Action<TreeNodeCollection> SelectSameNameNode;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReportTreeContext()
            {
                // The static initialization step runs before the new instance is handed to the
                // following call.
                EnsureRuntimeInitialized();
                Qm0LHLnPAhed7JVHiS8F(this);
            }

            /// <summary>
            /// Takes the runtime type name of the form's Workspace.ActiveCatalog and does an
            /// ordinal, case-sensitive substring test for the filter item's Name.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsFilterForActiveCatalog(ReportFilterItem item)
            {
                // Example: for a catalog whose type is named FooCatalog, an item named Foo gives
                // true and one named foo gives false. An empty item name always gives true, and a
                // null name makes Contains throw ArgumentNullException.
                return StringContains(GetMemberName(GetActiveCatalog(GetWorkspace(form)).GetType()), GetFilterItemName(item));
            }

            /// <summary>
            /// Adds one child node under parentNode for each item that no entry of reportFilters
            /// hides; hidden items get no node at all, so their Checked state is not shown in the
            /// tree.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void AddItemNodes(TreeNode parentNode, List<ReportItem> items, string groupName)
            {
                // A single group closure is shared by all item closures, so every HidesItem check
                // can see the group name as well as its own item.
                var groupContext = new GroupClosure();
                groupContext.groupName = groupName;
                using (List<ReportItem>.Enumerator enumerator = items.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        // A fresh closure for each item keeps each predicate bound to its own
                        // item, not to the enumerator's current value.
                        var itemContext = new ItemFilterClosure();
                        itemContext.groupClosure = groupContext;
                        itemContext.item = enumerator.Current;
                        // Exists stops at the first Report whose HidesItem returns true for this
                        // item; an empty reportFilters means the node is always added.
                        if (!reportFilters.Exists(new Predicate<Report>(itemContext.HidesItem)))
                        {
                            // The node text comes from the item name, the checkbox mirrors
                            // item.Checked, and the Tag keeps the ReportItem so later handlers can
                            // reach it. Image 1 is used both normally and when selected.
                            TreeNode node = parentNode.Nodes.Add(itemContext.item.Name);
                            node.Checked = itemContext.item.Checked;
                            node.Tag = itemContext.item;
                            node.ImageIndex = 1;
                            node.SelectedImageIndex = 1;
                        }
                    }
                }
            }

            /// <summary>
            /// Adds a node for each group, at the top of form.reportTreeView when parentNode is
            /// null and under parentNode otherwise. It then fills that node through the AddGroups
            /// and AddItems delegates.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void AddGroupNodes(TreeNode parentNode, List<ReportGroup> groups)
            {
                // A null list adds nothing and raises no error.
                if (groups != null)
                {
                    foreach (ReportGroup group in groups)
                    {
                        TreeNode groupNode;
                        if (parentNode == null)
                        {
                            groupNode = form.reportTreeView.Nodes.Add(group.Name);
                        }
                        else
                        {
                            groupNode = parentNode.Nodes.Add(group.Name);
                        }
                        // Only ImageIndex is set on group nodes. With SelectedImageIndex left
                        // unset, a selected group node shows the tree's SelectedImageIndex.
                        groupNode.Tag = group;
                        groupNode.ImageIndex = 0;
                        // Child groups are added before items, so under a group holding subgroup S
                        // and item I, the node for S comes before the node for I.
                        AddGroups(groupNode, group.Groups);
                        AddItems(groupNode, group.Items, group.Name);
                        // The group is expanded only after its children exist, so the expansion
                        // shows the filled subtree.
                        if (group.Expanded)
                        {
                            groupNode.Expand();
                        }
                    }
                }
            }

            /// <summary>
            /// Scans nodes in order, stopping at the first node whose text matches
            /// form.lastReportName and whose related node satisfies the group-name rule; otherwise
            /// it descends through SelectSameNameNode. The result is left in selNode and isFinded.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SelectNodeByName(TreeNodeCollection nodes)
            {
                // A match found by any earlier call ends this call at once, so sibling collections
                // scanned later add nothing.
                if (isFinded)
                {
                    return;
                }
                // The enumerator is driven by hand inside try/finally so it is disposed on every
                // return path, as foreach would do.
                IEnumerator enumerator = (IEnumerator)GetNodeEnumerator(nodes);
                try
                {
                    while (KtZhbCnPpFT3bShMExvG(enumerator))
                    {
                        TreeNode node = (TreeNode)GetCurrent(enumerator);
                        // The name test runs only when lastReportName passes the IsNotNullOrEmpty
                        // check. When that check fails, no node is taken by name and the scan only
                        // descends.
                        if (IsNotNullOrEmpty(form.lastReportName) && axOHKJnP4s12X3H1Yhcp(GetNodeText(node), form.lastReportName))
                        {
                            // A name match is taken when the node's related node exists and its
                            // text also matches form.lastReportGroupName.
                            if (LsXLU3nPvQ4u5YWq9oCg(node) != null && axOHKJnP4s12X3H1Yhcp(GetNodeText(LsXLU3nPvQ4u5YWq9oCg(node)), form.lastReportGroupName))
                            {
                                selNode = node;
                                isFinded = true;
                                return;
                            }
                            // A name match with no related node is taken without checking the
                            // group name.
                            if (LsXLU3nPvQ4u5YWq9oCg(node) == null)
                            {
                                selNode = node;
                                isFinded = true;
                                return;
                            }
                        }
                        // Stops once a node has been chosen, including one stored in selNode
                        // before this call.
                        if (selNode != null)
                        {
                            return;
                        }
                        // Descends into this node's collection; the check after it keeps the
                        // remaining siblings from being scanned once a deeper match is found.
                        SelectSameNameNode((TreeNodeCollection)pRsdGsnPSktMW0r0BkK2(node));
                        if (selNode != null)
                        {
                            return;
                        }
                    }
                }
                finally
                {
                    // Only enumerators that implement IDisposable are disposed; others are left as
                    // they are.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        juR9JonP0HWCOc4yjZmH(disposable);
                    }
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void EnsureRuntimeInitialized()
            {
                QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
            }

            /// <summary>
            /// Each helper below takes object arguments and casts them to the type it needs.
            /// Passing a different type throws InvalidCastException at run time rather than failing
            /// to compile.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetWorkspace(object A_0)
            {
                return ((BaseExpansionView)A_0).Workspace;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetActiveCatalog(object A_0)
            {
                return ((IDocumentWorkspace)A_0).ActiveCatalog;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetMemberName(object A_0)
            {
                // Used with GetType(), this gives the simple type name without a namespace, such
                // as FooCatalog rather than A.B.FooCatalog.
                return ((MemberInfo)A_0).Name;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetFilterItemName(object A_0)
            {
                return ((ReportFilterItem)A_0).Name;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool StringContains(object A_0, object A_1)
            {
                // string.Contains(string) compares ordinally, so letter case must match exactly.
                return ((string)A_0).Contains((string)A_1);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetNodeEnumerator(object A_0)
            {
                // Returns the non-generic enumerator, which yields TreeNode values as object;
                // callers cast them with GetCurrent.
                return ((TreeNodeCollection)A_0).GetEnumerator();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetCurrent(object A_0)
            {
                return ((IEnumerator)A_0).Current;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsNotNullOrEmpty(object A_0)
            {
                return ((string)A_0).IsNotNullOrEmpty();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetNodeText(object A_0)
            {
                return ((TreeNode)A_0).Text;
            }
        }

        /// <summary>
        /// Each outer helper casts its first argument to the control type it names and writes a
        /// single property; here it sets the FastReport preview's page offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageOffset(
                object a,
                Point b)
        {
            ((PreviewControl)a).PageOffset = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRightToLeft(
                object a,
                RightToLeft b)
        {
            ((Control)a).RightToLeft = b;
        }

        /// <summary>
        /// A null second argument casts to a null string without error, so the property receives
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSaveInitialDirectory(object a, object b)
        {
            ((PreviewControl)a).SaveInitialDirectory = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolbarVisible(
                object a,
                bool b)
        {
            ((PreviewControl)a).ToolbarVisible = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUIStyle(
                object a,
                UIStyle b)
        {
            ((PreviewControl)a).UIStyle = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object a, object b)
        {
            ((Control)a).Text = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayStyle(
                object a,
                ToolStripItemDisplayStyle b)
        {
            ((ToolStripItem)a).DisplayStyle = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemImage(object a, object b)
        {
            ((ToolStripItem)a).Image = (Image)b;
        }

        /// <summary>
        /// Returns the Color value itself, not a reference to a shared object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageTransparentColor(
                object a,
                Color b)
        {
            ((ToolStripItem)a).ImageTransparentColor = b;
        }

        /// <summary>
        /// Uses +=, so every call adds another subscription and a handler passed twice runs twice
        /// per key press.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHostKeyDown(object a, object b)
        {
            ((ToolStripControlHost)a).KeyDown += (KeyEventHandler)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemTag(object a, object b)
        {
            ((ToolStripItem)a).Tag = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterTabStop(
                object a,
                bool b)
        {
            ((Splitter)a).TabStop = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxes(
                object a,
                bool b)
        {
            ((TreeView)a).CheckBoxes = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeImageIndex(
                object a,
                int b)
        {
            ((TreeView)a).ImageIndex = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeImageList(object a, object b)
        {
            ((TreeView)a).ImageList = (ImageList)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeImageKey(object a, object b)
        {
            ((TreeNode)a).ImageKey = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeName(object a, object b)
        {
            ((TreeNode)a).Name = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeSelectedImageKey(object a, object b)
        {
            ((TreeNode)a).SelectedImageKey = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeText(object a, object b)
        {
            ((TreeNode)a).Text = (string)b;
        }

        /// <summary>
        /// AddRange appends the nodes in array order after any existing ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddNodeRange(object a, object b)
        {
            ((TreeNodeCollection)a).AddRange((TreeNode[])b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeSelectedImageIndex(
                object a,
                int b)
        {
            ((TreeView)a).SelectedImageIndex = b;
        }

        /// <summary>
        /// Adds to the tree's AfterLabelEdit handlers; like the other Add helpers, repeated calls
        /// stack handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAfterLabelEdit(object a, object b)
        {
            ((TreeView)a).AfterLabelEdit += (NodeLabelEditEventHandler)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBeforeSelect(object a, object b)
        {
            ((TreeView)a).BeforeSelect += (TreeViewCancelEventHandler)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseDoubleClick(object a, object b)
        {
            ((Control)a).MouseDoubleClick += (MouseEventHandler)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseDown(object a, object b)
        {
            ((Control)a).MouseDown += (MouseEventHandler)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownStyle(
                object a,
                ComboBoxStyle b)
        {
            ((ToolStripComboBox)a).DropDownStyle = b;
        }

        /// <summary>
        /// Casts the second argument to GcCatalog before assigning, so any other non-null type
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyCatalog(object a, object b)
        {
            ((PrintSetupControl)a).Catalog = (GcCatalog)b;
        }

        /// <summary>
        /// The PrintSetup helpers from here on each write one member as it stands. String values go
        /// through a cast that passes null unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBeginPageNum(object a, object b)
        {
            ((PrintSetup)a).BeginPageNum = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCllbValue(object a, object b)
        {
            ((PrintSetup)a).CllbValue = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClpx(object a, object b)
        {
            ((PrintSetup)a).Clpx = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClpxzd(object a, object b)
        {
            ((PrintSetup)a).Clpxzd = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHsfh(object a, object b)
        {
            ((PrintSetup)a).Hsfh = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsBeginPage(object a, bool value)
        {
            ((PrintSetup)a).IsBeginPage = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsExCludeBcpHl(object a, bool value)
        {
            ((PrintSetup)a).IsExCludeBcpHl = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsHsfh(object a, bool value)
        {
            ((PrintSetup)a).IsHsfh = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIskxcldj(object a, bool value)
        {
            ((PrintSetup)a).Iskxcldj = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIskxclsl(object a, bool value)
        {
            ((PrintSetup)a).Iskxclsl = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIskxdedj(object a, bool value)
        {
            ((PrintSetup)a).Iskxdedj = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIskxdesl(object a, bool value)
        {
            ((PrintSetup)a).Iskxdesl = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIskxqddj(object a, bool value)
        {
            ((PrintSetup)a).Iskxqddj = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIskxqdsl(object a, bool value)
        {
            ((PrintSetup)a).Iskxqdsl = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIskxsbdj(object a, bool value)
        {
            ((PrintSetup)a).Iskxsbdj = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIskxsbsl(object a, bool value)
        {
            ((PrintSetup)a).Iskxsbsl = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIskxxmbm(object a, bool value)
        {
            ((PrintSetup)a).Iskxxmbm = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIskxzjhz(object a, bool value)
        {
            ((PrintSetup)a).Iskxzjhz = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsTzxh(object a, bool value)
        {
            ((PrintSetup)a).IsTzxh = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsXmfgf(object a, bool value)
        {
            ((PrintSetup)a).IsXmfgf = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsXmtz(object a, bool value)
        {
            ((PrintSetup)a).IsXmtz = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOneHead(object a, bool value)
        {
            ((PrintSetup)a).OneHead = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSubScript(object a, bool value)
        {
            ((PrintSetup)a).SubScript = value;
        }

        /// <summary>
        /// Writes the lower-case member tzxhbegin directly, as SetTzxhEnd does for tzxhend.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTzxhBegin(
                object a,
                object b)
        {
            ((PrintSetup)a).tzxhbegin = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTzxhEnd(
                object a,
                object b)
        {
            ((PrintSetup)a).tzxhend = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetXmFgf(object a, object b)
        {
            ((PrintSetup)a).XmFgf = (string)b;
        }

        /// <summary>
        /// Replaces the control's PrintSetup with the given object; whether the control copies it
        /// or keeps the reference is not decided here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyPrintSetup(
                object a,
                object b)
        {
            ((PrintSetupControl)a).PrintSetup = (PrintSetup)b;
        }

        /// <summary>
        /// Together with SetAutoScaleMode, this gives the base used when the container scales its
        /// child controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object a, SizeF b)
        {
            ((ContainerControl)a).AutoScaleDimensions = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(
                object a,
                AutoScaleMode b)
        {
            ((ContainerControl)a).AutoScaleMode = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object a, Size b)
        {
            ((Form)a).ClientSize = b;
        }

        /// <summary>
        /// Returns the control's collection as object; callers must cast it back before adding
        /// controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object a)
        {
            return ((Control)a).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(
                object a,
                FormStartPosition b)
        {
            ((Form)a).StartPosition = b;
        }

        /// <summary>
        /// ResumeLayout(true) also runs any pending layout, while false only resumes layout logic
        /// without doing it now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((Control)a).ResumeLayout(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a)
        {
            ((Control)a).PerformLayout();
        }

        /// <summary>
        /// Same call as ResumeControlLayout, applied to a form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object a, bool b)
        {
            ((Control)a).ResumeLayout(b);
        }

        /// <summary>
        /// Returns the filter item's Name just as GetFilterItemName in ReportTreeContext does, so a
        /// null Name comes back as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReportFilterItemName(object a)
        {
            return ((ReportFilterItem)a).Name;
        }
    }
}
