/*
 * Builds a Document from an XML root element in a fixed order: header stamp and name, then
 * calculation and tax modes, an optional key section, optional configuration options and overview
 * values, standard settings, and finally the nested project tree. The project tree is walked level
 * by level. Each list entry becomes a Dxgc, each of its children a Dwgc, and each listed item a
 * Fxgc whose item list is filled by setGcItemInfo or setGcItemInfoCs. Catalog entries under each
 * Dwgc are then matched by name and filled the same way. State is shared with the rest of the
 * class through fields such as currentDocument, isSpecialTaxMode, fileStandard, isLegacyStandard,
 * pendingFeeItems and feeItemIndex.
 */
using System;
using System.Xml.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;

namespace DZ.IO.Export
{
    internal partial class FjDzXmlTranf : RaldaZa.QD2013.Model.FileType.FjDzTranf, IFjDzTranf
    {
        /// <summary>
        /// Returns the fully populated document after FinishDocument has run. Attribute reads that
        /// go through AttribAs fall back to 0 when the attribute is absent, while cast reads yield
        /// null strings.
        /// </summary>
        public Document GenerateDocument(XElement xmlRoot)
        {
            // isCs is also passed into SetupFxgc and chooses between the two item-filling helpers
            // for both item lists and catalog items.
            bool isCs = false;
            Document document = new Document();
            document.enableDzV3Mode(true);
            // The document is stored in a shared field before any helper runs, so helpers called
            // later in this method can reach the document being built.
            currentDocument = document;
            SetHeaderStamp(GetFileHeader(document), GetCurrentStamp());
            SetName(document, (string)xmlRoot.Attribute(EncodedStrings.Get(4466)));

            //计算设置
            SetCalcMode(GetSettings(document), (string)xmlRoot.Attribute(EncodedStrings.Get(270876)) == EncodedStrings.Get(31918) ? EncodedStrings.Get(229946) : EncodedStrings.Get(229958));
            // The same attribute drives two results: one value selects GcPayTaxMode.yb and every
            // other value selects jy, while a second value sets isSpecialTaxMode. A missing
            // attribute therefore gives jy with the flag false.
            SetPayTaxMode(document, (string)xmlRoot.Attribute(EncodedStrings.Get(270910)) == EncodedStrings.Get(31918) ? GcPayTaxMode.yb : GcPayTaxMode.jy);
            isSpecialTaxMode = (string)xmlRoot.Attribute(EncodedStrings.Get(270910)) == EncodedStrings.Get(68564);
            // This is the same comparison that chose the calculation mode above, kept as a local
            // flag for the item loops below.
            isCs = (string)xmlRoot.Attribute(EncodedStrings.Get(270876)) == EncodedStrings.Get(31918);

            // projectNode is reached through two nested elements and is reused later to find the
            // item list. A missing outer element makes the second Element call throw.
            var projectNode = xmlRoot.Element(EncodedStrings.Get(270930)).Element(EncodedStrings.Get(270972));
            SetGcxz(document, projectNode.AttribAs<double>(EncodedStrings.Get(25886), 0d));

            var keyNode = xmlRoot.Element(EncodedStrings.Get(274254));
            // Whenever the key element is present, key mode ends up enabled, whether reading and
            // decoding the attribute succeeds or throws.
            if (keyNode != null)
            {
                try
                {
                    var k = (string)keyNode.Attribute(EncodedStrings.Get(274278));
                    k = DecodeText(k);
                    SetKeyMode(document, true);
                }
                catch (Exception)
                {
                    SetKeyMode(document, true);
                }
            }

            var configNode = xmlRoot.Element(EncodedStrings.Get(271320));
            if (configNode != null)
            {
                // Settings are prepared before any option value is stored into the configuration
                // store.
                PrepareSettings(document);
                var optionNode = configNode.Element(EncodedStrings.Get(274288));
                if (optionNode != null)
                {
                    int value = 0;
                    // Each of the three options sits in its own try block, so a failure reading or
                    // storing one still lets the others be applied.
                    try
                    {
                        value = optionNode.AttribAs<int>(EncodedStrings.Get(274304), 0);
                        SetConfigValue(FindConfigItem(GetConfigStore(), EncodedStrings.Get(230580), EncodedStrings.Get(142842), EncodedStrings.Get(230700)), value);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        value = optionNode.AttribAs<int>(EncodedStrings.Get(274332), 0);
                        SetConfigValue(FindConfigItem(GetConfigStore(), EncodedStrings.Get(230580), EncodedStrings.Get(142842), EncodedStrings.Get(131722)), value);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        value = optionNode.AttribAs<int>(EncodedStrings.Get(274370), 0);
                        SetConfigValue(FindConfigItem(GetConfigStore(), EncodedStrings.Get(230580), EncodedStrings.Get(142858), EncodedStrings.Get(250644)), value);
                    }
                    catch (Exception)
                    {
                    }
                    // Runs only after all three option values have been attempted, so it sees
                    // whichever of them were stored.
                    ApplyOptions(document);
                }

                var gcgkNode = configNode.Element(EncodedStrings.Get(271660));
                if (gcgkNode != null)
                {
                    foreach (XElement item in gcgkNode.Elements(EncodedStrings.Get(274400)))
                    {
                        // Each child element supplies a name and value pair written into the
                        // overview store, so a later element with the same name overwrites an
                        // earlier one.
                        document.Gcms.Gcgk.SetValueAs<string>((string)item.Attribute(EncodedStrings.Get(4466)), (string)item.Attribute(EncodedStrings.Get(4478)));
                    }
                }
            }

            // fileStandard is kept in a field because it feeds the header, the settings, the
            // overview store and both legacy checks below.
            fileStandard = ParseStandard((string)xmlRoot.Attribute(EncodedStrings.Get(274428)));
            document.Gcms.Gcgk.SetValueAs<double>(EncodedStrings.Get(274448), xmlRoot.AttribAs<double>(EncodedStrings.Get(274468), 0d));
            document.Gcms.Gcgk.SetValueAs<string>(EncodedStrings.Get(274482), (string)xmlRoot.Attribute(EncodedStrings.Get(268054)));

            //工程
            document.Gcms.Gcgk.SetValueAs<string>(EncodedStrings.Get(263988), (string)xmlRoot.Attribute(EncodedStrings.Get(4466)));

            SetHeaderStandard(GetFileHeader(document), fileStandard);
            SetSettingsType(GetSettings(document), EncodedStrings.Get(274494));
            SetSettingsStandard(GetSettings(document), fileStandard);
            // The two standard values are swapped. If the stored standard equals the first, it
            // becomes the second. If it equals the second, it becomes the first. Using else-if
            // keeps a value swapped on the first branch from being swapped back.
            if (GetSettingsStandard(GetSettings(document)) == EncodedStrings.Get(174182))
            {
                SetSettingsStandard(GetSettings(document), EncodedStrings.Get(131710));
            }
            else if (GetSettingsStandard(GetSettings(document)) == EncodedStrings.Get(131710))
            {
                SetSettingsStandard(GetSettings(document), EncodedStrings.Get(174182));
            }
            document.Gcms.Gcgk.SetValueAs<string>(EncodedStrings.Get(232690), fileStandard);

            // The null-or-empty check guards TextMatches. A match marks the file as legacy and
            // records the document rate; the same test is repeated at the end to set the store
            // type.
            if (!string.IsNullOrEmpty(fileStandard) && TextMatches(fileStandard, EncodedStrings.Get(131744)))
            {
                isLegacyStandard = true;
                document.Gcms.Gcgk.SetValueAs<double>(EncodedStrings.Get(131610), GetDocumentRate(document));
            }

            var listNode = projectNode.Element(EncodedStrings.Get(271008));
            if (listNode != null)
            {
                foreach (XElement xBook in listNode.Elements(EncodedStrings.Get(271066)))
                {
                    Dxgc dxgc = document.NewItem();
                    SetName(dxgc, (string)xBook.Attribute(EncodedStrings.Get(4466)));
                    SetGcxz(dxgc, xBook.AttribAs<double>(EncodedStrings.Get(25886), 0d));
                    SetNumber(dxgc, (string)xBook.Attribute(EncodedStrings.Get(188588)));

                    foreach (XElement xBook1 in xBook.Elements(EncodedStrings.Get(271098)))
                    {
                        Dwgc dwgc = dxgc.NewItem();
                        SetName(dwgc, (string)xBook1.Attribute(EncodedStrings.Get(4466)));
                        SetNumber(dwgc, (string)xBook1.Attribute(EncodedStrings.Get(188588)));
                        SetGcxz(dwgc, xBook1.AttribAs<double>(EncodedStrings.Get(25886), 0d));

                        // Items under the first child element become Fxgc entries in the Fbfx
                        // list. In cs mode the loop continues early, so only one of the two
                        // helpers runs per item.
                        foreach (XElement xmItem in xBook1.Element(EncodedStrings.Get(271120)).Elements(EncodedStrings.Get(271178)))
                        {
                            if (xmItem == null)
                            {
                                continue;
                            }
                            Fxgc xGc = dwgc.NewItem();
                            SetName(xGc, (string)xmItem.Attribute(EncodedStrings.Get(4466)));
                            SetGcxz(xGc, xmItem.AttribAs<double>(EncodedStrings.Get(25886), 0d));
                            SetupFxgc(xGc, GetCode(dwgc), isCs);
                            if (isCs)
                            {
                                setGcItemInfoCs(xBook1, xmItem, GetXmList(xGc, XmListType.Fbfx));
                                continue;
                            }
                            setGcItemInfo(xBook1, xmItem, GetXmList(xGc, XmListType.Fbfx));
                        }

                        // Entries of the second child element are matched by name to an existing
                        // GcCatalog under dwgc. Entries with no matching catalog are skipped,
                        // along with their items and any pending fees.
                        foreach (XElement xmItem in xBook1.Element(EncodedStrings.Get(271238)).Elements(EncodedStrings.Get(271178)))
                        {
                            if (xmItem == null) continue;
                            var matcher = new CatalogMatcher();
                            matcher.name = (string)xmItem.Attribute(EncodedStrings.Get(4466));
                            var gcCatalog = dwgc.FindElement<GcCatalog>(matcher.IsMatch, true, true);
                            if (gcCatalog == null)
                            {
                                continue;
                            }

                            foreach (XElement xItem in xmItem.Elements(EncodedStrings.Get(271178)))
                            {
                                if (isCs)
                                {
                                    setGcItemInfoCs(xBook1, xItem, GetXmList(gcCatalog, XmListType.Cs));
                                    continue;
                                }
                                setGcItemInfo(xBook1, xItem, GetXmList(gcCatalog, XmListType.Cs));
                            }

                            // Fee entries collected while this catalog's items were processed
                            // replace the catalog's fee table. Clearing pendingFeeItems afterwards
                            // keeps them from carrying over to the next catalog.
                            if (pendingFeeItems.Count > 0)
                            {
                                // The numbering restarts for each catalog. Three pending entries
                                // get codes made from the fixed prefix plus 1, 2 and 3.
                                feeItemIndex = 1;
                                ClearItems(GetFyItems(GetFyTable(GetFyContainer(gcCatalog))));
                                SetTableType(GetFyTable(GetFyContainer(gcCatalog)), FyTableType.FyCs);
                                foreach (XElement item3 in pendingFeeItems)
                                {
                                    FyItem fyitem = GetFyItems(GetFyTable(GetFyContainer(gcCatalog))).AddItem<FyItem>();
                                    SetFyName(fyitem, (string)item3.Attribute(EncodedStrings.Get(4466)));
                                    SetFyValue(fyitem, item3.AttribAs<double>(EncodedStrings.Get(25780), 0d));
                                    SetFyCategory(fyitem, (string)item3.Attribute(EncodedStrings.Get(268772)));
                                    SetFyGcxz(fyitem, item3.AttribAs<double>(EncodedStrings.Get(25886), 0d));
                                    // The id is the table's item count read after this item was
                                    // added. Because the table was cleared first, ids follow the
                                    // order of the pending entries.
                                    SetFyId(fyitem, GetListCount(GetFyItems(GetFyTable(GetFyContainer(gcCatalog)))).ToString());
                                    SetFyCode(fyitem, EncodedStrings.Get(274502) + feeItemIndex.ToString());
                                    feeItemIndex++;
                                }
                                pendingFeeItems.Clear();
                            }
                        }

                        // setccgf is applied to the first child of dwgc when that child is an
                        // Fxgc, and then always to dwgc itself, both using the same source
                        // element.
                        if (GetChildCount(GetChildren(dwgc)) > 0)
                        {
                            Fxgc fxgc = GetChildAt(GetChildren(dwgc), 0) as Fxgc;
                            setccgf(fxgc, xBook1);
                        }
                        setccgf(dwgc, xBook1);
                    }
                }
            }

            // This repeats the legacy test from above, so the store type is set only after the
            // whole tree is built.
            if (!string.IsNullOrEmpty(fileStandard) && TextMatches(fileStandard, EncodedStrings.Get(131744)))
            {
                SetStoreType(document, StoreElementType.Kzj);
            }
            // Runs after every item and fee table has been populated, just before the document is
            // returned.
            FinishDocument(document);
            return document;
        }
    }
}
