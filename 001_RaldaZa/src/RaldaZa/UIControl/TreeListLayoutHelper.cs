/*
 * Converts a DevExpress TreeList's band and column layout to XML and rebuilds the grid from that
 * XML. SaveLayout writes a Layout element holding a Columns list and an Options list. Columns is
 * flat when the grid has no bands; otherwise its Column nodes are nested to mirror the band tree.
 * RestoreLayout reads the options, removes the existing bands and columns, and rebuilds bands
 * recursively from the Column nodes, adding one column under each node that has no children.
 * Editors are reused by name or created from a substring of that name. A restored grid always uses
 * bands, whether or not the saved one did.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using RaldaZa.Framework.Extension;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using System.Drawing;
#endregion

namespace RaldaZa.UIControl
{
    public class TreeListLayoutHelper<T> : LayoutHelper<T> where T : TreeList
    {
        /// <summary>
        /// Rebuilt on each restore and keyed by the band objects created then. Each entry holds
        /// "BandCaption" and "IsAllowEdit". It stays null until a restore gets past reading the
        /// options.
        /// </summary>
        public Dictionary<TreeListBand, Dictionary<String, Object>> CustomTreeListBandExtAtt;//用于调整布局，表头不能编辑时，自定义附件的AllowEdit

        public TreeListLayoutHelper(T grid)
            : base(grid)
        {
        }

        #region     保存布局
        /// <summary>
        /// Always returns true. The same document can later be passed to RestoreLayout, which reads
        /// the Columns and Options nodes written here.
        /// </summary>
        public override Boolean SaveLayout(XmlDocument document)
        {
            XmlNode layout = document.AppendNode("Layout", null);

            // Writes one Column node. When ownerBand is set, the node describes a leaf band
            // through its first column. In that case the band's CustomizationCaption, Visible,
            // Fixed and header colour replace the column's own values, so the band settings
            // survive a restore that recreates the band from this node.
            Action<XmlNode, TreeListColumn, TreeListBand> getColumnLayout = (parentXmlNode, treeListColumn, ownerBand) =>
            {
                // Precision is only recorded for Decimal unbound columns whose Tag is an int.
                // Restore sets exactly that pair when it reads a precision above -1, so the value
                // survives a save and restore. Every other column gets "-1".
                Func<TreeListColumn, string> getUnBoundValue = (column) =>
                {
                    string val;
                    if (column.UnboundType == DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal && column.Tag is int)
                        val = ((int)column.Tag).ToString();
                    else
                        val = "-1";
                    return val;
                };

                // Width is divided by LayoutHelper.ColumnWidthRatio here and multiplied by it on
                // restore. With a ratio of 1.5, a 150-pixel column is saved as 100 and restored as
                // 150. A band counts as editable unless its header ForeColor is Color.Blue, which
                // is the colour restore gives non-editable bands. VisibleIndex is -1 for hidden
                // columns and is not read back.
                document.AppendNode(parentXmlNode, "Column", "Name", new KeyValuePair<String, String>[]
                {
                    new KeyValuePair<String, String>("Name", treeListColumn.Name),
                    new KeyValuePair<String, String>("Caption", treeListColumn.Caption),
                    new KeyValuePair<String, String>("DataFieldName", treeListColumn.FieldName),
                    new KeyValuePair<String, String>("BandCaption", ownerBand == null ? treeListColumn.CustomizationCaption : ownerBand.CustomizationCaption),
                    new KeyValuePair<String, String>("Width", Math.Round(treeListColumn.Width / LayoutHelper.ColumnWidthRatio).ToString()),
                    new KeyValuePair<String, String>("HAlignment", DevHorzAlignmentConvert.ToString(treeListColumn.AppearanceCell.HAlignment)),
                    new KeyValuePair<String, String>("Precision", getUnBoundValue(treeListColumn)),
                    new KeyValuePair<String, String>("VisibleState", BoolExtensions.ToString(ownerBand == null ? treeListColumn.Visible : ownerBand.Visible)),
                    new KeyValuePair<String, String>("VisibleIndex", treeListColumn.Visible ? treeListColumn.VisibleIndex.ToString() : "-1"),
                    new KeyValuePair<String, String>("AllowEdit", ownerBand == null ? BoolExtensions.ToString(treeListColumn.OptionsColumn.AllowEdit) : BoolExtensions.ToString(ownerBand.AppearanceHeader.ForeColor != Color.Blue)),
                    new KeyValuePair<String, String>("UnboundType", PreDefineTypeConvert.ToString(treeListColumn.UnboundType)),
                    new KeyValuePair<String, String>("IsColorEditor", BoolExtensions.ToString(false)),
                    new KeyValuePair<String, String>("EditorName", treeListColumn.GetEditorName()),
                    new KeyValuePair<String, String>("EditorType", treeListColumn.GetEditorType()),
                    new KeyValuePair<String, String>("EditorItems", treeListColumn.GetColumnEditorItems()),
                    new KeyValuePair<String, String>("Fixed", BoolExtensions.ToString(ownerBand == null ? treeListColumn.Fixed == FixedStyle.Left : ownerBand.Fixed == FixedStyle.Left))
                });
            };

            // Used only when the grid has no bands. Every column becomes a sibling Column node
            // with no band data.
            Action<XmlNode, TreeListColumnCollection> getColumnLayouts = (parentXmlNode, treeListColumns) =>
            {
                for (int i = 0; i < treeListColumns.Count; i++)
                {
                    var column = treeListColumns[i];
                    getColumnLayout(parentXmlNode, column, null);
                }
            };

            // Declared null first so the lambda can call itself through the variable for nested
            // bands.
            Action<XmlNode, TreeListBandCollection> getBandsLayout = null;
            getBandsLayout = (parentXmlNode, bands) =>
            {
                for (int i = 0; i < bands.Count; i++)
                {
                    var bd = bands[i];

                    // A band with child bands becomes a Column node with no field and a text
                    // editor. Its children are written inside it, so the XML nesting follows the
                    // band tree.
                    if (bd.Bands.Count != 0)
                    {
                        var bandElement = document.AppendNode(parentXmlNode, "Column", "Name", new KeyValuePair<String, String>[]
                        {
                            new KeyValuePair<String, String>("Name", bd.Name),
                            new KeyValuePair<String, String>("Caption", bd.Caption),
                            new KeyValuePair<String, String>("DataFieldName", ""),
                            new KeyValuePair<String, String>("BandCaption", bd.CustomizationCaption), //取CustomizationCaption作为分组布局条件
                            new KeyValuePair<String, String>("Width", Math.Round(bd.Width / LayoutHelper.ColumnWidthRatio).ToString()),
                            new KeyValuePair<String, String>("HAlignment", "Default"),
                            new KeyValuePair<String, String>("Precision", "-1"),
                            new KeyValuePair<String, String>("VisibleState", BoolExtensions.ToString(bd.Visible)),
                            new KeyValuePair<String, String>("VisibleIndex", "-1"),
                            new KeyValuePair<String, String>("AllowEdit", BoolExtensions.ToString(bd.AppearanceHeader.ForeColor != Color.Blue)),
                            new KeyValuePair<String, String>("UnboundType", "Bound"),
                            new KeyValuePair<String, String>("IsColorEditor", BoolExtensions.ToString(false)),
                            new KeyValuePair<String, String>("EditorName", ""),
                            new KeyValuePair<String, String>("EditorType", "TextEditor"),
                            new KeyValuePair<String, String>("EditorItems", ""),
                            new KeyValuePair<String, String>("Fixed", BoolExtensions.ToString(bd.Fixed == FixedStyle.Left))
                        });
                        getBandsLayout(bandElement, bd.Bands);
                    }
                    else if (bd.Columns.Count > 0)
                    {
                        var col = bd.Columns[0];
                        getColumnLayout(parentXmlNode, col, bd);
                    }
                }
            };

            XmlNode columnInfos = document.AppendNode("Columns", layout);
            // Without bands the column list is flat. For example, three columns give three sibling
            // Column nodes, which restore turns into three single-column bands.
            if (Grid.Bands.Count == 0)
            {
                getColumnLayouts(columnInfos, Grid.Columns);
            }
            else
            {
                getBandsLayout(columnInfos, Grid.Bands);
            }

            // Only the behavior settings AutoSelectAllInEditor and EnterMovesNextColumn are saved,
            // as Convert.ToString of a bool, giving "True" or "False". They sit inside one
            // container Option named OptionsBehavior, which restore locates as the first
            // Layout/Options/Option node.
            XmlNode options = document.AppendNode("Options", layout);
            XmlNode option = document.AppendNode(options, "Option", "Name", new KeyValuePair<String, String>[]
            {
                new KeyValuePair<String, String>("Name", "OptionsBehavior")
            });
            document.AppendNode(option, "Option", "Name", new KeyValuePair<String, String>[]
            {
                new KeyValuePair<String, String>("Name", "AutoSelectAllInEditor"),
                new KeyValuePair<String, String>("Value", Convert.ToString(Grid.OptionsBehavior.AutoSelectAllInEditor))
            });
            document.AppendNode(option, "Option", "Name", new KeyValuePair<String, String>[]
            {
                new KeyValuePair<String, String>("Name", "EnterMovesNextColumn"),
                new KeyValuePair<String, String>("Value", Convert.ToString(Grid.OptionsNavigation.EnterMovesNextColumn))
            });

            return true;
        }
        #endregion

        #region 还原布局
        /// <summary>
        /// Returns true only when the document has child nodes and the rebuild finishes without an
        /// exception. Any exception, such as a duplicate repository item name, is swallowed and
        /// yields false. The Name attributes inside the passed document are overwritten with the
        /// generated band and column names.
        /// </summary>
        public override Boolean RestoreLayout(XmlDocument document)
        {
            bool rtn = false;
            try
            {
                if (document.HasChildNodes)
                {
                    // Row height is collected during the option pass but applied after EndUpdate.
                    // It is applied only when an IsRowHeight option is true; otherwise the default
                    // height of 0 is never used.
                    int height = 0;
                    bool IsRowHeight = false;

                    // BeginUpdate and BeginInit are paired with EndInit and EndUpdate in the
                    // finally block, so the grid leaves update mode even when the rebuild throws.
                    Grid.BeginUpdate();
                    this.Grid.BeginInit();
                    try
                    {
                        // Both default to true. SaveLayout does not write AllowColumnsMove or
                        // AllowColumnsResize, so they only change when the XML carries them. They
                        // are copied onto every band created below.
                        bool AllowColumnsMove = true;
                        bool AllowColumnsResize = true;

                        #region 设置选项
                        // This selects the first Option node, the container, and then walks its
                        // own Option children.
                        XmlNode options = document.SelectSingleNode("Layout/Options/Option");
                        if (options != null && options.OuterXml != "")
                        {
                            for (int i = 0; i < options.ChildNodes.Count; i++)
                            {
                                // The XPath position is 1-based and counts only Option elements,
                                // while the loop bound counts all child nodes. Positions past the
                                // last Option return null and are skipped.
                                XmlNode option = options.SelectSingleNode("Option[" + (i + 1) + "]");
                                if (option == null || option.OuterXml == "")
                                    continue;
                                string optionName = option.AttribAsString("Name");
                                if (String.IsNullOrEmpty(optionName))
                                    continue;

                                // A missing or unreadable Value counts as false, so a stored
                                // option without a value turns that setting off.
                                bool value = option.AttribAs<bool>("Value", false);
                                if (optionName == "AllowColumnsMove")
                                {
                                    AllowColumnsMove = value;
                                }
                                else if (optionName == "AllowColumnsResize")
                                {
                                    AllowColumnsResize = value;
                                }
                                else if (optionName == "AutoSelectAllInEditor")
                                {
                                    // ShowEditorOnMouseUp is switched together with
                                    // AutoSelectAllInEditor. Restoring either value sets both.
                                    if (value)
                                    {
                                        Grid.OptionsBehavior.AutoSelectAllInEditor = true;
                                        Grid.OptionsBehavior.ShowEditorOnMouseUp = true;
                                    }
                                    else
                                    {
                                        Grid.OptionsBehavior.AutoSelectAllInEditor = false;
                                        Grid.OptionsBehavior.ShowEditorOnMouseUp = false;
                                    }
                                }
                                else if (optionName == "EnterMovesNextColumn")
                                {
                                    Grid.OptionsNavigation.EnterMovesNextColumn = value;
                                }

                                // This is a separate if chain, so row height settings are checked
                                // independently of the option branches above.
                                if (optionName == "RowHeight")
                                {
                                    height = option.AttribAs<int>("Value", 0);
                                }
                                else if (optionName == "IsRowHeight")
                                {
                                    IsRowHeight = option.AttribAs<bool>("Value", false);
                                }
                            }
                        }
                        #endregion

                        // The existing editors, bands and columns are detached before the rebuild
                        // so the restored layout does not mix with the current one.
                        TreeListExtensions.DisconnectExtenseColumnEdit(Grid);
                        TreeListExtensions.DisposeBands(Grid);
                        Grid.Columns.Clear();

                        #region 反序列化Column
                        // Repository items are indexed by Name. Two items with the same name make
                        // Add throw, and the outer catch turns that into a false result.
                        Dictionary<string, RepositoryItem> editors = new Dictionary<string, RepositoryItem>();
                        for (int i = 0; i < Grid.RepositoryItems.Count; i++)
                        {
                            RepositoryItem item = Grid.RepositoryItems[i];
                            editors.Add(item.Name, item);
                        }
                        TreeListExHelper helper = TreeListExUtils.FindOrCreate(Grid);
                        // Returns the editor named s if one is known. Otherwise it creates one
                        // based on a substring of sDefCreate and registers it under that name, so
                        // later columns with the same name share it. For example, "repEditor3"
                        // matches no keyword and gets a text edit, while a name containing
                        // "DateEdit" gets a date edit. It returns null only when the lookup fails
                        // and sDefCreate is empty.
                        Func<string, string, RepositoryItem> findOrCreateColFunc = (s, sDefCreate) =>
                        {
                            RepositoryItem repEditor = null;
                            if (!String.IsNullOrEmpty(s))
                            {
                                editors.TryGetValue(s, out repEditor);
                            }
                            if (repEditor != null || String.IsNullOrEmpty(sDefCreate))
                            {
                                return repEditor;
                            }

                            //判断创建相应的布局控件
                            if (sDefCreate.Contains("MemoEdit"))
                                repEditor = new RepositoryItemMemoEdit();
                            else if (sDefCreate.Contains("ComboBox"))
                                repEditor = new RepositoryItemComboBox();
                            else if (sDefCreate.Contains("LookUpEdit"))
                                repEditor = new RepositoryItemComboBox();
                            else if (sDefCreate.Contains("CheckEdit"))
                                repEditor = new RepositoryItemCheckEdit();
                            else if (sDefCreate.Contains("CheckBox"))
                                repEditor = new RepositoryItemCheckEdit();
                            else if (sDefCreate.Contains("DateEdit"))
                                repEditor = new RepositoryItemDateEdit();
                            else
                                repEditor = new RepositoryItemTextEdit();
                            editors.Add(sDefCreate, repEditor);
                            return repEditor;
                        };

                        CustomTreeListBandExtAtt = new Dictionary<TreeListBand, Dictionary<String, Object>>();

                        // allowEdit is the effective flag inherited from the band chain. The
                        // column is added to both Grid.Columns and its band, so parentBand must be
                        // non-null.
                        Action<XmlNode, TreeListBand, bool> initializeColumn = (columnInfo, parentBand, allowEdit) =>
                        {
                            TreeListColumn column = new TreeListColumn();
                            // The number comes from the current column count, so it rises as
                            // columns are added. The second column created in band absBand3
                            // becomes "column2_absBand3".
                            column.Name = string.Format("column{0}_{1}", Grid.Columns.Count + 1, parentBand.Name);

                            if (columnInfo.Attributes != null)
                            {
                                // This overwrites the node's Name attribute, which the band step
                                // had already replaced, with the generated column name.
                                var tag = columnInfo.Attributes.Cast<XmlAttribute>().FirstOrDefault(x => x.Name == "Name");
                                if (tag != null)
                                {
                                    tag.Value = column.Name;
                                }
                            }

                            column.Caption = columnInfo.ReadString("Caption", "");
                            // Restored columns are always visible; visibility is controlled only
                            // by their band's VisibleState.
                            column.Visible = true;
                            column.Width = (int)Math.Round(columnInfo.ReadInt("Width", 75) * LayoutHelper.ColumnWidthRatio);
                            column.FieldName = columnInfo.ReadString("DataFieldName", "");
                            column.UnboundType = PreDefineTypeConvert.ToEnum(columnInfo.ReadString("UnboundType", "Bound"));

                            column.AppearanceCell.Options.UseTextOptions = true;
                            column.OptionsColumn.AllowSort = false;
                            column.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
                            column.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                            column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                            column.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
                            column.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                            column.AppearanceCell.TextOptions.HAlignment = ToHorzAlignment(columnInfo.ReadString("HAlignment", "Default"));

                            column.OptionsColumn.AllowEdit = allowEdit;
                            // Read-only columns get a light grey cell background as a visual cue.
                            if (!allowEdit)
                            {
                                column.AppearanceCell.BackColor = Color.FromArgb(241, 241, 241);
                                column.AppearanceCell.Options.UseBackColor = true;
                            }

                            String editorType = columnInfo.ReadString("EditorType", "TextEditor");
                            String editorName = columnInfo.ReadString("EditorName", "");
                            cxTreeList treeList = Grid as cxTreeList;
                            // Text editors are not reused by name. Clearing the name here makes
                            // the next step give the column its own "repEditorN" editor.
                            if (editorType.ToUpper() == "TEXTEDITOR")
                            {
                                editorName = "";
                            }
                            if (String.IsNullOrEmpty(editorName))
                            {
                                editorName = "repEditor" + (Grid.Columns.Count + 1).ToString();
                            }
                            // Both arguments are the same non-empty name, so the call either finds
                            // or creates an editor.
                            column.ColumnEdit = findOrCreateColFunc(editorName, editorName);

                            if (treeList != null && column.ColumnEdit != null)
                            {
                                // Removing the handler before adding it keeps a single
                                // subscription when an editor is shared by several columns.
                                column.ColumnEdit.DoubleClick -= treeList.OnCustomDoubleClick;
                                column.ColumnEdit.DoubleClick += treeList.OnCustomDoubleClick;
                            }

                            if (column.ColumnEdit != null && Grid.ContextMenuStrip != null && column.ColumnEdit.ContextMenuStrip == null)
                            {
                                column.ColumnEdit.ContextMenuStrip = Grid.ContextMenuStrip;
                            }

                            // A non-blank sdpFormat is stored as the PrecisionName of the matching
                            // extended attribute from the grid's TreeListExHelper. Nothing is
                            // stored when no attribute exists for that name.
                            if (!String.IsNullOrWhiteSpace(columnInfo.ReadString("sdpFormat", "")))
                            {
                                String columnName = columnInfo.ReadString("Name", "");
                                if (!String.IsNullOrEmpty(columnName))
                                {
                                    String sdpName = columnInfo.ReadString("sdpFormat", "");
                                    ColumnExtAttr cea = helper[columnName];
                                    if (cea != null)
                                    {
                                        cea.PrecisionName = sdpName;
                                    }
                                }
                            }

                            // A precision of -1, which is also the default, leaves the column as
                            // read. Any value of 0 or more makes it a Decimal unbound column whose
                            // Tag holds the precision, matching what SaveLayout reads back.
                            int precision = columnInfo.ReadInt("Precision", -1);
                            // The edit format is "0." followed by RepeatString("#", 29), so
                            // editing shows more decimals than the display format does.
                            String editFormat = "0." + StrExtensions.RepeatString("#", 29);
                            if (precision > -1)
                            {
                                column.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
                                column.Tag = precision;

                                String displayFormat;
                                // A precision of 2 gives the display format "0.##". A precision of
                                // 0 gives "#", which shows whole numbers only.
                                if (precision != 0)
                                {
                                    displayFormat = "0." + StrExtensions.RepeatString("#", precision);
                                }
                                else
                                {
                                    displayFormat = "#";
                                }

                                if (column.ColumnEdit != null)
                                {
                                    column.ColumnEdit.DisplayFormat.FormatType = FormatType.Numeric;
                                    column.ColumnEdit.DisplayFormat.FormatString = displayFormat;
                                    column.ColumnEdit.EditFormat.FormatType = FormatType.Numeric;
                                    column.ColumnEdit.EditFormat.FormatString = editFormat;
                                }
                            }

                            Grid.Columns.Add(column);
                            parentBand.Columns.Add(column);
                        };
                        #endregion

                        #region 反序列化Band

                        // This counter is shared across all recursion levels, so band names are
                        // unique in the whole tree and follow depth-first order. For example, a
                        // top-level band is absBand1, its two children are absBand2 and absBand3,
                        // and the next top-level band is absBand4.
                        int bandAbsIndex = 0;
                        Action<XmlNode, TreeListBand, bool> initializeBands = null;
                        initializeBands = (columnInfos, parentBand, allowEdit) =>
                        {
                            // A null or empty node ends the recursion. Leaf nodes also stop
                            // naturally because their child loop does not run.
                            if (columnInfos == null || columnInfos.OuterXml == "") return;
                            for (int i = 0; i < columnInfos.ChildNodes.Count; i++)
                            {
                                // The XPath index counts only Column elements. Missing positions
                                // return null and are skipped, like the options loop above.
                                XmlNode columnInfo = columnInfos.SelectSingleNode("Column[" + (i + 1) + "]");
                                if (columnInfo == null)
                                    continue;

                                int currentHandCount = bandAbsIndex;
                                bandAbsIndex = currentHandCount + 1;

                                TreeListBand band = new TreeListBand
                                {
                                    Name = string.Format("absBand{0}", bandAbsIndex),
                                    Caption = columnInfo.ReadString("Caption", ""),
                                    Visible = columnInfo.ReadBool("VisibleState", true),
                                    Width = (int)Math.Round(columnInfo.ReadInt("Width", 75) * LayoutHelper.ColumnWidthRatio),
                                    CustomizationCaption = columnInfo.ReadString("BandCaption", ""),
                                    Fixed = (columnInfo.ReadBool("Fixed", false) == true ? FixedStyle.Left : FixedStyle.None)
                                };

                                // The node's Name is replaced by the generated band name. For leaf
                                // nodes, initializeColumn later replaces it again with the column
                                // name.
                                if (columnInfo.Attributes != null)
                                {
                                    var strKeyName = columnInfo.Attributes.Cast<XmlAttribute>().FirstOrDefault(x => x.Name == "Name");
                                    if (strKeyName != null)
                                    {
                                        strKeyName.Value = band.Name;
                                    }
                                }

                                CustomTreeListBandExtAtt.Add(band, new Dictionary<String, Object>
                                {
                                    { "BandCaption", columnInfo.ReadString("BandCaption", "") },
                                    { "IsAllowEdit", columnInfo.ReadBool("BandCaption", true) }
                                });

                                band.OptionsBand.AllowMove = AllowColumnsMove;
                                band.OptionsBand.AllowSize = AllowColumnsResize;
                                // Every band except the last sibling gets a fixed width. With
                                // three sibling bands, the first two are fixed and the third can
                                // stretch.
                                if (i != columnInfos.ChildNodes.Count - 1)
                                {
                                    band.OptionsBand.FixedWidth = true;
                                }

                                band.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                                band.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
                                band.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                                band.AppearanceHeader.Options.UseTextOptions = true;

                                // edit sets the header colour, and blue is what SaveLayout reads
                                // as not editable. childEdit is what columns and nested bands
                                // receive. A nested band is only editable when its parent is. For
                                // example, a parent set to false with a child set to true yields
                                // false for the child's columns, while the child's header stays
                                // black.
                                bool edit = columnInfo.ReadBool("AllowEdit", true);
                                bool childEdit = (parentBand == null || allowEdit) ? edit : false;

                                band.AppearanceHeader.ForeColor = edit ? Color.Black : Color.Blue;
                                band.AppearanceHeader.Options.UseForeColor = true;

                                // Top-level nodes become grid bands and nested nodes become child
                                // bands, rebuilding the saved tree.
                                if (parentBand == null)
                                    Grid.Bands.Add(band);
                                else
                                    parentBand.Bands.Add(band);

                                // Only a node without child nodes carries a column, so each leaf
                                // band holds exactly one column.
                                if (columnInfo.ChildNodes.Count == 0)
                                {
                                    initializeColumn(columnInfo, band, childEdit);
                                }
                                initializeBands(columnInfo, band, childEdit);
                            }
                        };
                        #endregion

                        XmlNode columnsNode = document.SelectSingleNode("Layout/Columns");
                        // The root call passes a null parent, so top-level bands use their own
                        // AllowEdit flag directly.
                        initializeBands(columnsNode, null, true);
                        // Column headers are hidden because the band headers above them already
                        // show the captions.
                        Grid.OptionsView.ShowColumns = false;

                        rtn = true;
                    }
                    finally
                    {
                        this.Grid.EndInit();
                        Grid.EndUpdate();
                    }
                    // The option pass sets this only when an IsRowHeight option with a true value
                    // is present.
                    if (IsRowHeight)   //让恢复高度放在界面控件创建之后
                    {
                        Grid.RowHeight = height;
                    }
                }
            }
            catch
            {
            }
            return rtn;
        }
        #endregion

        #region 登记字符串变量，返回唯一标识
        /// <summary>
        /// 唯一标识
        /// </summary>
        /// <returns></returns>
        public override String GetDefaultName()
        {
            // The grid caption serves as the layout's identifier, so grids with the same caption
            // share one default name.
            return Grid.Caption;
        }
        #endregion

        #region 对齐方式转换
        /// <summary>
        /// Maps "Default", "Near", "Center" and "Far" to the matching alignment. Any other string,
        /// including an empty one, falls back to Default.
        /// </summary>
        private DevExpress.Utils.HorzAlignment ToHorzAlignment(string strAliment)
        {
            DevExpress.Utils.HorzAlignment rs;
            switch (strAliment)
            {
                case "Default":
                    rs = DevExpress.Utils.HorzAlignment.Default;
                    break;
                case "Near":
                    rs = DevExpress.Utils.HorzAlignment.Near;
                    break;
                case "Center":
                    rs = DevExpress.Utils.HorzAlignment.Center;
                    break;
                case "Far":
                    rs = DevExpress.Utils.HorzAlignment.Far;
                    break;
                default:
                    rs = DevExpress.Utils.HorzAlignment.Default;
                    break;
            }
            return rs;
        }
        #endregion
    }
}
