/*
 * Holds four plain figures for an item, Wc_Sl, Wc_Hj, Wc_Bl and Wwc_Sl, as a serializable Element.
 * The properties store and return values directly, so Wc_Bl is not derived from the other fields
 * and Wwc_Sl is not kept in step with Wc_Sl here.
 */
using System;

namespace RaldaZa.QD2013.Model.验工.项目
{
    [Serializable]
    public partial class XmYgSummary : Element
    {
        private double _Wc_Sl;        
        private double _Wc_Hj;
        private double _Wc_Bl;

        /// <summary>
        /// Starts at 0 like the other fields, so a new summary reports zero for every figure until
        /// callers fill it in.
        /// </summary>
        private double _Wwc_Sl;

        /// <summary>
        /// 完成_数量
        /// </summary>
        public double Wc_Sl
        {
            set 
            {
                _Wc_Sl = value;
            }
            get 
            {
                return _Wc_Sl;
            }
        }

        /// <summary>
        /// 完成_合计
        /// </summary>
        public double Wc_Hj
        {
            set 
            {
                _Wc_Hj = value;
            }
            get 
            {
                return _Wc_Hj;
            }
        }

        /// <summary>
        /// 完成_比例
        /// </summary>
        public double Wc_Bl
        {
            set 
            {
                _Wc_Bl = value;
            }
            get 
            {
                return _Wc_Bl;
            }
        }

        /// <summary>
        /// 未完成_数量
        /// </summary>
        public double Wwc_Sl
        {
            set 
            {
                _Wwc_Sl = value;
            }
            get 
            {
                return _Wwc_Sl;
            }
        }
               
        public XmYgSummary() : base()
        { }

        public XmYgSummary(object owner) : base(owner)
        { } 
    }
}
