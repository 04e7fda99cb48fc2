// Stand-in for the maker's RENRANIX.Translation library: its native value converters.
namespace RENRANIX.Translation
{
    /// <summary>
    /// Converters between native and managed values, imported with <c>using static</c>; the
    /// dialog code calls none of them.
    /// </summary>
    public static class NativeConverterHelpers
    {
    }
}
