using System;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 专业GC对应的类型，通常保存在GCInfo_Studio2012\Studio.xml配置文件中
    /// </summary>
    public partial class GcSpecialty : IComparable<GcSpecialty>
    {
        #region 属性
        /// <summary>
        /// 专业名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 依赖定额，可以单个依赖，或多个依赖
        /// </summary>
        public string[] Ration { get; set; }
        /// <summary>
        /// 扩展名
        /// </summary>
        public string Ext { get; set; }
        /// <summary>
        /// 审核扩展名
        /// </summary>
        public string Sh_Ext { get; set; }
        /// <summary>
        /// 预算扩展名
        /// </summary>
        public string Yg_Ext { get; set; }
        /// <summary>
        /// 存储路径
        /// </summary>
        public string StoredDir { get; set; }
        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visible { get; set; }
        /// <summary>
        /// 排序号
        /// </summary>
        public int Sort { get; set; }
        /// <summary>
        /// 图标路径
        /// </summary>
        public string ImageSrc { get; set; }
        /// <summary>
        /// 专业类型代号
        /// </summary>
        public string Code { get; set; }
        #endregion

        #region IComparable<GcSpecialty> 成员
        /// <summary>
        /// Orders by Sort ascending, so List.Sort places lower Sort values first.
        /// </summary>
        public int CompareTo(GcSpecialty other)
        {
            // A null entry counts as smaller, so null items sort before any specialty.
            if (other == null) return 1;
            //当相反时为升序
            return this.Sort - other.Sort;
        }

        #endregion

        /// <summary>
        /// 所属省份
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// Every new instance is handed to InitPath.CreateStudio2012Path, so building one has that
        /// side effect even when the properties are filled in afterwards.
        /// </summary>
        public GcSpecialty()
        {
            QDCommon.InitPath initPath = new QDCommon.InitPath();
            initPath.CreateStudio2012Path(this);
        }
    }
}
