/*
 * Part of the FjdzExport class; writes model data into XML elements. S9arkdLIfnA fills a
 * project-info element from an Fxgc model: first its keyed values, then child elements for its
 * GcProp, FlItem and XmItem collections, each filled by a helper. YCrrkPOl1WX fills one element
 * from an XmItem in the same way and adds child elements for the item's own sub-items. A null
 * model or item still gets every key, with a default value, so the element has the same keys
 * either way.
 */
#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 0436
using RaldaZa.QD2013.Model;
using System;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using static HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O;

namespace RaldaZa.QD2013.QDBusiness {
    public partial class FjdzExport : BaseTypeExport<FjdzExportOption> {
        /// <summary>
        /// Each value is written in both the null and non-null cases so the key is always present.
        /// Values cast to string go through Gp5rBeXNEtf; other values go through jderBQ81Y1I, with
        /// Gp5rBeXNEtf writing the default when the model is null.
        /// </summary>
        private void S9arkdLIfnA(XElement ProjInfo, Fxgc myFxgcModel) {
            if (myFxgcModel == null) {
                Gp5rBeXNEtf(ProjInfo, YOOnZ6LLN90(256858), "");
            } else {
                Gp5rBeXNEtf(ProjInfo, YOOnZ6LLN90(256858), (string)ycWOPfcbR5PanEI6jfTc(myFxgcModel));
            }
            if (myFxgcModel == null) {
                Gp5rBeXNEtf(ProjInfo, YOOnZ6LLN90(256874), YOOnZ6LLN90(31912));
            } else {
                jderBQ81Y1I(ProjInfo, YOOnZ6LLN90(256874), NJLIPXccjRTQJPX9edwX(vIslvoccrAYiRc11q8kt(myFxgcModel)));
            }
            // This key gets an empty string whether or not a model is given.
            Gp5rBeXNEtf(ProjInfo, YOOnZ6LLN90(254760), "");

            // The props container is created even when the model is null, so it is left with no
            // children rather than missing.
            XElement gcPropsElement = LGGrBj4Gwcm(ProjInfo, YOOnZ6LLN90(254818));
            if (myFxgcModel != null) {
                // Only props returned by ReversalProps(false) are written, with one child element
                // per prop.
                foreach (GcProp gcProp in myFxgcModel.ReversalProps(false)) {
                    XElement gcPropElement = LGGrBj4Gwcm(gcPropsElement, YOOnZ6LLN90(256892));
                    AddGCPro(gcPropElement, gcProp);
                }
            }

            XElement flItemsElement = LGGrBj4Gwcm(ProjInfo, YOOnZ6LLN90(254830));
            if (myFxgcModel != null) {
                // Only one level of nesting is flattened. An item with no children is written
                // itself. An item with children is replaced by its children, so a parent with 3
                // children yields 3 elements and none for the parent.
                foreach (FlItem flItem in (GList<FlItem>)t1rU1yccGDvfpWDQN6SM(VN3OaZcc7uFJYTxgeZkt(myFxgcModel))) {
                    if (Nss1C7ccEsXCfjmb3p2H(flItem.Items) == 0) {
                        XElement fl = LGGrBj4Gwcm(flItemsElement, YOOnZ6LLN90(256908));
                        AddGCJSCL(fl, flItem);
                    } else {
                        foreach (FlItem childFlItem in flItem.Items) {
                            XElement fl = LGGrBj4Gwcm(flItemsElement, YOOnZ6LLN90(256908));
                            AddGCJSCL(fl, childFlItem);
                        }
                    }
                }
            }

            // The ProjectDoc test picks both the element key and the filler: SkTrk44gbOM under one
            // key, or xggrk2ftTHD under another.
            if (LOUJ5vcc2whDBwXjKqMd(ProjectDoc)) {
                if (myFxgcModel != null && WTdGq3ccqDm2XCJ6BFMC(OgpWYLccbPCykcQTUt2D(myFxgcModel)) != 0) {
                    foreach (XmItem xmItem in (GList<XmItem>)OgpWYLccbPCykcQTUt2D(myFxgcModel)) {
                        XElement xmItemElement = LGGrBj4Gwcm(ProjInfo, YOOnZ6LLN90(249192));
                        SkTrk44gbOM(xmItemElement, xmItem);
                    }
                } else {
                    XElement xmItemElement = LGGrBj4Gwcm(ProjInfo, YOOnZ6LLN90(249192));
                    SkTrk44gbOM(xmItemElement, null);
                }
            } else {
                if (myFxgcModel != null && WTdGq3ccqDm2XCJ6BFMC(OgpWYLccbPCykcQTUt2D(myFxgcModel)) != 0) {
                    foreach (XmItem xmItem in (GList<XmItem>)OgpWYLccbPCykcQTUt2D(myFxgcModel)) {
                        XElement xmItemElement = LGGrBj4Gwcm(ProjInfo, YOOnZ6LLN90(256924));
                        xggrk2ftTHD(xmItemElement, xmItem);
                    }
                } else {
                    XElement xmItemElement = LGGrBj4Gwcm(ProjInfo, YOOnZ6LLN90(256924));
                    xggrk2ftTHD(xmItemElement, null);
                }
            }
        }

        /// <summary>
        /// Every key is written in the null and non-null cases. The whole body is wrapped so that
        /// any exception surfaces as one Exception with a fixed message.
        /// </summary>
        private void YCrrkPOl1WX(XElement myFxgcItem, XmItem myXmItem) {
            try {
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(240246), "");
                } else {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(240246), (string)xvmRK4cccEYRgc9QtuKg(myXmItem));
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(249036), "");
                } else {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(249036), (string)vYlilCccJulYqm9uG3K7(myXmItem));
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(249060), "");
                } else {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(249060), (string)JAoxKxcc6pC87rhjExFJ(myXmItem));
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(249072), YOOnZ6LLN90(31912));
                } else {
                    jderBQ81Y1I(myFxgcItem, YOOnZ6LLN90(249072), rTjdvaccKQFk0HDAjh0Y(myXmItem));
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(249084), YOOnZ6LLN90(31912));
                } else {
                    // Numeric values here and below pass through Xm9rBRkNRKs with a second
                    // argument of 2 before being written.
                    jderBQ81Y1I(myFxgcItem, YOOnZ6LLN90(249084), Xm9rBRkNRKs(NuIXOqccMhGV20QR9OuL(myXmItem), 2));
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(248198), YOOnZ6LLN90(31912));
                } else {
                    jderBQ81Y1I(myFxgcItem, YOOnZ6LLN90(248198), Xm9rBRkNRKs(uwR2NvccTthj58QMS0b2(myXmItem), 2));
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(193086), "");
                } else {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(193086), (string)x4U3ffccWmR2O2HFq4oE(myXmItem));
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(249134), "");
                } else {
                    // The cast to XmTz and the value from AQZktCccCxTh2aU0e0sd() are combined by
                    // rCrrkpaRr4d into the string that is written.
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(249134), rCrrkpaRr4d((XmTz)SYcKTnccuq8rtf1w82d4(myXmItem), AQZktCccCxTh2aU0e0sd()));
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(215434), "");
                } else {
                    // Both branches write an empty string, so the item's data never reaches this
                    // key.
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(215434), "");
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(192962), YOOnZ6LLN90(31912));
                } else {
                    jderBQ81Y1I(myFxgcItem, YOOnZ6LLN90(192962), Xm9rBRkNRKs(zt9j2NcqwbrADQk4YoJ4(myXmItem, YOOnZ6LLN90(192962)), 2));
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(192972), YOOnZ6LLN90(31912));
                } else {
                    // Written as the difference of the values looked up under two keys, before
                    // Xm9rBRkNRKs. For example, 100 under the first and 30 under the second gives
                    // 70. The second key is the same one written just below.
                    jderBQ81Y1I(myFxgcItem, YOOnZ6LLN90(192972), Xm9rBRkNRKs(zt9j2NcqwbrADQk4YoJ4(myXmItem, YOOnZ6LLN90(192962)) - zt9j2NcqwbrADQk4YoJ4(myXmItem, YOOnZ6LLN90(256936)), 2));
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(256936), YOOnZ6LLN90(31912));
                } else {
                    jderBQ81Y1I(myFxgcItem, YOOnZ6LLN90(256936), Xm9rBRkNRKs(zt9j2NcqwbrADQk4YoJ4(myXmItem, YOOnZ6LLN90(256936)), 2));
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(192982), YOOnZ6LLN90(31912));
                } else {
                    jderBQ81Y1I(myFxgcItem, YOOnZ6LLN90(192982), Xm9rBRkNRKs(zt9j2NcqwbrADQk4YoJ4(myXmItem, YOOnZ6LLN90(192982)), 2));
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(256946), YOOnZ6LLN90(31912));
                } else {
                    // Both branches write the same default, so this key never depends on the item.
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(256946), YOOnZ6LLN90(31912));
                }
                if (myXmItem == null) {
                    Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(249096), "");
                } else {
                    // Only the three listed XmZjfs values write this key. Any other value leaves
                    // it unwritten for a non-null item.
                    switch (KK7pDAccdRwOVfqJo2Uo(myXmItem)) {
                        case XmZjfs.DjFs:
                            Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(249096), YOOnZ6LLN90(256956));
                            break;
                        case XmZjfs.HjFs:
                            Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(249096), YOOnZ6LLN90(256968));
                            break;
                        case XmZjfs.YjFs:
                            Gp5rBeXNEtf(myFxgcItem, YOOnZ6LLN90(249096), YOOnZ6LLN90(231624));
                            break;
                    }
                }
                if (myXmItem != null) {
                    // Sub-items are written under the same element key as the non-ProjectDoc
                    // branch of S9arkdLIfnA and filled by xggrk2ftTHD rather than by this method.
                    foreach (XmItem subXmItem in (GList<XmItem>)UPaBgJccX6rdOQyoQZrQ(myXmItem)) {
                        XElement subXmItemElement = LGGrBj4Gwcm(myFxgcItem, YOOnZ6LLN90(256924));
                        xggrk2ftTHD(subXmItemElement, subXmItem);
                    }
                }
            } catch {
                // Any failure while filling is replaced by a new Exception with a fixed message.
                throw new Exception(YOOnZ6LLN90(256980));
            }
        }
    }
}
#pragma warning restore 1591
#pragma warning restore 1573
#pragma warning restore 0436
