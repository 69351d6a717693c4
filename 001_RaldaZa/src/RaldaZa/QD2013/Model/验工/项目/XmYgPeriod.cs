/*
 * Stores the figures of one period as two parallel sets of seven values, one with the Sb_ prefix
 * and one with Sd_, plus the IsSdSetValue flag. Every property reads or writes its field directly.
 * Nothing here derives Hj from Sl and Dj or keeps the two sets in step, so callers must do that.
 * XmYgPeriods holds a list of these and reads or adjusts Sl and Hj per period, returning 0 for an
 * index past the end.
 */
using System;


namespace RaldaZa.QD2013.Model.验工.项目
{
    [Serializable]
    public partial class XmYgPeriod : Element
    {
        /// <summary>
        /// Because the class is marked Serializable, binary serialization records these private
        /// fields by name, so renaming or removing one changes which stored data can be read back.
        /// </summary>
        private double _Sb_Sl;
        /// <summary>
        /// Stays null until set, while the double fields start at 0.
        /// </summary>
        private string _Sb_Jss;
        private double _Sb_Dj;
        private double _Sb_Hj;
        private double _Sb_Bl;
        private double _Sb_Zhdj;
        private double _Sb_Zhhj;

        /// <summary>
        /// Same seven-field layout as the Sb_ group; AddSdHj and SubSdHj in XmYgPeriods change only
        /// Sd_Hj, leaving Sd_Sl and Sd_Dj as they were.
        /// </summary>
        private double _Sd_Sl;
        private string _Sd_Jss;
        private double _Sd_Dj;
        private double _Sd_Hj;
        private double _Sd_Bl;
        private double _Sd_Zhdj;
        private double _Sd_Zhhj;

        /// <summary>
        /// 报审_数量
        /// </summary>
        public double Sb_Sl
        {
            get { return _Sb_Sl; }
            set { _Sb_Sl = value; }
        }
        /// <summary>
        /// 报审_计算式
        /// </summary>
        public string Sb_Jss
        {
            get { return _Sb_Jss; }
            set { _Sb_Jss = value; }
        }
        /// <summary>
        /// 报审_单价
        /// </summary>
        public double Sb_Dj
        {
            get { return _Sb_Dj; }
            set { _Sb_Dj = value; }
        }
        /// <summary>
        /// 报审_合计
        /// </summary>
        public double Sb_Hj
        {
            get { return _Sb_Hj; }
            set { _Sb_Hj = value; }
        }
        /// <summary>
        /// 报审_比例
        /// </summary>
        public double Sb_Bl
        {
            get { return _Sb_Bl; }
            set { _Sb_Bl = value; }
        }
        /// <summary>
        /// 报审_增幅单价
        /// </summary>
        public double Sb_Zhdj
        {
            get { return _Sb_Zhdj; }
            set { _Sb_Zhdj = value; }
        }
        /// <summary>
        /// 报审_增幅合计
        /// </summary>
        public double Sb_Zhhj
        {
            get { return _Sb_Zhhj; }
            set { _Sb_Zhhj = value; }
        }
        /// <summary>
        /// 审定_数量
        /// </summary>
        public double Sd_Sl
        {
            get { return _Sd_Sl; }
            set { _Sd_Sl = value; }
        }
        /// <summary>
        /// 审定_计算式
        /// </summary>
        public string Sd_Jss
        {
            get { return _Sd_Jss; }
            set { _Sd_Jss = value; }
        }
        /// <summary>
        /// 审定_单价
        /// </summary>
        public double Sd_Dj
        {
            get { return _Sd_Dj; }
            set { _Sd_Dj = value; }
        }
        /// <summary>
        /// 审定_合计
        /// </summary>
        public double Sd_Hj
        {
            get { return _Sd_Hj; }
            set { _Sd_Hj = value; }
        }
        /// <summary>
        /// 审定_比例
        /// </summary>
        public double Sd_Bl
        {
            get { return _Sd_Bl; }
            set { _Sd_Bl = value; }
        }
        /// <summary>
        /// 审定_增幅单价
        /// </summary>
        public double Sd_Zhdj
        {
            get { return _Sd_Zhdj; }
            set { _Sd_Zhdj = value; }
        }
        /// <summary>
        /// 审定_增幅合计
        /// </summary>
        public double Sd_Zhhj
        {
            get { return _Sd_Zhhj; }
            set { _Sd_Zhhj = value; }
        }

        /// <summary>
        /// Starts false; nothing in this class sets it, so it changes only through the property.
        /// </summary>
        private bool _IsSdSetValue;
        /// <summary>
        /// 审定是否设置了金额
        /// </summary>
        public bool IsSdSetValue
        {
            get { return _IsSdSetValue; }
            set { _IsSdSetValue = value; }
        }


        public XmYgPeriod() : base()
        { }

        /// <summary>
        /// Passes owner to the Element base unchanged; the parameterless form leaves that to
        /// Element's default constructor.
        /// </summary>
        public XmYgPeriod(object owner) : base(owner)
        { }
        
    }
}
