namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// Save settings for data objects; both options default to off.
    /// </summary>
    public partial class QObjSaveOption
    {
        public bool HeadInfo = false;
        public bool Compress = false;
    }
}
