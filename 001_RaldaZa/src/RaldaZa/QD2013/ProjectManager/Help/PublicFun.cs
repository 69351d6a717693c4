using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.ProjectManager.Help
{
    public static class PublicFun
    {
        // The project types of the project last created.
        public static List<string> ProjectTypes { get; private set; } = new List<string>();

        public static void UpdateProjectTypes(IEnumerable<GcgkItem> items)
        {
            ProjectTypes = items.Select(i => i.Value).Where(v => !string.IsNullOrEmpty(v)).Distinct().ToList();
        }
    }
}
