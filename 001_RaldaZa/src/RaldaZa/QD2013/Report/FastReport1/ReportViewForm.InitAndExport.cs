/*
 * Partial of the report view form that sets the form up, loads the report scheme and filter items,
 * wires up the report tree and the print setup control, and starts Excel or PDF export through
 * MultiOutFrm. Init must run first. It creates _generateDataHelper, the FastReport.Report in
 * zn7sto8rsrI and the A00stVS1ipP dictionary, and through LoadReportScheme it fills dHostchcnj5
 * and es7st1LZegf; the export methods pass all of these on. Both export methods run the same
 * guard, a CanOutPut(true) check and a possible cancel before they build MultiOutFrm. The cut and
 * paste handlers share MfRst9FXLMm: cut sets it, and paste uses it and then clears it in its
 * finally block.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Properties;
using RaldaZa.QD2013.Report.GenerateData;
using RaldaZa.QD2013.Tools;
using RaldaZa.QD2013.Utils;
using DevExpress.XtraEditors;
using FastReport.Export.Html;
using FastReport.Export.Image;
using FastReport.Export.Pdf;
using FastReport.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Report.FastReport1
{
    /// <summary>
    /// 报表界面
    /// </summary>
    public partial class ReportViewForm : BaseDocumentExpansionView
    {
        /// <summary>
        /// Picks a scheme name from ReportSchemesHelper.GetSchemeNameByCondition, choosing the
        /// condition by two checks in order. If WLwKcon4eWgaZEIjdLJw() is true, only a fixed Style
        /// value is matched. Otherwise, if Sp8MYvnvMP4ShYxJ3wEA() is true, another fixed Style
        /// value is matched. Otherwise Style "1" is matched together with the document's Ident and
        /// a value taken from the document.
        /// </summary>
        private string GetFilterStyleName(Model.Document document)
        {
            string result = string.Empty;
            // A null document returns string.Empty without asking the helper.
            if (document == null)
            {
                return result;
            }
            if (WLwKcon4eWgaZEIjdLJw())
            {
                result = ReportSchemesHelper.GetSchemeNameByCondition(
                    new Dictionary<string, string>
                    {
                        {"Style", HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230446)}
                    });
            }
            else if (Sp8MYvnvMP4ShYxJ3wEA())
            {
                result = ReportSchemesHelper.GetSchemeNameByCondition(
                    new Dictionary<string, string>
                    {
                        {"Style", HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230392)}
                    });
            }
            else
            {
                // The UserId value is cast with (string), so a result that is not a string throws
                // InvalidCastException here.
                result = ReportSchemesHelper.GetSchemeNameByCondition(
                    new Dictionary<string, string>
                    {
                        {"Style", "1"},
                        {"Document", Convert.ToString(document.Ident)},
                        {"UserId", (string)n2hTfwnvCMU1cNHKUtIt(pl0gBJnvuBTknx0bC4Dw(document))}
                    });
            }
            return result;
        }

        /// <summary>
        /// Keeps the fixed font face and changes only the size, replacing the form's Font with a
        /// new instance.
        /// </summary>
        public override void SetFontSize(int size)
        {
            this.Font = new System.Drawing.Font("微软雅黑", size);

        }

        /// <summary>
        /// Order matters here: the first two calls run before base.Init, and zn7sto8rsrI is created
        /// before LoadReportScheme runs.
        /// </summary>
        public override void Init(IDocumentWorkspace workspace)
        {
            Kxi3ICnvts1vB6wrVvsq(hGtnr6nvX8kxAwl6UvLs(), false);
            LPi2cunvUF75usV3mN5b();
            base.Init(workspace);
            // CanOutPut(false) sets the visibility of all twelve items below as one group; the
            // same set is shown or hidden together.
            if (CanOutPut(false))
            {
                this.uHrsf2Wyh0y.Visible = true;
                this.tvvsfOJn8cT.Visible = true;
                this.yGxsfB2Xh3a.Visible = true;
                this.OXesftkk4K6.Visible = true;
                this.avtsv8fXo5w.Visible = true;
                this.waHsfwVkNcO.Visible = true;
                this.rnEsfSTGwOR.Visible = true;
                this.LKvsfvaVKIA.Visible = true;
                this.KDbsfNZvS8W.Visible = true;
                this.Bqpsfh6pvSA.Visible = true;
                this.XUWsfFt6Qn0.Visible = true;
                this.jS2sf1epvwv.Visible = true;
            }
            else
            {
                this.uHrsf2Wyh0y.Visible = false;
                this.tvvsfOJn8cT.Visible = false;
                this.yGxsfB2Xh3a.Visible = false;
                this.OXesftkk4K6.Visible = false;
                this.avtsv8fXo5w.Visible = false;
                this.waHsfwVkNcO.Visible = false;
                this.rnEsfSTGwOR.Visible = false;
                this.LKvsfvaVKIA.Visible = false;
                this.KDbsfNZvS8W.Visible = false;
                this.Bqpsfh6pvSA.Visible = false;
                this.XUWsfFt6Qn0.Visible = false;
                this.jS2sf1epvwv.Visible = false;
            }

            // A new helper is created on each Init. EditDataSource later passes this same instance
            // to the data design form.
            this._generateDataHelper = new GenerateDataHelper();
            nMD6QRn4lo2sNdaPIDR6(this._generateDataHelper, VcxqACnLQ6cAQotXHvjJ(this));

            // The report object is shared with both export methods, which hand it to MultiOutFrm
            // and may pass it to Y0lEhTnLgn3wdMCRu19e first.
            this.zn7sto8rsrI = new FastReport.Report();
            LoadReportScheme();

            pGHsXGnvnJXPXXlBIxF1(this.reportTreeView, true);
            ox59yJnviDLwJCItRlRs(this.reportTreeView, false);
            // With OwnerDrawText, the node labels are painted by CKFsk7YekjB.
            this.reportTreeView.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.reportTreeView.DrawNode += CKFsk7YekjB;

            // RefreshData and Oa7skJ5EILe are handed to the print setup control as callbacks.
            nDMWxwnveDWGiwVnLC4V(this.printSetupControl, new Action(RefreshData), new Action(Oa7skJ5EILe));

            // The path is built from k2FxERna6Xbxq7wUrE6t() and a fixed suffix; qAcstEmjEOo runs
            // only when NdTngynaCOnNBG1RGybI returns false for that path.
            string stylePath = (string)MGp6tdnauqcXRojg3ZB5(k2FxERna6Xbxq7wUrE6t(), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(518036));
            if (!NdTngynaCOnNBG1RGybI(stylePath))
            {
                qAcstEmjEOo(stylePath);
            }
            // Starts empty on each Init and is later passed to MultiOutFrm by both export methods.
            this.A00stVS1ipP = new Dictionary<long, string>();

            PudKsvnv5fKkTilUo7oc(this, SyFGNYnvxQb3KZFotILw(this.dB6stzJKn8T));
        }

        /// <summary>
        /// dHostchcnj5 receives the scheme returned by A02DTAnOoDhHu3YBy8pD, and es7st1LZegf takes
        /// ReportFilterItemHelper.ReportFilterItems; both are then handed to ACFskTdwPv3. The
        /// export methods repeat the first call and the scheme lookup when they build MultiOutFrm.
        /// </summary>
        private void LoadReportScheme()
        {
            wSbl3jnORTKTBSBb45aY(qfmskZyL2K6(), false);
            Ep1IdlnvAoSJ7iuXDS0D(jo1skLWI9bX());
            dHostchcnj5 = (ReportScheme)A02DTAnOoDhHu3YBy8pD(fn3lIBnLLt0wekfw5ubg(VcxqACnLQ6cAQotXHvjJ(this)), true);
            es7st1LZegf = ReportFilterItemHelper.ReportFilterItems;
            ACFskTdwPv3(dHostchcnj5, es7st1LZegf);
        }

        /// <summary>
        /// Docks the print setup control to fill a new PropertyFrm, hands the control to the
        /// dialog, then shows the dialog through gaRxRrna1un0XDIZ8onN.
        /// </summary>
        void ShowPropertyForm(object sender, EventArgs e)
        {
            PropertyFrm dialog = new PropertyFrm();
            XwyGlanvhSs0S9Eb8dZk(this.printSetupControl, true);
            this.printSetupControl.Dock = DockStyle.Fill;
            tdaUSAnvsLl5Nf65vpQk(this.printSetupControl, dialog);
            gaRxRrna1un0XDIZ8onN(dialog);
        }

        /// <summary>
        /// Opens the SQL data design form on the shared _generateDataHelper. LPi2cunvUF75usV3mN5b,
        /// which Init also calls, runs again only when irYHJJnvIGY7LYZ6RjdG returns a value above
        /// zero for the form.
        /// </summary>
        void EditDataSource(object sender, EventArgs e)
        {
            ReportSqlDataDeisignFrm dataDesignFrm = new ReportSqlDataDeisignFrm(this._generateDataHelper, YItstJuIHu7());
            gaRxRrna1un0XDIZ8onN(dataDesignFrm);
            if (irYHJJnvIGY7LYZ6RjdG(dataDesignFrm) > 0)
            {
                LPi2cunvUF75usV3mN5b();
            }
        }

        internal void ExportToExcel()
        {
            // When Mb6b8XnaXaFIEG6xfpZe() is true, a message pair is shown and the export stops
            // before any other step.
            if (Mb6b8XnaXaFIEG6xfpZe())
            {
                DmlJtZnabofubedTEK73(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517264), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }
            if (!CanOutPut(true))
            {
                return;
            }
            // When AVtsteFlM0L is set and y3mstWnuwoV is above zero, it is cancelled and the
            // report goes to Y0lEhTnLgn3wdMCRu19e. The Wait call blocks for at most one second,
            // and its result is ignored, so the export goes on either way.
            if (AVtsteFlM0L != null && y3mstWnuwoV > 0)
            {
                AVtsteFlM0L.Cancel();
                Y0lEhTnLgn3wdMCRu19e(zn7sto8rsrI);
                DOcstHufqcm.Wait(1000);
            }
            wSbl3jnORTKTBSBb45aY(qfmskZyL2K6(), false);
            // MultiOutFrm receives the workspace, the scheme from A02DTAnOoDhHu3YBy8pD, BuildData
            // as the data builder, the shared report, i4XskthD7ua as a callback, the filter items,
            // the Excel output type, A00stVS1ipP and the combo box value cast to string.
            MultiOutFrm outFrm = new MultiOutFrm((IDocumentWorkspace)VcxqACnLQ6cAQotXHvjJ(this), (ReportScheme)A02DTAnOoDhHu3YBy8pD(fn3lIBnLLt0wekfw5ubg(VcxqACnLQ6cAQotXHvjJ(this)), true), new Func<WaitDialogChanger, GcCatalog, FastReport.Report, bool>(BuildData), zn7sto8rsrI, new Action<FastReport.Report, GcCatalog>(i4XskthD7ua), es7st1LZegf, MultiOutFrm.OutPutType.Excel, A00stVS1ipP, (string)B0Nmd5nvZKJ5xEMaQO9x(toolStripComboBox));
            // Uses the ReportStyles of the first filter item matched by BUqst5yjWvu. If no item
            // matches, or its ReportStyles is null, NxesthXIgx1 is used instead.
            string styles = es7st1LZegf.Find(BUqst5yjWvu)?.ReportStyles;
            XiAXxTnvQt8dDkWcio3a(outFrm, styles ?? NxesthXIgx1);
            v9VQ0knvLWBSvrdwy7a1(outFrm, dE2YmmnL1J4lcZ1ZSJMK(printSetupControl));
            gaRxRrna1un0XDIZ8onN(outFrm);
            VMv5MbnvacV8B2Gk9M15(this);
        }

        /// <summary>
        /// Runs the same sequence as ExportToExcel, but with OutPutType.Pdf and the u5kstCNL8QA
        /// predicate for choosing styles.
        /// </summary>
        internal void ExportToPdf()
        {
            if (Mb6b8XnaXaFIEG6xfpZe())
            {
                DmlJtZnabofubedTEK73(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517264), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }
            if (!CanOutPut(true))
            {
                return;
            }
            if (AVtsteFlM0L != null && y3mstWnuwoV > 0)
            {
                AVtsteFlM0L.Cancel();
                Y0lEhTnLgn3wdMCRu19e(zn7sto8rsrI);
                DOcstHufqcm.Wait(1000);
            }
            wSbl3jnORTKTBSBb45aY(qfmskZyL2K6(), false);
            MultiOutFrm outFrm = new MultiOutFrm((IDocumentWorkspace)VcxqACnLQ6cAQotXHvjJ(this), (ReportScheme)A02DTAnOoDhHu3YBy8pD(fn3lIBnLLt0wekfw5ubg(VcxqACnLQ6cAQotXHvjJ(this)), true), new Func<WaitDialogChanger, GcCatalog, FastReport.Report, bool>(BuildData), zn7sto8rsrI, new Action<FastReport.Report, GcCatalog>(i4XskthD7ua), es7st1LZegf, MultiOutFrm.OutPutType.Pdf, A00stVS1ipP, (string)B0Nmd5nvZKJ5xEMaQO9x(toolStripComboBox));
            string styles = es7st1LZegf.Find(u5kstCNL8QA)?.ReportStyles;
            XiAXxTnvQt8dDkWcio3a(outFrm, styles ?? NxesthXIgx1);
            v9VQ0knvLWBSvrdwy7a1(outFrm, dE2YmmnL1J4lcZ1ZSJMK(printSetupControl));
            gaRxRrna1un0XDIZ8onN(outFrm);
            VMv5MbnvacV8B2Gk9M15(this);
        }

        void EmptyClick1(object sender, EventArgs e)
        {

        }

        void EmptyClick2(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each HideCatalogClick handler passes a different control to HideCatalog.
        /// </summary>
        void HideCatalogClick1(object sender, EventArgs e)
        {
            HideCatalog(this.Dgisf7GTT4d);
        }

        void HideCatalogClick2(object sender, EventArgs e)
        {
            HideCatalog(this.Dg0sf8CHqKN);
        }

        void HideCatalogClick3(object sender, EventArgs e)
        {
            HideCatalog(this.lYusfrICf7K);
        }

        void CutReportClick(object sender, EventArgs e)
        {
            // Cleared first, so a lookup that throws leaves nothing for PasteReportClick to paste.
            MfRst9FXLMm = null;
            try
            {
                MfRst9FXLMm = NnbskyiF6qN(this.reportTreeView.SelectedNode);
            }
            catch (Exception exp)
            {
                // The exception is logged and then rethrown, and the finally block still updates
                // the edit menu item with true.
                _WriteLog(exp);
                throw;
            }
            finally
            {
                EditMenuDropdown(xWUsfHGwAt9, true);
            }
        }

        /// <summary>
        /// Builds a path under k2FxERna6Xbxq7wUrE6t() from a fixed prefix joined to what
        /// mJ2skucOtwp returns for the group's element. A node whose Tag is not a ReportGroup
        /// passes null in place of the element.
        /// </summary>
        string GetNodePath(TreeNode node)
        {
            ReportGroup group = node.Tag as ReportGroup;
            return (string)MGp6tdnauqcXRojg3ZB5(k2FxERna6Xbxq7wUrE6t(), HfvsRfnLsZDUeMHB1bms(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(175066), mJ2skucOtwp((XElement)(group != null ? I2WuBMnOGMhlnClFCIo3(group) : null))));
        }

        /// <summary>
        /// Places the cut item under the node from aekskXqnBka. A ReportItem with the resulting
        /// name is added to the group's element when the parent node is a ReportGroup, and it is
        /// also added as a new child tree node.
        /// </summary>
        void PasteReportClick(object sender, EventArgs e)
        {
            try
            {
                if (MfRst9FXLMm != null)
                {
                    String parentPath = (String)ilb0FPnv46A119rTaL6r(MfRst9FXLMm);
                    String name = (String)VZXHHmnOSuErgbiqFdnW(MfRst9FXLMm);
                    TreeNode parentNode = aekskXqnBka();
                    // Returning here still runs the finally block, which clears MfRst9FXLMm, so
                    // the pending cut item is dropped.
                    if (parentNode == null)
                    {
                        return;
                    }
                    string parentFullName = GetNodePath(parentNode);
                    // If NdTngynaCOnNBG1RGybI is false for the combined path, that path is used
                    // unchanged. Otherwise the name is combined with the value from
                    // PhRoAanaWlCiPywsa1il and a fixed suffix, and the new ReportItem takes this
                    // changed name.
                    if (!NdTngynaCOnNBG1RGybI(MGp6tdnauqcXRojg3ZB5(parentFullName, parentPath)))
                    {
                        r6PnB9nvvUYocQxRORxm(MfRst9FXLMm, MGp6tdnauqcXRojg3ZB5(parentFullName, parentPath));
                    }
                    else
                    {
                        name = (String)a1275mnvSfYhwe35ng34(name, (Object)PhRoAanaWlCiPywsa1il());
                        r6PnB9nvvUYocQxRORxm(MfRst9FXLMm, MGp6tdnauqcXRojg3ZB5(parentFullName, HfvsRfnLsZDUeMHB1bms(name, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229924))));
                    }

                    ReportItem reportItem = new ReportItem(name);

                    ReportGroup group = parentNode.Tag as ReportGroup;
                    if (group != null)
                    {
                        pnD1JdnO22KmPEfJs1S3(I2WuBMnOGMhlnClFCIo3(group), Yb4VGrnOXdr741TiynDU(reportItem));
                    }
                    TreeNode childrenNode = parentNode.Nodes.Add(name);
                    childrenNode.Tag = reportItem;
                    Uf1IDJnOKPKoi1BBBjlV(childrenNode, 1);
                    object rootNode = aCIvvynOM4YqJrKWbIEc(Yb4VGrnOXdr741TiynDU(reportItem));
                    // JsKobKnOT3gWpSGStby3 runs only when aCIvvynOM4YqJrKWbIEc returns a root for
                    // the item's element.
                    if (rootNode != null)
                    {
                        JsKobKnOT3gWpSGStby3(rootNode, qfmskZyL2K6());
                    }
                }
            }
            catch (Exception exp)
            {
                _WriteLog(exp);
                throw;
            }
            finally
            {
                MfRst9FXLMm = null;
                EditMenuDropdown(xWUsfHGwAt9, false);
            }
        }

        void HideCatalogClick4(object sender, EventArgs e)
        {
            HideCatalog(this.DM3sfGHKbN1);
        }

        void HideCatalogClick5(object sender, EventArgs e)
        {
            HideCatalog(this.seCsfI3kLxs);
        }

        //点击切换报表样式
        void SwitchStyleClick(object sender, EventArgs e)
        {
            // Uses the same guard as the export methods before passing waHsfwVkNcO to HideCatalog;
            // waHsfwVkNcO is also one of the twelve items that Init shows or hides.
            if (Mb6b8XnaXaFIEG6xfpZe())
            {
                DmlJtZnabofubedTEK73(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517264), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }
            HideCatalog(waHsfwVkNcO);
        }
    }
}
