/*
 * Pairs a caption in Text with any payload in Value for a control entry. ToString returns Text, so
 * anything that renders the item through ToString shows the caption. Both properties start null,
 * so ToString also returns null until Text is assigned.
 */
using System.Runtime.CompilerServices;

#nullable disable
namespace RaldaZa.QD2013.Data.Common.Utils;

public class ControlItem
{
    private string Text_;

    private object Value_;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ControlItem()
    {
        Value = null;
        Text = null;
    }

    public string Text
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return Text_; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { Text_ = value; }
    }

    public object Value
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return Value_; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { Value_ = value; }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string ToString()
    {
        return Text;
    }
}
