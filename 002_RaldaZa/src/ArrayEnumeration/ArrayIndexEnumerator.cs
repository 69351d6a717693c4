/*
 * Walks every index tuple of an array of any rank like an odometer, with dimension 0 changing
 * fastest. Indices starts at all zeros, which is already the first position, so callers read it
 * before each MoveNext until that returns false.
 */
using System;
using System.Runtime.CompilerServices;

namespace ArrayEnumeration
{
internal partial class ArrayIndexEnumerator
{
    public ArrayIndexEnumerator(Array array)
    {
        kcjPDcDuUSGm2n5RKA2j(this);
        this.Indices = new int[ArrayIndexEnumerator.GetRank(array)];
        this.upperBounds = new int[ArrayIndexEnumerator.GetRank(array)];
        for (int i = 0; i < ArrayIndexEnumerator.GetRank(array); i++)
        {
            ((int[])this.upperBounds)[i] = ArrayIndexEnumerator.GetLength(array, i) - 1;
        }
    }

    // 构造函数开头对基类构造的调用，无事可做
    static void kcjPDcDuUSGm2n5RKA2j(object o)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetRank(object array)
    {
        return ((Array)array).Rank;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetLength(object array, int dimension)
    {
        return ((Array)array).GetLength(dimension);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool MoveNext()
    {
        // Finds the lowest dimension not yet at its bound, bumps it and zeroes all lower ones; for
        // a 2x3 array the order is {0,0},{1,0},{0,1},{1,1},{0,2},{1,2}, then false with Indices
        // left at {1,2}.
        for (int dimension = 0; dimension < ((Array)this.Indices).Length; dimension++)
        {
            if (((int[])this.Indices)[dimension] < ((int[])this.upperBounds)[dimension])
            {
                ((int[])this.Indices)[dimension]++;
                for (int lower = 0; lower < dimension; lower++)
                {
                    ((int[])this.Indices)[lower] = 0;
                }
                return true;
            }
        }
        return false;
    }

    public object Indices;

    private object upperBounds;
}
}
