/*
 * Holds one entry of the material summary: descriptive text (name, unit, item features, number,
 * fee item name), two numeric quantities, links to an XmItem and a ClHzItem, and an update flag.
 * Every property reads and writes its private field directly with no checks, so null strings and
 * any double value, including zero or negative, are stored as given. The constructor enables
 * updates and then passes the new instance to the inherited SetElementState.
 */
using System.Xml.Serialization;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.工具类.ClHz;


namespace RaldaZa.QD2013.材料汇总
{
    public class Dyzm : Element
    {
        #region 字段
        private string mc;
        private string dw;
        private string xmtz;
        /// <summary>
        /// Both quantities start at zero, and nothing in this class derives one from the other or
        /// keeps them in step.
        /// </summary>
        private double gcl;
        private double sl;
        private string bh;
        private string fxmc;
        private XmItem xmItem;//该子目属性表达的对应项目
        /// <summary>
        /// Starts null, like xmItem, and is only set through HzItem.
        /// </summary>
        private ClHzItem hzItem;
        /// <summary>
        /// Only the constructor sets this, to true; afterwards it changes only through CanUpdate.
        /// </summary>
        private bool bCanUpdate;
        #endregion
        #region 属性
        /// <summary>
        /// 名称
        /// </summary>
        public string MC
        {
            get { return mc; }
            set { mc = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string DW
        {
            get { return dw; }
            set { dw = value; }
        }
        /// <summary>
        /// 项目特征
        /// </summary>
        public string Xmtz
        {
            get { return xmtz; }
            set { xmtz = value; }
        }
        /// <summary>
        /// 工程量
        /// </summary>
        public double GCL
        {
            get { return gcl; }
            set { gcl = value; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public double SL
        {
            get { return sl; }
            set { sl = value; }
        }
        /// <summary>
        /// 材料编号
        /// </summary>
        public string BH
        {
            get { return bh; }
            set { bh = value; }
        }
        /// <summary>
        /// 费项名称：人工费、材料费、主材费、机械费等
        /// </summary>
        public string FXMC
        {
            get { return fxmc; }
            set { fxmc = value; }
        }
        /// <summary>
        /// 该材料属性表达的对应项目
        /// </summary>
        public XmItem XmItem
        {
            get { return xmItem; }
            set { xmItem = value; }
        }
        /// <summary>
        /// 汇总单项
        /// </summary>
        public ClHzItem HzItem
        {
            get { return hzItem; }
            set { hzItem = value; }
        }
        /// <summary>
        /// 是否要更新数据
        /// </summary>
        public bool CanUpdate
        {
            get { return bCanUpdate; }
            set { bCanUpdate = value; }
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public Dyzm()
        {
            // Set before SetElementState, so the flag is already true when the instance is handed
            // to the base class.
            this.CanUpdate = true;
            this.SetElementState(this);
        }
    }
}
