/*
 * Describes a firmware release; every property is settable, and only Version is not a string.
 */
using System;

namespace ObmeVia
{
	public interface IFirmware
	{
		Version Version { get; set; }
		string ReleaseNotes { get; set; }
		string ReleaseDate { get; set; }
		string Stage { get; set; }
		string Size { get; set; }
	}
}
