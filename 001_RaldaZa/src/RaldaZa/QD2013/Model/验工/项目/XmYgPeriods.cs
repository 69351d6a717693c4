using System;using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model.验工.项目
{
    /// <summary>
    /// Periods indexed by position; every accessor ignores an index past the end instead of
    /// throwing.
    /// </summary>
    [Serializable]
    public class XmYgPeriods : ElementList<XmYgPeriod>
    {
        /// <summary>
        /// 获取报审数量
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public double GetSbSl(int i)
        {
            double value = 0;
            // With Count 3, indices 0 to 2 are read and 3 returns 0.
            if (i <= this.Count - 1)
            {
                value = this[i].Sb_Sl;
            }
            return value;
        }

        /// <summary>
        /// 获取报审合计
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public double GetSbHj(int i)
        {
            double value = 0;
            if (i <= this.Count - 1)
            {
                value = this[i].Sb_Hj;
            }
            return value;
        }

        /// <summary>
        /// 获取审定数量
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public double GetSdSl(int i)
        {
            double value = 0;
            if (i <= this.Count - 1)
            {
                value = this[i].Sd_Sl;
            }
            return value;
        }

        /// <summary>
        /// 获取审定合计
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public double GetSdHj(int i)
        {
            double value = 0;
            if (i <= this.Count - 1)
            {
                value = this[i].Sd_Hj;
            }
            return value;
        }

        /// <summary>
        /// 指定期数报审合计
        /// </summary>
        /// <param name="i"></param>
        /// <param name="je"></param>
        public void SetSbHj(int i, double je)
        {
            if (i <= this.Count - 1)
            {
                this[i].Sb_Hj = je;
            }
        }

        /// <summary>
        /// 指定期数审定合计
        /// </summary>
        /// <param name="i"></param>
        /// <param name="je"></param>
        public void SetSdHj(int i, double je)
        {
            if (i <= this.Count - 1)
            {
                this[i].Sd_Hj = je;
            }
        }

        /// <summary>
        /// 指定期数报审合计
        /// </summary>
        /// <param name="i"></param>
        /// <param name="je"></param>
        public void AddSbHj(int i, double je)
        {
            if (i <= this.Count - 1)
            {
                this[i].Sb_Hj = this[i].Sb_Hj + je;
            }
        }

        /// <summary>
        /// 指定期数审定合计
        /// </summary>
        /// <param name="i"></param>
        /// <param name="je"></param>
        public void AddSdHj(int i, double je)
        {
            if (i <= this.Count - 1)
            {
                this[i].Sd_Hj = this[i].Sd_Hj + je;
            }
        }

        /// <summary>
        /// 指定期数报审合计
        /// </summary>
        /// <param name="i"></param>
        /// <param name="je"></param>
        public void SubSbHj(int i, double je)
        {
            if (i <= this.Count - 1)
            {
                this[i].Sb_Hj = this[i].Sb_Hj - je;
            }
        }

        /// <summary>
        /// 指定期数审定合计
        /// </summary>
        /// <param name="i"></param>
        /// <param name="je"></param>
        public void SubSdHj(int i, double je)
        {
            if (i <= this.Count - 1)
            {
                this[i].Sd_Hj = this[i].Sd_Hj - je;
            }
        }

        public XmYgPeriods() : base()
        { }

        public XmYgPeriods(object owner) : base(owner)
        { }        
    }
}
