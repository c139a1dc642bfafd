using System;

namespace ObmeVia
{
    /// <summary>
    /// Catalogue refresh settings and the event raised when device data changes.
    /// </summary>
    public class DeviceCatalogue : IDeviceCatalogue
    {
        /// <summary>
        /// Kept in a field so the delegate is not garbage collected while native code may still
        /// call it.
        /// </summary>
        internal DeviceDataUpdatedFunc DeviceDataUpdatedDelegate;

        public string PreloadZipFile { get; set; }
        public uint DelayInSecondsBeforeStartingRefresh { get; set; }
        public bool RefreshAtConnect { get; set; }
        public bool RefreshAtStartup { get; set; }
        public int RefreshScope { get; set; }
        public bool FetchDataForUnknownDevicesInTheBackground { get; set; }
        public event EventHandler<DeviceDataUpdatedEventArgs> OnDeviceDataUpdated;

        public DeviceCatalogue()
        {
            // Binds the callback once in the constructor, so the same delegate instance is always
            // handed out.
            DeviceDataUpdatedDelegate = DeviceDataUpdatedEvent;
        }

        private void DeviceDataUpdatedEvent(UInt16 deviceId)
        {
            // BeginInvoke raises each handler on a thread-pool thread, so handlers run
            // asynchronously, off the native callback. It is not supported on .NET Core.
            Helpers.BeginInvokeEach(OnDeviceDataUpdated, this, new DeviceDataUpdatedEventArgs { DeviceId = deviceId });
        }
    }
}
