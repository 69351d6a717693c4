/*
 * Pulls rate values out of fee items into named rate fields by matching each item's upper-cased
 * name against strings that a lookup returns for fixed numeric keys. bfc.kot and bfd.kou each take
 * one FyItem and, on a match, copy its HJ value into exactly one field. Each call updates at most
 * one field, so calling them over a list of items fills the fields, and a later item with the same
 * name overwrites an earlier one. bfd recognises more names than bfc and also fills AQWMSGRate,
 * TaxRate, QTCSRate and LSSSRate. bfe only declares rate fields.
 */
using System;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Windows.Forms;
using RaldaZa.Utility;
using RaldaZa.QD2013.DesignModel;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDUnit;
using RaldaZa.QD2013.QDFunction;
using RaldaZa.License;
using RaldaZa.QD2013.QDEngines;
using RaldaZa.QD2013.QDFunction_LineModelEngine_Zyg;
using RaldaZa.QD2013.QDDal_SQLite;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021
    {
        private sealed partial class bfc
        {
            /// <summary>
            /// Tests the upper-cased name against each lookup string in turn and assigns HJ to the
            /// first branch that matches. A name matching none of them leaves every rate unchanged,
            /// so a field nothing matched keeps its earlier value, which is zero for a double field
            /// that was never set.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void kot(RaldaZa.QD2013.Model.FyItem vFyItem)
            {
               // A null or empty name returns here, before ToUpper would throw on null, so such an
               // item is ignored.
               if (string.IsNullOrEmpty(vFyItem.Name))
               {
                   return;
               }
               // Upper-casing uses the current culture, while the == tests below compare
               // ordinally, so only a lookup string that is already upper case can ever match.
               string name = vFyItem.Name.ToUpper();
               if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180558))
               {
                   RegulateRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232018))
               {
                   RiskRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231702))
               {
                   ProfitRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234078))
               {
                   NormLaborRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(192962))
               {
                   LaborRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(195548)
                   || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(192972))
               {
                   MaterialRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(258702)
                   || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256936))
               {
                   FixtureRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239252))
               {
                   MachineRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231688))
               {
                   OverheadRate = vFyItem.HJ;
               }
            }
        }
        /// <summary>
        /// Holds the thirteen rates that kou fills, all zero until a matching item is passed in.
        /// </summary>
        private sealed class bfd
        {
            public double LaborRate;
            public double MaterialRate;
            public double MachineRate;
            public double OverheadRate;
            public double RiskRate;
            public double ProfitRate;
            public double FixtureRate;
            public double AQWMSGRate;
            public double QTCSRate;
            public double RegulateRate;
            public double TaxRate;
            public double LSSSRate;
            public double NormLaborRate;
            /// <summary>
            /// Uses the same matching scheme as kot but over a wider set of keys. The branches come
            /// in a different order, which only matters if two keys return the same string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void kou(RaldaZa.QD2013.Model.FyItem vFyItem)
            {
               // Same guard as in kot: an item with a null or empty name is skipped without
               // touching any field.
               if (string.IsNullOrEmpty(vFyItem.Name))
               {
                   return;
               }
               string name = vFyItem.Name.ToUpper();
               if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180558))
               {
                   RegulateRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231702))
               {
                   ProfitRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232018))
               {
                   RiskRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232530))
               {
                   AQWMSGRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232646))
               {
                   TaxRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238574))
               {
                   QTCSRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(287604))
               {
                   LSSSRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(258702)
                   || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256936))
               {
                   FixtureRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234078))
               {
                   NormLaborRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(192962))
               {
                   LaborRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(195548)
                   || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(192972))
               {
                   MaterialRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239252))
               {
                   MachineRate = vFyItem.HJ;
               }
               else if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231688))
               {
                   OverheadRate = vFyItem.HJ;
               }
            }
        }
        private sealed partial class bfe
        {
            /// <summary>
            /// The same nine rate fields that kot assigns, each starting at zero as a double field.
            /// </summary>
            public double LaborRate;
            public double MaterialRate;
            public double MachineRate;
            public double OverheadRate;
            public double RiskRate;
            public double ProfitRate;
            public double RegulateRate;
            public double FixtureRate;
            public double NormLaborRate;
        }
    }
}
