using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 工程属性：名称、值及其显示信息
    /// </summary>
    [Serializable]
    public class GcProp : GcKeyValue
    {
        public string DefaultValue { get; set; }

        public string Unit { get; set; }

        public string Category { get; set; }

        public string Remark { get; set; }

        public bool Visible { get; set; } = true;
    }
}
