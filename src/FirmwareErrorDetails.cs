/*
 * Carries a firmware error's exception type, message and description as settable strings.
 */
namespace ObmeVia
{
    internal class FirmwareErrorDetails :IFirmwareErrorDetails
    {
        public string ExceptionType { get; set; }
        public string Message { get; set; }
        public string Description { get; set; }        
    }
}
