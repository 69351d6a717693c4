/*
 * Collects the HLItem behind every selected node of View.tlMaterial and passes the list to
 * DataProvider.StoreToCustomMaterialLib. It then shows a message box based on the boolean result.
 * It records no mementos and always returns null. CheckTreeList runs before the selection is read.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;

namespace RaldaZa.QD2013.消耗量.Actions.Derived_Actions
{
    [Cmd("消耗量.保存到补充材料库")]
    public class 保存到补充材料库 : XhlViewAction
    {
        public 保存到补充材料库(Consumption.Forms.ConsumeCompositionsFrm consumeCompositionsFrm)
            : base(consumeCompositionsFrm)
        {
            
        }
        
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            List<HLItem> list = new List<HLItem>();
            CheckTreeList();
            foreach (TreeListNode node in View.tlMaterial.Selection)
            {
                // This is a direct cast. A node whose Tag is some other type throws
                // InvalidCastException, which nothing here catches. A null Tag is added to the
                // list as null.
                HLItem m = (HLItem)node.Tag;
                list.Add(m);
            }
            DataProvider dp = new DataProvider();
            if (dp.StoreToCustomMaterialLib(list))
            {
                SysUtils.ShowCxMsg("操作成功", "提示");
            }
            else
            {
                SysUtils.ShowCxMsg("操作失败", "提示");
            }
            return null;
        }
    }
}
