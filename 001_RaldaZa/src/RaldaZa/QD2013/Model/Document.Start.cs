namespace RaldaZa.QD2013.Model
{
    public class DocProjectSetting
    {
        public string FileType { get; set; }
    }

    public partial class Document
    {
        private DocProjectSetting _projectSetting;

        public DocProjectSetting ProjectSetting { get => _projectSetting ?? (_projectSetting = new DocProjectSetting()); set => _projectSetting = value; }

        public string HashCommand { get; set; }

        public string GcMulScheDocADDress { get; set; }

        public string GcMulScheDocBDDress { get; set; }

        public string GetDocTypeZbs() => ProjectSetting.FileType;

        public string ComputeHashCommand() => HashCommand;

        public string GetGcMulScheDocADDressValue() => GcMulScheDocADDress;

        public string GetGcMulScheDocBDDressValue() => GcMulScheDocBDDress;

        // The model keeps no machine detail tables, working views or 验工 templates yet: nothing to do.
        public void ClearGgJiXieMat() { }

        public void ClearUserWorkdingTables() { }

        public void AddYgJchjMb() { }
    }
}
