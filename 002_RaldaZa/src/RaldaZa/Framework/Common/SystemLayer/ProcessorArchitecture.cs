/*
 * Names the processor architecture; zero is X86, so an unset value reads as X86, not Unknown.
 */
namespace RaldaZa.Framework.Common.SystemLayer
{
    public enum ProcessorArchitecture
    {
        X86 = 0x00000000,
        X64,
        Unknown
    }
}
