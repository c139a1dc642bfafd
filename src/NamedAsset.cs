using System.Collections.Generic;

namespace ObmeVia
{
    /// <summary>
    /// A NamedAsset object, such as a custom sound, containing metadata and assets.
    /// </summary>
    public class NamedAsset : INamedAsset
    {
        /// <summary>
        /// Gets the asset metadata.
        /// </summary>
        /// <value>A dictionary of metadata.</value>
        public Dictionary<string, string> AssetMetaData { get; internal set; }

        /// <summary>
        /// Gets the actual named assets, holding, for example, a Base64 encoded sound.
        /// </summary>
        /// <value>A dictionary of named assets.</value>
        public Dictionary<string, string> AssetElement { get; internal set; }
    }
}
