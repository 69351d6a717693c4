/*
 * Registers the conversion-info view extension: the factory hands out one shared extension
 * instance, whose GenerateControl builds a new ConversionInfoFrm on each call.
 */
using System.Windows.Forms;
using 换算信息.Actions;
using RaldaZa;

namespace 换算信息
{
    /// <summary>
    /// 换算信息扩展
    /// </summary>
    public class 换算信息 : RaldaZa.QD2013.XmViewExpansion
    {
        public override System.Windows.Forms.Control GenerateControl()
        {
            return new ConversionInfoFrm();
        }
    }

    /// <summary>
    /// 换算信息扩展
    /// </summary>
    public class 换算信息Expansions : RaldaZa.Framework.Common.IExpansionFactory<RaldaZa.QD2013.IXmViewExpansion>
    {
        public 换算信息Expansions()
            : base()
        { }
        /// <summary>
        /// Built once for the type and returned on every call, so all factory instances share the
        /// same array and extension object.
        /// </summary>
        private static readonly RaldaZa.QD2013.IXmViewExpansion[] _Expansions
            = new RaldaZa.QD2013.IXmViewExpansion[] { 
            
                new 换算信息() };

        public RaldaZa.QD2013.IXmViewExpansion[] GetExpansionInstances()
        {
            return _Expansions;
        }
    }
}
