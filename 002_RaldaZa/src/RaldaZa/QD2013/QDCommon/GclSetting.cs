/*
 * Holds six independent boolean switches as plain get/set properties with no logic or validation.
 * A new instance has AsynZcMc on and every other switch off, and nothing here links one switch to
 * another.
 */
using System;
using System.Windows.Forms;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 工程信息窗体设置.
    /// </summary>
    public class GclSetting
    {
        //异步获取工程信息
        private Boolean _asynZcMc = false;
        //仅仅匹配编号的时候同步修改预算表
        private Boolean _onlyUpdateBh = false;
        private Boolean _notUpdateMc = false;
        private Boolean _showTz = false;
        //控制工程信息窗体是否显示零星
        private Boolean _notShowZeroXm = false;
        //显示工作内容
        private Boolean _showGznr = false;

        /// <summary>
        /// 1.异步获取工程信息.
        /// </summary>
        public Boolean AsynZcMc
        {
            get { return _asynZcMc; }
            set { _asynZcMc = value; }
        }

        /// <summary>
        /// 2.是否仅仅更改编码.
        /// </summary>
        public bool OnlyUpdateBh
        {
            get { return _onlyUpdateBh; }
            set { _onlyUpdateBh = value; }
        }

        /// <summary>
        /// 3.是否更改名称.
        /// </summary>
        public bool NotUpdateMc
        {
            get { return _notUpdateMc; }
            set { _notUpdateMc = value; }
        }

        /// <summary>
        /// 4.是否显示投标费.
        /// </summary>
        public bool ShowTz
        {
            get { return _showTz; }
            set { _showTz = value; }
        }

        /// <summary>
        /// 5.是否显示零星.
        /// </summary>
        public bool NotShowZeroXm
        {
            get { return _notShowZeroXm; }
            set { _notShowZeroXm = value; }
        }

        /// <summary>
        /// Stored flag like the others, false on a new instance until a caller sets it.
        /// </summary>
        public bool ShowGznr
        {
            get { return _showGznr; }
            set { _showGznr = value; }
        }

        /// <summary>
        /// 构造函数.
        /// </summary>
        public GclSetting()
        {
            // Only the constructor departs from the field initializers. It sets AsynZcMc through
            // the property, overriding its false initializer, so every new instance starts with it
            // true.
            AsynZcMc = true;
        }
    }
}
