/*
 * Mutable options passed to file loading, holding a single SkipVer flag that defaults to false.
 */
namespace RaldaZa.Framework.Common
{
    public sealed class OpenFileParams
    {
        private bool isSkipVer;

        public OpenFileParams()
        {
        }

        public bool SkipVer
        {
            get { return this.isSkipVer; }
            set { this.isSkipVer = value; }
        }
    }
}
