/*
 * Builds a grid of CheckBoxes inside one GroupBox from a list of option strings and tracks which
 * of them are checked. SetGroupList, and usually SetGroupName, must be called before Init. Init
 * places the boxes left to right, wraps to a new row when the next box would pass the group's
 * width, and then resizes the group and the control to fit. Every box's CheckedChanged goes to one
 * handler, which adds or removes a (group title, option text) pair in the shared list that
 * GetLbzymcList returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
namespace RaldaZa.QD2013.WorkSpace.Forms
{
    //组控件，按组名称和选项链表生成CheckBox，记录选中的组名称和选项名称
    public partial class UserControLbmc : UserControl
    {
        private List<string> list = null;
        /// <summary>
        /// Each entry is a Tuple&lt;string, string&gt; stored as object, pairing the group title
        /// when the box was checked with the box's text.
        /// </summary>
        private List<object> LbzymcList = new List<object>();//label object lbmc ,保存选项名称
        ////////////////////////////////////
        //构造函数//
        public UserControLbmc()
        {
            InitializeComponent();//初始化
        }
        ////////////////////////////////////
        //根据选项链表在组内依次排列CheckBox控件////////////////////////////////////
        public void Init()
        {
            // If no list was set, or it is empty, no boxes are created and the designer sizes are
            // kept.
            if (list == null || list.Count == 0)
            {
                return;
            }
            int L = 6;
            int T = 20;
            List<CheckBox> cbxlist = new List<CheckBox>();
            CheckBox cbx = null;
            CheckBox cbxLast = null;
            foreach (string str in list)
            {
                cbx = new CheckBox();//分别创建 由lbmc获得的选项列表
                cbxlist.Add(cbx);//完成链表
                int index = cbxlist.Count - 1;
                cbx.Text = str;//赋值
                cbx.AutoSize = true;//自动适应宽度
                cbx.Visible = true;
                cbx.Parent = GroupBoxbmc;
                cbx.CheckedChanged += new System.EventHandler(this.rt9LmLBL4Ja);
                if (index != 0)
                {
                    cbxLast = cbxlist[index - 1];
                    // Each box starts 6 pixels right of the previous one; for example, a previous
                    // box at 6 that is 50 wide gives 62, and if 62 plus this box's width exceeds
                    // the group width the box wraps to a new row.
                    L = L + cbxLast.Width + 6;//横轴位移
                    if (L + cbx.Width > GroupBoxbmc.Width)
                    {
                        // A new row starts 6 pixels below the previous box's bottom, back at the
                        // left margin of 6.
                        T = cbxLast.Location.Y + 6 + cbxLast.Height;//换行,纵轴位移
                        L = 6;
                    }
                }
                cbx.Location = new Point(L, T);
            }
            if (cbxlist.Last() != null)
            {
                Point p = cbxlist.Last().Location;
                // The group ends 3 pixels below the last box, which sits on the lowest row because
                // rows only move down.
                GroupBoxbmc.Height = p.Y + cbxlist.Last().Height + 3;
                //自身调整
                this.Height = GroupBoxbmc.Height + 3;
            }
        }
        ////////////////////////////////////
        //获取选中的选项链表
        public List<object> GetLbzymcList()
        {
            return LbzymcList;
        }
        ////////////////////////////////////
        //CheckBox控件事件处理函数////////////////////////////////////
        private void rt9LmLBL4Ja(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if (sender is CheckBox)
                {
                    CheckBox cbx = sender as CheckBox;
                    if (cbx.Checked)//CheckBox控件为选中状态
                    {
                        LbzymcList.Add(new Tuple<string, string>(this.GroupBoxbmc.Text, cbx.Text));//增加值
                    }
                    else
                    {
                        // The match uses the current group title and the box text, read through
                        // dynamic access; only the first matching entry is removed.
                        dynamic dyt = LbzymcList.Find(p => ((dynamic)p).Item1 == GroupBoxbmc.Text && ((dynamic)p).Item2 == cbx.Text);
                        if (dyt != null)
                        {
                            LbzymcList.Remove(dyt);
                        }
                    }
                }
            }

        }
        ////////////////////////////////////
        //设置组名称////////////////////////////////////
        public void SetGroupName(string Name)
        {
            this.GroupBoxbmc.Text = Name;
        }
        //设置组链表
        public void SetGroupList(List<string> list)
        {
            this.list = list;
        }
        //清除此控件所占用的所有资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
