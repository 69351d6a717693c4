/*
 * Saves a DevExpress TreeList's band and column layout into an XML document and rebuilds the grid
 * from such a document. SaveLayout writes an "xml" node holding a Columns tree and a ViewInfo
 * section with two behavior options. In the Columns tree, a band with sub-bands becomes a Column
 * node that encloses its children, and a leaf band is written as its first column. RestoreLayout
 * reads the options first, tears down the existing bands and columns, then walks the Columns tree
 * recursively, creating one band per Column node and one column under each leaf band. Widths are
 * divided by LayoutHelper.ColumnWidthRatio on save and multiplied by it on restore.
 */
using RaldaZa.Framework.Extension;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Gesture;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web.UI;
using System.Xml;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// Layout helper for any TreeList-derived control; every method works on the grid through the
    /// Grid member it inherits.
    /// </summary>
    public class TreeListLayoutHelper<T> : LayoutHelper<T>
        where T : DevExpress.XtraTreeList.TreeList
    {
        /// <summary>
        /// Extra attributes for each band built by RestoreLayout, keyed by the band object created
        /// there. It stays null until a restore reaches band building. Each restore replaces it
        /// with a new dictionary, so bands from an earlier restore are no longer keys.
        /// </summary>
        public Dictionary<DevExpress.XtraTreeList.Columns.TreeListBand, Dictionary<string, object>> CustomTreeListBandExtAtt;
        public TreeListLayoutHelper(T grid)
            : base(grid)
        {
        }
        /// <summary>
        /// Appends the current layout under a new "xml" node and returns true once it is written.
        /// Unlike RestoreLayout, it does not catch exceptions, so any failure from the grid or XML
        /// calls reaches the caller.
        /// </summary>
        public override bool SaveLayout(System.Xml.XmlDocument document)
        {
            XmlNode xmlBaseNode = XmlDocumentHelper.CreateChildNode(document, "xml", null);
            //  数值列的小数位数
            Func<DevExpress.XtraTreeList.Columns.TreeListColumn, string> getColumnTag = (column) =>
            {
                // Decimal places are encoded as text, and "-1" means none. Only a Decimal unbound
                // column whose Tag holds an int writes that int, e.g. Tag 2 gives "2". Any other
                // column, including a Decimal column with a non-int Tag, writes "-1".
                // RestoreLayout treats any value above -1 as a digit count.
                string tag = "-1";
                if (column.UnboundType == DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal && column.Tag is int)
                {
                    tag = column.Tag.ToString();
                }
                return tag;
            };
            Action<System.Xml.XmlNode, DevExpress.XtraTreeList.Columns.TreeListColumn, DevExpress.XtraTreeList.Columns.TreeListBand> getColumnLayout = null;
            // Writes one Column element for a column. When ownerBand is given,
            // CustomizationCaption, Visible, AllowEdit and Fixed come from the band rather than
            // the column, because on restore those values are applied to the band that is rebuilt
            // around the column.
            getColumnLayout = (parentXmlNode, treeListColumn, ownerBand) =>
                {
                    XmlDocumentExtensions.AppendNode(document, parentXmlNode, "Column", "Name"          //  节点（<Column Name="colName" ... , />）的属性
                    , new KeyValuePair<string, string>("Name", treeListColumn.Name)                     //  列的名称 
                    , new KeyValuePair<string, string>("Caption", treeListColumn.Caption)               //  列的标题 
                    , new KeyValuePair<string, string>("FieldName", treeListColumn.FieldName)           //  所属字段  
                    , new KeyValuePair<string, string>("CustomizationCaption", ownerBand == null ? treeListColumn.CustomizationCaption : ownerBand.CustomizationCaption)
                    , new KeyValuePair<string, string>("Width", Math.Round(treeListColumn.Width / LayoutHelper.ColumnWidthRatio, 0).ToString())            //  宽度
                    , new KeyValuePair<string, string>("Align", DevHorzAlignmentConvert.ToString(treeListColumn.AppearanceCell.HAlignment))  //  对齐方式
                    , new KeyValuePair<string, string>("Tag", getColumnTag(treeListColumn))                                                  //  小数位数
                    , new KeyValuePair<string, string>("Visible", BoolExtensions.ToString(ownerBand == null ? treeListColumn.Visible : ownerBand.Visible))    //  是否显示
                    , new KeyValuePair<string, string>("VisibleIndex", treeListColumn.Visible ? treeListColumn.VisibleIndex.ToString() : "-1")    //  显示位置
                    , new KeyValuePair<string, string>("AllowEdit", ownerBand == null ? BoolExtensions.ToString(treeListColumn.OptionsColumn.AllowEdit) : BoolExtensions.ToString(ownerBand.AppearanceHeader.ForeColor != Color.Blue))     //  是否可以编辑
                    , new KeyValuePair<string, string>("UnboundType", PreDefineTypeConvert.ToString(treeListColumn.UnboundType))             //  非绑定类型
                    , new KeyValuePair<string, string>("C2String", BoolExtensions.ToString(false))      //  是否需要进行大小写转换
                    , new KeyValuePair<string, string>("EditorName", treeListColumn.GetEditorName())    //  编辑类型的名称
                    , new KeyValuePair<string, string>("EditorType", treeListColumn.GetEditorType())    //  编辑类型
                    , new KeyValuePair<string, string>("EditorItems", treeListColumn.GetColumnEditorItems())    //  编辑列表
                    , new KeyValuePair<string, string>("Fixed", BoolExtensions.ToString(ownerBand == null ? treeListColumn.Fixed == DevExpress.XtraTreeList.Columns.FixedStyle.Left :
                                                                                              ownerBand.Fixed == DevExpress.XtraTreeList.Columns.FixedStyle.Left))    //  是否固定在左侧
                    );
                };
            // Used only when the grid has no bands. It writes every column in collection order,
            // hidden ones included, with no owner band. On restore, each of these becomes its own
            // top-level band holding a single column.
            Action<System.Xml.XmlNode, DevExpress.XtraTreeList.Columns.TreeListColumnCollection> getColumnsLayout = null;
            getColumnsLayout = (parentXmlNode, treeListColumns) =>
            {
                for (int i = 0; i < treeListColumns.Count; i++)
                {
                    var column = treeListColumns[i];
                    getColumnLayout.Invoke(parentXmlNode, column, null);
                }
            };
            // Declared as null before it is assigned so that the lambda can call itself for nested
            // bands.
            Action<System.Xml.XmlNode, DevExpress.XtraTreeList.Columns.TreeListBandCollection> getBandsLayout = null;
            getBandsLayout = (parentXmlBandsNode, bands) =>
            {
                for (int i = 0; i < bands.Count; i++)
                {
                    var bnd = bands[i];

                    // A band with sub-bands becomes a container node with fixed placeholder values
                    // and recurses into its children. Restore recognizes it as a band only because
                    // the node has children. If none of its sub-bands write anything, the node
                    // stays childless and restore will build a column from it.
                    if (bnd.Bands.Count != 0)
                    {
                        XmlNode xmlNodeBand = XmlDocumentExtensions.AppendNode(document, parentXmlBandsNode, "Column", "Name"   //  节点（<Column Name="colName" ... />）的属性
                          , new KeyValuePair<string, string>("Name", bnd.Name)          //  列的名称 
                          , new KeyValuePair<string, string>("Caption", bnd.Caption)    //  列的标题 
                          , new KeyValuePair<string, string>("FieldName", "")           //  所属字段 
                          , new KeyValuePair<string, string>("CustomizationCaption", bnd.CustomizationCaption)
                          , new KeyValuePair<string, string>("Width", Math.Round(bnd.Width / LayoutHelper.ColumnWidthRatio, 0).ToString())        //  宽度
                          , new KeyValuePair<string, string>("Align", "Default")                          //  对齐方式
                          , new KeyValuePair<string, string>("Tag", "-1")                                 //  小数位数
                          , new KeyValuePair<string, string>("Visible", BoolExtensions.ToString(bnd.Visible))           //  是否显示
                          , new KeyValuePair<string, string>("VisibleIndex", "-1")                        //  显示位置
                          , new KeyValuePair<string, string>("AllowEdit", BoolExtensions.ToString(bnd.AppearanceHeader.ForeColor != Color.Blue))            //  是否可以编辑
                          , new KeyValuePair<string, string>("UnboundType", "NotBound")                   //  非绑定类型
                          , new KeyValuePair<string, string>("C2String", BoolExtensions.ToString(false))  //  是否需要进行大小写转换
                          , new KeyValuePair<string, string>("EditorName", "")      //  编辑类型的名称
                          , new KeyValuePair<string, string>("EditorType", "String") //  编辑类型
                          , new KeyValuePair<string, string>("EditorItems", "") //  编辑列表
                          , new KeyValuePair<string, string>("Fixed", BoolExtensions.ToString(bnd.Fixed == DevExpress.XtraTreeList.Columns.FixedStyle.Left))              //  是否固定在左侧
                          );
                        getBandsLayout.Invoke(xmlNodeBand, bnd.Bands);
                    }
                    else if (bnd.Columns.Count > 0)
                    {
                        // For a leaf band, only its first column is written, carrying the band's
                        // own caption, visibility, editability and fixed state. Further columns in
                        // that band are not written, and a leaf band without columns writes
                        // nothing.
                        getColumnLayout.Invoke(parentXmlBandsNode, bnd.Columns[0], bnd);
                    }
                }
            };
            // RestoreLayout reads this node as xml/Columns. Bands take precedence: the flat column
            // list is written only when the grid has no bands at all.
            XmlNode xmlNodeColumns = XmlDocumentHelper.CreateChildNode(document, "Columns", xmlBaseNode);
            if (Grid.Bands.Count != 0)
            {
                getBandsLayout.Invoke(xmlNodeColumns, this.Grid.Bands);
            }
            else
            {
                getColumnsLayout.Invoke(xmlNodeColumns, this.Grid.Columns);
            }
            //  保存视图选项
            XmlNode xmlBaseView = XmlDocumentHelper.CreateChildNode(document, "ViewInfo", xmlBaseNode);
            // The options nest as ViewInfo/Item[Name=Options] with one child Item per option.
            // RestoreLayout reads only the first ViewInfo/Item and its children, so this nesting
            // has to stay as it is.
            XmlNode xmlNodeOptions = XmlDocumentExtensions.AppendNode(document, xmlBaseView, "Item", "Name"
                                              , new KeyValuePair<string, string>("Name", "Options"));
            XmlDocumentExtensions.AppendNode(document, xmlNodeOptions, "Item", "Name"
                                              , new KeyValuePair<string, string>("Name", "AutoSelectAllInEditor")
                                              , new KeyValuePair<string, string>("Value", Convert.ToString(Grid.OptionsBehavior.AutoSelectAllInEditor)));
            XmlDocumentExtensions.AppendNode(document, xmlNodeOptions, "Item", "Name"
                                              , new KeyValuePair<string, string>("Name", "EnterMovesNextColumn")
                                              , new KeyValuePair<string, string>("Value", Convert.ToString(Grid.OptionsNavigation.EnterMovesNextColumn)));
            return true;
        }
        /// <summary>
        /// Maps saved alignment names to HorzAlignment: Left becomes Near, Center stays Center, and
        /// Right becomes Far. Anything else, including null, gives Default. The comparisons are
        /// case-sensitive, so "left" also gives Default.
        /// </summary>
        private DevExpress.Utils.HorzAlignment DecodeStrAlignment(string strAlign)
        {
            if (strAlign == "Left") return HorzAlignment.Near;
            if (strAlign == "Center") return HorzAlignment.Center;
            if (strAlign == "Right") return HorzAlignment.Far;
            if (strAlign == "Default") return HorzAlignment.Default;
            return HorzAlignment.Default;
        }
        /// <summary>
        /// Rebuilds the bands and columns from the document and returns true only when the whole
        /// rebuild finishes. A document with no child nodes returns false and leaves the grid
        /// untouched. Any exception is swallowed and also yields false; by then the inner finally
        /// has already ended the update, and the existing columns may already have been removed.
        /// </summary>
        public override bool RestoreLayout(System.Xml.XmlDocument document)
        {
            bool result = false;
            try
            {
                if (document.HasChildNodes)
                {
                    // The row height is collected while options are read but applied only after
                    // EndUpdate, and only when a SetRowHeight option is true. A RowHeight option
                    // without SetRowHeight has no effect.
                    int rowHeight = 0; bool setRowHeight = false;
                    // BeginUpdate and BeginInit are balanced by EndInit and EndUpdate in the
                    // finally below, so the grid leaves the batched state even when building
                    // fails.
                    this.Grid.BeginUpdate();
                    ((DevExpress.XtraEditors.Container.EditorContainer)this.Grid).BeginInit();
                    try
                    {
                        // Band move and resize permissions default to allowed and are applied to
                        // every band created below. SaveLayout does not write these two options,
                        // so they change only when the document carries them.
                        bool AllowColumnsMove = true, AllowColumnsResize = true;

                        //  读取视图选项
                        XmlNode optionInfos = document.SelectSingleNode("xml/ViewInfo/Item");
                        // SelectSingleNode returns the first ViewInfo/Item, which is the Options
                        // node that SaveLayout writes.
                        if (optionInfos != null && optionInfos.OuterXml != "")
                        {
                            for (int i = 0; i < optionInfos.ChildNodes.Count; i++)
                            {
                                // Children are fetched by XPath position rather than by
                                // ChildNodes[i]. ChildNodes.Count also counts non-element
                                // children, so any surplus positions return null and are skipped.
                                XmlNode node = optionInfos.SelectSingleNode("Item[" + (i + 1) + "]");
                                if (node == null || node.OuterXml == "")
                                {
                                    continue;
                                }
                                string optionName = RaldaZa.Framework.Extension.XmlNodeExtensions.AttribAsString(node, "Name");
                                if (string.IsNullOrEmpty(optionName))
                                {
                                    continue;
                                }
                                // Every option's Value is parsed as a bool, with false as the
                                // default. The RowHeight branch parses the same attribute again as
                                // an int.
                                bool bl = RaldaZa.Framework.Extension.XmlNodeExtensions.AttribAs<bool>(node, "Value", false);
                                if (optionName == "AllowColumnsMove")
                                {
                                    AllowColumnsMove = bl;
                                }
                                else if (optionName == "AllowColumnsResize")
                                {
                                    AllowColumnsResize = bl;
                                }
                                else if (optionName == "AutoSelectAllInEditor")
                                {
                                    this.Grid.OptionsBehavior.AutoSelectAllInEditor = bl;
                                    // ShowEditorOnMouseUp follows the same saved value as
                                    // AutoSelectAllInEditor; it has no option of its own.
                                    this.Grid.OptionsBehavior.ShowEditorOnMouseUp = bl;
                                }
                                else if (optionName == "EnterMovesNextColumn")
                                {
                                    this.Grid.OptionsNavigation.EnterMovesNextColumn = bl;
                                }
                                else if (optionName == "RowHeight")
                                {
                                    rowHeight = RaldaZa.Framework.Extension.XmlNodeExtensions.AttribAs<int>(node, "Value", 0);
                                }
                                else if (optionName == "SetRowHeight")
                                {
                                    setRowHeight = RaldaZa.Framework.Extension.XmlNodeExtensions.AttribAs<bool>(node, "Value", false);
                                }
                            }
                        }

                        // The existing layout is torn down before anything is built, so a restore
                        // replaces the current bands and columns rather than merging with them.
                        TreeListExtensions.DisconnectExtenseColumnEdit(this.Grid);
                        TreeListExtensions.DisposeBands(this.Grid);
                        this.Grid.Columns.Clear();

                        // Editors already in the grid's repository are indexed by Name so that
                        // saved EditorName values can rebind to them. Two repository items with
                        // the same Name make Add throw, which ends the restore with false.
                        Dictionary<string, DevExpress.XtraEditors.Repository.RepositoryItem> editors = new Dictionary<string, DevExpress.XtraEditors.Repository.RepositoryItem>();
                        for (int i = 0; i < this.Grid.RepositoryItems.Count; i++)
                        {
                            DevExpress.XtraEditors.Repository.RepositoryItem repositoryItem = this.Grid.RepositoryItems[i];
                            editors.Add(repositoryItem.Name, repositoryItem);
                        }

                        TreeListExHelper helper = TreeListExUtils.FindOrCreate(this.Grid);

                        // Returns the repository editor named s. If there is none, it creates one
                        // based on keywords in sDefCreate and caches it under that name, so later
                        // columns asking for the same name share the instance. Keywords are
                        // checked in the order Memo, combobox, Check, Date, falling back to a text
                        // edit. For example, a missing "DateEdit1" yields a date edit, while
                        // "MemoDate" yields a memo edit. If both arguments are empty, it returns
                        // null.
                        Func<string, string, DevExpress.XtraEditors.Repository.RepositoryItem> findOrCreateColFunc = (s, sDefCreate) =>
                        {
                            DevExpress.XtraEditors.Repository.RepositoryItem item;
                            item = null;
                            if (!string.IsNullOrEmpty(s))
                            {
                                editors.TryGetValue(s, out item);
                            };
                            if ((item == null) && !string.IsNullOrEmpty(sDefCreate))
                            {
                                if (sDefCreate.Contains("Memo"))
                                {
                                    item = new RepositoryItemMemoEdit();
                                }
                                else if (sDefCreate.Contains("combobox") || sDefCreate.Contains("ComboBox"))
                                {
                                    item = new RepositoryItemComboBox();
                                }
                                else if (sDefCreate.Contains("Check") || sDefCreate.Contains("check"))
                                {
                                    item = new RepositoryItemCheckEdit();
                                }
                                else if (sDefCreate.Contains("Date"))
                                {
                                    item = new RepositoryItemDateEdit();
                                }
                                else
                                {
                                    item = new RepositoryItemTextEdit();
                                };
                                editors.Add(sDefCreate, item);
                            };
                            return item;
                        };

                        this.CustomTreeListBandExtAtt = new Dictionary<DevExpress.XtraTreeList.Columns.TreeListBand, Dictionary<string, object>>();

                        // Both lambdas are declared before either is assigned so that they can
                        // call each other and initializeBands can recurse.
                        Action<System.Xml.XmlNode, DevExpress.XtraTreeList.Columns.TreeListBand, bool> initializeColumn = null;
                        Action<System.Xml.XmlNode, DevExpress.XtraTreeList.Columns.TreeListBand, bool> initializeBands = null;

                        // Builds one column for a leaf Column node and adds it both to the grid
                        // and to parentBand, which is the band just created for the same node.
                        // allowEdit is the band's effective editability, already combined with
                        // that of its ancestors.
                        initializeColumn = (columnInfo, parentBand, allowEdit) =>
                        {
                            DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                            // The name is generated, not taken from the XML. The number is the
                            // grid's column count plus one, so the third column restored into
                            // band_5 is named "Column3InBandband_5".
                            treeListColumn.Name = string.Format("Column{0}InBand{1}", Grid.Columns.Count + 1, parentBand.Name);

                            if (columnInfo.Attributes != null)
                            {
                                System.Xml.XmlAttribute attName = columnInfo.Attributes.Cast<System.Xml.XmlAttribute>().FirstOrDefault(x => x.Name == "Name");
                                if (attName != null)
                                {
                                    // The node's Name attribute is overwritten with the generated
                                    // name, so the caller's document now carries the new names.
                                    // For a leaf, this replaces the band name that initializeBands
                                    // wrote moments earlier.
                                    attName.Value = treeListColumn.Name;
                                }
                            }

                            treeListColumn.Caption = columnInfo.ReadString("Caption", "");
                            // Every restored column starts visible; the saved visibility is
                            // applied to its band instead.
                            treeListColumn.Visible = true;
                            // The saved width is scaled by the ratio on restore, undoing the
                            // division applied on save. A missing width defaults to 75.
                            treeListColumn.Width = (int)Math.Round(columnInfo.ReadInt("Width", 75) * LayoutHelper.ColumnWidthRatio, 0);
                            treeListColumn.FieldName = columnInfo.ReadString("FieldName", "");
                            treeListColumn.UnboundType = PreDefineTypeConvert.ToEnum(columnInfo.ReadString("UnboundType", "NotBound"));

                            ((DevExpress.Utils.AppearanceOptions)treeListColumn.AppearanceCell.Options).UseTextOptions = true;
                            // Sorting is disabled, and header text is centered and wrapped, for
                            // every restored column regardless of the saved values. Of the
                            // appearance settings, only cell alignment comes from the document.
                            treeListColumn.OptionsColumn.AllowSort = false;
                            treeListColumn.AppearanceCell.TextOptions.Trimming = Trimming.None;
                            treeListColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                            treeListColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                            treeListColumn.AppearanceHeader.TextOptions.Trimming = Trimming.None;
                            treeListColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                            treeListColumn.AppearanceCell.TextOptions.HAlignment =
                                DecodeStrAlignment(columnInfo.ReadString("Align", "Default"));

                            treeListColumn.OptionsColumn.AllowEdit = allowEdit;
                            if (!allowEdit)
                            {
                                // Read-only columns get a light grey cell background, and
                                // UseBackColor is set so that the colour takes effect.
                                treeListColumn.AppearanceCell.BackColor = Color.FromArgb(241, 241, 241);
                                ((DevExpress.Utils.AppearanceOptions)treeListColumn.AppearanceCell.Options).UseBackColor = true;
                            }

                            string editTag = columnInfo.ReadString("EditorType", "String");
                            string name = columnInfo.ReadString("EditorName", "");
                            cxTreeList gd = this.Grid as cxTreeList;
                            // An EditorType of "_combobox", in any letter case, discards the saved
                            // EditorName, and the column then receives a generated name below.
                            if (editTag.ToUpper() == "_combobox".ToUpper())
                            {
                                name = "";
                            };
                            if (string.IsNullOrEmpty(name))
                            {
                                // The generated name uses the count before this column is added,
                                // e.g. "col4" for the fourth column. Such a name contains no
                                // keyword, so unless the repository already holds an item called
                                // that, a text editor is created.
                                name = "col" + (Grid.Columns.Count + 1).ToString();
                            }
                            treeListColumn.ColumnEdit = findOrCreateColFunc(name, name);

                            if (gd != null && treeListColumn.ColumnEdit != null)
                            {
                                // Removing the handler before adding it keeps a single handler
                                // when several columns share a cached editor, so one double-click
                                // is not reported twice. This happens only when the grid is a
                                // cxTreeList.
                                treeListColumn.ColumnEdit.DoubleClick -= gd.OnCustomDoubleClick;
                                treeListColumn.ColumnEdit.DoubleClick += gd.OnCustomDoubleClick;
                            }

                            if (treeListColumn.ColumnEdit != null && this.Grid.ContextMenuStrip != null)
                            {
                                // The grid's context menu is attached only to editors that have
                                // none, so a menu already set on a shared repository item is kept.
                                if (treeListColumn.ColumnEdit.ContextMenuStrip == null)
                                {
                                    treeListColumn.ColumnEdit.ContextMenuStrip = this.Grid.ContextMenuStrip;
                                }
                            };

                            string precisionName = columnInfo.ReadString("PrecisionName", "");
                            if (!string.IsNullOrWhiteSpace(precisionName))
                            {
                                // If the node had a Name attribute, the Name read here is the
                                // generated column name written into it above, so the helper is
                                // looked up by that name. A missing entry is ignored.
                                name = columnInfo.ReadString("Name", "");
                                if (!string.IsNullOrEmpty(name))
                                {
                                    ColumnExtAttr extInfo = helper[name];
                                    if (extInfo != null)
                                    {
                                        extInfo.PrecisionName = precisionName;
                                    }
                                }
                            }

                            // A Tag above -1 sets the decimal places and forces the Decimal
                            // unbound type, overriding the UnboundType read above. A Tag of -1, or
                            // no Tag, leaves the saved type and the editor formats as they are.
                            int signDigit = columnInfo.ReadInt("Tag", -1);
                            // The edit format allows up to 29 optional decimals with a thousands
                            // separator, so editing shows the full value while the display is
                            // rounded.
                            string s1 = "#,0." + StrExtensions.RepeatString("#", 29);
                            if (signDigit > -1)
                            {
                                treeListColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
                                treeListColumn.Tag = signDigit;
                                string s2;
                                // A Tag of 0 gives "0", with no thousands separator. Otherwise the
                                // format is "#,0." followed by the repeated zeros, e.g. Tag 2
                                // gives "#,0.00" and shows 1234.5 as 1,234.50 under the current
                                // culture's separators.
                                if (signDigit == 0)
                                {
                                    s2 = "0";
                                }
                                else
                                {
                                    s2 = "#,0." + StrExtensions.RepeatString("0", signDigit);
                                }

                                if (treeListColumn.ColumnEdit != null)
                                {
                                    // The formats are set on the editor object, which may be
                                    // shared by name with other columns, so they affect every
                                    // column that uses it.
                                    treeListColumn.ColumnEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                    treeListColumn.ColumnEdit.DisplayFormat.FormatString = s2;
                                    treeListColumn.ColumnEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                    treeListColumn.ColumnEdit.EditFormat.FormatString = s1;
                                }
                            }

                            // The column is added to Grid.Columns first, and that count also
                            // drives the next generated column and editor names.
                            this.Grid.Columns.Add(treeListColumn);
                            parentBand.Columns.Add(treeListColumn);
                        };

                        // This counter is shared by all levels of the recursion, so band names are
                        // unique and numbered depth-first in document order. For example, a
                        // top-level A containing B and C, followed by D, gives band_1, band_2,
                        // band_3 and band_4.
                        int bandAbsIndex = 0;

                        // Creates a band for each Column child of columnInfos, under parentBand or
                        // at the top level when parentBand is null, and recurses into each one. A
                        // null or empty node ends that branch.
                        initializeBands = (columnInfos, parentBand, allowEdit) =>
                        {
                            if (columnInfos == null || columnInfos.OuterXml == "")
                            {
                                return;
                            }
                            for (int i = 0; i < columnInfos.ChildNodes.Count; i++)
                            {
                                // The lookup is positional again: surplus iterations caused by
                                // non-Column children return null and are skipped.
                                var info = columnInfos.SelectSingleNode("Column[" + (i + 1) + "]");
                                if (info == null)
                                {
                                    continue;
                                }
                                bandAbsIndex = bandAbsIndex + 1;
                                // For a leaf band, Visible, Width, CustomizationCaption and Fixed
                                // come from what SaveLayout wrote for its column, and those were
                                // band values when the grid had bands.
                                DevExpress.XtraTreeList.Columns.TreeListBand treeListBand = new DevExpress.XtraTreeList.Columns.TreeListBand()
                                {
                                    Name = string.Format("band_{0}", bandAbsIndex),
                                    Caption = info.ReadString("Caption", ""),
                                    Visible = info.ReadBool("Visible", true),
                                    Width = (int)Math.Round(info.ReadInt("Width", 75) * LayoutHelper.ColumnWidthRatio, 0),
                                    CustomizationCaption = info.ReadString("CustomizationCaption", ""),
                                    Fixed = info.ReadBool("Fixed", false) ? DevExpress.XtraTreeList.Columns.FixedStyle.Left : DevExpress.XtraTreeList.Columns.FixedStyle.None
                                };

                                if (info.Attributes != null)
                                {
                                    System.Xml.XmlAttribute attName =
                                        info.Attributes.Cast<System.Xml.XmlAttribute>().FirstOrDefault(x => x.Name == "Name");
                                    if (attName != null)
                                    {
                                        attName.Value = treeListBand.Name;
                                    }
                                }
                                // Each new band gets its own attribute dictionary here, before the
                                // band is attached to the tree.
                                this.CustomTreeListBandExtAtt.Add(treeListBand, new Dictionary<string, object>() { { "CustomizationCaption", info.ReadString("CustomizationCaption", "") },
                                                                                                                  { "Fixed", info.ReadBool("CustomizationCaption", true) } });

                                treeListBand.OptionsBand.AllowMove = AllowColumnsMove;
                                treeListBand.OptionsBand.AllowSize = AllowColumnsResize;
                                // Every band except the one read from the last child node at this
                                // level gets FixedWidth. The comparison uses ChildNodes.Count,
                                // which counts every child node.
                                if (i != columnInfos.ChildNodes.Count - 1)
                                {
                                    treeListBand.OptionsBand.FixedWidth = true;
                                }
                                treeListBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                                treeListBand.AppearanceHeader.TextOptions.Trimming = Trimming.None;
                                treeListBand.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                                treeListBand.AppearanceHeader.Options.UseTextOptions = true;

                                // The header colour reflects the band's own AllowEdit flag (Blue
                                // when false), which is what SaveLayout reads back. The value
                                // passed down is combined with the parent's, so under a
                                // non-editable band every descendant column is read-only even when
                                // its own flag is true.
                                bool bl = info.ReadBool("AllowEdit", true);
                                bool allowEdits = parentBand == null ? bl : (allowEdit ? bl : false);

                                treeListBand.AppearanceHeader.ForeColor = bl ? Color.Black : Color.Blue;
                                treeListBand.AppearanceHeader.Options.UseForeColor = true;

                                if (parentBand != null)
                                {
                                    parentBand.Bands.Add(treeListBand);
                                }
                                else
                                    this.Grid.Bands.Add(treeListBand);

                                // A node without children is a leaf and gets a column. The
                                // recursive call that follows returns at once for a leaf because
                                // its loop has no children.
                                if (info.ChildNodes.Count == 0)
                                {
                                    initializeColumn(info, treeListBand, allowEdits);
                                }
                                initializeBands(info, treeListBand, allowEdits);
                            }
                        };

                        XmlNode columnInfos = document.SelectSingleNode("xml/Columns");
                        // Recursion starts with no parent band and with editing allowed. A
                        // document without xml/Columns builds nothing and still returns true.
                        initializeBands(columnInfos, null, true);
                        // Column headers are hidden; each column sits in its own leaf band with
                        // the same caption, so the band headers take their place.
                        this.Grid.OptionsView.ShowColumns = false;
                        result = true;
                    }
                    finally
                    {
                        ((DevExpress.XtraEditors.Container.EditorContainer)this.Grid).EndInit();
                        this.Grid.EndUpdate();
                    }
                    if (setRowHeight)
                    {
                        // Applied after EndUpdate, and only when SetRowHeight was true.
                        this.Grid.RowHeight = rowHeight;
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        public override string GetDefaultName()
        {
            // The default layout name is the grid's Caption.
            return this.Grid.Caption;
        }
    }
}
