/*
 * Wraps a material object, given to the constructor or to SetMat, and adds the price-information
 * fields kept for it: list number, index, unit prices, tax rate, loss rates, brand, source and
 * notes. ID, MC, GG, DW, LB, JJ, SQJJ, SHJJ and Materials read through to the wrapped object. When
 * no object is set they return -1, null or 0, and the setters do nothing. The price-information
 * fields live only on this object. GetJJ, GetXxj, GetDj and GetXxjOfJx choose between the SQ and
 * SH values using JjCommon.CurrentPayTaxMode, which is read on each call, so their results follow
 * that shared setting. IsTon and IsMcHasTonOrSj classify the material by its name and category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QDDocument;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 价格信息中的材料
    /// </summary>
    public class XXJMaterial : IMaterialData, IBaseReadClInfo, IClBh
    {
        /// <summary>
        /// 含有材料的对象
        /// </summary>
        private IMaterialData Mat;

        /// <summary>
        /// 所属清单编号
        /// </summary>
        private String qdbh;
        
        /// <summary>
        /// 索引
        /// </summary>
        private int idx;

        /// <summary>
        /// 是否补充材料
        /// </summary>
        private bool isBcCl;

        /// <summary>
        /// 单价
        /// </summary>
        private double dj;

        /// <summary>
        /// 省区单价
        /// </summary>
        private double sQDJ;

        /// <summary>
        /// 上海单价
        /// </summary>
        private double SHDj;

        /// <summary>
        /// 增值税率
        /// </summary>
        private double zzsl;

        /// <summary>
        /// 来源
        /// </summary>
        private string ly;

        /// <summary>
        /// 品牌
        /// </summary>
        private string pp;

        /// <summary>
        /// 清科编号
        /// </summary>
        private string qkbh;

        /// <summary>
        /// 工艺方式
        /// </summary>
        private string gyfs;

        /// <summary>
        /// 损耗率
        /// </summary>
        private double sl;

        /// <summary>
        /// 价格审核损耗率
        /// </summary>
        private double jysl;

        /// <summary>
        /// 价格信息编号
        /// </summary>
        private string clInfoBh;

        /// <summary>
        /// 备注
        /// </summary>
        private string bz;

        /// <summary>
        /// 材料名称
        /// </summary>
        private string clMc;

        //类别名称
        private string jjkmc;

        //类别编码
        private string lbbm;

        /// <summary>
        /// Backing field for the FromClk property, which is the only member here that reads or
        /// writes it; the field and the property have different names.
        /// </summary>
        private bool FromQd;

        /// <summary>
        /// 非调差价
        /// </summary>
        private string fdj;

        /// <summary>
        /// 不含税非调差价
        /// </summary>
        private string bhsfdj;


        /// <summary>
        /// 缺省构造函数
        /// </summary>
        public XXJMaterial()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="material"></param>
        public XXJMaterial(IMaterialData material)
        {
            // The material may be null here. The read-through members below check for null before
            // touching it.
            this.Mat = material;
        }

        /// <summary>
        /// id
        /// </summary>
        public int ID
        {
            get
            {
                // Gives -1 instead of throwing when no material has been set.
                if (this.Mat == null)
                {
                    return -1;
                }

                return this.Mat.ID;
            }
        }

        /// <summary>
        /// 材料名称
        /// </summary>
        public string MC
        {
            get
            {
                // A null name here makes IsMcHasTonOrSj, and so IsTon, return false.
                if (this.Mat == null)
                {
                    return null;
                }

                return this.Mat.MC;
            }
        }

        /// <summary>
        /// 规格
        /// </summary>
        public string GG
        {
            get
            {
                if (this.Mat == null)
                {
                    return null;
                }

                return this.Mat.GG;
            }
        }


        /// <summary>
        /// 单位
        /// </summary>
        public string DW
        {
            get
            {
                if (this.Mat == null)
                {
                    return null;
                }

                return this.Mat.DW;
            }
        }

        /// <summary>
        /// 类别
        /// </summary>
        public string LB
        {
            get
            {
                // IsTon compares this category value, so it depends on the wrapped material too.
                if (this.Mat == null)
                {
                    return null;
                }

                return this.Mat.LB;
            }
        }
        /// <summary>
        /// 是否为补充材料
        /// </summary>
        public bool IsBcCl
        {
            get
            {
                return this.isBcCl;
            }
            set
            {
                this.isBcCl = value;
            }
        }

        /// <summary>
        /// Exposes the qdbh field, the number of the list this material belongs to, under the name
        /// BH.
        /// </summary>
        public String BH
        {
            get
            {
                return this.qdbh;
            }

            set
            {
                this.qdbh = value;
            }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int Idx
        {
            get
            {
                return this.idx;
            }
            set
            {
                this.idx = value;
            }
        }

        /// <summary>
        /// 单价
        /// </summary>
        public double DJ
        {
            get
            {
                return this.dj;
            }
            set
            {
                this.dj = value;
            }
        }

        public double SQDJ
        {
            get
            {
                return this.sQDJ;
            }
            set
            {
                this.sQDJ = value;
            }
        }

        public double SHDJ
        {
            get
            {
                return this.SHDj;
            }
            set
            {
                this.SHDj = value;
            }
        }

        public double ZZSL
        {
            get
            {
                return this.zzsl;
            }
            set
            {
                this.zzsl = value;
            }
        }

        public string LY
        {
            get
            {
                return this.ly;
            }
            set
            {
                this.ly = value;
            }
        }

        public string PP
        {
            get
            {
                return this.pp;
            }
            set
            {
                this.pp = value;
            }
        }

        public string QKBH
        {
            get
            {
                return this.qkbh;
            }
            set
            {
                this.qkbh = value;
            }
        }

        public string Gyfs
        {
            get
            {
                return this.gyfs;
            }
            set
            {
                this.gyfs = value;
            }
        }


        public double SL
        {
            get
            {
                return this.sl;
            }
            set
            {
                this.sl = value;
            }
        }

        public double JYSL
        {
            get
            {
                return this.jysl;
            }
            set
            {
                this.jysl = value;
            }
        }

        public string CLINFOBH
        {
            get
            {
                return this.clInfoBh;
            }
            set
            {
                this.clInfoBh = value;
            }
        }

        public string BZ
        {
            get
            {
                return this.bz;
            }
            set
            {
                this.bz = value;
            }
        }

        public string CLM
        {
            get
            {
                return this.clMc;
            }
            set
            {
                this.clMc = value;
            }
        }

        public string Jjkmc
        {
            get
            {
                return this.jjkmc;
            }
            set
            {
                this.jjkmc = value;
            }
        }


        public string LBBM
        {
            get
            {
                return this.lbbm;
            }
            set
            {
                this.lbbm = value;
            }
        }

        /// <summary>
        /// Stores into and reads from the FromQd field.
        /// </summary>
        public bool FromClk
        {
            get
            {
                return this.FromQd;
            }
            set
            {
                this.FromQd = value;
            }
        }

        /// <summary>
        /// Gives the same result as GetMaterials(): the wrapped object's list, or null when nothing
        /// is wrapped.
        /// </summary>
        public IList<IMaterialData> Materials
        {
            get
            {
                if (this.Mat != null)
                {
                    return this.Mat.GetMaterials();
                }

                return null;
            }
        }



        public IList<IMaterialData> GetMaterials()
        {
            if (this.Mat != null)
            {
                return this.Mat.GetMaterials();
            }

            return null;
        }

        /// <summary>
        /// 设置材料
        /// </summary>
        public void SetMat(IMaterialData material)
        {
            // Replaces only the wrapped object. Prices, rates and other fields already stored on
            // this instance stay as they are and now pair with the new material.
            this.Mat = material;
        }

        /// <summary>
        /// 是否为吨材料
        /// </summary>
        /// <returns></returns>
        public bool IsTon()
        {
            // The name test runs first, so a material whose name lacks the listed units is never
            // treated as a ton material, whatever its category.
            if (!IsMcHasTonOrSj())
            {
                return false;
            }

            // Categories are compared as exact strings with no trimming, so surrounding spaces or
            // a longer code with the same prefix will not match.
            if (LB == "16001")
            {
                return true;
            }

            if (LB == "160")
            {
                return true;
            }

            // The last accepted category is one more literal string. A null LB gives false.
            return LB == "LB_PLACEHOLDER";
        }

        /// <summary>
        /// 材料名称是否为吨或者升的
        /// </summary>
        /// <returns></returns>
        public bool IsMcHasTonOrSj()
        {
            // A null or empty name, which includes the case where no material is wrapped, counts
            // as not matching.
            if (String.IsNullOrEmpty(MC))
            {
                return false;
            }

            // Contains is a case-sensitive substring test, so a name such as "钢筋 吨" matches here.
            if (MC.Contains("吨"))
            {
                return true;
            }

            if (MC.Contains("升"))
            {
                return true;
            }

            // This last check needs the whole substring, including the space and the ratio, to
            // appear exactly as written.
            return MC.Contains("立方米 1:0.9");
        }


        /// <summary>
        /// 基价的值
        /// </summary>
        public double JJ
        {
            get
            {
                if (this.Mat == null)
                {
                    return 0;
                }

                return this.Mat.JJ;
            }
            set
            {
                // Without a wrapped material the assigned value is dropped silently, and the
                // getter will keep returning 0.
                if (this.Mat != null)
                {
                    this.Mat.JJ = value;
                }
            }
        }

        /// <summary>
        /// 获取基价
        /// </summary>
        /// <returns></returns>
        public double GetJJ()
        {
            double value = 0;
            // The mode is read once per call, so a change to the shared setting affects only later
            // calls.
            GcPayTaxMode mode = JjCommon.CurrentPayTaxMode;

            // jrgw takes the SQ base price and jy takes the SH base price. Any other mode leaves
            // the value at 0.
            if (mode == GcPayTaxMode.jrgw)
            {
                value = this.SQJJ;
            }
            else if (mode == GcPayTaxMode.jy)
            {
                value = this.SHJJ;
            }

            return value;
        }



        /// <summary>
        /// 省区价格
        /// </summary>
        public double SQJJ
        {
            get
            {
                if (this.Mat != null)
                {
                    return this.Mat.SQJJ;
                }

                return 0;
            }
            set
            {
                if (this.Mat != null)
                {
                    this.Mat.SQJJ = value;
                }
            }
        }

        /// <summary>
        /// 上海的价格
        /// </summary>
        public double SHJJ
        {
            get
            {
                if (this.Mat != null)
                {
                    return this.Mat.SHJJ;
                }

                return 0;
            }
            set
            {
                if (this.Mat != null)
                {
                    this.Mat.SHJJ = value;
                }
            }
        }

        /// <summary>
        /// 材料的全部编号,通过此编号可以检索到此材料
        /// </summary>
        public string CC
        {
            get
            {
                // Computed on every read by passing this whole object to ClBmUtils, so it follows
                // later changes to the wrapped material and the fields.
                return ClBmUtils.GetMaterialCC(this);
            }
        }

        /// <summary>
        /// 非调差价
        /// </summary>
        public string FDJ { get => fdj; set => fdj = value; }

        /// <summary>
        /// 不含税非调差价
        /// </summary>
        public string BHSFDJ { get => bhsfdj; set => bhsfdj = value; }

        /// <summary>
        /// 获取信息价
        /// </summary>
        public double GetXxj()
        {
            double value = 0;
            GcPayTaxMode mode = JjCommon.CurrentPayTaxMode;
            // Picks between the stored SQDJ and SHDJ fields, not the wrapped object's base prices,
            // and returns 0 for any other mode.
            if (mode == GcPayTaxMode.jrgw)
            {
                value = SQDJ;
            }
            else
            {
                if (mode == GcPayTaxMode.jy)
                {
                    value = SHDJ;
                }
            }
            return value;
        }


        /// <summary>
        /// 获取单价
        /// </summary>
        public double GetDj()
        {
            // Returns the same values as GetXxj for every mode, just written with early returns.
            GcPayTaxMode mode = JjCommon.CurrentPayTaxMode;

            if (mode == GcPayTaxMode.jrgw)
            {
                return SQDJ;
            }
            else if (mode == RaldaZa.QD2013.Model.GcPayTaxMode.jy)
            {
                return SHDJ;
            }
            else
            {
                // Reached for any mode other than jrgw or jy.
                return 0;
            }
        }

        /// <summary>
        /// 获取信息价，省区单价为空时按税率由上海单价折算
        /// </summary>
        /// <returns></returns>
        public double GetXxjOfJx(double sl)
        {
            // The local dj and the parameter sl hide the fields of the same names. The method
            // therefore uses only its argument and the SQDJ and SHDJ properties, never the stored
            // DJ or SL.
            double dj = 0;
            GcPayTaxMode taxMode = JjCommon.CurrentPayTaxMode;

            // In jy mode SHDJ is returned as it is. Any mode other than jrgw or jy gives 0, and no
            // conversion is tried.
            if (taxMode != GcPayTaxMode.jrgw)
            {
                if (taxMode == RaldaZa.QD2013.Model.GcPayTaxMode.jy)
                {
                    dj = this.SHDJ;
                }
                return dj;
            }

            dj = this.SQDJ;
            // Any nonzero SQDJ, negative values included, is returned unchanged. Only an exact 0
            // is treated as empty.
            if (dj != 0)
            {
                return dj;
            }

            if (this.SHDJ > 0 && sl > 0)
            {
                // The rate is a percentage, and the division removes it from the SH price. For
                // example, SHDJ 113 with sl 13 gives 113 / 1.13 = 100.
                dj = this.SHDJ / (1 + (sl / 100));
            }
            // Returns 0 when SQDJ is 0 and either SHDJ or the rate is not positive.
            return dj;
        }
    }
}
