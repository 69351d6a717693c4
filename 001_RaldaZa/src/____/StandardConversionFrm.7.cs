/*
 * Plugs a standard-conversion view into the host program's expansion system and gives its actions
 * typed access to the view's tree lists. The static factory holds one 标准换算 expansion, and that
 * expansion's GenerateControl creates a new StandardConversionFrm on each call. A view model holds
 * the current TonHsItem and TongHsMaterial. Actions derive from StandardConversionViewAction and
 * reach the form's two tree lists through it.
 */
#region Imported Types

using RaldaZa.UIControl;
using System.Windows.Forms;

#endregion

#pragma warning disable CS1591

namespace 标准换算
{
    public partial class StandardConversionFrm : RaldaZa.QD2013.BaseGclExpansionView
    {
    }

    /// <summary>
    /// Both properties store whatever value they are given, null included, with no checks or change
    /// notification.
    /// </summary>
    public class StandardConversionViewModel
    {
        // 字段
        private RaldaZa.QD2013.QDBusiness.TonHsItem currentTonHsItem;
        private RaldaZa.QD2013.QDCommon.TongHsMaterial hsMaterial;

        // 属性
        public RaldaZa.QD2013.QDBusiness.TonHsItem CurrentTonHsItem
        {
            get
            {
                return currentTonHsItem;
            }
            set
            {
                currentTonHsItem = value;
            }
        }

        public RaldaZa.QD2013.QDCommon.TongHsMaterial HsMaterial
        {
            get
            {
                return hsMaterial;
            }
            set
            {
                hsMaterial = value;
            }
        }
    }

    public class 标准换算 : RaldaZa.QD2013.XmViewExpansion
    {
        public override System.Windows.Forms.Control GenerateControl()
        {
            return new StandardConversionFrm();
        }
    }

    public class 标准换算Expansions : RaldaZa.Framework.Common.IExpansionFactory<RaldaZa.QD2013.IXmViewExpansion>
    {
        // 方法
        public RaldaZa.QD2013.IXmViewExpansion[] GetExpansionInstances()
        {
            // Returns the shared static array itself, so every caller sees the same single
            // expansion instance.
            return instances;
        }

        static 标准换算Expansions()
        {
            // Runs once, before the factory is first used, so the array is filled before
            // GetExpansionInstances can read it.
            instances = new RaldaZa.QD2013.IXmViewExpansion[]{new 标准换算()};
        }

        // 字段
        private static readonly RaldaZa.QD2013.IXmViewExpansion[] instances;
    }
}

namespace 标准换算.Actions
{
    public abstract class StandardConversionViewAction : 
                    RaldaZa.QD2013.DocumentViewExpansionAction<StandardConversionFrm>
    {
        // 方法
        public StandardConversionViewAction (StandardConversionFrm view) : 
                    base(view)
        {
        }

        // 属性
        public  cxTreeList OperatingMainTreeList
        {
            get
            {
                if (View == null)
                {
                    // With no view attached, both tree-list properties return null, so callers
                    // must check before use.
                    return null;
                }
                // A direct cast, so a list that is not a cxTreeList throws InvalidCastException
                // rather than yielding null.
                return (RaldaZa.UIControl.cxTreeList)View.OperatingMainTreeList;
            }
        }

        public  cxTreeList OperatingXsTreeList
        {
            get
            {
                if (View == null)
                {
                    return null;
                }
                return (RaldaZa.UIControl.cxTreeList)View.OperatingXsTreeList;
            }
        }
    }
}
