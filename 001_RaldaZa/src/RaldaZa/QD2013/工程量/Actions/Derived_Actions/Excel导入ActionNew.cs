/*
 * Imports project items from an Excel file into the active catalog through
 * ImportExcelUtils.Import, which is driven by an ImportXmHelper holding the destination catalog,
 * list type and workspace. Only when the import reports success does the action generate catalog
 * nodes, recalculate the project, load and apply file features, then refresh the view and focus
 * the active catalog. The helper is disposed when the action ends.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
	/// <summary>
	///   Excel导入，从Excel中导入工程项目（这是功能导入入口）
	/// </summary>
	[Cmd("工程量.Excel导入")]
	public class Excel导入ActionNew
        : NewFbfxViewAction
    {
        public Excel导入ActionNew(BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        /// <summary>
        /// 执行操作，返回历史记录备忘录
        /// </summary>
        /// <param name="workspace">指定的工作空间</param>
        /// <returns>执行过程的历史记录备忘录，如果不能记录操作，则返回null</returns>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            GcCatalog destCatalog = null;

            using (var helper = new ImportXmHelper()
            {
            	DestCatalog = (GcCatalog)workspace.ActiveCatalog,
                ListType = this.View.XmListType,
                Workspace = workspace
            })
            {
                if (ImportExcelUtils.Import(helper)) //导入Excel文件数据
                {
                    workspace.Runer.PerformAction(new 自动生成目录节点New(View, false));
                    workspace.Calcer.CalcProject(false); //重新计算
                    WjtzHelper.Document = workspace.Document;
                    WjtzHelper.LoadWjtzXms(); //根据清单库加载文件特征
                    WjtzHelper.ResetWjtzXmDocument();
                    WjtzHelper.PerformRecentWjtz(true); //文件特征应用到实体项目

                    destCatalog = (GcCatalog)workspace.ActiveCatalog; //获取导入后的目录节点

                    workspace.RefreshView(false); //刷新整个工部件视图
                    Workspace.GoTofocus(destCatalog); //转到目标节点
                }

                // Null is returned whether or not the import succeeds, so an import is never
                // recorded as a history memento.
                return null;
            }
        }
    }
}
