/*
 * Exposes only a read-only name string for a setting.
 */
namespace ObmeVia
{
	public interface IFailedSetting
	{
		string Name { get; }
	}
}
