/*
 * Builds filter choices from an XML rule file and shows them as radio buttons in a panel and as
 * nodes in a tree. The rules are read once into a static list shared by every caller. After that,
 * each InitButtons or InitButtons2 call only rebuilds the controls from that list. If reading
 * never succeeds, both entry points return without touching the controls, so they keep whatever
 * they already held.
 */
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.材料汇总.Helper
{
    public class FilterSwitchHelper
    {
        
        /// <summary>
        /// Cache of parsed rules, filled by InitXmlData and read by both the panel and tree
        /// builders.
        /// </summary>
        private static List<ClHzRBtn> radioButtonList = new List<ClHzRBtn>();
        /// <summary>
        /// Set only after the whole file is parsed. A province path that changes later is not
        /// reloaded once this is true.
        /// </summary>
        private static bool isInit = false;
        /// <summary>
        /// 初始化-根据xml配置初始化选项
        /// </summary>
        public static void InitButtons(System.Windows.Forms.Panel panel, TreeView tvFilter)
        {
            if (panel == null || tvFilter == null) return;
            if (!isInit)
            {
                InitXmlData();  //把xml数据库读取到radioButtonList里面
            } 
            // Reached again when loading failed, such as a missing file or a bad attribute, so the
            // existing controls are left as they were.
            if (!isInit) return;
             
            ClearPanel(panel); //清空控件
            AddButtonsToPanel(panel);  //处理选择按钮的显示
            ClearTreeNodes(tvFilter); //清空树的节点
            AddNodesToTree(tvFilter); //把数据复制到树上
        }

        /// <summary>
        /// 初始化-根据xml配置初始化选项-初始化左边的树
        /// </summary>
        public static void InitButtons2(System.Windows.Forms.TreeView tvFilter)
        {
            if (tvFilter == null) return;
            if (!isInit)
            {
                InitXmlData();  //把xml数据库读取到radioButtonList里面
            }
            if (!isInit) return;

            ClearTreeNodes(tvFilter); //清空树的节点
            AddNodesToTree(tvFilter); //把数据复制到树上
        }

        private static void AddNodesToTree(System.Windows.Forms.TreeView tvFilter)
        {
            //按钮数据-添加到左边的树上
            TreeNode Node;
            foreach (ClHzRBtn item in radioButtonList)
            {

                // The tree gets only the visible rules, while the panel also creates hidden
                // buttons.
                if (!item.Visible) continue;
                Node = new TreeNode();
                Node.Name = item.Name;
                Node.Tag = item.Tag;
                Node.Text = item.Text;

                tvFilter.Nodes.Add(Node);

            }
        }
     

        private static void ClearTreeNodes(System.Windows.Forms.TreeView tvFilter)
        {
            tvFilter.Nodes.Clear();
        }

   

        private static void AddButtonsToPanel(System.Windows.Forms.Panel panel)
        {
            //按钮数据-添加到panel上面
            RadioButton rBtn ;
            int rbtnWitdh = 0;
            int x = 0;
            foreach (ClHzRBtn item in radioButtonList)
            {
                 // The width is read after adding the button, with AutoSize on.
                 rBtn = new RadioButton();rBtn.Name = item.Name;rBtn.Tag = item.Tag;rBtn.AutoSize=true;
                rBtn.Text = item.Text;rBtn.Checked = item.Checked;
                rBtn.Visible = item.Visible;
                // Buttons are laid out left to right at y = 3. With widths 60 and 80, the second
                // starts at x = 60 and the panel gets width 140. Hidden buttons still take up
                // their width.
                rBtn.Location = new Point(x, 3);
                panel.Controls.Add(rBtn);
                rbtnWitdh += rBtn.Width;
                x += rBtn.Width;

            }
            if (radioButtonList.Count > 0)
            {
                panel.Size = new Size(rbtnWitdh, 19);//这里不知道为啥加19，20会出省略号，一行会有换的情况
                panel.AutoSize = true;
            }

        }


     

        private static void ClearPanel(System.Windows.Forms.Panel panel)
        {
            panel.AutoSize = false;
            // Goes backwards because disposing a control also takes it out of Controls, which
            // would shift the later indexes under a forward loop.
            for (int i = panel.Controls.Count - 1; i >= 0;i-- )
            {
                    panel.Controls[i].Dispose();
            }
            
        }
        /// <summary>
        /// 初始化数据库
        /// </summary>
        private static void InitXmlData()
        {
            string path = ConfigPath;
            if (File.Exists(path))
            {
                try
                {
                    XDocument myDataSet = XDocument.Load(path);
                    if (myDataSet.Root != null)
                    {
                        foreach (XElement xChildElement in myDataSet.Root.Elements("Rule"))
                        {
                            ClHzRBtn myRule = new ClHzRBtn();
                            // A missing attribute makes Attribute return null, and a checked or
                            // visible value other than true or false makes bool.Parse throw.
                            // Either way the catch below leaves isInit false.
                            myRule.Name = xChildElement.Attribute("name").Value;
                            myRule.Text = xChildElement.Attribute("text").Value;
                            myRule.Tag = xChildElement.Attribute("tag").Value;
                            myRule.Checked = bool.Parse(xChildElement.Attribute("checked").Value);
                            myRule.Visible = bool.Parse(xChildElement.Attribute("visible").Value);

                            radioButtonList.Add(myRule);
                        }

                        isInit = true;
                    }
                }
                catch
                {
                }
            }
        }

        
        private static string ConfigPath
        {
            get
            {
                // Rebuilt on each read, relative to the folder of the current province.
                return System.IO.Path.Combine(QdPath.GetCurrentProvincePath(), @"设计器\材料汇总\材料汇总按钮配置.xml");
            }
        }
    }
}
