/*
 * Keeps a layout as an XmlDocument exposed through XmlLayout, and moves two values between that
 * XML and the cbUnifiedHeight and chkUnifiedHeight controls. InitCbUnifiedHeight reads the values
 * into the controls. SaveLayout writes the control values into a copy of the XML and returns the
 * copy's text. Both methods parse a fresh XmlDocument from XmlLayout, so the stored layout changes
 * only when a caller assigns XmlLayout. Assigning TreeList stores the tree list and lists its
 * repository items under a matching top-level node of treeView2.
 */
#pragma warning disable
using System.Windows.Forms;

namespace RaldaZa.UIControl
{
    using RaldaZa.Framework.Extension;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Xml;

    public partial class LayoutDesignerForm : Form
    {
        /// <summary>
        /// Created empty in the constructor, so its OuterXml is an empty string until XmlLayout is
        /// assigned.
        /// </summary>
        private XmlDocument layoutDocument;
        private cxTreeList treeList;
        private Stack<string> nameStack;
        /// <summary>
        /// Set once in the constructor from nWgsYFBcYlqGMn2YUOBp, before InitializeComponent runs.
        /// </summary>
        private Color highlightColor;
        private string currentKey;
        private IContainer components;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private ErrorProvider errorProvider1;
        private GroupBox groupBox1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private GroupBox groupBox2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private Panel panel1;
        private Button button1;
        private Button button2;
        private CheckBox checkBox3;
        private NumericUpDown numericUpDown1;
        private ComboBox comboBox1;
        private NumericUpDown numericUpDown2;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TreeView treeView1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private Label label6;
        private Label label7;
        private PopupContainerControl popupContainerControl1;
        private SimpleButton simpleButton4;
        private PopupContainerEdit popupContainerEdit1;
        private TreeView treeView2;
        private TextBox textBox3;
        private Label label8;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton7;
        private SimpleButton simpleButton8;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItem9;
        private ImageList imageList1;
        private Button button3;
        private Button button4;
        /// <summary>
        /// These two controls hold the values that InitCbUnifiedHeight fills and SaveLayout writes
        /// back.
        /// </summary>
        private CheckBox chkUnifiedHeight;
        private ComboBox cbUnifiedHeight;
        private Label label9;
        private Label label10;
        private ComboBox comboBox2;

        public LayoutDesignerForm()
        {
            xEBlaWBc6UDkhou2VLap();
            highlightColor = nWgsYFBcYlqGMn2YUOBp();
            // The controls exist only after this call, so the button image calls below must follow
            // it or simpleButton1 would be null.
            InitializeComponent();
            RWJZKdUcAR();
            // The as cast passes null when a button's image is not a Bitmap.
            Reup8VBcAyVc3p51lFwL(simpleButton1.ImageOptions.Image as Bitmap);
            Reup8VBcAyVc3p51lFwL(simpleButton3.ImageOptions.Image as Bitmap);
            layoutDocument = new XmlDocument();
            nameStack = new Stack<string>();
        }

        public string XmlLayout
        {
            get
            {
                return layoutDocument.OuterXml;
            }
            set
            {
                // LoadXml replaces the whole document and throws XmlException for text that is not
                // well-formed, including an empty string.
                layoutDocument.LoadXml(value);
            }
        }

        public void InitCbUnifiedHeight()
        {
            XmlDocument doc = new XmlDocument();
            // XmlLayout never returns null here. An empty layout leaves doc without children, so
            // the method returns and leaves both controls as they were.
            if (!string.IsNullOrEmpty(XmlLayout)) doc.LoadXml(XmlLayout);
            if (!doc.HasChildNodes)
            {
                return;
            }

            string height = "";
            bool unified = false;
            // If this container node is missing, the loop is skipped and the controls get an empty
            // height and false.
            XmlNode items = doc.SelectSingleNode(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149022));
            if (items != null && items.OuterXml != "")
            {
                for (int index = 0; index < items.ChildNodes.Count; index++)
                {
                    // XPath positions start at 1, hence index + 1: with three children, positions
                    // 1, 2 and 3 are queried relative to the container.
                    XmlNode item = items.SelectSingleNode(string.Concat(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149134), index + 1, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(56374)));
                    if (item == null || item.OuterXml == "")
                    {
                        continue;
                    }

                    // The cast throws InvalidCastException if the selected node is not an element.
                    string name = ((XmlElement)item).GetAttribute(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2212));
                    // Later matches overwrite earlier ones, so the last child with a given name
                    // wins.
                    if (name == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149156))
                    {
                        // Both branches read the same attribute key and differ only in the
                        // requested type and the fallback argument.
                        height = item.AttribAs<string>(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(13246), null);
                    }
                    else if (name == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149186))
                    {
                        unified = item.AttribAs<bool>(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(13246), false);
                    }
                }
            }

            // These assignments run even when nothing matched, so a layout without these entries
            // clears the combo text and unchecks the box.
            cbUnifiedHeight.Text = height;
            chkUnifiedHeight.Checked = unified;
        }

        public string SaveLayout()
        {
            XmlDocument doc = new XmlDocument();
            if (!string.IsNullOrEmpty(XmlLayout)) doc.LoadXml(XmlLayout);
            // Builds a chain of nodes, each appended under the one before, and the group node
            // receives the given attribute pair.
            XmlNode root = TreeListExtension.AppendNode(doc, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147898), null);
            XmlNode section = TreeListExtension.AppendNode(doc, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147926), root);
            XmlNode group = XmlDocumentExtensions.AppendNode(doc, section, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148016), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2212), new KeyValuePair<string, string>[]
            {
                new KeyValuePair<string, string>(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2212), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148036))
            });
            // When the combo text equals one particular key, the stored height becomes 21. Any
            // other text, including an empty one, is stored unchanged.
            XmlDocumentExtensions.AppendNode(doc, group, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148016), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2212), new KeyValuePair<string, string>[]
            {
                new KeyValuePair<string, string>(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2212), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149156)),
                new KeyValuePair<string, string>(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(13246), cbUnifiedHeight.Text == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147430) ? 21.ToString() : cbUnifiedHeight.Text)
            });
            // These name keys are the same ones InitCbUnifiedHeight compares against.
            // bool.ToString writes True or False.
            XmlDocumentExtensions.AppendNode(doc, group, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148016), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2212), new KeyValuePair<string, string>[]
            {
                new KeyValuePair<string, string>(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2212), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149186)),
                new KeyValuePair<string, string>(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(13246), chkUnifiedHeight.Checked.ToString())
            });
            // Only the copy is changed. To keep the result in this form, the caller must assign it
            // to XmlLayout.
            return doc.InnerXml;
        }

        public cxTreeList TreeList
        {
            get
            {
                return treeList;
            }
            set
            {
                treeList = value;
                // Runs on every assignment, before the search below.
                CE0I4HBcnxx2ZYQJ5VAm(button3, rT1dG9BckPHpFX2EuUjL(treeList));

                TreeNode editorsNode = null;
                // Only top-level nodes are searched, and the first node whose tag matches the key,
                // ignoring case, is used.
                foreach (TreeNode node in treeView2.Nodes)
                {
                    if (node.Tag == null)
                    {
                        continue;
                    }

                    string tag = node.Tag.ToString();
                    // A Tag whose ToString returns null is treated as an empty string.
                    if (string.IsNullOrEmpty(tag))
                    {
                        tag = "";
                    }

                    if (string.Compare(tag, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149226), true) != 0)
                    {
                        continue;
                    }

                    editorsNode = node;
                    break;
                }

                // If no node matched, the repository items are not listed anywhere.
                if (editorsNode != null)
                {
                    foreach (RepositoryItem item in treeList.RepositoryItems)
                    {
                        // Adds one child per repository item in collection order. Existing
                        // children of the node are kept.
                        editorsNode.Nodes.Add(mujxOTBcPNR5aJsW2BfR(item));
                    }
                }
            }
        }
    }
}

#pragma warning restore
