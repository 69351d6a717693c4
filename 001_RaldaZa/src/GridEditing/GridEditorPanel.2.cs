/*
 * Fills the panel's controls from one configuration item and supplies small static helpers that
 * cast untyped object arguments to WinForms controls, PrintSetup, ConfigRw, IniFile or
 * StringBuilder and forward a single property or call. LoadConfigItem compares the item's name
 * with keys from the resource string table. Most branches split the item's comma list into a combo
 * box's data source, then select the value stored under the same key in the shared ConfigRw
 * returned by PrintAppSetting.ConfigRw. Two branches instead build GcgkItem lists: one feeds the
 * data grid and the other feeds a combo with separate display and value members.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.Framework.Core.Inifile;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Report.GenerateData;
using System.Diagnostics;

namespace GridEditing
{
    internal partial class GridEditorPanel : UserControl
    {
        /// <summary>
        /// Only the first matching key is handled, and an item whose name matches none of the
        /// branches leaves every control unchanged. In each branch the data source is bound before
        /// SelectedValue is set, because a ListControl can only select a value that already exists
        /// among its items.
        /// </summary>
        private void LoadConfigItem(CfgItem a)
        {
            // The name is compared with each key, and the same string is then used to read the
            // saved value from the config store, so the item name and the stored key must be
            // identical.
            string key = (string)GetCfgItemName(a);

            if (AreStringsEqual(key, ResourceStrings.StringTable.lCt3WjtfUFd(500452)))
            {
                BindComboData(cmbSecondary, SplitString(GetCfgItemItems(a), new char[] { ',' }));
                SetListSelectedValue(cmbSecondary, GetConfigValue(GetConfigRw(), key));
            }
            else if (AreStringsEqual(key, ResourceStrings.StringTable.lCt3WjtfUFd(499296)))
            {
                // Each comma-separated name becomes one row that has only its code set. For
                // example, items "p,q" give two rows with codes p and q.
                List<GcgkItem> rows = new List<GcgkItem>();
                // The overrides get their own split array, and the string is split again on the
                // next line for building the rows.
                ApplyIniOverrides((string[])SplitString(GetCfgItemItems(a), new char[] { ',' }));
                string[] names = (string[])SplitString(GetCfgItemItems(a), new char[] { ',' });
                for (int index = 0; index < names.Length; index++)
                {
                    GcgkItem row = new GcgkItem();
                    SetKeyValueCode(row, names[index]);
                    rows.Add(row);
                }
                // Automatic column generation is switched off before the source is assigned, so
                // the grid shows its predefined columns rather than one column per GcgkItem
                // property.
                SetAutoGenerateColumns(dataGrid, false);
                SetDataSource(dataGrid, rows);
            }
            else if (AreStringsEqual(key, ResourceStrings.StringTable.lCt3WjtfUFd(500602)))
            {
                BindComboData(txtTitle, SplitString(GetCfgItemItems(a), new char[] { ',' }));
                SetListSelectedValue(txtTitle, GetConfigValue(GetConfigRw(), key));
            }
            else if (AreStringsEqual(key, ResourceStrings.StringTable.lCt3WjtfUFd(500758)))
            {
                BindComboData(cmbUnit, SplitString(GetCfgItemItems(a), new char[] { ',' }));
                SetListSelectedValue(cmbUnit, GetConfigValue(GetConfigRw(), key));
            }
            else if (AreStringsEqual(key, ResourceStrings.StringTable.lCt3WjtfUFd(500646)))
            {
                BindComboData(cmbTemplate, SplitString(GetCfgItemItems(a), new char[] { ',' }));
                SetListSelectedValue(cmbTemplate, GetConfigValue(GetConfigRw(), key));
            }
            else if (AreStringsEqual(key, ResourceStrings.StringTable.lCt3WjtfUFd(477806)))
            {
                // Each entry is expected to have the form code:value. For example, "A:x,B:y"
                // yields two items, with code A and value x for the first and code B and value y
                // for the second.
                List<GcgkItem> items = new List<GcgkItem>();
                string[] entries = (string[])SplitString(GetCfgItemItems(a), new char[] { ',' });
                for (int index = 0; index < entries.Length; index++)
                {
                    string entry = entries[index];
                    // Empty entries, such as those produced by a trailing comma or by ",," in the
                    // list, are skipped rather than turned into items.
                    if (IsStringNullOrEmpty(entry))
                    {
                        continue;
                    }
                    // Only the first two colon-separated parts are used. Any further parts are
                    // ignored.
                    string[] parts = (string[])SplitString(entry, new char[] { ':' });
                    GcgkItem item = new GcgkItem();
                    SetKeyValueCode(item, parts[0]);
                    SetKeyValueValue(item, parts[1]);
                    items.Add(item);
                }
                BindComboData(cmbFormat, items);
                // DisplayMember and ValueMember are set before SelectedValue. This makes the
                // stored setting be matched against each item's value member rather than against
                // the item object itself.
                SetDisplayMember(cmbFormat, ResourceStrings.StringTable.lCt3WjtfUFd(167502));
                SetValueMember(cmbFormat, ResourceStrings.StringTable.lCt3WjtfUFd(4478));
                SetListSelectedValue(cmbFormat, GetConfigValue(GetConfigRw(), key));
            }
            else if (AreStringsEqual(key, ResourceStrings.StringTable.lCt3WjtfUFd(500412)))
            {
                BindComboData(cmbPrimary, SplitString(GetCfgItemItems(a), new char[] { ',' }));
                SetListSelectedValue(cmbPrimary, GetConfigValue(GetConfigRw(), key));
            }
            else if (AreStringsEqual(key, ResourceStrings.StringTable.lCt3WjtfUFd(500300)))
            {
                BindComboData(cmbXmFgf, SplitString(GetCfgItemItems(a), new char[] { ',' }));
                SetListSelectedValue(cmbXmFgf, GetConfigValue(GetConfigRw(), key));
            }
        }

        internal static void RunStartup()
        {
            Bootstrap2.StartupBootstrap.AL9fnHYzDFiGH();
        }

        /// <summary>
        /// Every helper below casts its object argument directly. A value of the wrong type throws
        /// InvalidCastException, and a null target throws when the member is accessed.
        /// </summary>
        internal static void SetControlVisible(object a, bool b)
        {
            ((Control)a).Visible = b;
        }

        internal static bool IsTrue()
        {
            return true;
        }

        internal static bool IsFalse()
        {
            return false;
        }

        /// <summary>
        /// Binding a new source replaces the combo's items, and SelectedValue is typically reset as
        /// a result, so callers reapply the selection afterwards, as LoadConfigItem does.
        /// </summary>
        internal static void BindComboData(object a, object b)
        {
            ((ComboBox)a).DataSource = b;
        }

        internal static object GetListSelectedValue(object a)
        {
            return ((ListControl)a).SelectedValue;
        }

        internal static void SetListSelectedValue(object a, object b)
        {
            ((ListControl)a).SelectedValue = b;
        }

        internal static bool GetCheckBoxChecked(object a)
        {
            return ((CheckBox)a).Checked;
        }

        internal static void SetHsfhEnabled(object a, bool value)
        {
            ((PrintSetup)a).IsHsfh = value;
        }

        /// <summary>
        /// The string casts in the PrintSetup setters let a null b through unchanged. A non-string
        /// b throws instead of being converted.
        /// </summary>
        internal static void SetHsfhText(object a, object b)
        {
            ((PrintSetup)a).Hsfh = (string)b;
        }

        internal static void SetXmtzFlag(object a, bool value)
        {
            ((PrintSetup)a).IsXmtz = value;
        }

        internal static void SetTzxhFlag(object a, bool value)
        {
            ((PrintSetup)a).IsTzxh = value;
        }

        internal static void SetXmfgfFlag(object a, bool value)
        {
            ((PrintSetup)a).IsXmfgf = value;
        }

        internal static void SetTzxhBeginText(object a, object b)
        {
            ((PrintSetup)a).tzxhbegin = (string)b;
        }

        internal static void SetTzxhEndText(object a, object b)
        {
            ((PrintSetup)a).tzxhend = (string)b;
        }

        internal static void SetXmFgfText(object a, object b)
        {
            ((PrintSetup)a).XmFgf = (string)b;
        }

        internal static void SetCllbValueText(object a, object b)
        {
            ((PrintSetup)a).CllbValue = (string)b;
        }

        internal static void SetClpxzdText(object a, object b)
        {
            ((PrintSetup)a).Clpxzd = (string)b;
        }

        internal static void SetClpxText(object a, object b)
        {
            ((PrintSetup)a).Clpx = (string)b;
        }

        internal static void SetIskxqdslFlag(object a, bool value)
        {
            ((PrintSetup)a).Iskxqdsl = value;
        }

        internal static void SetIskxdeslFlag(object a, bool value)
        {
            ((PrintSetup)a).Iskxdesl = value;
        }

        internal static void SetIskxclslFlag(object a, bool value)
        {
            ((PrintSetup)a).Iskxclsl = value;
        }

        internal static void SetIskxsbslFlag(object a, bool value)
        {
            ((PrintSetup)a).Iskxsbsl = value;
        }

        internal static void SetIskxzjhzFlag(object a, bool value)
        {
            ((PrintSetup)a).Iskxzjhz = value;
        }

        internal static void SetIskxqddjFlag(object a, bool value)
        {
            ((PrintSetup)a).Iskxqddj = value;
        }

        internal static void SetIskxdedjFlag(object a, bool value)
        {
            ((PrintSetup)a).Iskxdedj = value;
        }

        internal static void SetIskxcldjFlag(object a, bool value)
        {
            ((PrintSetup)a).Iskxcldj = value;
        }

        internal static void SetIskxsbdjFlag(object a, bool value)
        {
            ((PrintSetup)a).Iskxsbdj = value;
        }

        internal static void SetIskxxmbmFlag(object a, bool value)
        {
            ((PrintSetup)a).Iskxxmbm = value;
        }

        internal static decimal GetNumericValue(object a)
        {
            return ((NumericUpDown)a).Value;
        }

        internal static object FormatText(object a, object b)
        {
            // The single argument b fills placeholder {0}. A format string that uses a higher
            // placeholder index throws FormatException.
            return string.Format((string)a, b);
        }

        internal static object AppendText(object a, object b)
        {
            // StringBuilder.Append returns the same builder, so the result can be chained or
            // ignored.
            return ((System.Text.StringBuilder)a).Append((string)b);
        }

        internal static object GetReportSubScriptPath()
        {
            return QdPath.GetReportSubScriptFile();
        }

        internal static object ConcatStrings(object a, object b)
        {
            return string.Concat((string)a, (string)b);
        }

        internal static void LoadPrintSetting()
        {
            PrintAppSetting.LoadSetting();
        }

        internal static object GetControls(object a)
        {
            return ((Control)a).Controls;
        }

        /// <summary>
        /// This has the same body as GetControls. Both return the control's ControlCollection,
        /// which derives from ArrangedElementCollection, so the result can be passed to
        /// GetArrangedEnumerator.
        /// </summary>
        internal static object GetChildControls(object a)
        {
            return ((Control)a).Controls;
        }

        internal static object GetArrangedEnumerator(object a)
        {
            // Together with MoveNextItem, GetEnumeratorCurrent and DisposeObject, this lets a
            // caller walk a control collection step by step. MoveNextItem must return true before
            // Current is read.
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)a).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object a)
        {
            return ((System.Collections.IEnumerator)a).Current;
        }

        /// <summary>
        /// Removing a handler only has an effect if the very same delegate instance was added
        /// earlier. Pairing each removal with AddComboSelectionHandler lets a caller change the
        /// selection without raising its own handler.
        /// </summary>
        internal static void RemoveComboSelectionHandler(object a, object b)
        {
            ((ComboBox)a).SelectedIndexChanged -= (System.EventHandler)b;
        }

        internal static bool MoveNextItem(object a)
        {
            return ((System.Collections.IEnumerator)a).MoveNext();
        }

        internal static void DisposeObject(object a)
        {
            ((System.IDisposable)a).Dispose();
        }

        /// <summary>
        /// This is the CheckBox counterpart of the combo handler removal and follows the same rule
        /// about the delegate instance; AddCheckChangedHandler reattaches it.
        /// </summary>
        internal static void RemoveCheckChangedHandler(object a, object b)
        {
            ((CheckBox)a).CheckedChanged -= (System.EventHandler)b;
        }

        internal static object GetControlTag(object a)
        {
            return ((Control)a).Tag;
        }

        /// <summary>
        /// All reads and writes in this panel go through this one shared settings object. The
        /// returned reference must actually be a ConfigRw for GetConfigValue and SetConfigValue to
        /// work.
        /// </summary>
        internal static object GetConfigRw()
        {
            return PrintAppSetting.ConfigRw;
        }

        internal static object GetConfigValue(object a, object b)
        {
            return ((ConfigRw)a).GetValue((string)b);
        }

        internal static bool ParseBool(object a)
        {
            return ((string)a).ToBoolean();
        }

        internal static void SetCheckBoxChecked(object a, bool b)
        {
            ((CheckBox)a).Checked = b;
        }

        internal static void AddComboSelectionHandler(object a, object b)
        {
            ((ComboBox)a).SelectedIndexChanged += (System.EventHandler)b;
        }

        internal static void AddCheckChangedHandler(object a, object b)
        {
            ((CheckBox)a).CheckedChanged += (System.EventHandler)b;
        }

        internal static object GetControlText(object a)
        {
            return ((Control)a).Text;
        }

        /// <summary>
        /// Key and value are both cast to string, and the CfgType argument is passed through
        /// unchanged to ConfigRw.SetValue.
        /// </summary>
        internal static void SetConfigValue(object a, object b, object c, CfgType d)
        {
            ((ConfigRw)a).SetValue((string)b, (string)c, d);
        }

        internal static object GetWorkspaceDocument(object a)
        {
            return ((IDocumentWorkspace)a).Document;
        }

        /// <summary>
        /// This tells the workspace document that its content changed, so it is typically called
        /// after settings have been written.
        /// </summary>
        internal static void NotifyDocumentChanged(object a)
        {
            ((Document)a).OnDocChanged();
        }

        internal static void SetDisplayMember(object a, object b)
        {
            ((ListControl)a).DisplayMember = (string)b;
        }

        internal static void SetValueMember(object a, object b)
        {
            ((ListControl)a).ValueMember = (string)b;
        }

        internal static object GetActiveCatalog(object a)
        {
            return ((IDocumentWorkspace)a).ActiveCatalog;
        }

        internal static object StartProcess(object a)
        {
            // Process.Start with a string can return null when no new process is started, so
            // callers must not assume a Process object.
            return Process.Start((string)a);
        }

        internal static object GetAcrobatReaderPath()
        {
            return QdPath.GetAcrportFilePath();
        }

        internal static bool WriteIniString(object a, object b, object c, object d)
        {
            // The bool result of IniFile.WriteString is returned as is, leaving callers to decide
            // how to handle a failed write.
            return ((IniFile)a).WriteString((string)b, (string)c, (string)d);
        }
    }
}
