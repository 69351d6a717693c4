using System;
using System.Collections.Generic;

using RaldaZa.QD2013.Data.Core.Standard.Model;

namespace RaldaZa.QD2013.Data.Core.Standard.Model
{
#region 子目-定额独有模型类

    /// <summary>
    /// 定额材料子目类
    /// </summary>
    [Serializable]
    public class CustomRationContent : RationContent
    {
        /// <summary>
        /// 材料名称
        /// </summary>
        public string CLMC
        {
            get;
            set;
        }

        /// <summary>
        /// 材料单位
        /// </summary>
        public string CLDW
        {
            get;
            set;
        }

        /// <summary>
        /// 材料规格
        /// </summary>
        public string CLGG
        {
            get;
            set;
        }

        /// <summary>
        /// 材料单价
        /// </summary>
        public decimal? CLDJ
        {
            get;
            set;
        }

        /// <summary>
        /// 材料类别：定额/市场价
        /// </summary>
        public string CLLB
        {
            get;
            set;
        }

        /// <summary>
        /// 材料合价
        /// </summary>
        public decimal? CLHJ
        {
            // Nullable like the unit price, so a missing total means not yet priced rather than
            // zero cost.
            get;
            set;
        }

        /// <summary>
        /// 品牌
        /// </summary>
        public string PP
        {
            get;
            set;
        }

        /// <summary>
        /// 定额材料暂估价列表
        /// </summary>
        public CustomRationContentZcList CustomRationContentZcList
        {
            get;
            set;
        } = new CustomRationContentZcList();
    }

    /// <summary>
    /// 定额材料暂估价列表
    /// </summary>
    [Serializable]
    public class CustomRationContentZcList : List<CustomRationContentZc>
    {
        /// <summary>
        /// Parameterless constructor keeps the list creatable by serializers and object
        /// initializers; it starts empty.
        /// </summary>
        public CustomRationContentZcList()
            : base()
        {

        }
    }

    /// <summary>
    /// 定额暂估价材料
    /// </summary>
    [Serializable]
    public class CustomRationContentZc : CustomRationContent
    {
        /// <summary>
        /// 父级ID,对应定额材料原始材料ID
        /// </summary>
        public int ParentId
        {
            // Holds the ID of the original quota material this variant replaces; a value of zero
            // is allowed by the type, so lookups must tolerate no match.
            get;
            set;
        }
    }
#endregion

    /// <summary>
    /// 工程类型
    /// </summary>
    public class ProjectType
    {
        /// <summary>
        /// 工程类型ID
        /// </summary>
        public int ID
        {
            // Not marked Serializable, unlike the other models here, so it cannot travel inside a
            // binary-serialized Ration graph.
            get;
            set;
        }

        /// <summary>
        /// 类别名称
        /// </summary>
        public string TypeName
        {
            get;
            set;
        }
    }
}
