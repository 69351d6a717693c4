/*
 * Holds a display Text and an arbitrary Value for a list entry. ToString returns Text, so controls
 * that show items through ToString display the caption while code reads Value. Both start null, so
 * ToString gives null until Text is set.
 */
using System.Runtime.CompilerServices;

#nullable disable
namespace RaldaZa.QD2013.Data.Common.Utils;

public class ComboBoxItem
{
    private string Text_;

    private object Value_;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ComboBoxItem()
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
