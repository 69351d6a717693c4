/*
 * Pairs one group key with the list of items in that group, exposing both through getter-only
 * properties.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GroupingModel
{
internal class GroupedRows : IKeyedSequence
{
    public GroupKeyValue Key
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return (GroupKeyValue)this.key;
        }
    }

    public IEnumerable<GroupedItem> Items
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // The list itself is returned, not a copy.
            return this.items;
        }
    }

    private object key;

    private List<GroupedItem> items;
}
}
