/*
 * Plain settable record: a text Id, MC, ProjectType and Created value, plus an IsPublic flag.
 */
namespace RaldaZa.QD2013.Model
{
    public class EPPublicDataModel
    {
        public string Id { get; set; }
        public string MC { get; set; }
        public string ProjectType { get; set; }
        public string Created { get; set; }

        public bool IsPublic { get; set; }
    }
}
