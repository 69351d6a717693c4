/*
 * Gives a method that takes any value and does nothing.
 */
namespace Helpers
{
    static class NoOpHelper
    {
        internal static void Ignore(object value)
        {
        }
    }
}
