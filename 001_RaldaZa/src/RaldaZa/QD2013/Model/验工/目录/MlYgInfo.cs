/*
 * Groups a periods collection, a summary and four TcYgTzf adjustment-fee objects behind plain
 * get/set properties. Nothing here creates these objects, so each reference stays null until a
 * caller assigns it, and readers must check for null before use.
 */
using System;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.验工.目录;


namespace RaldaZa.QD2013.Model.验工.目录
{
    /// <summary>
    /// Formatter serialization under [Serializable] writes the private fields, so every object
    /// assigned to these properties must also be of a serializable type, and renaming a backing
    /// field changes the stored form.
    /// </summary>
    [Serializable]
    public class MlYgInfo : Element
    {

        private MlYgPeriods _MlPeriods;
        public MlYgPeriods Periods
        {
            get { return _MlPeriods; }
            set { _MlPeriods = value; }
        }

        private MlYgSummary _MlSummary;
        public MlYgSummary Summary
        {
            get { return _MlSummary; }
            set { _MlSummary = value; }
        }


        /// <summary>
        /// 人工调差费
        /// </summary>
        private RaldaZa.QD2013.Model.验工.调差.TcYgTzf _RgTzf;
        public RaldaZa.QD2013.Model.验工.调差.TcYgTzf RgTzf
        {
            get { return _RgTzf; }
            set { _RgTzf = value; }
        }

        /// <summary>
        /// 材料调差费
        /// </summary>
        private RaldaZa.QD2013.Model.验工.调差.TcYgTzf _ClTzf;
        public RaldaZa.QD2013.Model.验工.调差.TcYgTzf ClTzf
        {
            get { return _ClTzf; }
            set { _ClTzf = value; }
        }

        private RaldaZa.QD2013.Model.验工.调差.TcYgTzf _ZgClTzf;
        public RaldaZa.QD2013.Model.验工.调差.TcYgTzf ZgClTzf
        {
            get { return _ZgClTzf; }
            set { _ZgClTzf = value; }
        }

        /// <summary>
        /// 机械调差费
        /// </summary>
        private RaldaZa.QD2013.Model.验工.调差.TcYgTzf _JxTzf;
        public RaldaZa.QD2013.Model.验工.调差.TcYgTzf JxTzf
        {
            get { return _JxTzf; }
            set { _JxTzf = value; }
        }
    }
}
