/*
 * Runs the standard pricing command: unless JjCommon.IsShModel is set, it shows a dialog and, on
 * OK, saves the workspace and rebuilds one temporary Fxgc node under the active catalog's Dwgc
 * ancestor. Earlier temporary Fx nodes are removed first, so repeated runs leave a single one.
 * Each grouped list in the document's two item dictionaries becomes one merged item on the new
 * node. The dialog's per-key flags decide whether merged items keep their child items. The node is
 * then calculated and made active, and the method always returns null, so no undo step is
 * recorded.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Forms;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd( "工程量.标准组价" )]
    public class BzzjActionNew : NewFbfxViewAction
    {
        public BzzjActionNew( BillQuantityForm billQuantityForm )
            : base( billQuantityForm )
        {
        }

        /// <summary>
        /// 标准组价
        /// </summary>
        /// <param name="workspace"></param>
        /// <returns></returns>
        public override IHistoryMemento PerformAction( IDocumentWorkspace workspace )
        {
            if( JjCommon.IsShModel )
            {
                return null;
            }

            BzzjFrm frm = new BzzjFrm( workspace );

            if( frm.ShowDialog() == DialogResult.OK )
            {
                /// 保存文件
                workspace.DoSave();

                // History is cleared after the save because the node rebuild below returns no
                // memento to undo.
                workspace.ClearHistory();

                Dwgc dwnode = workspace.ActiveCatalog.ReversalParent<Dwgc>( true );

                // Only Fx-type catalogs flagged as temporary are matched and removed.
                IEnumerable<Fxgc> fxs = dwnode.FindCatalogs<Fxgc>( ElementType.Fx, p => p.IsTemporaryCatalog, true, true );

                if( fxs != null )
                {
                    foreach( Fxgc fx in fxs )
                    {
                        fx.RemoveThis();
                    }
                }

                Fxgc fxgc_xm = new Fxgc();

                fxgc_xm.IsTemporaryCatalog = true;

                fxgc_xm.Name = RaldaZa.QD2013.Properties.Resources.MatchZbRule;

                dwnode.Catalogs.Add( fxgc_xm );

                fxgc_xm.NewGcCatalogBm( null, true );

                workspace.Runer.PerformElementAdd( fxgc_xm ); //添加至定额文件工程项目分析节点

                // A missing dictionary is treated as empty, so its loop adds nothing.
                var fbfxDic = workspace.Document.FbfxXmItemsDic ?? new Dictionary<string, List<XmItem>>();

                var xmDic = workspace.Document.CsXmItemsDic ?? new Dictionary<string, List<XmItem>>();

                foreach( var item in fbfxDic )
                {
                    // The dialog's map must contain every key in both dictionaries, or the indexer
                    // throws.
                    bool IsCarry = frm.DicIsCarryDe[item.Key];
                    ResetXmItems( IsCarry, fxgc_xm, item.Value, XmListType.Fbfx );
                }

                foreach( var item in xmDic )
                {
                    bool IsCarry = frm.DicIsCarryDe[item.Key];
                    ResetXmItems( IsCarry, fxgc_xm, item.Value, XmListType.Cs );
                }

                SetControlVisiableState();

                workspace.App.SetBzzjState( true );

                workspace.HideCatalogs();

                // Calculation runs after both loops so that it includes every merged item.
                workspace.Calcer.CalcElement( fxgc_xm, true ); // 计算工程项目取费

                workspace.ActiveCatalog = fxgc_xm;
            }
            else
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// 合并节点费用
        /// </summary>
        /// <param name="IsCarry"></param>
        /// <param name="node"></param>
        /// <param name="xmItems"></param>
        private void ResetXmItems( bool IsCarry, GcCatalog node, List<XmItem> xmItems, XmListType listType )
        {
            // An empty list adds nothing. For quantities 2, 3 and 5, one clone of the first item
            // is added with SL 10.
            XmItem xm = xmItems.FirstOrDefault();

            if( xm != null )
            {
                XmItem clneXm = xm.Clone2<XmItem>();

                clneXm.SL = xmItems.Sum( p => p.SL );

                // Without carry, the clone keeps the first item's fields but loses its child
                // items.
                if( !IsCarry )
                {
                    clneXm.XmItems?.Clear();
                }

                node.GetXmItems( listType ).Add( clneXm );
            }
        }

        /// <summary>
        /// 调整工具栏按钮状态
        /// </summary>
        /// <param name="IsVisibleCustomData"></param>
        private void SetControlVisiableState( bool IsVisibleCustomData = false )
        {
            View.SetControlVisiableState( IsVisibleCustomData );
        }
    }
}
