/*
 * Exposes an asset's metadata and elements as two string-to-string dictionaries.
 */
using System.Collections.Generic;

namespace ObmeVia
{
	public interface INamedAsset
	{
		Dictionary<string, string> AssetMetaData { get; }
		Dictionary<string, string> AssetElement { get; }
	}
}
