/*
 * Registers the command 材料汇总.市场价等于含税价 as a variant of 市场价等于其它价 that fills in only the hooks the
 * base class asks for: the new value comes from each item's SHDJ, recalculation by ZZSL is turned
 * off, and the name and message text come from resources.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Properties;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.市场价等于含税价")]
    public class 市场价等于含税价 : 市场价等于其它价
    {
        public 市场价等于含税价(MaterialSummaryYgForm materialSummaryForm):base(materialSummaryForm)
        {
        }

        /// <summary>
        /// Returns the item's SHDJ unchanged, so the value the base class applies for this item
        /// equals its current SHDJ.
        /// </summary>
        protected override double GetNewJjValue(RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem clHzItem)
        {
            return clHzItem.SHDJ;
        }

        /// <summary>
        /// Returning false tells the base class not to recalculate SHDJ by ZZSL for this command.
        /// </summary>
        protected override bool GetIsReCalcShDjByZZSL()
        {
            return false;

        }

        protected override string GetExeName()
        {
            return Resources.材料汇总_市场价等于含税价;
        }

        protected override string GetMsg()
        {
            return Resources.材料汇总_市场价等于含税价_在市场价计算的含税;
        }

    }
}
