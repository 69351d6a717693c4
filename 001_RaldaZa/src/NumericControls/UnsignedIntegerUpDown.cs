/*
 * A whole-number NumericUpDown limited to 0 through 9,999,999 whose Value is a uint.
 */
namespace NumericControls
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class UnsignedIntegerUpDown : System.Windows.Forms.NumericUpDown
    {
        public UnsignedIntegerUpDown()
        {
            DecimalPlaces = 0;
            Minimum = decimal.Zero;
            Maximum = new decimal(9999999);
        }

        /// <summary>
        /// Hides, not overrides, the decimal Value, and the getter cannot overflow within Maximum.
        /// </summary>
        public new uint Value
        {
            get { return decimal.ToUInt32(base.Value); }
            set { base.Value = new decimal(value); }
        }
    }
}
