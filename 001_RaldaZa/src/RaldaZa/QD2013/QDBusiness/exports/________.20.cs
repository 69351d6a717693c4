/*
 * Writes numeric attributes for an export element from a catalog's calculated info items, and adds
 * child records that carry a name, an amount and a note. The first method reads the items once,
 * sorting values by code into twenty-two local amounts. It then writes a fixed sequence of
 * attributes through AddNumberAttribute, so a missing catalog or item still yields every
 * attribute, with zero as its value. The second method builds one child element through AddElement
 * and AddAttribute and turns any failure into one exception with a fixed message. All attribute
 * and element names come from YOOnZ6LLN90 lookups.
 */
using RaldaZa.QD2013.Model;
using System;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出
    {
        /// <summary>
        /// Fills element with 23 numeric attributes taken from catalog's calculated items. The
        /// catalog may be null, and then every attribute is written as 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UuwrYpKbgpH(XElement element, GcCatalog catalog = null)
        {
            // Each amount starts at 0.0, so a code absent from the items is still written as a
            // zero attribute rather than omitted.
            double amount01 = 0.0;
            double amount02 = 0.0;
            double amount03 = 0.0;
            double amount04 = 0.0;
            double amount05 = 0.0;
            double amount06 = 0.0;
            double amount07 = 0.0;
            double amount08 = 0.0;
            double amount09 = 0.0;
            double amount10 = 0.0;
            double amount11 = 0.0;
            double amount12 = 0.0;
            double amount13 = 0.0;
            double amount14 = 0.0;
            double amount15 = 0.0;
            double amount16 = 0.0;
            double amount17 = 0.0;
            double amount18 = 0.0;
            double amount19 = 0.0;
            double amount20 = 0.0;
            double amount21 = 0.0;
            double amount22 = 0.0;

            // The loop runs only when there is a catalog and its CalcedInfo is not null; otherwise
            // control falls straight through to the attribute writes with all amounts at zero.
            if (catalog != null)
            {
                ICalcedInfo calcedInfo = catalog.CalcedInfo;
                if (calcedInfo != null)
                {
                    // Every item is visited. The loop never stops early, so an item later in
                    // GetInfoItems order can still replace a value an earlier item set.
                    foreach (IInfoItem item in calcedInfo.GetInfoItems())
                    {
                        // Items are skipped when HnNQn4JWqxqbAqfVcx95 returns true for the value
                        // OPtoZdJuWeRX2aa8MbQu gives, before any code is read from them.
                        if (HnNQn4JWqxqbAqfVcx95(OPtoZdJuWeRX2aa8MbQu(item)))
                        {
                            continue;
                        }
                        // Strings are compared with ==, which is value equality on the characters.
                        // The chain runs at most one branch per item, and the first matching code
                        // wins.
                        string code = (string)I3kLJjJuuRY8FKnuW6DR(OPtoZdJuWeRX2aa8MbQu(item));
                        if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233126))
                        {
                            // Each match assigns rather than adds. If two items share a code, the
                            // one enumerated last decides the value.
                            amount01 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251998))
                        {
                            amount02 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251950))
                        {
                            amount03 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231992))
                        {
                            amount04 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270692))
                        {
                            amount05 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269658))
                        {
                            amount06 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590))
                        {
                            // A second code also feeds amount06. Whichever matching item comes
                            // last in the enumeration sets the value written for it.
                            amount06 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(301238))
                        {
                            amount07 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238600))
                        {
                            amount09 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664))
                        {
                            amount10 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(301252))
                        {
                            // One item sets both amount11 and amount12 to the same number, so two
                            // of the attributes below carry an identical value.
                            amount11 = oaKBbvJuC2y31tkZKOBq(item);
                            amount12 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180558))
                        {
                            amount13 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232646))
                        {
                            amount14 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254242))
                        {
                            amount15 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270528))
                        {
                            amount16 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(259304))
                        {
                            amount17 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298532))
                        {
                            amount18 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235968))
                        {
                            amount19 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231688))
                        {
                            amount20 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232018))
                        {
                            amount21 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231716))
                        {
                            amount22 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                        else if (code == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231702))
                        {
                            // As with amount06, two codes feed amount22, and the last matching
                            // item wins.
                            amount22 = oaKBbvJuC2y31tkZKOBq(item);
                        }
                    }
                }
            }

            // Attributes are written in this fixed order whatever was found. The first name uses
            // the same lookup key as the amount attribute of the child records built in
            // jKlrY2RPQNl.
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), amount01);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(271120), amount02);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(271238), amount03);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298242), amount04);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298266), amount05);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(271726), amount06);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(271760), amount07);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(271802), amount08);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(271856), amount09);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(271918), amount10);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298306), amount11);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298356), amount12);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298390), amount13);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298420), amount14);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298430), amount15);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298444), amount16);
            // This attribute holds the sum of amount17 and amount18; for example, 1200.5 and 300
            // give 1500.5. The next two calls write each part on its own.
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298464), amount17 + amount18);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268584), amount17);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298510), amount18);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298544), amount19);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298562), amount20);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270624), amount21);
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298582), amount22);
        }

        /// <summary>
        /// Appends one child under parent holding name, amount and note as attributes. The amount
        /// goes through AddNumberAttribute, while name and note go through AddAttribute as strings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void jKlrY2RPQNl(XElement parent, string name, double amount, string note)
        {
            // An exception from any of the four helper calls is replaced by a new Exception with a
            // fixed message. The original exception and its type are not passed on, so callers can
            // only catch the general Exception.
            try
            {
                XElement xElement = AddElement(parent, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268816));
                AddAttribute(xElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), name);
                AddNumberAttribute(xElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), amount);
                AddAttribute(xElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), note);
            }
            catch
            {
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(301272));
            }
        }
    }
}
