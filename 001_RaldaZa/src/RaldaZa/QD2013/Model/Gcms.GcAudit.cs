using System;

namespace RaldaZa.QD2013.Model
{
    public partial class Gcms
    {
        private GcAudit _gcAudit;
        private Gczsm _gczsm;

        public GcAudit GcAudit { get => Owned(ref _gcAudit); set => _gcAudit = value; }

        public Gczsm Gczsm { get => Owned(ref _gczsm); set => _gczsm = value; }
    }

    /// <summary>
    /// 编制说明：与审核说明同样按模板生成 RTF
    /// </summary>
    [Serializable]
    public class Gczsm : GcAudit
    {
    }
}
