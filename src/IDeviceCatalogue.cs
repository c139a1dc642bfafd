using System;

namespace ObmeVia
{
	public interface IDeviceCatalogue
	{
		/// <summary>
		/// Specify a ZIPped folder with Device Info to be preloaded at first use of the Device Catalogue
		/// </summary>
		string PreloadZipFile { get; set; }

		/// <summary>
		/// Default: 5 seconds. When a device connects, the SDK will wait <see cref="DelayInSecondsBeforeStartingRefresh"/> before refreshing Device Data.
		/// </summary>
		uint DelayInSecondsBeforeStartingRefresh { get; set; }

		/// <summary>
		/// Default: true. When a device connects, the SDK will attempt to refresh Device Data.
		/// </summary>
		bool RefreshAtConnect { get; set; }

		/// <summary>
		/// Default: true. When the application starts, the SDK will attempt to refresh Device Data for any connected devices.
		/// </summary>
		bool RefreshAtStartup { get; set; }

		/// <summary>
		/// Default: 0x00 (Only refresh for Fenlario devices). When <see cref="RefreshScope"/> is set to 0x01, the SDK will notify About device data updates for all devices available.
		/// </summary>
		int RefreshScope { get; set; }

		/// <summary>
		/// Default: false. When enabled and a device is connected the SDK will attempt to download device data for unknown unit IDs in the background (when connected to the internet).
		/// </summary>
		bool FetchDataForUnknownDevicesInTheBackground { get; set; }

		event EventHandler<DeviceDataUpdatedEventArgs> OnDeviceDataUpdated;
	}
}
