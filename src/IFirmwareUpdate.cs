/*
 * Declares firmware handling a device inherits: query releases with an authorization key, download
 * one by version, find its file path by version, then apply it with UpdateDevice, which takes a
 * path, or stop it with CancelUpdate.
 */
using System.Collections.Generic;

namespace ObmeVia
{
  public interface IFirmwareUpdate
  {
    bool IsFirmwareAvailableForUpdate( string authorizationKey );

    IFirmware GetLatestFirmware( string authorizationKey );

    List<IFirmware> GetAllFirmwares( string authorizationKey );

    string GetFirmwareFilePath(string version);

    DeviceStatus DownloadFirmware( string version, string authorizationKey );

    /// <summary>
    /// Takes a file path, so a caller can pass the result of GetFirmwareFilePath.
    /// </summary>
    DeviceStatus UpdateDevice( string filePath );

    DeviceStatus CancelUpdate();

    /// <summary>
    /// 	This method is deprecated
    /// </summary>
    [System.Obsolete("This method is deprecated", true)]
    IFirmwareErrorDetails GetFirmwareErrorDetails();

    DeviceStatus DownloadFirmwareUpdater(string authorizationId);

    bool IsFirmwareLockEnabled { get; }
  }
}
