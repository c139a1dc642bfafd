namespace ObmeVia
{
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;

    internal class IntegrationService : IIntegrationService
    {
        public event EventHandler FocusChanged;
        private Guid myId;
        private bool connected;
        private bool hasAudioInputDeviceNameBeenSet;
        private bool hasAudioOutputDeviceNameBeenSet;
        private bool hasCallControlDeviceNameBeenSet;

        internal IntegrationService()
        {
            myId = Guid.Empty;
        }

        /// <summary>
        /// Sync the state of the client (UC integration/phone system) with the Fenlario Ranger config utility.
        /// </summary>
        public ClientStateId ClientState
        {
            set
            {
                try
                {
                    Helpers.NativeProvider.SetSoftphoneReady(value == ClientStateId.ReadyForTelephony);
                }
                catch (Exception e)
                {
#if DEBUG
                    Debug.WriteLine("Exception: {0}", e.Message);
#endif
                }
            }
        }

        /// <summary>
        /// Change the connection of Fenlario meeting speaker to the indicated USB audio device.
        /// </summary>
        public string AudioInputDeviceName
        {
            set
            {
                Helpers.CheckDeviceStatusForExceptions(DeviceStatus.NotSupported);
                if (connected)
                {//client has to be connected before setting device name.
                    try
                    {
                        //One-time communication, subsequent communication is done via setting softphone state to ready/not-ready.
                        if (!hasAudioInputDeviceNameBeenSet)
                        {
                            hasAudioInputDeviceNameBeenSet = true;
                        }
                    }
                    catch (Exception e)
                    {
#if DEBUG
                    Debug.WriteLine("Exception: {0}", e.Message);
#endif
                    }
                }
            }
        }

        /// <summary>
        /// Sync the used audio output device name with the Fenlario device.
        /// </summary>
        public string AudioOutputDeviceName
        {
            set
            {
                Helpers.CheckDeviceStatusForExceptions(DeviceStatus.NotSupported);
                if (connected)
                {//client has to be connected before setting device name.
                    try
                    {
                        //One-time communication, subsequent communication is done via setting softphone state
                        //to ready/not-ready.
                        if (!hasAudioOutputDeviceNameBeenSet)
                        {
                            hasAudioOutputDeviceNameBeenSet = true;
                        }
                    }
                    catch (Exception e)
                    {
#if DEBUG
                    Debug.WriteLine("Exception: {0}", e.Message);
#endif
                    }
                }
            }
        }

        /// <summary>
        /// Change the call control device. Set the currently used call control device to either softphone via USB or 
        /// for mobile phone via the headset.
        /// </summary>
        public string CallControlDeviceName
        {
            set
            {
                Helpers.CheckDeviceStatusForExceptions(DeviceStatus.NotSupported);
                if (connected)
                {//client has to be connected before setting device name.
                    try
                    {
                        //One-time communication, subsequent communication is done via setting softphone state to ready/not-ready.
                        if (!hasCallControlDeviceNameBeenSet)
                        {
                            hasCallControlDeviceNameBeenSet = true;
                        }
                    }
                    catch (Exception e)
                    {
#if DEBUG
                    Debug.WriteLine("Exception: {0}", e.Message);
#endif
                    }
                }
            }
        }
        
        /// <summary>
        /// Sync the focus state with the Fenlario device.
        /// Setting focus state tells the headset that the device is in focus - i.e. that a window of the UC integration
        /// is currently visible or the UC integration was recently utilized.
        /// </summary>
        public bool IsInFocus
        {
            get
            {
                return Helpers.NativeProvider.IsSoftphoneInFocus();
            }
        }

        /// <summary>
        /// Fenlario Application integration (FenlarioApp)
        /// </summary>
        /// <param name="id">Client ID</param>
        /// <param name="clientName">Client display name</param>
        /// <param name="clientVersion">Client version</param>
        /// <returns>true if connection succeeded, false if connection failed.</returns>
        public bool ConnectClient(Guid id, string clientName, Version clientVersion)
        {
            if (id.Equals(Guid.Empty))
            {
                throw new ArgumentException("Invalid GUID", "id");
            }
            else if (string.IsNullOrEmpty(clientName))
            {
                throw new ArgumentException("Client name must be specified", "ClientName");
            }
            else if (clientVersion == null)
            {
                throw new ArgumentNullException("ClientVersion", "Client version cannot be null");
            }
            else if (connected)
            {
                throw new InvalidOperationException("Client is already connected");//already connected.
            }
            else
            {
                connected = Helpers.NativeProvider.ConnectToFenlarioApplication(id.ToString(), clientName);
                if (connected)
                {
                    myId = id;
                    ClientState = ClientStateId.ReadyForTelephony;//Connect as ready for telephony!
                }
                else
                {
                    ClientState = ClientStateId.NotReadyForTelephony;//Connect as not-ready for telephony.
                }
                return connected;
            }
        }

        /// <summary>
        /// Close Fenlario Application integration.
        /// </summary>
        /// <param name="id">Client ID</param>
        public void DisconnectClient(Guid id)
        {
            if (id != myId)
            {
                return;
            }
            Helpers.NativeProvider.DisconnectFromFenlarioApplication();
            ClientState = ClientStateId.NotReadyForTelephony;
            connected = false;
            myId = Guid.Empty;
            Helpers.NativeProvider.SetSoftphoneReady(false);
        }
    }
}
