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

        // 很大的文档打开时：材料表中机械的台班单价清除（打开时的说明：连同材料的采购保管费，本模型的材料不记此费）
        public void ClearGgJiXieMat()
        {
            foreach (ClItem cl in ClItems)
                if (cl.LB == ClUtils.JxClLb)
                    cl.DJ = 0;
        }

        // No file shows which working views or 验工 template these mean, and the model keeps neither: nothing to do.
        public void ClearUserWorkdingTables() { }

        public void AddYgJchjMb() { }
    }
}
