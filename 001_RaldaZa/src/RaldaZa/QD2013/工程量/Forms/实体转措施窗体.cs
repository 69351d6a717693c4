/*
 * Shows the workspace's bill items that fall into a configured measure group and lets the user
 * narrow them with one checkbox per group. The constructor loads the group rules and builds the
 * checkboxes. The caller must then call SetXmList or SetCsXmList to fill xms before BandTlMain
 * runs, because BandTlMain iterates xms. Each checkbox toggle rebuilds the tree, and the tree
 * pulls its cell values through ttl_GetNodeValue. After OK, GetTargetXmtIems returns the items
 * left on screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.实体措施;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.DataCenter.TemplateCenter.实体措施;
using DevExpress.Utils;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class 实体转措施窗体 : Form
    {
        /// <summary>
        /// Group rules: each has a Group name and a Bh string of code ranges separated by ';' or
        /// ','.
        /// </summary>
        List<StCsItem> _items;
        IDocumentWorkspace _ws;

        /// <summary>
        /// Items currently shown in the tree; BandTlMain rebuilds this list and GetTargetXmtIems
        /// hands it out.
        /// </summary>
        List<XmItem> _xmItemList;
        /// <summary>
        /// Candidate items, replaced whole by SetXmList or SetCsXmList.
        /// </summary>
        XmList xms;

        public 实体转措施窗体(IDocumentWorkspace workspace)
        {
            InitializeComponent();

            _ws = workspace;
            _xmItemList = new List<XmItem>();
            _items = StCsItemlHelper.GetStCsItem();

            BandTlBack();
        }

        void BandTlBack()
        {
            //按分类归类措施项目
            var f = _items.GroupBy(t => t.Group).ToList();

            for (int i = 0; i < f.Count; i++)
            {
                CheckBox ch = new CheckBox();
                // Stacks the boxes vertically: box i sits 5 + i × (box height + 5) below the
                // panel's top offset.
                ch.Location = new System.Drawing.Point(panel1.Location.X + 5, panel1.Location.Y + 5 + (ch.Height + 5) * i);
                ch.Text = f[i].Key;
                // Named after the group key so cbIsSelect can find the box by group name.
                ch.Name = f[i].Key;
                ch.Checked = true;
                ch.Parent = panel1;
                ch.Visible = true;
                ch.CheckedChanged += new EventHandler(ch_CheckedChanged);
            }
        }

        void ch_CheckedChanged(object sender, EventArgs e)
        {
            BandTlMain();
        }

        /// <summary>
        /// Returns true only when a control with that name is a checked CheckBox; an unknown group
        /// yields false.
        /// </summary>
        bool cbIsSelect(string chName)
        {
            foreach (var item in panel1.Controls)
            {
                Control ck = item as Control;
                if (ck.Name != chName) continue;

                if (ck is CheckBox)
                {
                    if ((ck as CheckBox).Checked == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 实体清单
        /// </summary>
        public void SetXmList()
        {
            xms = new XmList();
            // Gathers the XmItems of every GcCatalog visited under the active catalog into a fresh
            // list.
            _ws.ActiveCatalog.ForEachCatalogs<GcCatalog>(t => t.XmItems.ForEach(e => AddXmToList(e)), true, true);
        }

        /// <summary>
        /// 措施清单
        /// </summary>
        public void SetCsXmList()
        {
            xms = new XmList();
            _ws.ActiveCatalog.ForEachCatalogs<GcCatalog>(t => t.CsItems.ForEach(e => AddXmToList(e)), true, true);
        }

        private void AddXmToList(XmItem e)
        {
            xms.Add(e);
        }

        public void BandTlMain()
        {
            ttl.Nodes.Clear();
            _xmItemList.Clear();

            foreach (var xm in xms)
            {
                //挂接措施项目
                if (!xm.IsQdx()) continue;

                // Picks the first rule with any range piece that contains the item's YBH; with Bh
                // "A;B", both "A" and "B" are tested. Items that match no rule are dropped.
                StCsItem ss = _items.Find(t => t.Bh.Split(new char[] { ';', ',' }).Any(d => DeBmUtils.BmInRange(xm.YBH, d)));

                if (ss == null) continue;

                //屏蔽不符合选择条件的项目
                if (cbIsSelect(ss.Group))
                {
                    // Added as a root node, with a null parent, so the tree stays flat.
                    ttl.AppendObject(null, xm);
                    _xmItemList.Add(xm);
                }
            }
            ttl.OnGetNodeValue += new EventHandler<GetNodeValueEventArgs>(ttl_GetNodeValue);
        }

        void ttl_GetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            // Nodes whose data is not an XmItem are left blank.
            XmItem xm = e.Node.DataAs<XmItem>();
            if (xm == null) return;

            string text = e.Column.FieldName;
            
            if(text == TreeListColumnName.BH)
                e.Val = xm.BH;
            else if(text == TreeListColumnName.MC)
                e.Val = xm.MC;
            else if(text == TreeListColumnName.DW)
                e.Val = xm.DW;
            else if(text == TreeListColumnName.SL)
                e.Val = xm.SL;
            else if(text == TreeListColumnName.DJ)
                e.Val = xm.DJ;
            else if (text == TreeListColumnName.HJ)
                e.Val = xm.HJ;
        }

        private void btnQD_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog with that result.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Returns the list object itself, so a later BandTlMain call clears and refills what the
        /// caller holds.
        /// </summary>
        public List<XmItem> GetTargetXmtIems()
        {
            return _xmItemList;
        }

    }
}
