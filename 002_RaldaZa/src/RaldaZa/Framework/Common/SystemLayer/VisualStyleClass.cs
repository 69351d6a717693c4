namespace RaldaZa.Framework.Common.SystemLayer
{
    /// <summary>
    /// Visual style classes recognized by Windows.
    /// </summary>
    public enum VisualStyleClass
    {
        /// <summary>
        /// Classic is zero, so an unset VisualStyleClass reads as Classic.
        /// </summary>
        Classic,
        Luna,
        Aero,
        Other
    }
}
