/*
 * Builds the measures-item part of an XML export. DoExport_CSXM decides how many list nodes to
 * add: one placeholder node when there is no Dwgc or it has no catalogs, otherwise one node for
 * each Fxgc whose Fxtype equals FXGC_FXTYPE_FL. DoExport_CSXMItem fills each list node in a fixed
 * order: name, id, property list, classification statistics, unit breakdown, and temporary
 * measure-fee items. It hands the detail work to AddGCPro, AddGCJSCL, the two DWFX helpers and
 * DoExport_ZJCSXM. Each method catches any exception and throws a new Exception that carries only
 * a section-specific message from Strings.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Tools;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.XML;
using RaldaZa.QD2013.Model.XML.Extentions;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDModel;
using RaldaZa.QD2013.QDModel.DataSet.Cache;
using RaldaZa.QD2013.QDModel.GBTemplate;
using RaldaZa.QD2013.QDModel.GBTemplate.Common;
using System;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness
{
    public partial class FjdzExport : BaseTypeExport<FjdzExportOption>
    {
        /// <summary>
        /// 导出措施项目数据
        /// </summary>
        /// <param name="vCSXM"></param>
        /// <param name="dwgc"></param>
        public void DoExport_CSXM(XElement vCSXM, Dwgc dwgc = null)
        {
            // Any failure here or in the nested item exports reaches the caller only as the single
            // CSXM message, because the catch does not pass on the original exception.
            try
            {
                // With no Dwgc, or with an empty Catalogs list, one placeholder list node is still
                // written, so the section always has at least one list item.
                if (dwgc == null || dwgc != null && dwgc.Catalogs.Count == 0)
                {
                    XElement csxmMxItem = vCSXM.AddNode(Strings.CSXM_MXLB);
                    this.DoExport_CSXMItem(csxmMxItem, null);
                }
                else
                {
                    foreach (Fxgc fxgc in dwgc.Catalogs)
                    {
                        // Catalogs of any other Fxtype are skipped. A Dwgc whose catalogs are all
                        // of other types therefore produces no list nodes at all, unlike the
                        // empty-catalog case.
                        if (fxgc.Fxtype != Strings.FXGC_FXTYPE_FL)
                        {
                            continue;
                        }
                        XElement csxmMxItem = vCSXM.AddNode(Strings.CSXM_MXLB);
                        this.DoExport_CSXMItem(csxmMxItem, fxgc);
                    }
                }
            }
            catch
            {
                throw new Exception(Strings.EXCEPC_EXORT_MOXINGFILE_CSXM);
            }
        }

        /// <summary>
        /// 导出单个措施项目栏目数据
        /// </summary>
        /// <param name="csxmMxItem"></param>
        /// <param name="fxglItem"></param>
        private void DoExport_CSXMItem(XElement csxmMxItem, Fxgc fxglItem)
        {
            // Failures in this method or its helpers are replaced by the CSXMITEMPROS message, so
            // callers cannot tell which sub-section failed.
            try
            {
                //单个栏目
                if (fxglItem == null)
                {
                    // A null Fxgc marks the placeholder layout: an empty name,
                    // ATTRIBUTE_NULL_Number as the id, an empty property list, and one null-filled
                    // entry in the DWFX and ZJCSXM sections.
                    csxmMxItem.AddChild(Strings.CSXM_MXLB_LMMC, "");
                }
                else
                    csxmMxItem.AddChild(Strings.CSXM_MXLB_LMMC, fxglItem.ToString());
                if (fxglItem == null)
                {
                    csxmMxItem.AddChild(Strings.CSXM_MXLB_SXID, Strings.ATTRIBUTE_NULL_Number);
                }
                else
                {
                    // The id is WorkItem.ID plus one, with "00" appended as text; for example, ID
                    // 2 becomes "3" and then "300".
                    csxmMxItem.AddChild(Strings.CSXM_MXLB_SXID, (fxglItem.WorkItem.ID + 1).ToString() + "00");
                }
                //单个项目
                XElement csxmMxItem_XMSX = csxmMxItem.AddNode(Strings.CSXM_MXLB_XMSX);
                // Property nodes are only written for a real Fxgc; with null, the XMSX node is
                // added but stays empty.
                if (fxglItem != null)
                {
                    //工程属性
                    foreach (GcProp item in fxglItem.ReversalProps(false))
                    {
                        XElement csxmMxItem_XMSXItem = csxmMxItem_XMSX.AddNode(Strings.CSXM_MXLB_XMSX_XMSXITEM);
                        this.AddGCPro(csxmMxItem_XMSXItem, item);
                    }
                }
                //分类统计
                XElement csxmMxItem_FLTJXM = csxmMxItem.AddNode(Strings.CSXM_MXLB_FLTJXM);
                if (fxglItem != null)
                {
                    // FlRoot is flattened two levels deep. A top item with no children is exported
                    // itself, and an item with children is replaced by its direct children only.
                    // For example, A (no children) and B (children B1, B2) yield A, B1 and B2, and
                    // B itself is not written.
                    foreach (FlItem parentItem in ((GList<FlItem>)fxglItem.FlRoot).ToList())
                    {
                        if (parentItem.Items.Count == 0)
                        {
                            XElement csxmMxItem_FLTJXMItem = csxmMxItem_FLTJXM.AddNode(Strings.CSXM_MxItem_FLTJXMItem);
                            this.AddGCJSCL(csxmMxItem_FLTJXMItem, parentItem);
                        }
                        else
                        {
                            foreach (var item in parentItem.Items)
                            {
                                XElement csxmMxItem_FLTJXMItem = csxmMxItem_FLTJXM.AddNode(Strings.CSXM_MxItem_FLTJXMItem);
                                this.AddGCJSCL(csxmMxItem_FLTJXMItem, item);
                            }
                        }

                    }
                }
                //单位分项
                XElement csxmMxItem_DWFX = csxmMxItem.AddNode(Strings.CSXM_MXLB_DWFX);
                //招标控制价
                if (this.ProjectDoc != null)
                {
                    // Whether ProjectDoc is set decides the node kind for the whole breakdown:
                    // ZBKZJ nodes when it is present, QTS nodes otherwise. Each ShowDwfxAsc item
                    // gets its own node, in list order.
                    if (fxglItem == null || fxglItem.ShowDwfxAsc.Count == 0)
                    {
                        XElement csxmMxItem_DWFX_ZBKZJ = csxmMxItem_DWFX.AddNode(Strings.CSXM_MXLB_DWFX_ZBKZJ);
                        // The helper receives null here, so it writes its placeholder values for a
                        // missing Fxgc or an empty ShowDwfxAsc.
                        AddCSXM_MXLB_DWFX_ZBKZJ(csxmMxItem_DWFX_ZBKZJ, null);
                    }
                    else
                    {
                        foreach (XmItem item in fxglItem.ShowDwfxAsc)
                        {
                            XElement csxmMxItem_DWFX_ZBKZJ = csxmMxItem_DWFX.AddNode(Strings.CSXM_MXLB_DWFX_ZBKZJ);
                            AddCSXM_MXLB_DWFX_ZBKZJ(csxmMxItem_DWFX_ZBKZJ, item);
                        }
                    }
                }
                else
                {
                    // This branch mirrors the ZBKZJ one, with the same rule: a placeholder when
                    // there is no Fxgc or no items, otherwise one QTS node per item.
                    if (fxglItem == null || fxglItem.ShowDwfxAsc.Count == 0)
                    {
                        XElement csxmMxItem_DWFX_QTS = csxmMxItem_DWFX.AddNode(Strings.CSXM_MXLB_DWFX_QTS);
                        AddCSXM_MXLB_DWFX_QTS(csxmMxItem_DWFX_QTS, null);
                    }
                    else
                    {
                        foreach (XmItem item in fxglItem.ShowDwfxAsc)
                        {
                            XElement csxmMxItem_DWFX_QTS = csxmMxItem_DWFX.AddNode(Strings.CSXM_MXLB_DWFX_QTS);
                            AddCSXM_MXLB_DWFX_QTS(csxmMxItem_DWFX_QTS, item);
                        }
                    }
                }
                //暂记措施费栏目
                XElement csxmMxItem_ZJCSXM = csxmMxItem.AddNode(Strings.CSXM_MXLB_ZJCSXM);
                //暂记措施费子项目
                if (fxglItem == null || fxglItem.CSFYCache.GBCSFTreeNodes.Count == 0)
                {
                    // One placeholder item is written when there is no Fxgc or its CSFYCache has
                    // no GBCSFTreeNodes; otherwise one item is written per tree node, in list
                    // order.
                    XElement csxmMxItem_ZJCSXM_ZJCSXMMXITEM = csxmMxItem_ZJCSXM.AddNode(Strings.CSXM_MXLB_ZJCSXM_ZJCSXMMXITEM);
                    this.DoExport_ZJCSXM(csxmMxItem_ZJCSXM_ZJCSXMMXITEM, null);
                }
                else
                {
                    foreach (FyItem csfyItem in fxglItem.CSFYCache.GBCSFTreeNodes)
                    {
                        XElement csxmMxItem_ZJCSXM_ZJCSXMMXITEM = csxmMxItem_ZJCSXM.AddNode(Strings.CSXM_MXLB_ZJCSXM_ZJCSXMMXITEM);
                        this.DoExport_ZJCSXM(csxmMxItem_ZJCSXM_ZJCSXMMXITEM, csfyItem);
                    }
                }
            }
            catch
            {
                throw new Exception(Strings.EXCEPC_EXORT_MOXINGFILE_CSXMITEMPROS);
            }
        }

        /// <summary>
        /// 导出暂记措施费子项目数据
        /// </summary>
        /// <param name="vZJCSXM"></param>
        /// <param name="csfyItem"></param>
        public void DoExport_ZJCSXM(XElement vZJCSXM, FyItem csfyItem)
        {
            // Errors surface only as the ZJCSXM message.
            try
            {
                if (csfyItem == null)
                {
                    // A null item writes empty text for XMID and XMBM, and ATTRIBUTE_NULL_Number
                    // for the two numeric fields.
                    vZJCSXM.AddChild(Strings.CSXM_MXLB_ZJCSXM_ZJCSXMMXITEM_XMID, "");
                    vZJCSXM.AddChild(Strings.CSXM_MXLB_ZJCSXM_ZJCSXMMXITEM_COLFYDWXJID, Strings.ATTRIBUTE_NULL_Number);
                    vZJCSXM.AddChild(Strings.CSXM_MXLB_ZJCSXM_ZJCSXMMXITEM_XMBM, "");
                    vZJCSXM.AddChild(Strings.CSXM_MXLB_ZJCSXM_ZJCSXMMXITEM_SSDL, Strings.ATTRIBUTE_NULL_Number);
                }
                else
                {
                    vZJCSXM.AddChild(Strings.CSXM_MXLB_ZJCSXM_ZJCSXMMXITEM_XMID, csfyItem.ID.ToString());
                    // ParentNumber and SubCodeCount are each shifted up by one before being
                    // written. For example, ParentNumber 0 writes "1" and SubCodeCount 2 writes
                    // "3". XMBM is left empty in both branches.
                    vZJCSXM.AddChild(Strings.CSXM_MXLB_ZJCSXM_ZJCSXMMXITEM_COLFYDWXJID, (csfyItem.ParentNumber + 1).ToString());
                    vZJCSXM.AddChild(Strings.CSXM_MXLB_ZJCSXM_ZJCSXMMXITEM_XMBM, "");
                    vZJCSXM.AddChild(Strings.CSXM_MXLB_ZJCSXM_ZJCSXMMXITEM_SSDL, (csfyItem.SubCodeCount + 1).ToString());
                }
            }
            catch
            {
                throw new Exception(Strings.EXCEPC_EXORT_MOXINGFILE_CSXMITEMPROS_ZJCSXM);
            }
        }
    }
}
