/*
 * Holds two settable strings, MC and an image name, nothing more.
 */
namespace RaldaZa.QD2013.QDCommon
{
    public class HMItem
    {
        public string MC { get; set; }
        public string ImageName { get; set; }

    }
}
