using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.BusinessUtils
{
    /// <summary>改主材、设备单价</summary>
    public static class UpdatePriceFrm
    {
        /// <summary>改 hlItem 的单价；updateAll 时同名同规格同单价的含量项一起改；一次可撤销</summary>
        public static void ChangeValue(HLItem hlItem, double dj, IDocumentWorkspace workspace, bool updateAll)
        {
            using (GenAndSetMementoMonitor mementos = new GenAndSetMementoMonitor())
            {
                string srccode = (string)hlItem.GetHashCode(ClHashType.McDwGgDj);
                Document document = workspace.Document;
                mementos.Add(hlItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                hlItem.DJ = dj;
                GcClItem material = (GcClItem)document.GetHelpers().CljgHelper.FindAndNewMaterial(hlItem, false, false);
                hlItem.BH = material.BH;
                hlItem.SetCalcState(false);
                if (updateAll)
                {
                    document.ForEachHlItems(item =>
                    {
                        if (item != hlItem && srccode == (string)item.GetHashCode(ClHashType.McDwGgDj))
                        {
                            mementos.Add(item.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                            item.DJ = dj;
                            item.BH = material.BH;
                            item.SetCalcState(false);
                        }
                    }, true, true);
                }
                ((IRuner)workspace.Runer).PerformAction(work => new ElementHistoryMementoGroup("单价修改", mementos), false);
            }
        }
    }
}
