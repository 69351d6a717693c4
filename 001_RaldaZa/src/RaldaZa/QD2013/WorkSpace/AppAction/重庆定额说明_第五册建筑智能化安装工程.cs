/*
 * Workspace command tagged with a Cmd name equal to its class name; unlike its sibling commands,
 * it passes a .pptx file to CqDeSmHelper.ShowHelpFile.
 */
using RaldaZa.QD2013.Plug;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.WorkSpace.AppAction
{
    [Cmd("重庆定额说明_第五册建筑智能化安装工程")]
    public class 重庆定额说明_第五册建筑智能化安装工程 : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            CqDeSmHelper.ShowHelpFile("第五册建筑智能化安装工程.pptx");
        }
    }
}
