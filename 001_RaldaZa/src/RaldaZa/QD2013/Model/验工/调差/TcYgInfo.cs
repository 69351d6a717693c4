/*
 * Holds a record that extends Element, with flags, numeric settings and three parts: a Periods
 * collection, a Summary and a Tzf. Extended-property lookups and assignments come in as name
 * strings. A name with a "[比较][n]" prefix is routed to the period at index n. A "[0]" prefix on a
 * lookup is routed to Summary. Every other name, or any routing that fails, falls back to
 * Element's handling.
 */
using System;
using System.Linq;
using RaldaZa.QD2013.Model.验工;
using RaldaZa.QD2013.Model.验工.调差;
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.Model.验工.调差
{
   [Serializable()]
    public class TcYgInfo : Element
    {
       public bool XZ { get; set; }

       public double SQJQJ { get; set; }

       public double SHJQJ { get; set; }

       public double FXFDFWB { get; set; }

       public double FXFDFWE { get; set; }


       public TcYgQf QFFS { get; set; }

       public double BZQZ_B { get; set; }



       public TcYgPeriods Periods { get; set; }

       public TcYgSummary Summary { get; set; }

       public TcYgTzf Tzf { get; set; }

       /// <summary>
       /// Returns false at once for a null or empty name. Otherwise it tries the routed target
       /// first and then the base class, so a routed miss still gets a base lookup.
       /// </summary>
       public override bool GetExtPropValue(string name, ref object value)
       {
           bool hasValue;

           if (string.IsNullOrEmpty(name))
           {
               return false;
           }

           hasValue = false;

           if (name.StartsWith("[比较]", StringComparison.OrdinalIgnoreCase))
           {
               // Group 1 holds the digits between the second pair of brackets and group 2 holds
               // the rest. For example, "[比较][2]DJ" gives index 2 and the name "DJ".
               System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^\[比较\]\[(\d*)\](.*)$");

               if (regex.IsMatch(name))
               {
                   System.Text.RegularExpressions.Match match;

                   match = regex.Match(name);

                   int index;

                   // The digit group may be empty or too large for an int. TryParse then fails,
                   // hasValue stays false and the name goes to the base lookup.
                   if (int.TryParse(match.Groups[1].Value, out index))
                   {
                       // An index at or beyond Periods.Count is not routed, so the lookup falls
                       // through to the base class.
                       if (index < this.Periods.Count)
                       {
                           hasValue = this.Periods[index].GetExtPropValue(match.Groups[2].Value, ref value);
                       }
                   }
               }
           }
           else if (name.StartsWith("[0]", StringComparison.OrdinalIgnoreCase))
           {
               // Summary receives the name with its first eight characters removed.
               hasValue = this.Summary.GetExtPropValue(name.Right(name.Length - 8), ref value);
           }

           if (!hasValue)
           {
               hasValue = base.GetExtPropValue(name, ref value);
           }

           return hasValue;
       }
       /// <summary>
       /// Only comparison names are routed here. A bad index, an out-of-range index or any other
       /// prefix, "[0]" included, goes to the base setter.
       /// </summary>
       public override bool SetExPropValue(String name, object value)
       {
           if (name.StartsWith("[比较]", StringComparison.OrdinalIgnoreCase))
           {
               System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^\[比较\]\[(\d*)\](.*)$");

               if (regex.IsMatch(name))
               {
                   System.Text.RegularExpressions.Match match;
                   int index;

                   match = regex.Match(name);


                   if (int.TryParse(match.Groups[1].Value, out index))
                   {

                       if (index < this.Periods.Count)
                       {
                           return this.Periods[index].SetExPropValue(match.Groups[2].Value, value);
                       }
                   }
               }
           }


           return base.SetExPropValue(name, value);
       }
       public void SetHlProp(string name, Object value)
       {
       }
    }


   [Serializable()]
   public partial class TcYgPeriod : Element
   {
       public double SBSL { get; set; }

       public double SDSL { get; set; }


       public double SQDJ { get; set; }

       public double SBHJ { get; set; }

       public double SDHJ { get; set; }

       public double SBJGSL { get; set; }

       public double SDJGSL { get; set; }

       public bool IsSDJGSLEdited { get; set; }

       public double DJ { get; set; }

       public double JQJ { get; set; }

       public double SHDJ { get; set; }

       public double DJZDF { get; set; }


       public double DWJC { get; set; }

       public double SBJCHJ { get; set; }

       public double SDJCHJ { get; set; }

       public double JBJGZS_F0{ get; set; }

       public double XXJGZS_Ft { get; set; }

       public double YG_BL { get; set; }

       public double YG_BL_DqSl { get; set; }

       public double YG_BL_Sl { get; set; }

       public TcYgPeriod()
       {
       }

       /// <summary>
       /// Passes owner on to Element's constructor. The parameterless constructor is also kept.
       /// </summary>
       public TcYgPeriod(object owner)
           : base(owner)

       {
       }
   }

}
