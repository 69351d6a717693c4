using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.工程信息
{
    // The project information the new-project guide fills in.
    public static class GcxxHelper
    {
        // The works kind (工程主体) new projects are made for: the chosen specialty.
        public static string GetGCZT()
        {
            return GcSpecialtyConfig.DefaultSpecialty;
        }
    }
}
