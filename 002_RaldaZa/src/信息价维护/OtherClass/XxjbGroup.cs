/*
 * Serializable container that pairs a list of XXJB records with a decimal weight.
 */
using RaldaZa.QD2013.Data.Entity;
using System;
using System.Collections.Generic;

namespace 信息价维护.OtherClass
{
    [Serializable]
    public class XxjbGroup
    {
        public List<XXJB> XxjbList { get; set; }
        public decimal XxjbWeight { get; set; }
    }
}
