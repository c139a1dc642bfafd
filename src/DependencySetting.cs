/*
 * Internal pair of a Guid string and an enable flag that implements IDependencySetting.
 */
namespace ObmeVia
{
    internal class DependencySetting : IDependencySetting
    {
        public string Guid { get; set; }
        public bool EnableFlag { get; set; }
    }
}
