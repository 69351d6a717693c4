/*
 * Holds a named callback with a minimum and maximum parameter count. The shorter constructors
 * chain into the four-argument one, so every instance gets all four properties set in one place.
 */
using RaldaZa.Framework.Common.Parsers;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Common.Parsers
{
    public sealed class MQFunction
    {
         /// <summary>
         /// Passes -1 as the single count, which the next constructor copies into both bounds.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public MQFunction(string name, MQFunctionHandler callback)
: this(name, callback, -1)
{
}
/// <summary>
/// A fixed count: the minimum and maximum are set to the same value.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public MQFunction(string name, MQFunctionHandler callback, int parameters)
: this(name, callback, parameters, parameters)
{
}
[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public MQFunction(string name, MQFunctionHandler callback, int minimumParams, int maximumParams)
{
         Callback = callback;
         MaximumParams = maximumParams;
         MinimumParams = minimumParams;
         Name = name;
}
 public MQFunctionHandler Callback { get; set; }
 public int MaximumParams { get; set; }
 public int MinimumParams { get; set; }
 /// <summary>
 /// Name has a private setter, so outside code can only set it through a constructor.
 /// </summary>
 public string Name { get; private set; }
}
}
