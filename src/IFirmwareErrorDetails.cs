/*
 * Three read-only strings for a firmware error: type, message, description.
 */
namespace ObmeVia
{
	public interface IFirmwareErrorDetails
	{
		string ExceptionType { get; }
		string Message { get; }
		string Description { get; }
	}
}
