/*
 * Shows the catalog coding dialog modally. When the user confirms with OK, the chosen coding mode
 * is turned into the global CatalogBmSetting.OnlyAllowedAutoBm flag; cancelling leaves the flag
 * unchanged.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.WorkSpace.工程目录;

namespace CatalogCommands
{
    /// <summary>
    /// 打开目录编码设置的窗体
    /// </summary>
    [Cmd("目录.目录编码")]
    class 目录编码 : CatalogActionBase
    {
        public 目录编码(CatalogContext contex)
            : base(contex)
        { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace doc)
        {
            // The using block disposes the form after the modal dialog closes, whichever button
            // closed it.
            using (var frm = new CatalogBmFrm())
            {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    switch (frm.Catalogfs)
                    {   
                        case CatalogBmFrm.CatalogBmfs.Handwork:
                            RaldaZa.QD2013.QDCommon.CatalogBmSetting.OnlyAllowedAutoBm = false;
                            break;
                        // FsPure and FsMix both set the flag to true, so the setting cannot tell
                        // them apart; only Handwork clears it.
                        case CatalogBmFrm.CatalogBmfs.FsPure:
                            RaldaZa.QD2013.QDCommon.CatalogBmSetting.OnlyAllowedAutoBm = true;
                            break;
                        case CatalogBmFrm.CatalogBmfs.FsMix:
                            RaldaZa.QD2013.QDCommon.CatalogBmSetting.OnlyAllowedAutoBm = true;
                            break;
                            
                        // Any other mode leaves the flag as it was.
                        default: break;
                    }
                  
                }
            }
            return null;
        }


    }
}
