using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 取费综合单价首行的设置，用于不导量的时候设置判断使用
    /// </summary>
    [Serializable]
    public class QzzhdjSetting
    {
        /// <summary>
        /// 是否保存了选中的综合单价ClInfoId , 替换导入文件中的设置
        /// </summary>
        public bool SaveZj { get; set; } = true;

        /// <summary>
        /// 设置是否替换名称规格等,替换导入文件中的设置
        /// </summary>
        public bool FtZmGcl { get; set; }

        /// <summary>
        /// 是否替换主材设备不含税价
        /// </summary>
        public  bool FtGlj { get; set; } = true;

        /// <summary>
        /// 直接材料费是否不为null
        /// </summary>
        public bool ZgNotSet { get;  set; }

        /// <summary>
        /// 机械费是否不为null
        /// </summary>
        public bool JgNotSet { get;  set; }

        /// <summary>
        /// 人工费是否不为null
        /// </summary>
        public bool JdNotSet { get;  set; }

        /// <summary>
        /// 暂估材料费是否不为null 
        /// </summary>
        public bool RgNotSet { get;  set; }

        /// <summary>
        /// 暂估设备费是否不为null 
        /// </summary>
        public bool ZcSbNotSet { get;  set; }

        /// <summary>
        /// 进项税是否不为null 
        /// </summary>
        public bool JxNotSet { get;  set; }

        /// <summary>
        /// 调整后的综合单价
        /// </summary>
        public double NewZHDJ { get;  set; }

        /// <summary>
        /// 是否允许工程量修改
        /// </summary>
        public bool AllowUpdateInDwgc { get; set; } = true;
    }
}
