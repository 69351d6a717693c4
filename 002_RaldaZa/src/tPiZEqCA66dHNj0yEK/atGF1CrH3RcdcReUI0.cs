/*
 * Serializable entry pairing a word key with two independently incremented counts.
 */
using System;

namespace tPiZEqCA66dHNj0yEK
{
   [Serializable]
   class atGF1CrH3RcdcReUI0
   {
       public object tk6uOSHpHg;
       public Int64 NwMu2eDWV1;
       public Int64 LrVuvlE3wD;
   }
}
