/*
 * Workspace command tagged with a Cmd name equal to its class name; performing it shows the help
 * file 绿色建筑工程.pdf via CqDeSmHelper.
 */
using RaldaZa.QD2013.Plug;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.WorkSpace.AppAction
{
    [Cmd("重庆定额说明_绿色建筑工程")]
    public class 重庆定额说明_绿色建筑工程 : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            CqDeSmHelper.ShowHelpFile("绿色建筑工程.pdf");
        }
    }
}
