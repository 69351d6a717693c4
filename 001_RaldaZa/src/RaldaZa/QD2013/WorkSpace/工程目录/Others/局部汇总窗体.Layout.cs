using System.ComponentModel;
using System.Windows.Forms;
using HwHp17KdMbb9H16exS3;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    // The window's layout, written from the controls that the built pieces use (______.cs holds
    // their fields): the choice page (the list of parts, the four trees in which the items are
    // ticked, the summary and save buttons) and the result page (the fee and material summaries),
    // with the handlers the pieces hold wired to the events their names say. The list entries and
    // column fields carry the keys that ShowPageForItem and the value handlers compare with.
    partial class 局部汇总窗体
    {
        private void InitializeComponent()
        {
            components = new Container();
            tabControl1 = new TabControl { Dock = DockStyle.Fill };
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            tabControl2 = new TabControl { Dock = DockStyle.Fill };
            tabPage3 = new TabPage();
            tabPage4 = new TabPage();
            tabPage5 = new TabPage();
            tabPage6 = new TabPage();
            tabControl3 = new TabControl { Dock = DockStyle.Fill };
            tabPage7 = new TabPage();
            tabPage8 = new TabPage();
            listView1 = new ListView { Dock = DockStyle.Left, Width = 120, View = View.List, HideSelection = false, MultiSelect = false };
            listView2 = new ListView { Dock = DockStyle.Left, Width = 120, View = View.List, HideSelection = false, MultiSelect = false };
            panel1 = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            panel6 = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            button1 = new Button { Text = "汇总", Dock = DockStyle.Right };
            button3 = new Button { Text = "保存", Dock = DockStyle.Right };
            button2 = new Button { Text = "关闭", Dock = DockStyle.Right };
            button4 = new Button { Text = "返回", Dock = DockStyle.Right };
            button5 = new Button { Text = "保存", Dock = DockStyle.Right };
            button6 = new Button { Text = "关闭", Dock = DockStyle.Right };
            tlFbfx = new cxTreeList { Name = "tlFbfx", Dock = DockStyle.Fill };
            tlDjcsf = new cxTreeList { Name = "tlDjcsf", Dock = DockStyle.Fill };
            tlZjcsf = new cxTreeList { Name = "tlZjcsf", Dock = DockStyle.Fill };
            tlQtxm = new cxTreeList { Name = "tlQtxm", Dock = DockStyle.Fill };
            tlFyhz = new cxTreeList { Name = "tlFyhz", Dock = DockStyle.Fill };
            tlRcjhz = new cxTreeList { Name = "tlRcjhz", Dock = DockStyle.Fill };

            // The parts of the choice page and of the result page, keyed as ShowPageForItem reads them.
            foreach (int key in new[] { 248006, 339618, 339636, 250676 })
                listView1.Items.Add(new ListViewItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(key)) { Tag = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(key) });
            foreach (int key in new[] { 339658, 293818 })
                listView2.Items.Add(new ListViewItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(key)) { Tag = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(key) });

            // Bill trees: the fields DoGetNodeValueForXm shows; the tick column is the one
            // DoSetNodeValueForXm takes.
            foreach (cxTreeList tree in new[] { tlFbfx, tlDjcsf, tlFyhz })
            {
                var band = tree.AddBand(null, "");
                foreach (int key in new[] { 167502, 254570, 167494, 183704, 235286, 181454, 248198, 337030 })
                    tree.AddColumn(band, H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(key), "", H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(key), false, "默认", -1, true, 0);
            }
            // Fee trees: the tick column by its field, the rest by the tags DoGetNodeValueForFy reads.
            foreach (cxTreeList tree in new[] { tlZjcsf, tlQtxm })
            {
                var band = tree.AddBand(null, "");
                tree.AddColumn(band, H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254570), "", H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254570), false, "默认", -1, true, 0);
                foreach (string tag in new[] { XName_BH, XName_Name, XName_FeeLevel, XName_FeeBase, XName_FeeRate, XName_RengongFee, XName_Je, XName_Memo })
                    tree.AddColumn(band, tag, "", tag, false, "默认", -1, true, 0).Tag = tag;
            }
            // The material summary: the tags DoGetNodeValueForGlj reads.
            var rcjBand = tlRcjhz.AddBand(null, "");
            foreach (string tag in new[] { XName_BH, XName_Name, XName_DW, XName_Type, XName_Sl, XName_Price, XName_Je })
                tlRcjhz.AddColumn(rcjBand, tag, "", tag, false, "默认", -1, true, 0).Tag = tag;

            tabPage3.Controls.Add(tlFbfx);
            tabPage4.Controls.Add(tlDjcsf);
            tabPage5.Controls.Add(tlZjcsf);
            tabPage6.Controls.Add(tlQtxm);
            tabControl2.TabPages.AddRange(new[] { tabPage3, tabPage4, tabPage5, tabPage6 });
            panel1.Controls.AddRange(new Control[] { button1, button3, button2 });
            tabPage1.Controls.Add(tabControl2);
            tabPage1.Controls.Add(listView1);
            tabPage1.Controls.Add(panel1);

            tabPage7.Controls.Add(tlFyhz);
            tabPage8.Controls.Add(tlRcjhz);
            tabControl3.TabPages.AddRange(new[] { tabPage7, tabPage8 });
            panel6.Controls.AddRange(new Control[] { button4, button5, button6 });
            tabPage2.Controls.Add(tabControl3);
            tabPage2.Controls.Add(listView2);
            tabPage2.Controls.Add(panel6);

            tabControl1.TabPages.AddRange(new[] { tabPage1, tabPage2 });
            Controls.Add(tabControl1);
            ClientSize = new System.Drawing.Size(800, 560);
            StartPosition = FormStartPosition.CenterParent;

            listView1.ItemSelectionChanged += OnListViewItemSelectionChanged;
            listView1.Leave += OnListViewKeepHighlight;
            listView2.ItemSelectionChanged += listZS_ItemSelectionChanged;
            listView2.DoubleClick += listZS_DoubleClick;
            tlFbfx.MouseDown += tlFBFX_MouseDown;
            tlDjcsf.MouseDown += tlDJCSF_MouseDown;
            tlZjcsf.MouseDown += tlZJCSF_MouseDown;
            tlQtxm.MouseDown += tlQTXM_MouseDown;
            button1.Click += btnSummary_Click;
            button2.Click += btnClose_Click;
            button3.Click += menuSave_Click;
            button4.Click += btnBack_Click;
            button5.Click += btnSave_Click;
            button6.Click += btnClose_Click;
            // The lists of both pages are made with the window, so that InitListSelection can
            // focus their first entries.
            Load += (s, e) => { _ = listView1.Handle; _ = listView2.Handle; };
            Load += InitListSelection;
            Load += AdjustListViewWidth;
            Resize += AdjustSplitter;
        }
    }
}
