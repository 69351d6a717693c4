/*
 * Serializable container for the word entry list plus four running totals: two sums of counts and
 * two tallies of entries whose count is above zero.
 */
using System;
using System.Collections.Generic;

namespace MU6dfHRoYI8yCJy525
{
 [Serializable]
 class TdOQiLAaHUdiuK5EI2
 {
    public int wJAu70VSf5;

    public Int64 C1duIjeJRB;
    public int uTeuXasj1v;
    public Int64 gcOuEupjqk;
    public List<tPiZEqCA66dHNj0yEK.atGF1CrH3RcdcReUI0> iXsuPjRahn;

        public TdOQiLAaHUdiuK5EI2()
        {
            iXsuPjRahn = new List<tPiZEqCA66dHNj0yEK.atGF1CrH3RcdcReUI0>();
        }
    }
}
