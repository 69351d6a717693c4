/*
 * Orders catalog children and item lists by their codes. SortXmItems gathers the items of every
 * nested catalog into one new list, adds a memento per item to the caller's list, and returns the
 * items ordered by BH as strings. SortCatalogs passes the catalog's child list to
 * QsortThreeInsertGather, a recursive quicksort that switches to InsertSort below ten entries and
 * takes its pivot from PartitionMedianOfThree at the low index. While partitioning it parks
 * entries that == the pivot at the range ends, then gathers them beside it. The sorting helpers
 * rearrange an inclusive [low, high] range in place through Swap or direct index writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.工程量.Actions四级
{
    public static class MyExtensions
    {
        /// <summary>
        /// 清单项目排序
        /// </summary>
        /// <param name="catalog"></param>
        /// <param name="low"></param>
        /// <param name="high"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<XmItem> SortXmItems(this GcCatalog catalog, int low, int high, List<IMemento> memList)
        {
            // The new flat list; each catalog's own XmItems list is read but not reordered here.
            List<XmItem> list = new List<XmItem>();

            // 提取当前分类下所有子分类项目
            catalog.ForEachCatalogs<GcCatalog>(cata =>
            {
                // A catalog with a null or empty XmItems list adds nothing. Any other catalog
                // appends its items in their existing order and adds one ChangedPostion memento
                // per item to memList before any sorting, so memList gains exactly as many entries
                // as the list.
                if (cata.XmItems == null || cata.XmItems.Count <= 0) { }
                else { list.AddRange(cata.XmItems); cata.XmItems.ForEach(p => { memList.Add(p.GenerateMemento(MementoKind.ChangedPostion)); }); }
            }, true, true);

            if (list.Count > 0)
            {
                // BH is cast to string, so the order is textual: "10" sorts before "9", unlike the
                // Int64 comparison in the XmItem quicksort. OrderBy is stable, so items with equal
                // BH keep their collected order.
                return list.OrderBy(p => (string)p.BH).ToList();
            }
            return list;
        }

        /// <summary>
        /// 清单分类排序
        /// </summary>
        /// <param name="array">数组名</param>
        /// <param name="low">路膊（代表数组开始下标）</param>
        /// <param name="high">腿（代表数组结束下标）</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SortCatalogs(this GcCatalog catalog, int low, int high)
        {
            // Sorts the child list in place over the inclusive range [low, high], for example 0
            // and Count - 1 for the whole list.
            QsortThreeInsertGather(catalog.GetCatalogs(), low, high);
        }

        /// <summary>
        /// 清单分类排序
        /// </summary>
        /// <param name="array">数组名</param>
        /// <param name="low">路膊（代表数组开始下标）</param>
        /// <param name="high">腿（代表数组结束下标）</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void QsortThreeInsertGather(IGcCatalogList catalogs, int low, int high)
        {
            // A range of fewer than ten entries goes to insertion sort; low 0, high 8 is nine
            // entries. This also ends the recursion, including empty ranges where high < low.
            if (high - low + 1 < 10)
            {
                InsertSort(catalogs, low, high);
                return;
            }

            // 三数抽样获取低中高分类
            PartitionMedianOfThree(catalogs, low, high);

            // masterLow and masterHigh are the hole cursors. left and right are where the next
            // entry that == master is parked at each end, and leftCnt and rightCnt count those
            // entries.
            int masterLow = low;
            int masterHigh = high;
            int left = low;
            int right = high;
            int leftCnt = 0;
            int rightCnt = 0;
            // After PartitionMedianOfThree the median of the three samples is at low. It is copied
            // out, so low becomes the first hole to fill.
            GcCatalog master = (GcCatalog)catalogs[masterLow];//keyi是中间值

            // Each pass moves the first entry from the right with a smaller code into the left
            // hole, then the first entry from the left with a larger code into the right hole,
            // until the cursors meet.
            while (masterLow < masterHigh)//只要i<j就需要交换
            {

                //从右边开始运行找出第一个不相等元素index
                while (masterLow < masterHigh && ((GcCatalog)catalogs[masterHigh]).Code.ToInt() >= ((GcCatalog)master).Code.ToInt())
                {
                    // An entry that == master is swapped to the right end as the cursor passes it.
                    if (catalogs[masterHigh] == master)
                    {
                        Swap(catalogs, masterHigh, right); right--; rightCnt++;
                    }
                    masterHigh--;
                }
                catalogs[masterLow] = catalogs[masterHigh];
                while (masterLow < masterHigh)//(j>i)&&(v[i].a<=v[low].a))
                {
                    // 从左边开始运行找出第一个不相等元素index
                    if (((GcCatalog)catalogs[masterLow]).Code.ToInt() <= ((GcCatalog)master).Code.ToInt())
                    {
                        if (catalogs[masterLow] == master)  // 扫描过程中，将相等元素置于左侧
                        {
                            Swap(catalogs, masterLow, left); left++; leftCnt++;
                        }
                        masterLow = masterLow + 1;
                    }
                    else break;
                }
                catalogs[masterHigh] = catalogs[masterLow];
            }
            // The cursors have met, so master fills the last hole. Codes to its left are not above
            // master's, and codes to its right are not below it.
            catalogs[masterLow] = master;
            // Entries parked at the left end are swapped into the slots just left of master. The
            // loop stops early if a slot already holds master.
            int leftIndex = masterLow - 1;
            // 将相等分类物理交换至golbal+index+1的位置

            for (int iSwap = low; iSwap < left; iSwap++, leftIndex--)
            {
                if (catalogs[leftIndex] == master) break;
                Swap(catalogs, leftIndex, iSwap);
            }
            // Right-end entries are placed just right of master in the same way.
            int rightIndex = masterHigh + 1;
            // 将相等分类物理交换至右侧
            for (int iSwap = high; iSwap > right; iSwap--, rightIndex++)
            {
                if (catalogs[rightIndex] == master) break;
                Swap(catalogs, rightIndex, iSwap);
            }
            // The recursion skips master and the gathered entries on each side.
            QsortThreeInsertGather(catalogs, low, masterLow - leftCnt - 1);  // 递归计算下分类
            QsortThreeInsertGather(catalogs, masterLow + rightCnt + 1, high);
        }

        /// <summary>
        /// Same algorithm as the catalog overload, applied to a List&lt;XmItem&gt; and comparing
        /// BH.ToInt64(); a and b are inclusive bounds.
        /// </summary>
        private static void QsortThreeInsertGather(List<XmItem> xmItems, int a, int b)
        {
            if (b - a + 1 < 10)
            {
                InsertSort(xmItems, a, b);
                return;
            }

            // 三数抽样获取低中高分类
            PartitionMedianOfThree(xmItems, a, b);

            int i = a;
            int j = b;
            int left = a;
            int right = b;
            int leftCnt = 0;
            int rightCnt = 0;
            // i and j are the hole cursors; left and right are the parking slots for entries that
            // == master.
            XmItem master = xmItems[i];

            while (i < j)
            {
                while (i < j && xmItems[j].BH.ToInt64() >= master.BH.ToInt64())
                {
                    if (xmItems[j] == master)
                    {
                        Swap(xmItems, j, right); right--; rightCnt++;
                    }
                    j--;
                }
                xmItems[i] = xmItems[j];
                while (i < j)//(j>i)&&(v[i].a<=v[low].a))
                {
                    if (xmItems[i].BH.ToInt64() <= master.BH.ToInt64())
                    {
                        if (xmItems[i] == master)  // 扫描过程中，将相等元素置于左侧
                        {
                            Swap(xmItems, i, left); left++; leftCnt++;
                        }
                        i = i + 1;
                    }
                    else break;
                }
                xmItems[j] = xmItems[i];
            }

            xmItems[i] = master;
            int leftIndex = i - 1;
            // 将相等分类物理交换至golbal+index+1的位置

            for (int iSwap = a; iSwap < left; iSwap++, leftIndex--)
            {
                if (xmItems[leftIndex] == master) break;
                Swap(xmItems, leftIndex, iSwap);
            }
            int rightIndex = j + 1;
            // 将相等分类物理交换至右侧
            for (int iSwap = b; iSwap > right; iSwap--, rightIndex++)
            {
                if (xmItems[rightIndex] == master) break;
                Swap(xmItems, rightIndex, iSwap);
            }
            // The recursion skips the pivot slot and the gathered entries.
            QsortThreeInsertGather(xmItems, a, i - leftCnt - 1);  // 递归计算下分类
            QsortThreeInsertGather(xmItems, i + rightCnt + 1, b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int Partition(Int32[] arr, int low, int high)
        {
            // A single-pivot partition of an int array over [low, high] that takes arr[low] as
            // pivot and moves values into holes instead of swapping them.
            int i, j, key;//i是数组下标，j是数组下标，keyi是枢轴
            i = low;
            j = high;//将数组第一个元素作为关键数据
            key = arr[low];

            while (i < j)//只要i<j就需要交换
            {

                //从右边开始运行找出第一个小于枢轴的（从j开始向左找）
                while (i < j && arr[j] >= key)//如果num[j]大于枢轴则j向前移
                {
                    j--;
                    //while结束后，j就是第一个小于枢轴的元素的下标
                }
                arr[i] = arr[j];
                while (i < j)//(j>i)&&(v[i].a<=v[low].a))
                {
                    if (arr[i] <= key) i = i + 1;
                    else break;
                }
                arr[j] = arr[i];
            }

            // Trace for [3, 1, 4, 2], low 0, high 3, key 3: 2 fills index 0, then 4 moves to index
            // 3, and the cursors meet at 2. The result is [2, 1, 3, 4], and 2 is returned.
            arr[i] = key;
            return i;    //循环结束后i与j相等，将枢轴下标返回
        }

        public static void PartitionRandom(IGcCatalogList catalogs, int low, int high)
        {
            Random rnd = new Random();
            // The index falls in [low, high - 1]. With low 2 and high 6, Next() % 4 is 0 to 3, so
            // the index is 2 to 5. A new Random is created on every call.
            int pivotIndex = rnd.Next() % (high - low) + low;
            // No partitioning happens here; the caller then uses low as the pivot.
            Swap(catalogs, pivotIndex, low); // 把左端的数组值和随机值交换，就回到了普通的快排
        }

        /// <summary>
        /// 数据抽样，获取中位数。将src[low,mid,high]进行比较，将src[low]取中数返回。当然src[low]与src[high]互换。
        /// </summary>
        /// <param name="catalogs"></param>
        /// <param name="low"></param>
        /// <param name="high"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PartitionMedianOfThree(IGcCatalogList catalogs, int low, int high)
        {
            int mid;
            // The midpoint is written as low + (high - low) / 2 so the sum cannot overflow int.
            mid = low + (high - low) / 2;

            // After the first two comparisons the largest code is at high. The third puts the
            // smaller of low and mid at mid, which leaves the median at low, where the quicksort
            // reads its pivot. For example, codes low 5, mid 1, high 3 become low 3, mid 1, high
            // 5.
            if (((GcCatalog)catalogs[mid]).Code.ToInt() > ((GcCatalog)catalogs[high]).Code.ToInt()) Swap(catalogs, mid, high);  // 保证左端较大，这样那较大值便被交换到了右端
            if (((GcCatalog)catalogs[low]).Code.ToInt() > ((GcCatalog)catalogs[high]).Code.ToInt()) Swap(catalogs, low, high);  // 保证左端较大，这样那较大值便被交换到了右端
            if (((GcCatalog)catalogs[mid]).Code.ToInt() > ((GcCatalog)catalogs[low]).Code.ToInt()) Swap(catalogs, mid, low);  // 保证左端较大，这样那较大值便被交换到了右端
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PartitionMedianOfThree(List<XmItem> xmItems, int low, int high)
        {
            int mid;
            mid = low + (high - low) / 2;

            // Same ordering by BH.ToInt64(): largest at high, smallest at mid, median at low.
            if (xmItems[mid].BH.ToInt64() > xmItems[high].BH.ToInt64()) Swap(xmItems, mid, high);  // 保证左端较大，这样那较大值便被交换到了右端
            if (xmItems[low].BH.ToInt64() > xmItems[high].BH.ToInt64()) Swap(xmItems, low, high);  // 保证左端较大，这样那较大值便被交换到了右端
            if (xmItems[mid].BH.ToInt64() > xmItems[low].BH.ToInt64()) Swap(xmItems, mid, low);  // 保证左端较大，这样那较大值便被交换到了右端
        }

        /// <summary>
        /// 插入排序的实现
        /// </summary>
        /// <param name="a"></param>
        /// <param name="low"></param>
        /// <param name="high"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InsertSort(IGcCatalogList catalogs, int low, int high)
        {
            int i, j;
            // The prefix [low, i - 1] is already sorted. An element is handled only when it is
            // smaller than its predecessor.
            for (i = low + 1; i <= high; i++)
            {
                if (((GcCatalog)catalogs[i]).Code.ToInt() < ((GcCatalog)catalogs[i - 1]).Code.ToInt())
                {
                    for (j = low; j < i; j++)
                    {
                        // Each swap puts the smaller value at j and the larger one at i, so the
                        // rest of the prefix shifts right one step at a time. For example, [1, 3,
                        // 5, 2] at i 3 becomes [1, 2, 5, 3] and then [1, 2, 3, 5].
                        if (((GcCatalog)catalogs[j]).Code.ToInt() > ((GcCatalog)catalogs[i]).Code.ToInt()) Swap(catalogs, i, j);
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InsertSort(List<XmItem> xmItems, int low, int high)//直接插入排序，从小到大
        {
            for (int i = low + 1; i <= high; i++)
            {
                // The XmItem version does the same rotation insertion, comparing BH.ToInt64().
                if (xmItems[i].BH.ToInt64() < xmItems[i - 1].BH.ToInt64())
                {
                    for (int j = low; j < i; j++)
                    {
                        if (xmItems[j].BH.ToInt64() > xmItems[i].BH.ToInt64()) Swap(xmItems, i, j);
                    }
                }
            }
        }

        /// <summary>
        /// 物理交换catalogs中index1，index2对应清单分类的位置
        /// </summary>
        /// <param name="catalogs"></param>
        /// <param name="index1"></param>
        /// <param name="index2"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Swap(IGcCatalogList catalogs, int index1, int index2)
        {
            // The value at index1 is cast to GcCatalog before it is written to index2, so an entry
            // of another type fails the cast.
            GcCatalog temp = (GcCatalog)catalogs[index1];
            catalogs[index1] = catalogs[index2];
            catalogs[index2] = temp;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Swap(List<XmItem> xmItems, int index1, int index2)
        {
            var temp = xmItems[index1];
            xmItems[index1] = xmItems[index2];
            xmItems[index2] = temp;
        }
    }
}
