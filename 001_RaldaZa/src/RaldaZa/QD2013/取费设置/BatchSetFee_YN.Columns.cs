/*
 * Builds the column layout of the tlBatchConfigs tree list for the batch fee form. InitColumns is
 * the entry point: it clears the grid, adds one fixed column, and stops there when no document is
 * open. Otherwise Initgv gathers every distinct property name from the document's Dwgc catalogs
 * and adds one band column per name, attaching a popup or a fixed-choice combo editor to a few
 * known names. The twelve AddSetting methods then each add a plain column or call AddGroupBand,
 * but only when IsItemChecked approves their key. The combo editors Initgv creates are kept in
 * form fields, so each rebuild replaces them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;

using DevExpress.XtraEditors.Repository;

namespace RaldaZa.QD2013.取费设置
{
    public partial class BatchSetFee_YN : Form
    {
        /// <summary>
        /// 初始化表格
        /// </summary>
        private void Initgv()
        {
            // The property map is built before anything is added, so a document whose catalogs
            // have no properties gets no band at all.
            Dictionary<string, RaldaZa.QD2013.Model.GcProp> configInfo = GetConfigInfo();
            if (configInfo.Count > 0)
            {
                // One band holds every property column; its Caption is later reused as each
                // column's second argument.
                DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1
                    = tlBatchConfigs.AddBandForFormatCondition(null, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566600), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566600), false, true, 0);
                // If the band can't be created, no property columns are added, but InitColumns
                // still goes on with the AddSetting calls.
                if (treeListBand1 == null)
                    return;

                // One column per distinct property name, in the dictionary's enumeration order;
                // the key serves as both the column's name and its field.
                foreach (var additionInfo in configInfo)
                {
                    MeasureString(additionInfo.Value.Name);
                    MeasureString(additionInfo.Value.DefaultValue);
                    // Every property column is created with the same width, whatever the name or
                    // default value.
                    int width = 80;
                    DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn =
                        tlBatchConfigs.AddColumn(
                        treeListBand1,
                        additionInfo.Key,
                        treeListBand1.Caption,
                        additionInfo.Key,
                        false,
                        HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(138774),
                        -1, true, width);
                    // The width is then raised by 10 more than whatever AddColumn set.
                    treeListColumn.Width += 10;

                    // The column has already been added by this point, so an empty key still gets
                    // a column, only without an editor.
                    if (string.IsNullOrEmpty(additionInfo.Key))
                        continue;
                    // Clone on a string returns the same instance, so propName is simply the key.
                    string propName = (string)additionInfo.Key.Clone();
                    // Each matching key below gets its own editor and then skips the rest of the
                    // checks with continue; keys that match none keep the default editor.
                    if (propName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276138))
                    {
                        treeListColumn.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276138);
                        // HideTextEditor makes the cell show no typing box; the value is edited
                        // only through the popup, which is opened at 250 by 270.
                        RepositoryItemPopupContainerEdit container = new RepositoryItemPopupContainerEdit();
                        container.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        container.PopupControl = new DevExpress.XtraEditors.PopupContainerControl
                        {
                            Size = new Size(250, 270)
                        };
                        // Closed and Popup are hooked to the form's handlers, which supply the
                        // popup's content and take back the chosen value.
                        container.Closed += comboBoxEdit1_Closed;
                        container.Popup += ValueEdit_Click;
                        treeListColumn.ColumnEdit = container;
                        continue;
                    }
                    if (propName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566612))
                    {
                        treeListColumn.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566612);
                        // A new combo is created on every call and stored in a field, so the field
                        // always holds the editor from the latest rebuild; HideTextEditor limits
                        // input to the listed items.
                        slbaB4uCm3f = new RepositoryItemComboBox();
                        slbaB4uCm3f.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        slbaB4uCm3f.Items.AddRange(new object[] { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232854), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566676), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566690), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566704) });
                        treeListColumn.ColumnEdit = slbaB4uCm3f;
                        continue;
                    }
                    if (propName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273450))
                    {
                        treeListColumn.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273450);
                        // Same pattern with five fixed choices; the first choice is the same
                        // string as the first choice of the other three-choice or four-choice
                        // lists below.
                        tg8aBp73r3c = new RepositoryItemComboBox();
                        tg8aBp73r3c.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        tg8aBp73r3c.Items.AddRange(new object[] { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232854), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566718), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566744), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566770), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566796) });
                        treeListColumn.ColumnEdit = tg8aBp73r3c;
                        continue;
                    }
                    if (propName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566628))
                    {
                        treeListColumn.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566628);
                        // Fixed four-item list, stored in its own field for use outside this
                        // method.
                        z03aB2Ro2mJ = new RepositoryItemComboBox();
                        z03aB2Ro2mJ.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        z03aB2Ro2mJ.Items.AddRange(new object[] { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232854), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566818), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566878), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566946) });
                        treeListColumn.ColumnEdit = z03aB2Ro2mJ;
                        continue;
                    }
                    if (propName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566648))
                    {
                        treeListColumn.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566648);
                        // Three-item list; this key also gets a separate top-level column from
                        // AddSetting10 when checked.
                        jhFaBOvRFY9 = new RepositoryItemComboBox();
                        jhFaBOvRFY9.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        jhFaBOvRFY9.Items.AddRange(new object[] { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232854), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566978), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566994) });
                        treeListColumn.ColumnEdit = jhFaBOvRFY9;
                        continue;
                    }
                    if (propName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566664))
                    {
                        treeListColumn.Caption = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566664);
                        // The only combo here whose first item is not the shared leading choice
                        // used by the other lists.
                        NkAaB6y88f6 = new RepositoryItemComboBox();
                        NkAaB6y88f6.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        NkAaB6y88f6.Items.AddRange(new object[] { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(567012), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(567022), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(567036) });
                        treeListColumn.ColumnEdit = NkAaB6y88f6;
                        continue;
                    }
                }
            }
        }
        /// <summary>
        /// 查询所有属性
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, RaldaZa.QD2013.Model.GcProp> GetConfigInfo()
        {
            // Stays empty when no document is open, which makes Initgv add nothing.
            Dictionary<string, RaldaZa.QD2013.Model.GcProp> result = new Dictionary<string, RaldaZa.QD2013.Model.GcProp>();
            RaldaZa.QD2013.Model.Document doc = this.DocumentWorkspace.Document;
            if (doc != null)
                doc.ForEachCatalogs<RaldaZa.QD2013.Model.Dwgc>((gcItem) =>
                {
                    proForInfo(gcItem.PropItems.ToList(), result);
                }, true, true);
            return result;


            // The first property seen with a given Name wins; later ones with the same Name are
            // ignored, so the map holds the GcProp from the earliest catalog visited.
            void proForInfo(List<RaldaZa.QD2013.Model.GcProp> gcProps, Dictionary<string, RaldaZa.QD2013.Model.GcProp> dic)
            {
                foreach (RaldaZa.QD2013.Model.GcProp item in gcProps)
                {
                    if (!dic.ContainsKey(item.Name))
                        dic.Add(item.Name, item);
                }
            }
        }

        /// <summary>
        /// 初始化列
        /// </summary>
        private void InitColumns()
        {
            // Clearing first lets the layout be rebuilt without stacking duplicate columns.
            tlBatchConfigs.Columns.Clear();
            tlBatchConfigs.OptionsView.ShowIndicator = false;
            // This 180-wide column is added before the document check, so the grid has it even
            // when no document is open.
            tlBatchConfigs.AddColumn(null, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263988), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276150), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(249204), true, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(138774), -1, true, 180);
            // Both checks are needed because Initgv and GetConfigInfo read
            // DocumentWorkspace.Document directly.
            if (this.DocumentWorkspace == null)
                return;
            if (this.DocumentWorkspace.Document == null)
                return;
            // Initgv runs before the AddSetting calls, so the property band is set up ahead of the
            // optional columns.
            Initgv();
            // AddSetting01 through AddSetting12 are called in order; each adds at most one column
            // or band, so their order sets the order of the optional columns.
            AddSetting01();
            AddSetting02();
            AddSetting03();
            AddSetting04();
            AddSetting05();
            AddSetting06();
            AddSetting07();
            AddSetting08();
            AddSetting09();
            AddSetting10();
            AddSetting11();
            AddSetting12();
        }

        private void AddSetting12()
        {
            // Each optional column is added only when IsItemChecked returns true for its key; key,
            // caption and field all use the same name.
            if (IsItemChecked(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273542)))
                tlBatchConfigs.AddColumn(null, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273542), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273542), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273542), false, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(138774), -1, true, 40);
        }

        /// <summary>
        /// Width 45, same pattern of one name used as key, caption and field.
        /// </summary>
        private void AddSetting11()
        {
            if (IsItemChecked(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(567058)))
                tlBatchConfigs.AddColumn(null, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(567058), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(567058), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(567058), false, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(138774), -1, true, 45);
        }

        /// <summary>
        /// Its key is one of the names Initgv also gives a combo editor in the property band.
        /// </summary>
        private void AddSetting10()
        {
            if (IsItemChecked(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566648)))
                tlBatchConfigs.AddColumn(null, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566648), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566648), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566648), false, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(138774), -1, true, 45);
        }

        private void AddSetting09()
        {
            // Goes through AddGroupBand with a second key instead of a plain column; this key also
            // has a combo column in the band.
            if (IsItemChecked(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566612)))
                AddGroupBand(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(566612), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231504));
        }

        /// <summary>
        /// Width 60; this key also has a combo column in the property band when the document has
        /// such a property.
        /// </summary>
        private void AddSetting08()
        {
            if (IsItemChecked(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273450)))
                tlBatchConfigs.AddColumn(null, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273450), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273450), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273450), false, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(138774), -1, true, 60);
        }

        /// <summary>
        /// The remaining AddSetting methods route through AddGroupBand, passing the checked key and
        /// a second name.
        /// </summary>
        private void AddSetting07()
        {
            if (IsItemChecked(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232074)))
                AddGroupBand(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232074), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232056));
        }

        /// <summary>
        /// Same group-band pattern for another checked key.
        /// </summary>
        private void AddSetting06()
        {
            if (IsItemChecked(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(567070)))
                AddGroupBand(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(567070), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232120));
        }

        /// <summary>
        /// Same group-band pattern for another checked key.
        /// </summary>
        private void AddSetting05()
        {
            if (IsItemChecked(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(288336)))
                AddGroupBand(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(288336), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232582));
        }

        /// <summary>
        /// Same group-band pattern for another checked key.
        /// </summary>
        private void AddSetting04()
        {
            if (IsItemChecked(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231840)))
                AddGroupBand(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231840), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231826));
        }

        /// <summary>
        /// Called first among the settings, so its band comes before the others that are added.
        /// </summary>
        private void AddSetting01()
        {
            if (IsItemChecked(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(304122)))
                AddGroupBand(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(304122), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231688));
        }

        /// <summary>
        /// Same group-band pattern, called second.
        /// </summary>
        private void AddSetting02()
        {
            if (IsItemChecked(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232010)))
                AddGroupBand(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232010), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231702));
        }

        /// <summary>
        /// Same group-band pattern, called third.
        /// </summary>
        private void AddSetting03()
        {
            if (IsItemChecked(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273178)))
                AddGroupBand(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273178), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232560));
        }

        /// <summary>
        /// Reads through DocumentWorkspace on every access, so it returns whatever document the
        /// workspace holds at that moment.
        /// </summary>
        private RaldaZa.QD2013.Model.Document CurrentDocument
        {
            get
            {
                return (RaldaZa.QD2013.Model.Document)this.DocumentWorkspace
                    .Document;
            }
        }
    }
}
