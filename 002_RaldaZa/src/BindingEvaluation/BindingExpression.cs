/*
 * Evaluates a binding path against the engine's DataContext by reflection, one segment at a time.
 * Each segment caches the PropertyInfo found for its name and, when it carries argument
 * expressions, an indexer. The cache lives on the shared segment objects, so later evaluations
 * reuse it. A null data context, or a null value met before any segment, yields null. Indexer
 * arguments are evaluated by the engine's expressions and converted with the stored culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using CalcEngine;

namespace BindingEvaluation
{
internal class BindingExpression : Expression
{
    internal BindingExpression(CalcEngine.CalcEngine engine, List<BindingPathSegment> segments, CultureInfo culture)
    {
        this.engine = engine;
        this.segments = segments;
        this.culture = culture;
    }

    public override object Evaluate()
    {
        return this.ResolvePath(BindingExpression.GetDataContext(this.engine));
    }

    internal static object GetDataContext(object engine)
    {
        return ((CalcEngine.CalcEngine)engine).DataContext;
    }

    private object ResolvePath(object value)
    {
        if (value == null)
        {
            return value;
        }
        using (var enumerator = this.segments.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                BindingPathSegment segment = enumerator.Current;
                // A null midway, such as a null Address before reading City, ends the walk with
                // null instead of throwing; a null produced by the last segment is returned as is.
                if (value == null)
                {
                    return null;
                }
                if (GetProperty(segment) == null)
                {
                    // Lookup ignores case and takes public instance or static properties, so a
                    // segment named "name" matches a Name property.
                    SetProperty(segment, value.GetType().GetProperty(GetName(segment), BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static));
                }
                try
                {
                    value = GetValue(GetProperty(segment), value, null);
                }
                catch
                {
                    // Reaching here means the cached property did not fit this object, for example
                    // when the same path meets a different runtime type; both caches are rebuilt
                    // from the current type and the read is retried once, so a second failure
                    // propagates.
                    SetProperty(segment, value.GetType().GetProperty(GetName(segment), BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static));
                    SetIndexer(segment, null);
                    value = GetValue(GetProperty(segment), value, null);
                }

                // Only segments whose Q3QKxqJdpP list holds expressions apply an indexer, and it
                // runs on the value the property read just produced.
                if (segment.Q3QKxqJdpP() != null && GetCount(segment.Q3QKxqJdpP()) > 0)
                {
                    if (GetIndexer(segment) == null)
                    {
                        SetIndexer(segment, value.GetType().GetProperty(gU4Qx5Hoy5JgTnZXi0W.xjGqQEH0gygpZE8jTT5.ITCHJJwdS7B(13234), BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static));
                    }
                    ParameterInfo[] parameters = GetIndexParameters(GetIndexer(segment)) as ParameterInfo[];
                    List<object> arguments = new List<object>();
                    // One argument is taken per indexer parameter, in order; for example, an
                    // argument that evaluates to the double 2.0 for an int parameter becomes 2 via
                    // Convert.ChangeType.
                    for (int index = 0; index < parameters.Length; index++)
                    {
                        object argument = EvaluateArgument(segment.Q3QKxqJdpP()[index]);
                        argument = ChangeType(argument, GetParameterType(parameters[index]), this.culture);
                        arguments.Add(argument);
                    }
                    value = GetValue(GetIndexer(segment), value, ToArray(arguments));
                }
            }
        }
        return value;
    }

    internal static object GetProperty(object segment)
    {
        return ((BindingPathSegment)segment).JKjBjEVccj();
    }

    internal static string GetName(object segment)
    {
        return (string)((BindingPathSegment)segment).Name;
    }

    internal static void SetProperty(object segment, object property)
    {
        ((BindingPathSegment)segment).fZPBsJEBMM((PropertyInfo)property);
    }

    internal static object GetValue(object property, object target, object index)
    {
        return ((PropertyInfo)property).GetValue(target, (object[])index);
    }

    internal static void SetIndexer(object segment, object property)
    {
        ((BindingPathSegment)segment).tpjKHmI3WV((PropertyInfo)property);
    }

    internal static int GetCount(object expressions)
    {
        return ((List<Expression>)expressions).Count;
    }

    internal static object GetIndexer(object segment)
    {
        return ((BindingPathSegment)segment).o5DKOxXZsi();
    }

    internal static object GetIndexParameters(object property)
    {
        return ((PropertyInfo)property).GetIndexParameters();
    }

    internal static object EvaluateArgument(object expression)
    {
        return ((Expression)expression).Evaluate();
    }

    internal static Type GetParameterType(object parameter)
    {
        return ((ParameterInfo)parameter).ParameterType;
    }

    internal static object ChangeType(object value, Type type, object provider)
    {
        return Convert.ChangeType(value, type, (IFormatProvider)provider);
    }

    internal static object ToArray(object list)
    {
        return ((List<object>)list).ToArray();
    }

    private object engine;

    private object culture;

    private List<BindingPathSegment> segments;
}
}
