using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
namespace ObmeVia
{
    /// <summary>
    /// Identifies one stored settings file; Id is what the cloud calls expect, Name is for display.
    /// </summary>
    public interface ICloudFile
    {
        string Name { get;}
        string Id { get; }
    }

    /// <summary>
    /// One setting from a settings file that the device could not apply, with the reason in
    /// FailMessage.
    /// </summary>
    public interface IInvalidSetting
    {
        string Name { get; }
        string Guid { get; }
        string FailMessage { get;}
    }

    /// <summary>
    /// Groups the invalid settings with the device name recorded in the file, which can differ from
    /// the device now connected.
    /// </summary>
    public interface IInvalidSettings
    {
        string DeviceName { get; }
        List<IInvalidSetting> InvalidSetting { get; }
    }
  
    /// <summary>
    /// Settings can be saved or loaded either through a local path or a cloud account; every cloud
    /// call takes the user name, and files are then addressed by fileId, not by name.
    /// </summary>
    public interface ILoadSaveSettings
    {
        //----------------------------------------------------------------------------
        /// <summary>
        /// Saves all settings that are enabled and by the current device supported which can be used
        /// later to setup other devices settings identical to current one
        /// </summary>
        /// <param name="filePath">Path to the file in which the settings will be written</param>
        /// <returns>Device status</returns>
        //----------------------------------------------------------------------------
        DeviceStatus SaveSettingsToFile(string filePath);

        //----------------------------------------------------------------------------
        /// <summary>
        /// Saves all settings that are enabled and by the current device supported which can be used
        /// later to setup other devices settings identical to current one
        /// </summary>
        ///  <param name="userName">Username to access cloud storage</param>
        /// <param name="fileName">Name of the file that will be saved</param>
        /// <returns>Device status</returns>
        //----------------------------------------------------------------------------
        DeviceStatus SaveSettingsToCloud(string userName, string fileName);

        //----------------------------------------------------------------------------
        /// <summary>
        /// Load settings from local existing file
        /// </summary>
        /// <param name="filePath">Path to the file in which the settings were stored</param>
        /// <param name="mode">How to load the settings from the file</param>
        /// <returns>List of settings</returns>
        //----------------------------------------------------------------------------
        List<ISetting> LoadSettingsFromFile(string filePath, SettingsLoadMode mode);

        //----------------------------------------------------------------------------
        /// <summary>
        /// Load settings from cloud file.
        /// Physically it downloads a file from remote server and loads it to device.
        /// </summary>
        /// <param name="userName">Username to access cloud storage</param>
        /// <param name="fileId">The file which holds the settings</param>
        /// <param name="mode">How to load the settings from the file</param>
        /// <returns>List of settings</returns>
        //----------------------------------------------------------------------------
        List<ISetting> LoadSettingsFromCloud(string userName, string fileId, SettingsLoadMode mode);

        //----------------------------------------------------------------------------
        /// <summary>
        /// Return list of all files
        /// </summary>
        /// <param name="userName">Username to access cloud storage</param>
        /// <returns>List of ICloudFile</returns>
        //----------------------------------------------------------------------------
        List<ICloudFile> GetListOfCloudFiles(string userName);

        //----------------------------------------------------------------------------
        /// <summary>
        /// Updat ethe file which is available in the cloud.
        /// </summary>
        /// <param name="userName">Username to access cloud storage</param>
        /// <param name="fileId">File id</param>
        /// <param name="fileName">File name</param>
        /// <returns>Device status</returns>

        //----------------------------------------------------------------------------
        DeviceStatus UpdateExistingFileInCloud(string userName, string fileId, string fileName);

        //----------------------------------------------------------------------------
        /// <summary>
        /// Delete the cloud file
        /// </summary>
        /// <param name="userName">Username to access cloud storage</param>
        /// <param name="fileId">File id</param>
        /// <returns>Device status</returns>

        //----------------------------------------------------------------------------
        DeviceStatus DeleteCloudFile(string userName, string fileId);

        //----------------------------------------------------------------------------
        /// <summary>
        /// Gets the list ffailed settings.
        /// </summary>
        /// <returns>List of failed setting</returns>
        //----------------------------------------------------------------------------
        List<IFailedSetting> GetFailedSettings();

        //----------------------------------------------------------------------------
        /// <summary>
        /// Return object of invalid settings
        /// </summary>
        /// <returns>List of invalid setting</returns>
        //----------------------------------------------------------------------------
        IInvalidSettings GetInValidSettings();
    }

    //----------------------------------------------------------------------------
    /// <summary>
    /// Defines how the settings will be loaded from the settings file
    /// </summary>
    //----------------------------------------------------------------------------
    public enum SettingsLoadMode
    {
        /// <summary>
        /// Explicit values are not assigned, so Xpress is 0, Default 1 and None 2; reordering the
        /// members changes any stored or marshalled value.
        /// </summary>
        Xpress,  /// <summary>Set only settings that should be taken over
                 /// (with true flag set in the JSON file)</summary>
        Default, /// <summary>Set all settings taken over, even if this
                 /// had been disabled in the settings file</summary>
        None     /// <summary>No load from json file will take place</summary>
    }

}
