/*
 * Wraps any object as an expression: evaluation unwraps IValueObject instances through GetValue
 * and otherwise returns the object itself, and enumeration goes through to the wrapped object.
 */
using System.Collections;

namespace CalcEngine
{
    ///
    /// XObjectExpression 
    class XObjectExpression : Expression, IEnumerable
    {
        // ** object model
        object _value;

        // ** ctor
        internal XObjectExpression(object value)
        {
            _value = value;
        }
        // evaluate expression
        public override object Evaluate()
        {
            // GetValue is called on each evaluation rather than once at construction, so later
            // changes to the underlying value show up.
            if (_value is IValueObject)
            {
                return (_value as IValueObject).GetValue();
            }
            else
            {
                return _value;
            }
        }

        public IEnumerator GetEnumerator()
        {
            // A value that is not enumerable gives a null enumerator, not an empty one.
            if (_value is IEnumerable)
            {
                return (_value as IEnumerable).GetEnumerator();
            }
            else
                return null;
        }
    }
}
