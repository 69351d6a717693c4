namespace 标准换算.Actions
{
    public partial class StandardConversionBandHelper
    {
        /// <summary>标准换算界面的绑定助手（界面的 BandHelper 建）</summary>
        public StandardConversionBandHelper(StandardConversionFrm view) : base(view)
        {
        }
    }
}
