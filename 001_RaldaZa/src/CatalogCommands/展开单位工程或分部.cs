/*
 * Catalog command that only calls the base helper PECWTfIWrLQ with arguments 2 and true, and
 * returns no history memento.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.WorkSpace.工程目录;

namespace CatalogCommands
{
    /// <summary>
    /// 展开单位工程命令（或者隐藏）
    /// </summary>
    [Cmd("目录.展开单位工程")]
    class 展开单位工程或分部 : CatalogActionBase
    {
        public 展开单位工程或分部(CatalogContext contex)
            : base(contex)
        { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace doc)
        {
            PECWTfIWrLQ(2, true);
            return null;
        }


    }
}
