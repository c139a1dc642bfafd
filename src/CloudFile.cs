/*
 * Mutable ICloudFile implementation holding a cloud file's name and id.
 */
namespace ObmeVia
{
    class CloudFile : ICloudFile
    {
        public string Name { get; set; }
        public string Id { get; set; }       
    }
}
