/*
 * Holds one ration's name, specialty string, image path, visibility and extension, and hands each
 * new instance to InitPath during construction.
 */
namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 定额GC对应的类型，通常保存在GCInfo_Studio2012\Studio.xml配置文件中
    /// </summary>
    public class GcRation
    {
        #region 属性
        /// <summary>
        /// 专业名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 所依赖的专业，使用@@分割超过一个以上专业
        /// </summary>
        public string Specialty { get; set; }
        public string ImageSrc { get; set; }
        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visible { get; set; }
        /// <summary>
        /// 扩展名
        /// </summary>
        public string Ext { get; set; }
        #endregion

        public GcRation()
        {
            QDCommon.InitPath initPath = new QDCommon.InitPath();
            // Object initializer values are assigned only after this call returns, so
            // CreateStudio2012Path sees every property at its default.
            initPath.CreateStudio2012Path(this);
        }
    }
}
