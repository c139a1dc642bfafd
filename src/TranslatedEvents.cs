/*
 * Holds one static flag, shared process-wide by all code that reads it.
 */
namespace ObmeVia
{
    internal class TranslatedEvents
    {
        internal static bool IsTranslatedStatus { get; set; }
    }
}
