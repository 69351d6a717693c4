/*
 * Applies the project settings entered on this form to the shared Document and returns whether the
 * steps succeeded. ApplySettings drives the sequence: it takes codes from the form's inputs,
 * reloads the libraries, recalculates the catalogs, and then may switch the template standard and
 * re-apply data to every XmItem. ApplyListingData and ApplyRationData copy library data onto a
 * single XmItem. Objects are passed to MementoMonitorVistor.Notify before they are changed. Each
 * method that returns bool catches any exception and reports it as false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.DataProcess;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 工程设置窗体_YN : Form
    {
        /// <summary>
        /// Returns false when any step throws or when a nested step returns false. Changes made
        /// before that point are left on the document, because nothing here reverts them.
        /// </summary>
        private bool ApplySettings()
        {
            try
            {
                MementoMonitorVistor.Notify(() => Document);

                // The listing code comes from the form only when the document has none, so an
                // existing listing code is never replaced here.
                if (string.IsNullOrEmpty(Document.DesignStandard.ListingCode))
                    Document.DesignStandard.ListingCode = this.a7CLCct3oGB.Text;

                // The listing library is reloaded once its code is settled. The ration library is
                // reloaded only after the ration and fee codes are written, so it sees the new
                // values.
                Document.ReloadListingLib(false);
                Document.DesignStandard.RationCode = this.a2ELCVtByOI.Text;
                Document.TemplateCenter.FeeCode = this.ni2LCiidBcv.Text;
                Document.ReloadRationLib(false);

                NnqNUSXqEPfeIFJdSKG4(Document, this.zg8LCxPRn9p.Checked);

                // Every GcCatalog is recalculated after the libraries are reloaded and before any
                // change of standard.
                this.Document.ForEachCatalogs<GcCatalog>(x => x.EnforceCalc(), true, true);

                TemplateInfoItem item = this.El8LCFLTnNE.SelectedItem as TemplateInfoItem;

                // A change of standard happens only when the selected item is a TemplateInfoItem
                // whose Code differs from the current StandardCode. Choosing the current standard
                // skips this step.
                if (item != null && item.Code != Document.TemplateCenter.StandardCode)
                {
                    if (!ChangeStandard(item)) return false;
                }

                if (!ApplyToXmItems()) return false;

                // XmTzcsData is cleared only after the XmItems have been processed.
                if (this.s6tLCHHnSWq.Checked)
                    Document.DesignStandard.XmTzcsData.Clear();

                if (this.SsFLb7nvsyd.Checked)
                    Document.ForEachXmItems(x => x.EnforceCalc(), false, true);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private bool ApplyToXmItems()
        {
            // When wYDLCePBaMV is unchecked, no item is touched and the method reports success.
            if (!this.wYDLCePBaMV.Checked)
                return true;

            if (MRKLCDO36Hu.Checked || APVLClo7OXs.Checked)
            {
                try
                {
                    ManageData manageData = new ManageData();
                    manageData.document = this;
                    manageData.mananger = new ListingNavigationManager(Document.DesignStandard.ListingCode);

                    manageData.rationNavigationManager = new RationNavigationManager(Document.TemplateCenter.RationCode);

                    // Both lookup tables ignore case, so codes such as "a1" and "A1" share one
                    // entry.
                    manageData.listingDatas = new Dictionary<string, ListingData>(StringComparer.OrdinalIgnoreCase);
                    manageData.rationDatas = new Dictionary<string, RationData>(StringComparer.OrdinalIgnoreCase);

                    // Every XmItem goes through manageData.ApplyXmItem. If one throws, the
                    // remaining items are skipped and the method returns false.
                    Document.ForEachXmItems(manageData.ApplyXmItem, true, true);
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        private void ApplyListingData(XmItem xmItem, ListingData listingData)
        {
            // Null listing data leaves the item completely unchanged, and IsError keeps its
            // current value.
            if (listingData == null) return;

            xmItem.IsError = false;
            MementoMonitorVistor.Notify(() => xmItem);

            // When dKoLCWV72U2 is checked, the item keeps its own code, and the same rule holds in
            // ApplyRationData.
            if (!this.dKoLCWV72U2.Checked)
                xmItem.Rationlist_Code = listingData.Code;

            if (string.IsNullOrEmpty(xmItem.Name))
                xmItem.Name = listingData.Name;

            xmItem.Unit = listingData.Unit;

            // When a5dLCUPAk83 is checked, only the code, name and unit are updated and the XmTz
            // stays as it was. If neither of the two branches below applies, the XmTz is also left
            // alone.
            if (this.a5dLCUPAk83.Checked)
                return;

            if (this.vXALCMi7Txm.Checked)
            {
                // The recall object is disposed in the finally block, so this happens even if
                // rebuilding the items throws.
                XmTzValueRecall valueRecall = new XmTzValueRecall(xmItem.XmTz);

                try
                {
                    MementoMonitorVistor.Notify(() => xmItem.XmTz);

                    xmItem.XmTz.Caption = string.Empty;
                    // Each old item is passed to Notify before Clear removes it from the list.
                    foreach (var subItem in xmItem.XmTz.XmTzItems)
                    {
                        MementoMonitorVistor.Notify(() => subItem);
                    }
                    xmItem.XmTz.XmTzItems.Clear();
                    foreach (XmtzData xmtzData in listingData.Xmtz)
                    {
                        XmTzItem newXmtzItem = new XmTzItem();
                        newXmtzItem.Code = xmtzData.Code;
                        xmItem.XmTz.XmTzItems.Add(newXmtzItem);

                        MementoMonitorVistor.Notify(() => newXmtzItem);
                    }
                }
                finally
                {
                    if (valueRecall != null)
                        valueRecall.Dispose();
                }
            }
            else if (this.efHLCzj2bHv.Checked)
            {
                XmTzValueRecall valueRecall = new XmTzValueRecall(xmItem.XmTz);

                try
                {
                    // This runs before the option snapshot below is taken.
                    xmItem.ApplyXmTz(xmItem.XmTz.Expression, false, false, true, true);

                    MementoMonitorVistor.Notify(() => xmItem.XmTz);

                    xmItem.XmTz.Caption = string.Empty;

                    // The code and option pairs are copied because Clear empties the list. For
                    // example, if the old items are A with option 1 and B with option 2, and the
                    // listing gives B and C, then B gets option 2 back. C gets whatever GetOption
                    // returns for a code that is not in the copy.
                    GcKeyValueList<XmTzItem> itemsCopy = new GcKeyValueList<XmTzItem>();

                    foreach (var subItem in xmItem.XmTz.XmTzItems)
                    {
                        var item = new XmTzItem();
                        item.Code = subItem.Code;
                        item.XmTzOption = subItem.XmTzOption;

                        itemsCopy.Add(item);

                        MementoMonitorVistor.Notify(() => subItem);
                    }

                    xmItem.XmTz.XmTzItems.Clear();
                    foreach (XmtzData xmtzData in listingData.Xmtz)
                    {
                        XmTzItem newXmtzItem = new XmTzItem();
                        newXmtzItem.Code = xmtzData.Code;
                        newXmtzItem.XmTzOption = itemsCopy.GetOption(newXmtzItem.Code);
                        xmItem.XmTz.XmTzItems.Add(newXmtzItem);

                        MementoMonitorVistor.Notify(() => newXmtzItem);
                    }
                }
                finally
                {
                    if (valueRecall != null)
                        valueRecall.Dispose();
                }
            }
        }

        private void ApplyRationData(XmItem xmItem, RationData rationData)
        {
            xmItem.IsError = false;

            // For IsTiFl items only the code and name are set. They are not copied to or
            // recalculated.
            if (IsTiFl(xmItem))
            {
                MementoMonitorVistor.Notify(() => xmItem);

                if (!this.dKoLCWV72U2.Checked)
                    xmItem.Rationlist_Code = rationData.Code;

                if (string.IsNullOrEmpty(xmItem.Name))
                    xmItem.Name = rationData.Name;

                return;
            }

            // The code is saved before CopyTo, so it can be restored when dKoLCWV72U2 is checked.
            var code = (string)xmItem.Rationlist_Code;

            rationData.CopyTo(xmItem);

            if (this.dKoLCWV72U2.Checked)
                xmItem.Rationlist_Code = code;

            // The item is recalculated after the copied values are in place.
            Document.Design.Calculator.Calc(xmItem);

            xmItem.ClearValues(new string[] { "", "", "" });
        }

        private bool ChangeStandard(TemplateInfoItem tempInfo)
        {
            try
            {
                // The standard, scheme and library codes are set before ApplyStandard is called.
                Document.TemplateCenter.StandardCode = tempInfo.Code;
                Document.TemplateCenter.SchemeCode = tempInfo.SchemeCode;
                Document.TemplateCenter.LibStandard = Program.LibStandard;

                // The project category is read before ApplyStandard and written back afterwards,
                // so a non-empty value survives the change. An empty value is not written back.
                string gcxmlbCode = (string)((Gcms)Document.RootNode).Gcgk.GetValue("工程项目类别");

                Document.ApplyStandard(tempInfo.Code);

                if (!string.IsNullOrEmpty(gcxmlbCode))
                    ((Gcms)Document.RootNode).Gcgk.SetValueAs<string>("工程项目类别", gcxmlbCode);

                // The save templates are set up from the new standard code and the template
                // center's ration code.
                Document.InitSaveTemplates(tempInfo.Code, Document.TemplateCenter.RationCode, false, false);

                // Each Dwgc catalog applies the new template; a non-empty result triggers restoring
                // the saved project category on the root node.
                Document.ForEachCatalogs<Dwgc>(catalog =>
                {
                    if (!string.IsNullOrEmpty(catalog.ApplyTemplate(tempInfo)))
                    {
                        if (!string.IsNullOrEmpty(gcxmlbCode))
                            ((Gcms)Document.RootNode).Gcgk.SetValueAs<string>("工程项目类别", gcxmlbCode);
                    }
                }, true, true);
            }
            catch (Exception)
            {
                // Assignments made before the failure stay on the document.
                return false;
            }

            return true;
        }
    }
}
