/*
 * Workspace command tagged with a Cmd name equal to its class name; performing it passes
 * 第十一册刷油防腐蚀绝热安装工程.pdf to CqDeSmHelper.ShowHelpFile for display.
 */
using RaldaZa.QD2013.Plug;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.WorkSpace.AppAction
{
    [Cmd("重庆定额说明_第十一册刷油防腐蚀绝热安装工程")]
    public class 重庆定额说明_第十一册刷油防腐蚀绝热安装工程 : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            CqDeSmHelper.ShowHelpFile("第十一册刷油防腐蚀绝热安装工程.pdf");
        }
    }
}
