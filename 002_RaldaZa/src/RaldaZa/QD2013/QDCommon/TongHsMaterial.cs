/*
 * Holds one material record in plain get/set properties that satisfy the IXxClInfo interface. LY
 * is the only derived value: it is not stored but is computed on each read by passing this
 * instance to ClBmUtils.GetMaterialCC.
 */
#pragma warning disable
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDCommon
{
    public class TongHsMaterial  : IXxClInfo
    {
        private string bH;
        private string mC;
        private string gG;
        private string dW;
        private string lB;
        /// <summary>
        /// A DJ value that is never set reads as 0.
        /// </summary>
        private double dJ;
        private string sORT;
        private string cLINFOBH;

        public string BH
        {
            get { return bH; }
            set { bH = value; }
        }
        public string MC
        {
            get { return mC; }
            set { mC = value; }
        }
        public string GG
        {
            get { return gG; }
            set { gG = value; }
        }
        public string DW
        {
            get { return dW; }
            set { dW = value; }
        }
        public string LB
        {
            get { return lB; }
            set { lB = value; }
        }
        public double DJ
        {
            get { return dJ; }
            set { dJ = value; }
        }
        public string SORT
        {
            get { return sORT; }
            set { sORT = value; }
        }
        public string CLINFOBH
        {
            get { return cLINFOBH; }
            set { cLINFOBH = value; }
        }
        /// <summary>
        /// 获取类型(简化)
        /// </summary>
        public string LY
        {
            // Nothing is cached here: each read calls ClBmUtils.GetMaterialCC again with the
            // current object, so repeated reads repeat that work.
            get { return ClBmUtils.GetMaterialCC(this); }
        }
        /// <summary> 
        /// 定额中的材料是否包含各类型的子材料        
        /// </summary>
        public string ContainChildrenState { get; set; }
    }
}
