using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System.Xml.Serialization;

namespace RaldaZa.QD2013
{
    [Serializable]
    public class MaterialData :QObject,IMaterialData, IBaseReadClInfo, IClBh, IMaterialDataX
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        public String BH { get; set; }
        /// <summary>
        /// 材料名称
        /// </summary>
        public String MC { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public String DW { get; set; }
        /// <summary>
        /// 规格型号
        /// </summary>
        public String GG { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public String PP { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public Double SL { get; set; }
        /// <summary>
        /// 控制价数量
        /// </summary>
        public Double JYSL { get; set; }
        /// <summary>
        /// 定价
        /// </summary>
        public Double DJ { get; set; }
        /// <summary>
        /// 税前定价
        /// </summary>
        public Double SQDJ { get; set; }
        /// <summary>
        /// 税后定价
        /// </summary>
        public Double SHDJ { get; set; }
        /// <summary>
        /// 材料名称加规格
        /// </summary>
        public String CC
        {
            // Built from this record by ClBmUtils on each read and never stored. LY below returns
            // the same value.
            get { return ClBmUtils.GetMaterialCC(this); } 
        }
        public String BHSFDJ { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public Int32 Idx { get; set; }
        /// <summary>
        /// 是否是补充材料
        /// </summary>
        public Boolean IsBcCl { get; set; }
        public String Gyfs { get; set; }
        public String FDJ { get; set; }
        /// <summary>
        /// 类别
        /// </summary>
        public String LB { get; set; }
        /// <summary>
        /// 类别名称
        /// </summary>
        public String LBMC { get; set; }
        /// <summary>
        /// 基价
        /// </summary>
        public Double JJ { get; set; }
        /// <summary>
        /// 基价
        /// </summary>
        public Double SQJJ { get; set; }
        /// <summary>
        /// 基价
        /// </summary>
        public Double SHJJ { get; set; }
        /// <summary>
        /// 增值税
        /// </summary>
        public Double ZZSL { get; set; }
        public String CLINFOBH { get; set; }
        /// <summary>
        /// 类别编号
        /// </summary>
        public String LBID { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public String PYM { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public String BZ { get; set; }
        public String LY
        {
            get { return ClBmUtils.GetMaterialCC(this); }
        }
        public String Jjkmc { get; set; }
        /// <summary>
        /// 类别编码
        /// </summary>
        public String LBBM { get; set; }
        /// <summary>
        /// 材料来源
        /// </summary>
        public     String CLM    { get; set; }
        /// <summary>
        /// 是否来自材料库
        /// </summary>
        public     Boolean FromClk    { get; set; }

        public void SetMat(IMaterialData material){}      
        /// <summary>
        /// 获取清单集合
        /// </summary>
        public IList<IMaterialData> GetMaterials()
        {
            return Materials;
        }
        /// <summary>
        /// ton材料
        /// </summary>
        public bool IsTon()
        {
            // A material counts as ton-priced only when both tests pass: the name mentions a ton
            // and the category is one of three codes. For example, MC "钢筋 吨" with LB "2001" gives
            // true, while the same name with LB "2002" gives false.
            if (!this.IsMcHasTonOrSj())
            {
                return false;
            }
            if (this.LB == "2001" || this.LB == "61010102")
            {
                return true;
            }
            return this.LB == "一2001";
        }

        /// <summary>
        /// 名称中是否有ton
        /// </summary>
        public bool IsMcHasTonOrSj()
        {
            // A null or empty name is treated as not ton-priced.
            if (String.IsNullOrEmpty(this.MC))
            {
                return false;
            }
            // The Contains checks are case-sensitive, so "Ton" and "TON" match but "ton" does not.
            if (this.MC.Contains("吨") || this.MC.Contains("Ton"))
            {
                return true;
            }
            return this.MC.Contains("TON");
        }

        /// <summary>
        /// 列表形式材料
        /// </summary>
        [XmlIgnore]
        public IList<IMaterialData> Materials { get; set; }

        public MaterialData()
        {
            // The list starts empty so GetMaterials and CloneMaterials never see a null list on a
            // new record.
            this.Materials = new List<IMaterialData>();
        }

        public MaterialData(IMaterialData data)
        {
            this.Materials = new List<IMaterialData>();
            // Copies scalar fields and then sub-materials from any IMaterialData. MC, DW, GG, LB
            // and BH are read through IBaseReadClInfo and IClBh, so the source must also implement
            // those interfaces or the cast throws InvalidCastException.
            this.ID = data.ID;
            this.SL = data.SL;
            this.JYSL = data.JYSL;
            this.MC = ((IBaseReadClInfo)data).MC;
            this.DW = ((IBaseReadClInfo)data).DW;
            this.GG = ((IBaseReadClInfo)data).GG;
            this.PP = data.PP;
            this.BH = ((IClBh)data).BH;
            // JJ, SQJJ and SHJJ are each copied from their own counterparts, so the base price is
            // kept separate from the set price.
            this.JJ = data.JJ;
            this.SQJJ = data.SQJJ;
            this.SHJJ = data.SHJJ;
            this.DJ = data.DJ;
            this.LB = ((IBaseReadClInfo)data).LB;
            this.FDJ = data.FDJ;
            this.CLINFOBH = data.CLINFOBH;
            this.SQDJ = data.SQDJ;
            this.SHDJ = data.SHDJ;
            this.Jjkmc = data.Jjkmc;
            this.LBBM = data.LBBM;
            this.CLM = data.CLM;
            // Runs after the scalar copy, so each nested record is built through this same
            // constructor and the copy recurses through every level of sub-materials.
            this.CloneMaterials(data.GetMaterials());
        }

        /// <summary>
        /// 深度克隆材料
        /// </summary>
        /// <param name="materials"></param>
        private void CloneMaterials(IList<IMaterialData> materials)
        {
            // A source returning null for its sub-materials leaves this record with the empty list
            // created above, never a null list.
            if (materials == null)
            {
                return;
            }
            foreach (IMaterialData current in materials)
            {
                // Each child becomes a new MaterialData, so adding or removing entries in this
                // list does not change the source's list.
                MaterialData copy = new MaterialData(current);
                this.Materials.Add(copy);
            }
        }
    }
}
