/*
 * Copies chosen field values from material summary items back into the matching element records of
 * the active catalog's items. For each summary item, UpdateHlValue first resolves a material
 * record through the document's price helper. It then walks every item and nested element,
 * matching on both code and full property combination. For each match it records a memento, copies
 * the fields, gives the element the resolved code and resets its calc state. When one of three
 * particular fields is copied, the top bill item's pricing mode is switched from ZjFs to HjFs. The
 * property simply exposes the field declared in the other part of the class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RaldaZa.Framework.Core;

using RaldaZa.QD2013.Model;

using RaldaZa.UIControl;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总
{
    public partial class BaseClExpansionForm : RaldaZa.QD2013.BaseDocumentExpansionView
    {
        #region 公开的方法
        /// <summary>
        /// 操作的树列表
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual cxTreeList OperatingTreeList
        {
            get { return _OperatingTreeList; }
            set { _OperatingTreeList = value; }
        }

        /// <summary>
        /// Every name in fieldNames is applied in order to each matching element. With an empty
        /// fieldNames list, matches still get the new BH and a reset calc state.
        /// </summary>
        public void UpdateHlValue(List<ClHzItem> items, List<string> fieldNames)
        {
            // With no workspace there is no document or catalog to touch, so nothing changes, not
            // even the items' BH.
            if (Workspace == null)
            {
                return;
            }
            foreach (var item in items)
            {
                // The code is taken before item.BH is overwritten at the end of this iteration, so
                // matching uses the code the elements still carry.
                var clbh = item.BH;
                // The BH of the returned record becomes the new code for every matched element and
                // for the summary item itself.
                var findItem = this.Workspace.Document.GetHelpers().CljgHelper.FindAndNewMaterial(item, true, false);
                Action<HLItem> updateAction = hlitem =>
                      {
                          foreach(string fieldName in fieldNames)
                          {
                              hlitem.SetPropertyValue(fieldName, item.GetPropertyValue(fieldName));

                              // All three fields lead to the same reset. For example, copying
                              // _RGSL_BQ into an element under a bill item priced ZjFs switches
                              // that item to HjFs.
                              if (fieldName == ClHzItem.Fields._RGSL ||
                                fieldName == ClHzItem.Fields._RGSL_HT)
                              {
                                  this.RestoreTopXmZjfs(hlitem);
                              }
                              else
                              {
                                  if (fieldName == ClHzItem.Fields._RGSL_BQ)
                                  {
                                      this.RestoreTopXmZjfs(hlitem);
                                  }
                              }
                              
                          }
                          hlitem.BH = findItem.BH;
                          hlitem.SetCalcState(false);
                      };

                // Elements whose property combination differs from this key keep their values even
                // when their BH equals clbh.
                var key = item[0].HlItem.GetAllPropertyCombin(); //使用首个实例的属性编码
                //更新子目内的数据
                this.Workspace.ActiveCatalog.ForEachXmItems(x =>
                {
                    foreach (var hlitem in x.HLItems)
                    {
                        hlitem.ForEachElements(h =>
                        {
                            if (h.BH == clbh && h.GetAllPropertyCombin() == key)
                            {
                                // The memento is generated before updateAction runs, so it
                                // captures the element's state prior to the change.
                                MementoMonitorVistor.Notify(() => h.GenerateMemento(MementoKind.ChangedPropValue)); //发送通知
                                updateAction(h);
                            }
                        }, true, true, true);
                    }

                }, true, true);
                // This is set only after the scan, so the comparisons above used the old code.
                item.BH = findItem.BH;
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 顶层项为清单项且组价方式为ZjFs时，改为HjFs。
        /// </summary>
        private void RestoreTopXmZjfs(HLItem hlItem)
        {
            {
                // A missing top item is skipped. Any mode other than ZjFs is left as it is, so
                // repeated calls change nothing further.
                var x = hlItem.GetTopXm();
                if (x != null)
                {
                    if (x.IsQdx() && x.ZJFS == XmZjfs.ZjFs)
                    {
                        x.ZJFS = XmZjfs.HjFs;
                    }
                }
            }
        }
        #endregion
    }
}
