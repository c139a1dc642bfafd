/*
 * Exposes a native device library to managed code through the INativeProvider interface: each
 * public method calls one P/Invoke declaration, bound by entry point name, with the Cdecl
 * convention and SetLastError set. Most wrappers pass arguments through unchanged and return the
 * native result as it is. Device ids, status enums, flags, strings and raw IntPtr handles are the
 * values that cross the boundary. No method here frees a pointer it returns; the separate Free and
 * Release methods hand such pointers back to native code. Callbacks go in as delegates that the
 * marshaler turns into function pointers, and the class has no fields, so it keeps no reference to
 * any of them. A few methods do more work: GetEqualizerParameters allocates the band buffer,
 * GetSensorRegions turns a struct into an array, AsString copies text, and the constant methods
 * wrap pointers in FenlarioConst or FenlarioConstants objects that are given this provider.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// Coverage tools skip the whole class. Nearly every member only forwards to a native entry
    /// point, and the runtime loads the library lazily, so the first call raises
    /// DllNotFoundException if the library cannot be loaded.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    class Native : INativeProvider
    {
        //GetVersion
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetVersion")]
        internal static extern DeviceStatus Fenlario_GetVersion(StringBuilder firmwareVersion, int count);
        /// <summary>
        /// The marshaler hands the native side an ANSI buffer sized from the StringBuilder's
        /// capacity and copies the text back into the builder after the call. For that reason count
        /// should not exceed the builder's capacity. The DeviceStatus comes back untranslated.
        /// </summary>
        public DeviceStatus GetVersion(StringBuilder firmwareVersion, int count)
        {
            // Because the import sets SetLastError, a caller can read Marshal.GetLastWin32Error
            // right after this call to get the error code the native side left behind.
            return Fenlario_GetVersion(firmwareVersion, count);
        }

        //Initialize
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_Initialize")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Fenlario_Initialize([MarshalAs(UnmanagedType.FunctionPtr)] FirstScanForDevicesDoneFunc firstscanDoneCallbackPointer, [MarshalAs(UnmanagedType.FunctionPtr)] DeviceAttachedFunc deviceAttachedCallbackPointer, [MarshalAs(UnmanagedType.FunctionPtr)] DeviceRemovedFunc deviceDetachedCallbackPointer, [MarshalAs(UnmanagedType.FunctionPtr)] ButtonInDataRawHidFunc buttonInDataRawHidCallbackpointer, [MarshalAs(UnmanagedType.FunctionPtr)] ButtonInDataTranslatedFunc buttonInDataTranslatedCallbackpointer, UInt32 instance, IntPtr configParams);
        /// <summary>
        /// Five delegates are turned into function pointers for native code to call later. This
        /// class stores none of them, so the caller must keep every delegate reachable for as long
        /// as native code may invoke it; if the garbage collector reclaims one, its pointer
        /// dangles. instance and configParams pass through untouched, and the I1 return marshaling
        /// reads the result as a single byte.
        /// </summary>
        public bool Initialize([MarshalAs(UnmanagedType.FunctionPtr)] FirstScanForDevicesDoneFunc firstscanDoneCallbackPointer, [MarshalAs(UnmanagedType.FunctionPtr)] DeviceAttachedFunc deviceAttachedCallbackPointer, [MarshalAs(UnmanagedType.FunctionPtr)] DeviceRemovedFunc deviceDetachedCallbackPointer, [MarshalAs(UnmanagedType.FunctionPtr)] ButtonInDataRawHidFunc buttonInDataRawHidCallbackpointer, [MarshalAs(UnmanagedType.FunctionPtr)] ButtonInDataTranslatedFunc buttonInDataTranslatedCallbackpointer, UInt32 instance, IntPtr configParams)
        {
            // The argument order must match the native signature exactly, because P/Invoke binds
            // by position and not by name; swapping two delegates of compatible shape would wire
            // the wrong handler with no error raised.
            return Fenlario_Initialize(firstscanDoneCallbackPointer, deviceAttachedCallbackPointer, deviceDetachedCallbackPointer, buttonInDataRawHidCallbackpointer, buttonInDataTranslatedCallbackpointer, instance, configParams);
        }

        //InitializeV2
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_InitializeV2")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Fenlario_InitializeV2([MarshalAs(UnmanagedType.FunctionPtr)] FirstScanForDevicesDoneFunc firstscanDoneCallbackPointer, [MarshalAs(UnmanagedType.FunctionPtr)] DeviceAttachedFunc deviceAttachedCallbackPointer, [MarshalAs(UnmanagedType.FunctionPtr)] DeviceRemovedFunc deviceDetachedCallbackPointer, [MarshalAs(UnmanagedType.FunctionPtr)] ButtonInDataRawHidFunc buttonInDataRawHidCallbackpointer, [MarshalAs(UnmanagedType.FunctionPtr)] ButtonInDataTranslatedFunc buttonInDataTranslatedCallbackpointer, bool nonFenlarioDeviceDectection, IntPtr configParams);
        /// <summary>
        /// Takes the same five callbacks, with the same lifetime rule, as Initialize. The sixth
        /// argument is a bool instead of the UInt32 instance value. It has no MarshalAs attribute,
        /// so it crosses with the default four-byte bool layout.
        /// </summary>
        public bool InitializeV2([MarshalAs(UnmanagedType.FunctionPtr)] FirstScanForDevicesDoneFunc firstscanDoneCallbackPointer, [MarshalAs(UnmanagedType.FunctionPtr)] DeviceAttachedFunc deviceAttachedCallbackPointer, [MarshalAs(UnmanagedType.FunctionPtr)] DeviceRemovedFunc deviceDetachedCallbackPointer, [MarshalAs(UnmanagedType.FunctionPtr)] ButtonInDataRawHidFunc buttonInDataRawHidCallbackpointer, [MarshalAs(UnmanagedType.FunctionPtr)] ButtonInDataTranslatedFunc buttonInDataTranslatedCallbackpointer, bool nonFenlarioDeviceDectection, IntPtr configParams)
        {
            // configParams is an unmanaged address that is passed on as it is; this method neither
            // allocates nor frees the memory behind it.
            return Fenlario_InitializeV2(firstscanDoneCallbackPointer, deviceAttachedCallbackPointer, deviceDetachedCallbackPointer, buttonInDataRawHidCallbackpointer, buttonInDataTranslatedCallbackpointer, nonFenlarioDeviceDectection, configParams);
        }

        //Uninitialize
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_Uninitialize")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Fenlario_Uninitialize();
        /// <summary>
        /// Under the single-byte return marshaling, any nonzero byte from native code becomes true
        /// and only zero becomes false.
        /// </summary>
        public bool Uninitialize()
        {
            return Fenlario_Uninitialize();
        }

        //IsFirstScanForDevicesDone
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_IsFirstScanForDevicesDone")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Fenlario_IsFirstScanForDevicesDone();
        /// <summary>
        /// Takes no arguments; the answer comes entirely from native state and is read as one byte.
        /// </summary>
        public bool IsFirstScanForDevicesDone()
        {
            return Fenlario_IsFirstScanForDevicesDone();
        }

        //IsDeviceAttached
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_IsDeviceAttached")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Fenlario_IsDeviceAttached(UInt16 deviceId);
        /// <summary>
        /// deviceId is a UInt16, so any id from 0 to 65535 can be passed. It crosses by value, and
        /// the native verdict comes back as a one-byte bool.
        /// </summary>
        public bool IsDeviceAttached(UInt16 deviceId)
        {
            return Fenlario_IsDeviceAttached(deviceId);
        }

        //GetAttachedFenlarioDevices
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetAttachedFenlarioDevices")]
        static extern internal void Fenlario_GetAttachedFenlarioDevices(ref int count, IntPtr deviceInfoList);
        /// <summary>
        /// count is passed by reference, so native code can read the caller's value and overwrite
        /// it within the same call. deviceInfoList is a raw address that this method neither
        /// allocates nor frees, so the caller owns that memory before and after the call.
        /// </summary>
        public void GetAttachedFenlarioDevices(ref int count, IntPtr deviceInfoList)
        {
            Fenlario_GetAttachedFenlarioDevices(ref count, deviceInfoList);
        }

        //GetFirmwareVersion
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetFirmwareVersion")]
        static extern internal DeviceStatus Fenlario_GetFirmwareVersion(UInt16 deviceId, StringBuilder firmwareVersion, int count);
        /// <summary>
        /// Works like GetVersion but for one device: the firmware text is written as ANSI into the
        /// caller's StringBuilder, and count is passed alongside as a separate argument. The
        /// builder's capacity, not count, decides how large a buffer the marshaler allocates.
        /// </summary>
        public DeviceStatus GetFirmwareVersion(UInt16 deviceId, StringBuilder firmwareVersion, int count)
        {
            return Fenlario_GetFirmwareVersion(deviceId, firmwareVersion, count);
        }

        //GetDeviceImagePath
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetDeviceImagePath")]
        static extern internal IntPtr Fenlario_GetDeviceImagePath(UInt16 deviceId);
        /// <summary>
        /// The native function returns a bare pointer. CharSet does not affect an IntPtr return, so
        /// no string conversion happens here; the caller decides how to read the text and whether
        /// to hand the pointer back.
        /// </summary>
        public IntPtr GetDeviceImagePath(UInt16 deviceId)
        {
            return Fenlario_GetDeviceImagePath(deviceId);
        }

        //GetDeviceImageThumbnailPath
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetDeviceImageThumbnailPath")]
        static extern internal IntPtr Fenlario_GetDeviceImageThumbnailPath(UInt16 deviceId);
        /// <summary>
        /// Same return handling as GetDeviceImagePath: the pointer is returned unconverted, and
        /// this method does not release it.
        /// </summary>
        public IntPtr GetDeviceImageThumbnailPath(UInt16 deviceId)
        {
            return Fenlario_GetDeviceImageThumbnailPath(deviceId);
        }

        //SetAppId
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetAppID")]
        static extern internal void Fenlario_SetAppID(string appId);
        /// <summary>
        /// appId is marshaled as a temporary null-terminated ANSI copy that lasts only for the
        /// duration of the call, so native code that needs the value later must keep its own copy.
        /// A null appId arrives on the native side as a null pointer.
        /// </summary>
        public void SetAppId(string appId)
        {
            Fenlario_SetAppID(appId);
        }

        //FreeDeviceInfo
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_FreeDeviceInfo")]
        static extern internal void Fenlario_FreeDeviceInfo(FenlarioDeviceInformation deviceInfo);
        /// <summary>
        /// Hands the caller's FenlarioDeviceInformation back to native code through the default
        /// marshaling for its type. The call returns nothing, so a caller can only observe failure
        /// through the preserved last-error value.
        /// </summary>
        public void FreeDeviceInfo(FenlarioDeviceInformation deviceInfo)
        {
            Fenlario_FreeDeviceInfo(deviceInfo);
        }

        //GetBatteryStatus
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetBatteryStatusV2")]
        static extern internal DeviceStatus Fenlario_GetBatteryStatusV2(UInt16 deviceId, out IntPtr batteryStatus);
        /// <summary>
        /// Binds to the V2 entry point under the shorter managed name. batteryStatus is an out
        /// pointer that native code writes; this method does not read or release it, and
        /// FreeBatteryStatus takes a pointer of this kind.
        /// </summary>
        public DeviceStatus GetBatteryStatus(UInt16 deviceId, out IntPtr batteryStatus) 
        {
            return Fenlario_GetBatteryStatusV2(deviceId, out batteryStatus);
        }

        //ConnectToFenlarioApplication
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_ConnectToFenlarioApplication")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Fenlario_ConnectToFenlarioApplication(string guid, string softphoneName);
        /// <summary>
        /// guid and softphoneName each go to native code as temporary ANSI copies. The result is
        /// read as one byte.
        /// </summary>
        public bool ConnectToFenlarioApplication(string guid, string softphoneName)
        {
            return Fenlario_ConnectToFenlarioApplication(guid, softphoneName);
        }

        //DisconnectFromFenlarioApplication
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_DisconnectFromFenlarioApplication")]
        static extern internal void Fenlario_DisconnectFromFenlarioApplication();
        /// <summary>
        /// There are no arguments and no return value, so nothing signals failure here apart from
        /// the last-error value that SetLastError keeps for the caller.
        /// </summary>
        public void DisconnectFromFenlarioApplication()
        {
            Fenlario_DisconnectFromFenlarioApplication();
        }

        //SetSoftphoneReady
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_SetSoftphoneReady")]
        static extern internal void Fenlario_SetSoftphoneReady([MarshalAs(UnmanagedType.I1)] bool isReady);
        /// <summary>
        /// isReady crosses as a single byte because of the I1 marshaling on the extern parameter.
        /// The same attribute on the public wrapper's parameter has no effect, because a
        /// managed-to-managed call does no marshaling.
        /// </summary>
        public void SetSoftphoneReady([MarshalAs(UnmanagedType.I1)] bool isReady)
        {
            Fenlario_SetSoftphoneReady(isReady);
        }

        //IsSoftphoneInFocus
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_IsSoftphoneInFocus")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Fenlario_IsSoftphoneInFocus();
        /// <summary>
        /// The one-byte result depends only on native state; the method takes no arguments.
        /// </summary>
        public bool IsSoftphoneInFocus()
        {
            return Fenlario_IsSoftphoneInFocus();
        }

        //SetBTPairing
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetBTPairing")]
        static extern internal DeviceStatus Fenlario_SetBTPairing(UInt16 deviceId);
        /// <summary>
        /// The status is returned without being translated or turned into an exception, so callers
        /// must check it themselves. The same holds for every DeviceStatus wrapper in this class.
        /// </summary>
        public DeviceStatus SetBtPairing(UInt16 deviceId)
        {
            return Fenlario_SetBTPairing(deviceId);
        }

        //SearchNewDevices
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SearchNewDevices")]
        static extern internal DeviceStatus Fenlario_SearchNewDevices(UInt16 deviceId);
        /// <summary>
        /// deviceId is the only argument. The call passes no list back; any discovered devices have
        /// to be read through other calls.
        /// </summary>
        public DeviceStatus SearchNewDevices(UInt16 deviceId)
        {
            return Fenlario_SearchNewDevices(deviceId);
        }

        //StopBTPairing
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_StopBTPairing")]
        static extern internal DeviceStatus Fenlario_StopBTPairing(UInt16 deviceId);
        /// <summary>
        /// Mirrors SetBtPairing: it takes a device id and returns the raw status.
        /// </summary>
        public DeviceStatus StopBtPairing(UInt16 deviceId)
        {
            return Fenlario_StopBTPairing(deviceId);
        }

        //SetAutoPairing
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetAutoPairing")]
        static extern internal DeviceStatus Fenlario_SetAutoPairing(UInt16 deviceId, bool value);
        /// <summary>
        /// value has no MarshalAs on the extern, so it crosses with the default four-byte bool
        /// layout, while GetAutoPairing reads its answer back as one byte.
        /// </summary>
        public DeviceStatus SetAutoPairing(UInt16 deviceId, bool value)
        {
            return Fenlario_SetAutoPairing(deviceId, value);
        }

        //GetAutoPairing
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_GetAutoPairing")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Fenlario_GetAutoPairing(UInt16 deviceId);
        /// <summary>
        /// Reads the flag as a single byte, so a nonzero native byte becomes true.
        /// </summary>
        public bool GetAutoPairing(UInt16 deviceId)
        {
            return Fenlario_GetAutoPairing(deviceId);
        }

        //ClearPairingList
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_ClearPairingList")]
        static extern internal DeviceStatus Fenlario_ClearPairingList(UInt16 deviceId);
        /// <summary>
        /// Takes only the device id; what the call clears is decided entirely on the native side.
        /// </summary>
        public DeviceStatus ClearPairingList(UInt16 deviceId)
        {
            return Fenlario_ClearPairingList(deviceId);
        }

        //ConnectBtDevice
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_ConnectBTDevice")]
        static extern internal DeviceStatus Fenlario_ConnectBTDevice(UInt16 deviceId);
        /// <summary>
        /// Takes only the device id and returns the raw status; the caller chooses no target here.
        /// </summary>
        public DeviceStatus ConnectBtDevice(UInt16 deviceId)
        {
            return Fenlario_ConnectBTDevice(deviceId);
        }

        //ConnectNewDevice
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_ConnectNewDevice")]
        static extern internal DeviceStatus Fenlario_ConnectNewDevice(UInt16 deviceId, IntPtr pairedDevice);
        /// <summary>
        /// pairedDevice is a caller-supplied address that goes through untouched. The caller keeps
        /// ownership of the memory behind it, and must keep that memory valid until the call
        /// returns.
        /// </summary>
        public DeviceStatus ConnectNewDevice(UInt16 deviceId, IntPtr pairedDevice)
        {
            return Fenlario_ConnectNewDevice(deviceId, pairedDevice);
        }

        //DisconnectBtDevice
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_DisconnectBTDevice")]
        static extern internal DeviceStatus Fenlario_DisconnectBTDevice(UInt16 deviceId);
        /// <summary>
        /// Pairs with ConnectBtDevice in shape: a device id in, a status out.
        /// </summary>
        public DeviceStatus DisconnectBtDevice(UInt16 deviceId)
        {
            return Fenlario_DisconnectBTDevice(deviceId);
        }

        //GetConnectedBtDeviceName
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetConnectedBTDeviceName")]
        static extern internal IntPtr Fenlario_GetConnectedBTDeviceName(UInt16 deviceId);
        /// <summary>
        /// Returns a raw pointer. The declared Ansi CharSet does not convert an IntPtr return, so
        /// reading the name and releasing the memory are left to the caller.
        /// </summary>
        public IntPtr GetConnectedBtDeviceName(UInt16 deviceId)
        {
            return Fenlario_GetConnectedBTDeviceName(deviceId);
        }

        //GetErrorString
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetErrorString")]
        static extern internal IntPtr Fenlario_GetErrorString(ErrorStatus errStatus);
        /// <summary>
        /// errStatus crosses as the integer value behind the enum, so a value with no named member
        /// still reaches native code. The text pointer is returned unconverted.
        /// </summary>
        public IntPtr GetErrorString(ErrorStatus errStatus)
        {
            return Fenlario_GetErrorString(errStatus);
        }

        //IsBusylightSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_IsBusylightSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Fenlario_IsBusylightSupported(UInt16 deviceId);
        /// <summary>
        /// The support flag is read as one byte.
        /// </summary>
        public bool IsBusylightSupported(UInt16 deviceId)
        {
            return Fenlario_IsBusylightSupported(deviceId);
        }

        //GetBusylightStatus
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetBusylightStatus")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Fenlario_GetBusylightStatus(UInt16 deviceId);
        /// <summary>
        /// Returns the current state as one byte. Unlike SetBusylightStatus, there is no
        /// DeviceStatus, so a failed query cannot be told apart from false.
        /// </summary>
        public bool GetBusylightStatus(UInt16 deviceId)
        {
            return Fenlario_GetBusylightStatus(deviceId);
        }

        //SetBusylightStatus
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetBusylightStatus")]
        static extern internal DeviceStatus Fenlario_SetBusylightStatus(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool value);
        /// <summary>
        /// value crosses as a single byte through the I1 parameter marshaling.
        /// </summary>
        public DeviceStatus SetBusylightStatus(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool value)
        {
            return Fenlario_SetBusylightStatus(deviceId, value);
        }

        //RegisterBusylightEvent
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RegisterBusylightEvent")]
        static extern internal void Fenlario_RegisterBusylightEvent([MarshalAs(UnmanagedType.FunctionPtr)] BusylightFunc busyLightCallbackPointer);
        /// <summary>
        /// The delegate becomes a function pointer that native code keeps. Since this class stores
        /// no reference to it, the caller must keep the delegate alive, or the callback target may
        /// be collected while native code still holds the pointer.
        /// </summary>
        public void RegisterBusylightEvent([MarshalAs(UnmanagedType.FunctionPtr)] BusylightFunc busyLightCallbackPointer)
        {
            Fenlario_RegisterBusylightEvent(busyLightCallbackPointer);
        }

        //RegisterPairingListCallback
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RegisterPairingListCallback")]
        static extern internal void Fenlario_RegisterPairingListCallback([MarshalAs(UnmanagedType.FunctionPtr)] PairingList pairingListCallbackPointer);
        /// <summary>
        /// Follows the same delegate lifetime rule as RegisterBusylightEvent; this method keeps no
        /// copy of the PairingList delegate.
        /// </summary>
        public void RegisterPairingListCallback([MarshalAs(UnmanagedType.FunctionPtr)] PairingList pairingListCallbackPointer)
        {
            Fenlario_RegisterPairingListCallback(pairingListCallbackPointer);
        }

        //IsPairingListSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_IsPairingListSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Fenlario_IsPairingListSupported(UInt16 deviceId);
        /// <summary>
        /// A one-byte support flag for one device.
        /// </summary>
        public bool IsPairingListSupported(UInt16 deviceId)
        {
            return Fenlario_IsPairingListSupported(deviceId);
        }

        //GetPairingList
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_GetPairingList")]
        static extern internal IntPtr Fenlario_GetPairingList(UInt16 deviceId);
        /// <summary>
        /// The pointer comes back from native code unconverted. FreePairingList passes a pointer of
        /// this kind back to native code; this method releases nothing.
        /// </summary>
        public IntPtr GetPairingList(UInt16 deviceId)
        {
            return Fenlario_GetPairingList(deviceId);
        }

        //FreePairingList
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_FreePairingList")]
        static extern internal void Fenlario_FreePairingList(IntPtr deviceList);
        /// <summary>
        /// Takes the pointer from GetPairingList and returns nothing. Passing the same pointer
        /// twice, or one not obtained from native code, is outside what managed code can check.
        /// </summary>
        public void FreePairingList(IntPtr deviceList)
        {
            Fenlario_FreePairingList(deviceList);
        }

        //ConnectPairedDevice
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_ConnectPairedDevice")]
        static extern internal DeviceStatus Fenlario_ConnectPairedDevice(UInt16 deviceId, IntPtr pairedDevice);
        /// <summary>
        /// pairedDevice is forwarded as a raw address, and the caller keeps ownership of the memory
        /// it points to.
        /// </summary>
        public DeviceStatus ConnectPairedDevice(UInt16 deviceId, IntPtr pairedDevice)
        {
            return Fenlario_ConnectPairedDevice(deviceId, pairedDevice);
        }

        //DisConnectPairedDevice
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_DisConnectPairedDevice")]
        static extern internal DeviceStatus Fenlario_DisConnectPairedDevice(UInt16 deviceId, IntPtr pairedDevice);
        /// <summary>
        /// Same argument shape as ConnectPairedDevice.
        /// </summary>
        public DeviceStatus DisConnectPairedDevice(UInt16 deviceId, IntPtr pairedDevice)
        {
            return Fenlario_DisConnectPairedDevice(deviceId, pairedDevice);
        }

        //ClearPairedDevice
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_ClearPairedDevice")]
        static extern internal DeviceStatus Fenlario_ClearPairedDevice(UInt16 deviceId, IntPtr pairedDevice);
        /// <summary>
        /// Same argument shape as ConnectPairedDevice; the raw status is returned.
        /// </summary>
        public DeviceStatus ClearPairedDevice(UInt16 deviceId, IntPtr pairedDevice)
        {
            return Fenlario_ClearPairedDevice(deviceId, pairedDevice);
        }

        //IsRemoteMmiSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_IsRemoteMMISupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsRemoteMMISupported(UInt16 deviceId);
        /// <summary>
        /// One-byte support flag.
        /// </summary>
        public bool IsRemoteMmiSupported(UInt16 deviceId)
        {
            return Fenlario_IsRemoteMMISupported(deviceId);
        }

        //GetButtonFocus
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetButtonFocus")]
        static extern internal DeviceStatus Fenlario_GetButtonFocus(UInt16 deviceId, IntPtr buttonTakeOverEvent);
        /// <summary>
        /// buttonTakeOverEvent is an unmanaged address supplied by the caller, and this method
        /// neither fills nor frees it.
        /// </summary>
        public DeviceStatus GetButtonFocus(UInt16 deviceId, IntPtr buttonTakeOverEvent)
        {
            return Fenlario_GetButtonFocus(deviceId, buttonTakeOverEvent);
        }

        //ReleaseButtonFocus
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_ReleaseButtonFocus")]
        static extern internal DeviceStatus Fenlario_ReleaseButtonFocus(UInt16 deviceId, IntPtr buttonTakeOverEvent);
        /// <summary>
        /// Takes the same kind of address as GetButtonFocus and returns the raw status.
        /// </summary>
        public DeviceStatus ReleaseButtonFocus(UInt16 deviceId, IntPtr buttonTakeOverEvent)
        {
            return Fenlario_ReleaseButtonFocus(deviceId, buttonTakeOverEvent);
        }

        //GetSupportedButtonEvents
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetSupportedButtonEvents")]
        static extern internal IntPtr Fenlario_GetSupportedButtonEvents(UInt16 deviceId);
        /// <summary>
        /// Returns a native pointer unconverted; FreeButtonEvents passes such a pointer back.
        /// </summary>
        public IntPtr GetSupportedButtonEvents(UInt16 deviceId)
        {
            return Fenlario_GetSupportedButtonEvents(deviceId);
        }

        //FreeButtonEvents
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_FreeButtonEvents")]
        static extern internal void Fenlario_FreeButtonEvents(IntPtr eventsSupported);
        /// <summary>
        /// Takes the pointer obtained from GetSupportedButtonEvents; the call has no return value.
        /// </summary>
        public void FreeButtonEvents(IntPtr eventsSupported)
        {
            Fenlario_FreeButtonEvents(eventsSupported);
        }

        //RegisterForGnpButtonEvent
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RegisterForGNPButtonEvent")]
        static extern internal void Fenlario_RegisterForGNPButtonEvent([MarshalAs(UnmanagedType.FunctionPtr)] ButtonGnpEventFunc buttonGnpEventCallbackPointer);
        /// <summary>
        /// Follows the same delegate lifetime rule as the other registration methods: the caller
        /// holds the ButtonGnpEventFunc reference, because this class keeps none.
        /// </summary>
        public void RegisterForGnpButtonEvent([MarshalAs(UnmanagedType.FunctionPtr)] ButtonGnpEventFunc buttonGnpEventCallbackPointer)
        {
            Fenlario_RegisterForGNPButtonEvent(buttonGnpEventCallbackPointer);
        }

        //GetSettings
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_GetSettings")]
        static extern internal IntPtr Fenlario_GetSettings(UInt16 deviceId);
        /// <summary>
        /// The declared Unicode CharSet does not affect an IntPtr return; the settings pointer goes
        /// back unconverted, and FreeDeviceSettings hands such a pointer back.
        /// </summary>
        public IntPtr GetSettings(UInt16 deviceId)
        {
            return Fenlario_GetSettings(deviceId);
        }

        //SetSettings
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetSettings")]
        static extern internal DeviceStatus Fenlario_SetSettings(UInt16 deviceId, IntPtr setting);
        /// <summary>
        /// setting is forwarded as a raw address. The caller builds and owns the memory, which must
        /// stay valid for the duration of the call.
        /// </summary>
        public DeviceStatus SetSettings(UInt16 deviceId, IntPtr setting)
        {
            return Fenlario_SetSettings(deviceId, setting);
        }

        //FactoryReset
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_FactoryReset")]
        static extern internal DeviceStatus Fenlario_FactoryReset(UInt16 deviceId);
        /// <summary>
        /// Takes only the device id and returns the raw status; no confirmation step exists in this
        /// wrapper.
        /// </summary>
        public DeviceStatus FactoryReset(UInt16 deviceId)
        {
            return Fenlario_FactoryReset(deviceId);
        }

        //FreeDeviceSettings
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_FreeDeviceSettings")]
        static extern internal void Fenlario_FreeDeviceSettings(IntPtr setting);
        /// <summary>
        /// Returns nothing; the pointer is handed back to native code as it is.
        /// </summary>
        public void FreeDeviceSettings(IntPtr setting)
        {
            Fenlario_FreeDeviceSettings(setting);
        }

        //FreeString
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_FreeString")]
        static extern internal void Fenlario_FreeString(IntPtr stringPtr);
        /// <summary>
        /// Releases native memory through the native side rather than through Marshal.FreeHGlobal,
        /// because memory allocated by the native library must be freed by the allocator that
        /// created it.
        /// </summary>
        public void FreeString(IntPtr stringPtr)
        {
            Fenlario_FreeString(stringPtr);
        }

        //GetFailedSettingNames
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetFailedSettingNames")]
        static extern internal IntPtr Fenlario_GetFailedSettingNames(UInt16 deviceId);
        /// <summary>
        /// The result is a native pointer returned unconverted; FreeFailedSettings takes such a
        /// pointer.
        /// </summary>
        public IntPtr GetFailedSettingNames(UInt16 deviceId)
        {
            return Fenlario_GetFailedSettingNames(deviceId);
        }

        //FreeFailedSettings
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_FreeFailedSettings")]
        static extern internal IntPtr Fenlario_FreeFailedSettings(IntPtr setting);
        /// <summary>
        /// Unlike the other release methods, the native call returns an IntPtr, which is passed
        /// straight back to the caller.
        /// </summary>
        public IntPtr FreeFailedSettings(IntPtr setting)
        {
            return Fenlario_FreeFailedSettings(setting);
        }

        //IsFactoryResetSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_IsFactoryResetSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsFactoryResetSupported(UInt16 deviceId);
        /// <summary>
        /// One-byte support flag.
        /// </summary>
        public bool IsFactoryResetSupported(UInt16 deviceId)
        {
            return Fenlario_IsFactoryResetSupported(deviceId);
        }

        //WriteHIDCommand
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_WriteHIDCommand")]
        static extern internal DeviceStatus Fenlario_WriteHIDCommand(UInt16 deviceId, UInt16 HID_UsagePage, UInt16 HID_Usage, [MarshalAs(UnmanagedType.I1)] bool value);
        /// <summary>
        /// HID_UsagePage and HID_Usage are 16-bit values, the width of a USB HID usage page and
        /// usage id, and they go to native code unchanged. value crosses as one byte.
        /// </summary>
        public DeviceStatus WriteHIDCommand(UInt16 deviceId, UInt16 HID_UsagePage, UInt16 HID_Usage, [MarshalAs(UnmanagedType.I1)] bool value)
        {
            return Fenlario_WriteHIDCommand(deviceId, HID_UsagePage, HID_Usage, value);
        }

        //SetOffHook
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_SetOffHook")]
        static extern internal DeviceStatus Fenlario_SetOffHook(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool offHook);
        /// <summary>
        /// offHook crosses as a single byte through I1 marshaling, and the status is returned raw.
        /// </summary>
        public DeviceStatus SetOffHook(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool offHook)
        {
            return Fenlario_SetOffHook(deviceId, offHook);
        }

        //SetRinger
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_SetRinger")]
        static extern internal DeviceStatus Fenlario_SetRinger(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool ringer);
        /// <summary>
        /// Same shape as SetOffHook: a device id, a one-byte flag and the raw status.
        /// </summary>
        public DeviceStatus SetRinger(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool ringer)
        {
            return Fenlario_SetRinger(deviceId, ringer);
        }

        //IsOffHookSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_IsOffHookSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsOffHookSupported(UInt16 deviceId);
        /// <summary>
        /// One-byte support flag, read independently of any earlier SetOffHook call.
        /// </summary>
        public bool IsOffHookSupported(UInt16 deviceId)
        {
            return Fenlario_IsOffHookSupported(deviceId);
        }

        //IsRingerSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_IsRingerSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsRingerSupported(UInt16 deviceId);
        /// <summary>
        /// One-byte support flag.
        /// </summary>
        public bool IsRingerSupported(UInt16 deviceId)
        {
            return Fenlario_IsRingerSupported(deviceId);
        }

        //SetMute
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_SetMute")]
        static extern internal DeviceStatus Fenlario_SetMute(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool mute);
        /// <summary>
        /// mute crosses as a single byte.
        /// </summary>
        public DeviceStatus SetMute(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool mute)
        {
            return Fenlario_SetMute(deviceId, mute);
        }

        //IsMuteSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_IsMuteSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsMuteSupported(UInt16 deviceId);
        /// <summary>
        /// One-byte support flag.
        /// </summary>
        public bool IsMuteSupported(UInt16 deviceId)
        {
            return Fenlario_IsMuteSupported(deviceId);
        }

        //SetHold
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_SetHold")]
        static extern internal DeviceStatus Fenlario_SetHold(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool hold);
        /// <summary>
        /// hold crosses as a single byte.
        /// </summary>
        public DeviceStatus SetHold(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool hold)
        {
            return Fenlario_SetHold(deviceId, hold);
        }

        //IsHoldSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_IsHoldSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsHoldSupported(UInt16 deviceId);
        /// <summary>
        /// One-byte support flag.
        /// </summary>
        public bool IsHoldSupported(UInt16 deviceId)
        {
            return Fenlario_IsHoldSupported(deviceId);
        }

        //SetOnline
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_SetOnline")]
        static extern internal DeviceStatus Fenlario_SetOnline(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool audiolink);
        /// <summary>
        /// The extern's parameter is named audiolink; it crosses as a single byte like the other
        /// call-control flags.
        /// </summary>
        public DeviceStatus SetOnline(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool audiolink)
        {
            return Fenlario_SetOnline(deviceId, audiolink);
        }

        //IsOnlineSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_IsOnlineSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsOnlineSupported(UInt16 deviceId);
        /// <summary>
        /// One-byte support flag.
        /// </summary>
        public bool IsOnlineSupported(UInt16 deviceId)
        {
            return Fenlario_IsOnlineSupported(deviceId);
        }

        //ConfigureLogging
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_ConfigureLogging")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal void Fenlario_ConfigureLogging(Logging flag, bool enable);
        /// <summary>
        /// flag crosses as the integer value behind the Logging enum. enable has no MarshalAs on
        /// the extern, so it uses the default four-byte bool layout.
        /// </summary>
        public void ConfigureLogging(Logging flag, bool enable)
        {
            Fenlario_ConfigureLogging(flag, enable);
        }

        //RegisterLoggingCallback
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RegisterLoggingCallback")]
        static extern internal void Fenlario_RegisterLoggingCallback([MarshalAs(UnmanagedType.FunctionPtr)] LoggingFunc loggingFuncEventCallbackPointer);
        /// <summary>
        /// The LoggingFunc delegate must stay reachable for as long as native code may call it,
        /// because this class keeps no reference to it.
        /// </summary>
        public void RegisterLoggingCallback([MarshalAs(UnmanagedType.FunctionPtr)] LoggingFunc loggingFuncEventCallbackPointer)
        {
            Fenlario_RegisterLoggingCallback(loggingFuncEventCallbackPointer);
        }

        //GetSearchDeviceList
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_GetSearchDeviceList")]
        static extern internal IntPtr Fenlario_GetSearchDeviceList(UInt16 deviceId);
        /// <summary>
        /// Returns a native pointer unconverted; the Unicode CharSet on the import has no effect on
        /// an IntPtr return.
        /// </summary>
        public IntPtr GetSearchDeviceList(UInt16 deviceId)
        {
            return Fenlario_GetSearchDeviceList(deviceId);
        }

        //CheckForFirmwareUpdate
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_CheckForFirmwareUpdate")]
        static extern internal DeviceStatus Fenlario_CheckForFirmwareUpdate(UInt16 deviceId, string authorizationKey);
        /// <summary>
        /// The import names no CharSet, and DllImport defaults to Ansi, so authorizationKey is sent
        /// as a temporary ANSI string. A null key arrives as a null pointer.
        /// </summary>
        public DeviceStatus CheckForFirmwareUpdate(UInt16 deviceId, string authorizationKey)
        {
            return Fenlario_CheckForFirmwareUpdate(deviceId, authorizationKey);
        }

        //GetLatestFirmwareInformation
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetLatestFirmwareInformation")]
        static extern internal IntPtr Fenlario_GetLatestFirmwareInformation(UInt16 deviceId, string authorizationKey);
        /// <summary>
        /// authorizationKey goes as ANSI. The result is a native pointer, and FreeFirmwareInfo
        /// takes a pointer of this kind.
        /// </summary>
        public IntPtr GetLatestFirmwareInformation(UInt16 deviceId, string authorizationKey)
        {
            return Fenlario_GetLatestFirmwareInformation(deviceId, authorizationKey);
        }

        //GetAllFirmwareInformation
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetAllFirmwareInformation")]
        static extern internal IntPtr Fenlario_GetAllFirmwareInformation(UInt16 deviceId, string authorizationKey);
        /// <summary>
        /// Same arguments as GetLatestFirmwareInformation; FreeFirmwareInfoList takes the pointer
        /// it returns.
        /// </summary>
        public IntPtr GetAllFirmwareInformation(UInt16 deviceId, string authorizationKey)
        {
            return Fenlario_GetAllFirmwareInformation(deviceId, authorizationKey);
        }

        //FreeFirmwareInfo
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_FreeFirmwareInfo")]
        static extern internal void Fenlario_FreeFirmwareInfo(IntPtr firmwareInfo);
        /// <summary>
        /// Returns nothing and hands the pointer back as it is.
        /// </summary>
        public void FreeFirmwareInfo(IntPtr firmwareInfo)
        {
            Fenlario_FreeFirmwareInfo(firmwareInfo);
        }

        //FreeFirmwareInfoList
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_FreeFirmwareInfoList")]
        static extern internal void Fenlario_FreeFirmwareInfoList(IntPtr firmwareInfoList);
        /// <summary>
        /// Takes the list-shaped pointer from GetAllFirmwareInformation.
        /// </summary>
        public void FreeFirmwareInfoList(IntPtr firmwareInfoList)
        {
            Fenlario_FreeFirmwareInfoList(firmwareInfoList);
        }

        //GetFirmwareFilePath
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetFirmwareFilePath")]
        static extern internal IntPtr Fenlario_GetFirmwareFilePath(UInt16 deviceId, string version);
        /// <summary>
        /// version is sent as ANSI. The returned path pointer is not converted or released here.
        /// </summary>
        public IntPtr GetFirmwareFilePath(UInt16 deviceId, string version)
        {
            return Fenlario_GetFirmwareFilePath(deviceId, version);
        }

        //DownloadFirmware
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_DownloadFirmware")]
        static extern internal DeviceStatus Fenlario_DownloadFirmware(UInt16 deviceId, string version, string authorizationKey);
        /// <summary>
        /// version and authorizationKey each go as temporary ANSI copies, in that order. The raw
        /// status is returned.
        /// </summary>
        public DeviceStatus DownloadFirmware(UInt16 deviceId, string version, string authorizationKey)
        {
            return Fenlario_DownloadFirmware(deviceId, version, authorizationKey);
        }

        //UpdateFirmware
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_UpdateFirmware")]
        static extern internal DeviceStatus Fenlario_UpdateFirmware(UInt16 deviceId, string filepath);
        /// <summary>
        /// filepath is sent as an ANSI string. Characters outside the ANSI code page may not
        /// survive the conversion on Windows.
        /// </summary>
        public DeviceStatus UpdateFirmware(UInt16 deviceId, string filepath)
        {
            return Fenlario_UpdateFirmware(deviceId, filepath);
        }

        //CancelFirmwareDownload
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_CancelFirmwareDownload")]
        static extern internal DeviceStatus Fenlario_CancelFirmwareDownload(UInt16 deviceId);
        /// <summary>
        /// Takes only the device id and returns the raw status.
        /// </summary>
        public DeviceStatus CancelFirmwareDownload(UInt16 deviceId)
        {
            return Fenlario_CancelFirmwareDownload(deviceId);
        }

        //RegisterFirmwareProgressCallBack
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RegisterFirmwareProgressCallBack")]
        static extern internal void Fenlario_RegisterFirmwareProgressCallBack([MarshalAs(UnmanagedType.FunctionPtr)] RegisterFirmwareUpdateProgressFunc registerFirmwareProgressCallbackPointer);
        /// <summary>
        /// The progress delegate must be kept alive by the caller while native code may report
        /// progress through it.
        /// </summary>
        public void RegisterFirmwareProgressCallBack([MarshalAs(UnmanagedType.FunctionPtr)] RegisterFirmwareUpdateProgressFunc registerFirmwareProgressCallbackPointer)
        {
            Fenlario_RegisterFirmwareProgressCallBack(registerFirmwareProgressCallbackPointer);
        }

        //IsUploadRingtoneSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_IsUploadRingtoneSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsUploadRingtoneSupported(UInt16 deviceId);
        /// <summary>
        /// One-byte support flag.
        /// </summary>
        public bool IsUploadRingtoneSupported(UInt16 deviceId)
        {
            return Fenlario_IsUploadRingtoneSupported(deviceId);
        }

        //UploadRingtone
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_UploadRingtone")]
        static extern internal DeviceStatus Fenlario_UploadRingtone(UInt16 deviceId, string fileName);
        /// <summary>
        /// fileName is sent as a temporary ANSI string.
        /// </summary>
        public DeviceStatus UploadRingtone(UInt16 deviceId, string fileName)
        {
            return Fenlario_UploadRingtone(deviceId, fileName);
        }

        //GetAudioFileParametersForUpload
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetAudioFileParametersForUpload")]
        static extern internal AudioFile Fenlario_GetAudioFileParametersForUpload(UInt16 deviceId);
        /// <summary>
        /// The native function returns an AudioFile by value. On return it is implicitly converted
        /// to the IAudioFile interface, so callers see only the interface members.
        /// </summary>
        public IAudioFile GetAudioFileParametersForUpload(UInt16 deviceId)
        {
            return Fenlario_GetAudioFileParametersForUpload(deviceId);
        }

        //UploadWavRingtone
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_UploadWavRingtone")]
        static extern internal DeviceStatus Fenlario_UploadWavRingtone(UInt16 deviceId, string fileName);
        /// <summary>
        /// fileName is sent as ANSI, in the same way as UploadRingtone.
        /// </summary>
        public DeviceStatus UploadWavRingtone(UInt16 deviceId, string fileName)
        {
            return Fenlario_UploadWavRingtone(deviceId, fileName);
        }

        //IsUploadImageSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_IsUploadImageSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsUploadImageSupported(UInt16 deviceId);
        /// <summary>
        /// One-byte support flag.
        /// </summary>
        public bool IsUploadImageSupported(UInt16 deviceId)
        {
            return Fenlario_IsUploadImageSupported(deviceId);
        }

        //UploadImage
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_UploadImage")]
        static extern internal DeviceStatus Fenlario_UploadImage(UInt16 deviceId, string fileName);
        /// <summary>
        /// fileName is sent as ANSI.
        /// </summary>
        public DeviceStatus UploadImage(UInt16 deviceId, string fileName)
        {
            return Fenlario_UploadImage(deviceId, fileName);
        }

        //RegisterUploadProgress
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RegisterUploadProgress")]
        static extern internal void Fenlario_RegisterUploadProgress([MarshalAs(UnmanagedType.FunctionPtr)] RegisterFileUploadProgressFunc fileUploadCallbackPointer);
        /// <summary>
        /// The public name differs from the entry point. The delegate lifetime rule for callbacks
        /// applies, and nothing here holds the delegate.
        /// </summary>
        public void RegisterFileUploadProgress([MarshalAs(UnmanagedType.FunctionPtr)] RegisterFileUploadProgressFunc registerFileUploadProgressCallbackPointer)
        {
            Fenlario_RegisterUploadProgress(registerFileUploadProgressCallbackPointer);
        }

        //SetWizardMode
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetWizardMode")]
        static extern internal DeviceStatus Fenlario_SetWizardMode(UInt16 deviceId, IntPtr wizardMode);
        /// <summary>
        /// wizardMode is an unmanaged address supplied and owned by the caller.
        /// </summary>
        public DeviceStatus SetWizardMode(UInt16 deviceId, IntPtr wizardMode)
        {
            return Fenlario_SetWizardMode(deviceId, wizardMode);
        }

        //GetWizardMode
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetWizardMode")]
        static extern internal DeviceStatus Fenlario_GetWizardMode(UInt16 deviceId, out IntPtr wizardMode);
        /// <summary>
        /// wizardMode is an out pointer written by native code; this method neither reads it nor
        /// frees it.
        /// </summary>
        public DeviceStatus GetWizardMode(UInt16 deviceId, out IntPtr wizardMode)
        {
            return Fenlario_GetWizardMode(deviceId, out wizardMode);
        }

        //GetSecureConnectionMode
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetSecureConnectionMode")]
        static extern internal DeviceStatus Fenlario_GetSecureConnectionMode(UInt16 deviceId, out IntPtr secureConnectionMode);
        /// <summary>
        /// secureConnectionMode is an out pointer written by native code and returned untouched.
        /// </summary>
        public DeviceStatus GetSecureConnectionMode(UInt16 deviceId, out IntPtr secureConnectionMode)
        {
            return Fenlario_GetSecureConnectionMode(deviceId, out secureConnectionMode);
        }

        //IsSetDateTimeSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_IsSetDateTimeSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsSetDateTimeSupported(UInt16 deviceId);
        /// <summary>
        /// One-byte support flag.
        /// </summary>
        public bool IsSetDateTimeSupported(UInt16 deviceId)
        {
            return Fenlario_IsSetDateTimeSupported(deviceId);
        }

        //SetDateTime
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetDateTime")]
        static extern internal DeviceStatus Fenlario_SetDateTime(UInt16 deviceId, IntPtr dateTime);
        /// <summary>
        /// dateTime is a raw address to caller-owned memory that must stay valid during the call.
        /// </summary>
        public DeviceStatus SetDateTime(UInt16 deviceId, IntPtr dateTime)
        {
            return Fenlario_SetDateTime(deviceId, dateTime);
        }

        //SetTimestamp
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetTimestamp")]
        static extern internal DeviceStatus Fenlario_SetTimestamp(UInt16 deviceId, IntPtr newTime);
        /// <summary>
        /// The wrapper names the address dateTime; it is forwarded to the native newTime argument
        /// unchanged.
        /// </summary>
        public DeviceStatus SetTimestamp(UInt16 deviceId, IntPtr dateTime)
        {
            return Fenlario_SetTimestamp(deviceId, dateTime);
        }

        //GetTimestamp
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetTimestamp")]
        static extern internal DeviceStatus Fenlario_GetTimestamp(UInt16 deviceId, out IntPtr newTime);
        /// <summary>
        /// result is the native out pointer, passed through unread.
        /// </summary>
        public DeviceStatus GetTimestamp(UInt16 deviceId, out IntPtr result)
        {
            return Fenlario_GetTimestamp(deviceId, out result);
        }

        //DeviceLogging
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_EnableDevLog")]
        static extern internal DeviceStatus Fenlario_EnableDevLog(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool enable);
        /// <summary>
        /// The public name differs from the entry point it calls. enable crosses as a single byte.
        /// </summary>
        public DeviceStatus ConfigureDeviceLogging(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool enable)
        {
            return Fenlario_EnableDevLog(deviceId, enable);
        }

        //IsDevLogEnabled
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_IsDevLogEnabled")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsDevLogEnabled(UInt16 deviceId);
        /// <summary>
        /// One-byte flag, read from the native side on each call.
        /// </summary>
        public bool IsDeviceLogEnabled(UInt16 deviceId)
        {
            return Fenlario_IsDevLogEnabled(deviceId);
        }

        //RegisterDevLogCallback
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RegisterDevLogCallback")]
        static extern internal void Fenlario_RegisterDevLogCallback([MarshalAs(UnmanagedType.FunctionPtr)] DeviceLoggingFunc deviceLoggingCallbackPointer);
        /// <summary>
        /// The DeviceLoggingFunc delegate must outlive its registration on the native side, since
        /// this class keeps no reference.
        /// </summary>
        public void RegisterDeviceLogCallback([MarshalAs(UnmanagedType.FunctionPtr)] DeviceLoggingFunc deviceLoggingCallbackPointer)
        {
            Fenlario_RegisterDevLogCallback(deviceLoggingCallbackPointer);
        }

        //RegisterBatteryStatusUpdateCallbackV2
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RegisterBatteryStatusUpdateCallbackV2")]
        static extern internal void Fenlario_RegisterBatteryStatusUpdateCallbackV2([MarshalAs(UnmanagedType.FunctionPtr)] RegisterBatteryStatusUpdateFunc registerBatteryStatusUpdateCallbackPointer);
        /// <summary>
        /// Calls the V2 registration entry point. As with every callback here, the caller owns the
        /// delegate's lifetime.
        /// </summary>
        public void RegisterBatteryStatusUpdateCallBack([MarshalAs(UnmanagedType.FunctionPtr)] RegisterBatteryStatusUpdateFunc registerBatteryStatusUpdateCallbackPointer)
        {
            Fenlario_RegisterBatteryStatusUpdateCallbackV2(registerBatteryStatusUpdateCallbackPointer);
        }

        //GetMultiESN
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetMultiESN")]
        static extern internal IntPtr Fenlario_GetMultiESN(UInt16 deviceId);
        /// <summary>
        /// Returns a native pointer unconverted; FreeMap passes a pointer of this kind back.
        /// </summary>
        public IntPtr GetMultiESN(UInt16 deviceId)
        {
            return Fenlario_GetMultiESN(deviceId);
        }

        //FreeMap
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_FreeMap")]
        static extern internal void Fenlario_FreeMap(IntPtr map);
        /// <summary>
        /// Hands the map pointer back to native code and returns nothing.
        /// </summary>
        public void FreeMap(IntPtr map)
        {
            Fenlario_FreeMap(map);
        }

        //GetESN
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetESN")]
        static extern internal DeviceStatus Fenlario_GetESN(UInt16 deviceId, StringBuilder esn, int count);
        /// <summary>
        /// esn is filled as ANSI text into a buffer sized from the builder's capacity, with count
        /// passed alongside as a separate argument.
        /// </summary>
        public DeviceStatus GetESN(UInt16 deviceId, StringBuilder esn, int count)
        {
            return Fenlario_GetESN(deviceId, esn, count);
        }

        //GetCurrentLanguageCode
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetCurrentLanguageCode")]
        static extern internal DeviceStatus Fenlario_GetCurrentLanguageCode(UInt16 deviceId, out UInt16 languageCode);
        /// <summary>
        /// languageCode is a 16-bit out value written by native code; the out keyword guarantees it
        /// is assigned on the managed side after the call.
        /// </summary>
        public DeviceStatus GetCurrentLanguageCode(UInt16 deviceId, out UInt16 languageCode)
        {
            return Fenlario_GetCurrentLanguageCode(deviceId, out languageCode);
        }

        //RegisterLeftEarbudStatus
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RegisterLeftEarbudStatus")]
        static extern internal DeviceStatus Fenlario_RegisterLeftEarbudStatus(UInt16 deviceId, [MarshalAs(UnmanagedType.FunctionPtr)] LeftEarbudFunc leftEarbudFuncEventCallbackPointer);
        /// <summary>
        /// Registration is per device and returns a status, unlike the global void registrations.
        /// The caller must still keep the delegate alive.
        /// </summary>
        public DeviceStatus RegisterLeftEarbudStatus(UInt16 deviceId, [MarshalAs(UnmanagedType.FunctionPtr)] LeftEarbudFunc leftEarbudFuncEventCallbackPointer)
        {
            return Fenlario_RegisterLeftEarbudStatus(deviceId, leftEarbudFuncEventCallbackPointer);
        }

        //RegisterHearThroughSettingChangeHandler
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RegisterHearThroughSettingChangeHandler")]
        static extern internal DeviceStatus Fenlario_RegisterHearThroughSettingChangeHandler([MarshalAs(UnmanagedType.FunctionPtr)] HearThroughSettingChangeFunc hearThroughSettingChangeFuncEventCallbackPointer);
        /// <summary>
        /// Global registration that returns a status. The delegate lifetime rule applies.
        /// </summary>
        public DeviceStatus RegisterHearThroughSettingChangeHandler([MarshalAs(UnmanagedType.FunctionPtr)] HearThroughSettingChangeFunc hearThroughSettingChangeFuncEventCallbackPointer)
        {
            return Fenlario_RegisterHearThroughSettingChangeHandler(hearThroughSettingChangeFuncEventCallbackPointer);
        }

        //IsLeftEarbudStatusSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_IsLeftEarbudStatusSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsLeftEarbudStatusSupported(UInt16 deviceId);
        /// <summary>
        /// One-byte support flag.
        /// </summary>
        public bool IsLeftEarbudStatusSupported(UInt16 deviceId)
        {
            return Fenlario_IsLeftEarbudStatusSupported(deviceId);
        }

        //GetLeftEarbudStatus
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetLeftEarbudStatus")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_GetLeftEarbudStatus(UInt16 deviceId);
        /// <summary>
        /// Returns the state as one byte, with no status, so a failed query reads as false.
        /// </summary>
        public bool GetLeftEarbudStatus(UInt16 deviceId)
        {
            return Fenlario_GetLeftEarbudStatus(deviceId);
        }

        //IsEqualizerSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_IsEqualizerSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsEqualizerSupported(UInt16 deviceId);
        /// <summary>
        /// One-byte support flag.
        /// </summary>
        public bool IsEqualizerSupported(UInt16 deviceId)
        {
            return Fenlario_IsEqualizerSupported(deviceId);
        }

        //IsEqualizerEnabled
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_IsEqualizerEnabled")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsEqualizerEnabled(UInt16 deviceId);
        /// <summary>
        /// One-byte flag.
        /// </summary>
        public bool IsEqualizerEnabled(UInt16 deviceId)
        {
            return Fenlario_IsEqualizerEnabled(deviceId);
        }

        //EnableEqualizer
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_EnableEqualizer")]
        static extern internal DeviceStatus Fenlario_EnableEqualizer(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool value);
        /// <summary>
        /// value crosses as a single byte.
        /// </summary>
        public DeviceStatus EnableEqualizer(UInt16 deviceId, [MarshalAs(UnmanagedType.I1)] bool value)
        {
            return Fenlario_EnableEqualizer(deviceId, value);
        }

        //GetEqualizerParameters
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_GetEqualizerParameters")]
        static extern internal DeviceStatus Fenlario_GetEqualizerParameters(UInt16 deviceId, IntPtr bands, ref int nbands);
        /// <summary>
        /// Allocates the bands buffer itself, then lets native code fill it. The buffer size comes
        /// from the incoming nbands: if Marshal.SizeOf&lt;EqualizerBands&gt;() were 12 and nbands
        /// were 5, 60 bytes would be requested. The caller receives bands through the out parameter
        /// and must release it with Marshal.FreeHGlobal, whatever status comes back.
        /// </summary>
        public DeviceStatus GetEqualizerParameters(UInt16 deviceId, out IntPtr bands, ref int nbands)
        {
            // The allocation happens before the native call and regardless of its outcome, so a
            // failing status still leaves the caller holding memory to free. nbands is read here,
            // before native code can change it.
            bands = Marshal.AllocHGlobal(Marshal.SizeOf<EqualizerBands>() * nbands);
            // nbands is passed by reference, so after the call it holds whatever the native side
            // stored, which may differ from the count used to size the buffer.
            return Fenlario_GetEqualizerParameters(deviceId, bands, ref nbands);
        }

        //SetEqualizerParameters
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_SetEqualizerParameters")]
        static extern internal DeviceStatus Fenlario_SetEqualizerParameters(UInt16 deviceId, IntPtr bands, int nbands);
        /// <summary>
        /// bands is caller-owned memory, and nbands is passed by value as the element count. Unlike
        /// GetEqualizerParameters, nothing is allocated here.
        /// </summary>
        public DeviceStatus SetEqualizerParameters(UInt16 deviceId, IntPtr bands, int nbands)
        {
            return Fenlario_SetEqualizerParameters(deviceId, bands, nbands);
        }

        //IsSettingProtectionEnabled
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_IsSettingProtectionEnabled")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsSettingProtectionEnabled(UInt16 deviceId);
        /// <summary>
        /// One-byte flag.
        /// </summary>
        public bool IsSettingProtectionEnabled(UInt16 deviceId)
        {
            return Fenlario_IsSettingProtectionEnabled(deviceId);
        }

        //Fenlario_GetSetting
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetSetting")]
        static extern internal IntPtr Fenlario_GetSetting(UInt16 deviceId, string guid);
        /// <summary>
        /// The public name differs from the entry point. guid is sent as ANSI, and the returned
        /// pointer is not converted.
        /// </summary>
        public IntPtr GetSettingDetails(UInt16 deviceId, string guid)
        {
            return Fenlario_GetSetting(deviceId, guid);
        }

        //IsCertifiedForSkypeForBusiness
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "Fenlario_IsCertifiedForSkypeForBusiness")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsCertifiedForSkypeForBusiness(UInt16 deviceId);
        /// <summary>
        /// One-byte flag.
        /// </summary>
        public bool IsCertifiedForSkypeForBusiness(UInt16 deviceId)
        {
            return Fenlario_IsCertifiedForSkypeForBusiness(deviceId);
        }

        //IsGnHidStdHidSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_IsGnHidStdHidSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsGnHidStdHidSupported(UInt16 deviceId);
        /// <summary>
        /// One-byte support flag.
        /// </summary>
        public bool IsGnHidStdHidSupported(UInt16 deviceId)
        {
            return Fenlario_IsGnHidStdHidSupported(deviceId);
        }

        //GetHidWorkingState
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetHidWorkingState")]
        static extern internal DeviceStatus Fenlario_GetHidWorkingState(UInt16 deviceId, out HidState state);
        /// <summary>
        /// state is an out enum written as its underlying integer, so the value may not match any
        /// named HidState member.
        /// </summary>
        public DeviceStatus GetHidWorkingState(UInt16 deviceId, out HidState state)
        {
            return Fenlario_GetHidWorkingState(deviceId, out state);
        }

        //SetHidWorkingState
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetHidWorkingState")]
        static extern internal DeviceStatus Fenlario_SetHidWorkingState(UInt16 deviceId, HidState state);
        /// <summary>
        /// state crosses as the enum's integer value.
        /// </summary>
        public DeviceStatus SetHidWorkingState(UInt16 deviceId, HidState state)
        {
            return Fenlario_SetHidWorkingState(deviceId, state);
        }

        //IsFeatureSupported
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_IsFeatureSupported")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsFeatureSupported(UInt16 deviceID, DeviceFeature feature);
        /// <summary>
        /// feature crosses as the integer behind DeviceFeature, and the answer is read as one byte.
        /// </summary>
        public bool IsFeatureSupported(UInt16 deviceId, DeviceFeature feature)
        {
            return Fenlario_IsFeatureSupported(deviceId, feature);
        }

        //GetReturnCodeString
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetReturnCodeString")]
        static extern internal IntPtr Fenlario_GetReturnCodeString(DeviceStatus code);
        /// <summary>
        /// The public name differs from the entry point. The status code crosses as its integer
        /// value, and the text pointer is returned unconverted.
        /// </summary>
        public IntPtr GetReturnCodeMessage(DeviceStatus code)
        {
            return Fenlario_GetReturnCodeString(code);
        }

        //IsFirmwareLockEnabled
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_IsFirmwareLockEnabled")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsFirmwareLockEnabled(UInt16 deviceId);
        /// <summary>
        /// One-byte flag.
        /// </summary>
        public bool IsFirmwareLockEnabled(UInt16 deviceId)
        {
            return Fenlario_IsFirmwareLockEnabled(deviceId);
        }

        //GetNpsUrlForApplication
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetNpsUrlForApplication")]
        static extern internal IntPtr Fenlario_GetNpsUrlForApplication(string appName, string appVersion);
        /// <summary>
        /// Both strings go as ANSI, and the returned pointer is not converted here.
        /// </summary>
        public IntPtr GetNpsUrlForApplication(string appName, string appVersion)
        {
            return Fenlario_GetNpsUrlForApplication(appName, appVersion);
        }

        //Fenlario_GetNpsUrl
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetNpsUrl")]
        static extern internal IntPtr Fenlario_GetNpsUrl(ushort deviceId, string appName, string appVersion);
        /// <summary>
        /// Uses ushort, the same type as UInt16, for the device id; the two strings go as ANSI.
        /// </summary>
        public IntPtr GetNpsUrl(ushort deviceId, string appName, string appVersion)
        {
            return Fenlario_GetNpsUrl(deviceId, appName, appVersion);
        }

        //ProductRegistration
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_ProductRegistration")]
        static extern internal DeviceStatus Fenlario_ProductRegistration(ushort deviceId, IntPtr prodRegInfo);
        /// <summary>
        /// prodRegInfo is a caller-owned unmanaged block passed through as it is.
        /// </summary>
        public DeviceStatus ProductRegistration(ushort deviceId, IntPtr prodRegInfo)
        {
            return Fenlario_ProductRegistration(deviceId, prodRegInfo);
        }

        //DownloadFirmwareUpdater
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_DownloadFirmwareUpdater")]
        static extern internal DeviceStatus Fenlario_DownloadFirmwareUpdater(ushort deviceId, string authorizationId);
        /// <summary>
        /// authorizationId is sent as ANSI.
        /// </summary>
        public DeviceStatus DownloadFirmwareUpdater(ushort deviceId, string authorizationId)
        {
            return Fenlario_DownloadFirmwareUpdater(deviceId, authorizationId);
        }

        //Reconnect
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_Reconnect")]
        static extern internal void Fenlario_Reconnect();
        /// <summary>
        /// No arguments and no result; only the last-error value can report a problem.
        /// </summary>
        public void Reconnect()
        {
            Fenlario_Reconnect();
        }

        //GetSupportedFeatures
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetSupportedFeatures")]
        static extern internal IntPtr Fenlario_GetSupportedFeatures(ushort deviceId, out int count);
        /// <summary>
        /// count is an out value written by native code next to the returned pointer.
        /// FreeSupportedFeatures takes that pointer.
        /// </summary>
        public IntPtr GetSupportedFeatures(ushort deviceId, out int count)
        {
            return Fenlario_GetSupportedFeatures(deviceId, out count);
        }

        //FreeSupportedFeatures
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_FreeSupportedFeatures")]
        static extern internal void Fenlario_FreeSupportedFeatures(IntPtr features);
        /// <summary>
        /// Hands the features pointer back; there is no return value.
        /// </summary>
        public void FreeSupportedFeatures(IntPtr features)
        {
            Fenlario_FreeSupportedFeatures(features);
        }

        //RequestNoHangupToneNextTime
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RequestNoHangupToneNextTime")]
        static extern internal DeviceStatus Fenlario_RequestNoHangupToneNextTime(ushort deviceId);
        /// <summary>
        /// The wrapper's UInt16 and the extern's ushort are the same type, so no conversion occurs.
        /// </summary>
        public DeviceStatus RequestNoHangupToneNextTime(UInt16 deviceId)
        {
            return Fenlario_RequestNoHangupToneNextTime(deviceId);
        }


        //FreeCharArray
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_FreeCharArray")]
        static extern internal void Fenlario_FreeCharArray(IntPtr arrPtr);
        /// <summary>
        /// The wrapper calls the argument array; it is the same pointer the extern calls arrPtr.
        /// </summary>
        public void FreeCharArray(IntPtr array)
        {
            Fenlario_FreeCharArray(array);
        }

        //GetSupportedDeviceEvents
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetSupportedDeviceEvents")]
        static extern internal int Fenlario_GetSupportedDeviceEvents(ushort deviceId);
        /// <summary>
        /// Returns a plain 32-bit int from native code, not a DeviceStatus, so failures cannot be
        /// told apart from results here.
        /// </summary>
        public int GetSupportedDeviceEvents(ushort deviceId)
        {
            return Fenlario_GetSupportedDeviceEvents(deviceId);
        }

        //SetSubscribedDeviceEvents
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetSubscribedDeviceEvents")]
        static extern internal DeviceStatus Fenlario_SetSubscribedDeviceEvents(ushort deviceId, int eventMask);
        /// <summary>
        /// eventMask crosses as a 32-bit int, unchanged.
        /// </summary>
        public DeviceStatus SetSubscribedDeviceEvents(ushort deviceId, int eventMask)
        {
            return Fenlario_SetSubscribedDeviceEvents(deviceId, eventMask);
        }

        //GetRemoteMmiTypes
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetRemoteMmiTypes")]
        static extern internal DeviceStatus Fenlario_GetRemoteMmiTypes(ushort deviceId, out IntPtr types, out int count);
        /// <summary>
        /// The public name adds v2, but it binds to the entry point without it. Both types and
        /// count are out values written by native code, and FreeRemoteMmiTypes takes the types
        /// pointer.
        /// </summary>
        public DeviceStatus GetRemoteMmiv2Types(ushort deviceId, out IntPtr types, out int count)
        {
            return Fenlario_GetRemoteMmiTypes(deviceId, out types, out count);
        }

        //FreeRemoteMmiTypes
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_FreeRemoteMmiTypes")]
        static extern internal void Fenlario_FreeRemoteMmiTypes(IntPtr types);
        /// <summary>
        /// Returns nothing; the pointer goes back to native code as it is.
        /// </summary>
        public void FreeRemoteMmiTypes(IntPtr types)
        {
            Fenlario_FreeRemoteMmiTypes(types);
        }

        //IsRemoteMmiv2InFocus
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_IsRemoteMmiInFocus")]
        static extern internal DeviceStatus Fenlario_IsRemoteMmiInFocus(ushort deviceId, RemoteMmiType type, out bool isInFocus);
        /// <summary>
        /// isInFocus is an out bool without MarshalAs, so native code writes it as a four-byte
        /// value; any nonzero value reads as true.
        /// </summary>
        public DeviceStatus IsRemoteMmiv2InFocus(ushort deviceId, RemoteMmiType type, out bool isInFocus)
        {
            return Fenlario_IsRemoteMmiInFocus(deviceId, type, out isInFocus);
        }

        //GetRemoteMmiv2Focus
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetRemoteMmiFocus")]
        static extern internal DeviceStatus Fenlario_GetRemoteMmiFocus(ushort deviceId, RemoteMmiType type, RemoteMmiInput action, RemoteMmiPriority priority);
        /// <summary>
        /// type, action and priority each cross as the integer values of their enums.
        /// </summary>
        public DeviceStatus GetRemoteMmiv2Focus(ushort deviceId, RemoteMmiType type, RemoteMmiInput action, RemoteMmiPriority priority)
        {
            return Fenlario_GetRemoteMmiFocus(deviceId, type, action, priority);
        }

        //ReleaseRemoteMmiv2Focus
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_ReleaseRemoteMmiFocus")]
        static extern internal DeviceStatus Fenlario_ReleaseRemoteMmiFocus(ushort deviceId, RemoteMmiType type);
        /// <summary>
        /// Takes the same type enum as GetRemoteMmiv2Focus.
        /// </summary>
        public DeviceStatus ReleaseRemoteMmiv2Focus(ushort deviceId, RemoteMmiType type)
        {
            return Fenlario_ReleaseRemoteMmiFocus(deviceId, type);
        }

        //SetRemoteMmiv2Action
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetRemoteMmiAction")]
        static extern internal DeviceStatus Fenlario_SetRemoteMmiAction(ushort deviceId, RemoteMmiType type, RemoteMmiActionOutput outputAction);
        /// <summary>
        /// outputAction crosses as the integer value of its enum.
        /// </summary>
        public DeviceStatus SetRemoteMmiv2Action(ushort deviceId, RemoteMmiType type, RemoteMmiActionOutput outputAction)
        {
            return Fenlario_SetRemoteMmiAction(deviceId, type, outputAction);
        }

        //RegisterRemoteMmiv2Callback
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RegisterRemoteMmiCallback")]
        static extern internal void Fenlario_RegisterRemoteMmiCallback([MarshalAs(UnmanagedType.FunctionPtr)] RemoteMmiFunc remoteMmiCallbackPointer);
        /// <summary>
        /// The RemoteMmiFunc delegate must be kept alive by the caller; this class keeps no
        /// reference to it.
        /// </summary>
        public void RegisterRemoteMmiv2Callback([MarshalAs(UnmanagedType.FunctionPtr)] RemoteMmiFunc remoteMmiCallbackPointer)
        {
            Fenlario_RegisterRemoteMmiCallback(remoteMmiCallbackPointer);
        }

        //PreloadDeviceInfo
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_PreloadDeviceInfo")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_PreloadDeviceInfo(string zipFileName);
        /// <summary>
        /// zipFileName is sent as ANSI, and the result is read as one byte.
        /// </summary>
        public bool PreloadDeviceInfo(string zipFileName)
        {
            return Fenlario_PreloadDeviceInfo(zipFileName);
        }

        //PreloadAttachedDeviceInfo
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_PreloadAttachedDeviceInfo")]
        static extern internal DeviceStatus Fenlario_PreloadAttachedDeviceInfo(ushort deviceId, string zipFileName);
        /// <summary>
        /// The per-device variant returns a status instead of a bool; zipFileName is again sent as
        /// ANSI.
        /// </summary>
        public DeviceStatus PreloadAttachedDeviceInfo(ushort deviceId, string zipFileName)
        {
            return Fenlario_PreloadAttachedDeviceInfo(deviceId, zipFileName);
        }

        //GetLocalManifestVersion
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetLocalManifestVersion")]
        static extern internal IntPtr Fenlario_GetLocalManifestVersion(ushort deviceID);
        /// <summary>
        /// The version pointer is returned unconverted.
        /// </summary>
        public IntPtr GetLocalManifestVersion(ushort deviceId)
        {
            return Fenlario_GetLocalManifestVersion(deviceId);
        }

        //PlayRingtone
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_PlayRingtone")]
        static extern internal DeviceStatus Fenlario_PlayRingtone(ushort deviceId, byte level, byte type);
        /// <summary>
        /// level and type are single bytes, so each is limited to 0 through 255; wider values must
        /// be narrowed by the caller before the call.
        /// </summary>
        public DeviceStatus PlayRingtone(ushort deviceId, byte level, byte type)
        {
            return Fenlario_PlayRingtone(deviceId, level, type);
        }

        //GetNamedAsset
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetNamedAsset")]
        static extern internal DeviceStatus Fenlario_GetNamedAsset(ushort deviceId, string name, out IntPtr asset);
        /// <summary>
        /// name is sent as ANSI. asset is an out pointer written by native code, and FreeAsset
        /// takes it.
        /// </summary>
        public DeviceStatus GetNamedAsset(ushort deviceId, string name, out IntPtr asset)
        {
            return Fenlario_GetNamedAsset(deviceId, name, out asset);
        }

        //FreeAsset
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_FreeAsset")]
        static extern internal void Fenlario_FreeAsset(IntPtr asset);
        /// <summary>
        /// Returns nothing and hands the pointer back as it is.
        /// </summary>
        public void FreeAsset(IntPtr asset)
        {
            Fenlario_FreeAsset(asset);
        }


        //GetPanics
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetPanics")]
        static extern internal IntPtr Fenlario_GetPanics(ushort deviceId);
        /// <summary>
        /// The list pointer is returned unconverted; FreePanicListType takes it.
        /// </summary>
        public IntPtr GetPanics(ushort deviceId)
        {
            return Fenlario_GetPanics(deviceId);
        }

        //FreePanicListType
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_FreePanicListType")]
        static extern internal void Fenlario_FreePanicListType(IntPtr panicList);
        /// <summary>
        /// Returns nothing.
        /// </summary>
        public void FreePanicListType(IntPtr panicList)
        {
            Fenlario_FreePanicListType(panicList);
        }

        //IsHIDEventsFromNonFenlarioDevicesEnabled
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_IsHidEventsFromNonFenlarioDevicesEnabled")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsHidEventsFromNonFenlarioDevicesEnabled();
        /// <summary>
        /// A global one-byte flag, not tied to any device id.
        /// </summary>
        public bool IsHIDEventsFromNonFenlarioDevicesEnabled()
        {
            return Fenlario_IsHidEventsFromNonFenlarioDevicesEnabled();
        }

        //SetHIDEventsFromNonFenlarioDevices
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetHidEventsFromNonFenlarioDevices")]
        static extern internal DeviceStatus Fenlario_SetHidEventsFromNonFenlarioDevices([MarshalAs(UnmanagedType.I1)] bool hidEvents);
        /// <summary>
        /// hidEvents crosses as a single byte, and a status is returned.
        /// </summary>
        public DeviceStatus SetHIDEventsFromNonFenlarioDevices([MarshalAs(UnmanagedType.I1)] bool hidEvents)
        {
            return Fenlario_SetHidEventsFromNonFenlarioDevices(hidEvents);
        }

        //IsStdHIDEventsFromFenlarioDevicesEnabled
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_IsStdHidEventsFromFenlarioDevicesEnabled")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern internal bool Fenlario_IsStdHidEventsFromFenlarioDevicesEnabled();
        /// <summary>
        /// A global one-byte flag.
        /// </summary>
        public bool IsStdHIDEventsFromFenlarioDevicesEnabled()
        {
            return Fenlario_IsStdHidEventsFromFenlarioDevicesEnabled();
        }

        //SetStdHIDEventsFromFenlarioDevices
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetStdHidEventsFromFenlarioDevices")]
        static extern internal void Fenlario_SetStdHidEventsFromFenlarioDevices([MarshalAs(UnmanagedType.I1)] bool hidEvents);
        /// <summary>
        /// This setter returns void, unlike SetHIDEventsFromNonFenlarioDevices, so only the
        /// last-error value can report failure.
        /// </summary>
        public void SetStdHIDEventsFromFenlarioDevices([MarshalAs(UnmanagedType.I1)] bool hidEvents)
        {
            Fenlario_SetStdHidEventsFromFenlarioDevices(hidEvents);
        }

        //RegisterDectInfoHandler
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RegisterDectInfoHandler")]
        static extern internal void Fenlario_RegisterDectInfoHandler([MarshalAs(UnmanagedType.FunctionPtr)] DectInformationFunc dectInfoCallbackPointer);
        /// <summary>
        /// The delegate lifetime rule applies to DectInformationFunc.
        /// </summary>
        public void RegisterDectInfoHandler([MarshalAs(UnmanagedType.FunctionPtr)] DectInformationFunc dectInfoCallbackPointer)
        {
            Fenlario_RegisterDectInfoHandler(dectInfoCallbackPointer);
        }

        //FreeDectInfoStr
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_FreeDectInfoStr")]
        static extern internal void Fenlario_FreeDectInfoStr(IntPtr dectInfo);
        /// <summary>
        /// Returns nothing and hands the pointer back.
        /// </summary>
        public void FreeDectInfoStr(IntPtr dectInfo)
        {
            Fenlario_FreeDectInfoStr(dectInfo);
        }

        //FreeBatteryStatus
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_FreeBatteryStatus")]
        static extern internal void Fenlario_FreeBatteryStatus(IntPtr batteryStatus);
        /// <summary>
        /// Takes the pointer produced by GetBatteryStatus.
        /// </summary>
        public void FreeBatteryStatus(IntPtr batteryStatus)
        {
            Fenlario_FreeBatteryStatus(batteryStatus);
        }

        //SetWhiteboardPosition
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetWhiteboardPosition")]
        static extern internal DeviceStatus Fenlario_SetWhiteboardPosition(ushort deviceId, byte whiteboardNumber, ref FenlarioWhiteboardPosition whiteboardPosition);
        /// <summary>
        /// The struct parameter is a by-value copy, and the extern takes it by ref, so native code
        /// receives the address of the marshaled copy. Anything native code writes there never
        /// reaches the caller's variable. whiteboardNumber is a byte, from 0 to 255.
        /// </summary>
        public DeviceStatus SetWhiteboardPosition(ushort deviceId, byte whiteboardNumber, FenlarioWhiteboardPosition whiteboardPosition)
        {
            return Fenlario_SetWhiteboardPosition(deviceId, whiteboardNumber, ref whiteboardPosition);
        }

        //GetWhiteboardPosition
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetWhiteboardPosition")]
        static extern internal DeviceStatus Fenlario_GetWhiteboardPosition(ushort deviceId, byte whiteboardNumber, IntPtr whiteboardPosition);
        /// <summary>
        /// whiteboardPosition must point to caller-owned memory large enough for one
        /// FenlarioWhiteboardPosition.
        /// </summary>
        public DeviceStatus GetWhiteboardPosition(ushort deviceId, byte whiteboardNumber, IntPtr whiteboardPosition)
        {
            // Nothing is allocated or freed here; the address is forwarded as it is.
            return Fenlario_GetWhiteboardPosition(deviceId, whiteboardNumber, whiteboardPosition);
        }

        //GetPanTilt
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetPanTilt")]
        static extern internal DeviceStatus Fenlario_GetPanTilt(ushort deviceId, out int pan, out int tilt);
        /// <summary>
        /// pan and tilt are 32-bit out values written by native code.
        /// </summary>
        public DeviceStatus GetPanTilt(ushort deviceId, out int pan, out int tilt)
        {
            return Fenlario_GetPanTilt(deviceId, out pan, out tilt);
        }

        //SetPanTilt
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetPanTilt")]
        static extern internal DeviceStatus Fenlario_SetPanTilt(ushort deviceId, int pan, int tilt);
        /// <summary>
        /// pan and tilt cross as 32-bit ints with no range check on the managed side.
        /// </summary>
        public DeviceStatus SetPanTilt(ushort deviceId, int pan, int tilt)
        {
            return Fenlario_SetPanTilt(deviceId, pan, tilt);
        }

        //GetPanTiltLimits
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetPanTiltLimits")]
        static extern internal DeviceStatus Fenlario_GetPanTiltLimits(ushort deviceId, IntPtr panLimits, IntPtr tiltLimits);
        /// <summary>
        /// Both addresses are caller-owned; native code receives them unchanged, and this method
        /// manages no memory.
        /// </summary>
        public DeviceStatus GetPanTiltLimits(ushort deviceId, IntPtr panLimits, IntPtr tiltLimits)
        {
            return Fenlario_GetPanTiltLimits(deviceId, panLimits, tiltLimits);
        }

        //SetZoom
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetZoom")]
        static extern internal DeviceStatus Fenlario_SetZoom(ushort deviceId, ushort zoomLevel);
        /// <summary>
        /// zoomLevel is 16-bit unsigned, from 0 to 65535.
        /// </summary>
        public DeviceStatus SetZoom(ushort deviceId, ushort zoomLevel)
        {
            return Fenlario_SetZoom(deviceId, zoomLevel);
        }

        //GetZoom
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetZoom")]
        static extern internal DeviceStatus Fenlario_GetZoom(ushort deviceId, out ushort zoomLevel);
        /// <summary>
        /// zoomLevel is an out 16-bit value.
        /// </summary>
        public DeviceStatus GetZoom(ushort deviceId, out ushort zoomLevel)
        {
            return Fenlario_GetZoom(deviceId, out zoomLevel);
        }

        //GetZoomLimits
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_GetZoomLimits")]
        static extern internal DeviceStatus Fenlario_GetZoomLimits(ushort deviceId, IntPtr zoomLimits);
        /// <summary>
        /// zoomLimits points to caller-owned memory and is passed through as it is.
        /// </summary>
        public DeviceStatus GetZoomLimits(ushort deviceId, IntPtr zoomLimits)
        {
            return Fenlario_GetZoomLimits(deviceId, zoomLimits);
        }

        //StorePTZPreset
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_StorePTZPreset")]
        static extern internal DeviceStatus Fenlario_StorePTZPreset(ushort deviceId, PTZPresetSlot slot);
        /// <summary>
        /// slot crosses as its enum's integer value.
        /// </summary>
        public DeviceStatus StorePTZPreset(ushort deviceId, PTZPresetSlot slot)
        {
            return Fenlario_StorePTZPreset(deviceId, slot);
        }

        //ApplyPTZPreset
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_ApplyPTZPreset")]
        static extern internal DeviceStatus Fenlario_ApplyPTZPreset(ushort deviceId, PTZPresetSlot slot);
        /// <summary>
        /// Same argument shape as StorePTZPreset.
        /// </summary>
        public DeviceStatus ApplyPTZPreset(ushort deviceId, PTZPresetSlot slot)
        {
            return Fenlario_ApplyPTZPreset(deviceId, slot);
        }

        //StoreColorControlPreset
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_StoreColorControlPreset")]
        static extern internal DeviceStatus Fenlario_StoreColorControlPreset(ushort deviceId, ColorControlPresetSlot slot);
        /// <summary>
        /// slot crosses as the integer value of ColorControlPresetSlot.
        /// </summary>
        public DeviceStatus StoreColorControlPreset(ushort deviceId, ColorControlPresetSlot slot)
        {
            return Fenlario_StoreColorControlPreset(deviceId, slot);
        }

        //ApplyColorControlPreset
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_ApplyColorControlPreset")]
        static extern internal DeviceStatus Fenlario_ApplyColorControlPreset(ushort deviceId, ColorControlPresetSlot slot);
        /// <summary>
        /// Same argument shape as StoreColorControlPreset.
        /// </summary>
        public DeviceStatus ApplyColorControlPreset(ushort deviceId, ColorControlPresetSlot slot)
        {
            return Fenlario_ApplyColorControlPreset(deviceId, slot);
        }

        //SetContrastLevel
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetContrastLevel")]
        internal static extern DeviceStatus Fenlario_SetContrastLevel(ushort deviceID, Int32 contrast);
        /// <summary>
        /// contrast is a 32-bit int, checked only by the native side.
        /// </summary>
        public DeviceStatus SetContrastLevel(ushort deviceID, Int32 contrast)
        {
            return Fenlario_SetContrastLevel(deviceID, contrast);
        }

        //SetSharpnessLevel
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetSharpnessLevel")]
        internal static extern DeviceStatus Fenlario_SetSharpnessLevel(ushort deviceID, Int32 sharpness);
        /// <summary>
        /// sharpness is a 32-bit int, forwarded as it is.
        /// </summary>
        public DeviceStatus SetSharpnessLevel(ushort deviceID, Int32 sharpness)
        {
            return Fenlario_SetSharpnessLevel(deviceID, sharpness);
        }

        //SetBrightnessLevel
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetBrightnessLevel")]
        internal static extern DeviceStatus Fenlario_SetBrightnessLevel(ushort deviceID, Int32 brightness);
        /// <summary>
        /// brightness is a 32-bit int, forwarded as it is.
        /// </summary>
        public DeviceStatus SetBrightnessLevel(ushort deviceID, Int32 brightness)
        {
            return Fenlario_SetBrightnessLevel(deviceID, brightness);
        }

        //SetSaturationLevel
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetSaturationLevel")]
        internal static extern DeviceStatus Fenlario_SetSaturationLevel(ushort deviceID, Int32 saturation);
        /// <summary>
        /// saturation is a 32-bit int, forwarded as it is.
        /// </summary>
        public DeviceStatus SetSaturationLevel(ushort deviceID, Int32 saturation)
        {
            return Fenlario_SetSaturationLevel(deviceID, saturation);
        }
        //SetWhiteBalance
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetWhiteBalance")]
        internal static extern DeviceStatus Fenlario_SetWhiteBalance(ushort deviceID, Int32 whiteBalance, AutoWhiteBalance auto);
        /// <summary>
        /// Sends a 32-bit level together with an AutoWhiteBalance enum, which crosses as its
        /// integer value.
        /// </summary>
        public DeviceStatus SetWhiteBalance(ushort deviceID, Int32 whiteBalance, AutoWhiteBalance auto)
        {
            return Fenlario_SetWhiteBalance(deviceID, whiteBalance, auto);
        }
        //GetContrastLevel
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetContrastLevel")]
        internal static extern DeviceStatus Fenlario_GetContrastLevel(ushort deviceID, out Int32 contrast);
        /// <summary>
        /// contrast is an out 32-bit value written by native code.
        /// </summary>
        public DeviceStatus GetContrastLevel(ushort deviceID, out Int32 contrast)
        {
            return Fenlario_GetContrastLevel(deviceID, out contrast);
        }

        //GetSharpnessLevel
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetSharpnessLevel")]
        internal static extern DeviceStatus Fenlario_GetSharpnessLevel(ushort deviceID, out Int32 sharpness);
        /// <summary>
        /// sharpness is an out 32-bit value.
        /// </summary>
        public DeviceStatus GetSharpnessLevel(ushort deviceID, out Int32 sharpness)
        {
            return Fenlario_GetSharpnessLevel(deviceID, out sharpness);
        }

        //GetBrightnessLevel
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetBrightnessLevel")]
        internal static extern DeviceStatus Fenlario_GetBrightnessLevel(ushort deviceID, out Int32 brightness);
        /// <summary>
        /// brightness is an out 32-bit value.
        /// </summary>
        public DeviceStatus GetBrightnessLevel(ushort deviceID, out Int32 brightness)
        {
            return Fenlario_GetBrightnessLevel(deviceID, out brightness);
        }

        //GetSaturationLevel
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetSaturationLevel")]
        internal static extern DeviceStatus Fenlario_GetSaturationLevel(ushort deviceID, out Int32 saturation);
        /// <summary>
        /// saturation is an out 32-bit value.
        /// </summary>
        public DeviceStatus GetSaturationLevel(ushort deviceID, out Int32 saturation)
        {
            return Fenlario_GetSaturationLevel(deviceID, out saturation);
        }
        //GetWhiteBalance
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetWhiteBalance")]
        internal static extern DeviceStatus Fenlario_GetWhiteBalance(ushort deviceID, out Int32 whiteBalance, out AutoWhiteBalance auto);
        /// <summary>
        /// Returns both the level and the auto setting through out parameters; auto may hold any
        /// integer native code writes.
        /// </summary>
        public DeviceStatus GetWhiteBalance(ushort deviceID, out Int32 whiteBalance, out AutoWhiteBalance auto)
        {
            return Fenlario_GetWhiteBalance(deviceID, out whiteBalance, out auto);
        }

        //SetRoomCapacity
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetRoomCapacity")]
        static extern private DeviceStatus Fenlario_SetRoomCapacity(UInt16 deviceID, Int16 capacity);
        /// <summary>
        /// capacity is a signed 16-bit value, from -32768 to 32767.
        /// </summary>
        public DeviceStatus SetRoomCapacity(UInt16 deviceID, Int16 capacity)
        {
            return Fenlario_SetRoomCapacity(deviceID, capacity);
        }

        //GetRoomCapacity
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetRoomCapacity")]
        static extern private DeviceStatus Fenlario_GetRoomCapacity(UInt16 deviceID, out Int16 capacity);
        /// <summary>
        /// capacity comes back as a signed 16-bit out value.
        /// </summary>
        public DeviceStatus GetRoomCapacity(UInt16 deviceID, out Int16 capacity)
        {
            return Fenlario_GetRoomCapacity(deviceID, out capacity);
        }

        //SetRoomCapacityNotificationEnabled
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetRoomCapacityNotificationEnabled")]
        static extern private DeviceStatus Fenlario_SetRoomCapacityNotificationEnabled(UInt16 deviceID, bool enable);
        /// <summary>
        /// enable has no MarshalAs, so it crosses with the default four-byte bool layout.
        /// </summary>
        public DeviceStatus SetRoomCapacityNotificationEnabled(UInt16 deviceID, bool enable)
        {
            return Fenlario_SetRoomCapacityNotificationEnabled(deviceID, enable);
        }

        //GetRoomCapacityNotificationEnabled
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetRoomCapacityNotificationEnabled")]
        static extern private DeviceStatus Fenlario_GetRoomCapacityNotificationEnabled(UInt16 deviceID, out bool enable);
        /// <summary>
        /// enabled is an out bool in four-byte form; the wrapper renames the extern's enable.
        /// </summary>
        public DeviceStatus GetRoomCapacityNotificationEnabled(UInt16 deviceID, out bool enabled)
        {
            return Fenlario_GetRoomCapacityNotificationEnabled(deviceID, out enabled);
        }

        //SetNotificationStyle
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetNotificationStyle")]
        static extern private DeviceStatus Fenlario_SetNotificationStyle(UInt16 deviceID, NotificationStyle style);
        /// <summary>
        /// style crosses as its enum's integer value.
        /// </summary>
        public DeviceStatus SetNotificationStyle(UInt16 deviceID, NotificationStyle style)
        {
            return Fenlario_SetNotificationStyle(deviceID, style);
        }

        //GetNotificationStyle
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetNotificationStyle")]
        static extern private DeviceStatus Fenlario_GetNotificationStyle(UInt16 deviceID, out NotificationStyle style);
        /// <summary>
        /// style is an out enum written by native code.
        /// </summary>
        public DeviceStatus GetNotificationStyle(UInt16 deviceID, out NotificationStyle style)
        {
            return Fenlario_GetNotificationStyle(deviceID, out style);
        }

        //GetPeopleCount
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetPeopleCount")]
        static extern private DeviceStatus Fenlario_GetPeopleCount(UInt16 deviceID, out Int16 people);
        /// <summary>
        /// people is a signed 16-bit out value.
        /// </summary>
        public DeviceStatus GetPeopleCount(UInt16 deviceID, out Int16 people)
        {
            return Fenlario_GetPeopleCount(deviceID, out people);
        }

        //GetPeopleCountSettings
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetPeopleCountSettings")]
        static extern private DeviceStatus Fenlario_GetPeopleCountSettings(UInt16 deviceID, out bool enabled, out Int16 interval_s);
        /// <summary>
        /// Both values are out parameters: enabled in four-byte bool form and interval_s as a
        /// signed 16-bit value.
        /// </summary>
        public DeviceStatus GetPeopleCountSettings(UInt16 deviceID, out bool enabled, out Int16 interval_s)
        {
            return Fenlario_GetPeopleCountSettings(deviceID, out enabled, out interval_s);
        }

        //SetPeopleCountSettings
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetPeopleCountSettings")]
        static extern private DeviceStatus Fenlario_SetPeopleCountSettings(UInt16 deviceID, bool enabled, Int16 interval_s);
        /// <summary>
        /// enabled uses the four-byte bool layout, and interval_s is a signed 16-bit value.
        /// </summary>
        public DeviceStatus SetPeopleCountSettings(UInt16 deviceID, bool enabled, Int16 interval_s)
        {
            return Fenlario_SetPeopleCountSettings(deviceID, enabled, interval_s);
        }

        //SetIntelligentZoomLatency
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetIntelligentZoomLatency")]
        static extern private DeviceStatus Fenlario_SetIntelligentZoomLatency(UInt16 deviceID, Int32 latency);
        /// <summary>
        /// latency is a 32-bit int.
        /// </summary>
        public DeviceStatus SetIntelligentZoomLatency(UInt16 deviceID, Int32 latency)
        {
            return Fenlario_SetIntelligentZoomLatency(deviceID, latency);
        }

        //GetIntelligentZoomLatency
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetIntelligentZoomLatency")]
        static extern private DeviceStatus Fenlario_GetIntelligentZoomLatency(UInt16 deviceID, out Int32 latency);
        /// <summary>
        /// latency is an out 32-bit value.
        /// </summary>
        public DeviceStatus GetIntelligentZoomLatency(UInt16 deviceID, out Int32 latency)
        {
            return Fenlario_GetIntelligentZoomLatency(deviceID, out latency);
        }

        //SetNotificationUsage
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetNotificationUsage")]
        static extern private DeviceStatus Fenlario_SetNotificationUsage(UInt16 deviceID, NotificationUsage enable);
        /// <summary>
        /// The extern calls this argument enable, but it is a NotificationUsage enum and crosses as
        /// an integer.
        /// </summary>
        public DeviceStatus SetNotificationUsage(UInt16 deviceID, NotificationUsage usage)
        {
            return Fenlario_SetNotificationUsage(deviceID, usage);
        }

        //GetNotificationUsage
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetNotificationUsage")]
        static extern private DeviceStatus Fenlario_GetNotificationUsage(UInt16 deviceID, out NotificationUsage enable);
        /// <summary>
        /// usage is an out enum value.
        /// </summary>
        public DeviceStatus GetNotificationUsage(UInt16 deviceID, out NotificationUsage usage)
        {
            return Fenlario_GetNotificationUsage(deviceID, out usage);
        }

        //GetLock
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetLock")]
        static extern private DeviceStatus Fenlario_GetLock(UInt16 deviceID);
        /// <summary>
        /// Takes only the device id and returns the raw status.
        /// </summary>
        public DeviceStatus GetLock(UInt16 deviceID)
        {
            return Fenlario_GetLock(deviceID);
        }

        //ReleaseLock
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_ReleaseLock")]
        static extern private DeviceStatus Fenlario_ReleaseLock(UInt16 deviceID);
        /// <summary>
        /// Same argument shape as GetLock.
        /// </summary>
        public DeviceStatus ReleaseLock(UInt16 deviceID)
        {
            return Fenlario_ReleaseLock(deviceID);
        }

        //IsLocked
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_IsLocked")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern private bool Fenlario_IsLocked(UInt16 deviceID);
        /// <summary>
        /// The result is read as one byte, with no status.
        /// </summary>
        public bool IsLocked(UInt16 deviceID)
        {
            return Fenlario_IsLocked(deviceID);
        }

        //GetConstants
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetConstants")]
        static extern private IntPtr Fenlario_GetConstants(UInt16 deviceID);
        /// <summary>
        /// Wraps the native pointer in a new FenlarioConstants and passes this provider in, so the
        /// wrapper reaches native code through the same INativeProvider.
        /// </summary>
        public FenlarioConstants GetConstants(UInt16 deviceID)
        {
            return new FenlarioConstants(this, Fenlario_GetConstants(deviceID));
        }

        //GetConst
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetConst")]
        static extern private IntPtr Fenlario_GetConst(IntPtr constants, string id);
        /// <summary>
        /// Returns null when the native lookup yields IntPtr.Zero, so callers must check for null
        /// before use. key is sent as ANSI.
        /// </summary>
        public FenlarioConst GetConst(IntPtr constants, string key)
        {
            // The extern's second argument is named id; the caller's key is forwarded to it.
            var cArr = Fenlario_GetConst(constants, key);
            // Without this check a FenlarioConst would be built around IntPtr.Zero.
            if (cArr == IntPtr.Zero) return null;

            // Passes this provider to the new FenlarioConst, in the same way as GetConstants.
            return new FenlarioConst(this, cArr);
        }

        //_ReleaseConst
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_ReleaseConst")]
        static extern private void Fenlario_ReleaseConst(IntPtr constants);
        /// <summary>
        /// Returns nothing and hands the pointer back to native code.
        /// </summary>
        public void ReleaseConst(IntPtr constants)
        {
            Fenlario_ReleaseConst(constants);
        }

        //_IsInt
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_IsInt")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern private bool Fenlario_IsInt(IntPtr jc);
        /// <summary>
        /// Reads the type test as one byte.
        /// </summary>
        public bool IsInt(IntPtr jc)
        {
            return Fenlario_IsInt(jc);
        }

        //_IsBool
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_IsBool")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern private bool Fenlario_IsBool(IntPtr jc);
        /// <summary>
        /// Reads the type test as one byte.
        /// </summary>
        public bool IsBool(IntPtr jc)
        {
            return Fenlario_IsBool(jc);
        }

        //_IsString
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_IsString")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern private bool Fenlario_IsString(IntPtr jc);
        /// <summary>
        /// Reads the type test as one byte.
        /// </summary>
        public bool IsString(IntPtr jc)
        {
            return Fenlario_IsString(jc);
        }

        /// <summary>
        /// Private extern, reachable only through IsStruct below.
        /// </summary>
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_IsStruct")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern private bool Fenlario_IsStruct(IntPtr jc);
        /// <summary>
        /// Reads the type test as one byte.
        /// </summary>
        public bool IsStruct(IntPtr jc)
        {
            return Fenlario_IsStruct(jc);
        }

        /// <summary>
        /// Private extern, reachable only through IsList below.
        /// </summary>
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_IsList")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern private bool Fenlario_IsList(IntPtr jc);
        /// <summary>
        /// Reads the type test as one byte.
        /// </summary>
        public bool IsList(IntPtr jc)
        {
            return Fenlario_IsList(jc);
        }

        //_AsInt
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_AsInt")]
        static extern private int Fenlario_AsInt(IntPtr jc);
        /// <summary>
        /// Returns the native value as a 32-bit int with no status, so an error cannot be told
        /// apart from a real value.
        /// </summary>
        public int AsInt(IntPtr jc)
        {
            return Fenlario_AsInt(jc);
        }

        //_AsBool
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_AsBool")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern private bool Fenlario_AsBool(IntPtr jc);
        /// <summary>
        /// Reads the value as one byte.
        /// </summary>
        public bool AsBool(IntPtr jc)
        {
            return Fenlario_AsBool(jc);
        }

        //_AsString
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_AsString")]
        static extern private IntPtr Fenlario_AsString(IntPtr jc);
        /// <summary>
        /// Copies a native string into a managed one. A null pointer maps to the empty string, so
        /// callers cannot tell a missing value from an empty one.
        /// </summary>
        public string AsString(IntPtr jc)
        {
            // The extern returns a bare pointer, because an IntPtr return avoids the marshaler
            // freeing memory it does not own.
            IntPtr ptr = Fenlario_AsString(jc);
            // The early return keeps PtrToStringAnsi from being called on IntPtr.Zero and gives
            // callers a non-null result in every case.
            if (ptr == IntPtr.Zero) return "";

            // PtrToStringAnsi copies bytes up to the first null byte into a new managed string.
            // This method does not release the native buffer afterwards.
            return Marshal.PtrToStringAnsi(ptr);
        }

        //_GetField
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetField")]
        static extern private IntPtr Fenlario_GetField(IntPtr jstruct, string key);
        /// <summary>
        /// Wraps the pointer for the field directly in a FenlarioConst; key is sent as ANSI.
        /// </summary>
        public FenlarioConst GetField(IntPtr jstruct, string key)
        {
            // Any pointer value, including IntPtr.Zero, ends up inside the new wrapper.
            return new FenlarioConst(this, Fenlario_GetField(jstruct, key));
        }

        //_ListElement
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_ListElement")]
        static extern private IntPtr Fenlario_ListElement(IntPtr list, int idx);
        /// <summary>
        /// idx is a 32-bit int passed unchanged, and the element pointer is wrapped the same way as
        /// in GetField.
        /// </summary>
        public FenlarioConst ListElement(IntPtr list, int idx)
        {
            // Wraps the element pointer with this provider.
            return new FenlarioConst(this, Fenlario_ListElement(list, idx));
        }

        //DectPair
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_DectPair")]
        static extern private DeviceStatus Fenlario_DectPair(ushort deviceID, DectHeadset headset);
        /// <summary>
        /// headset crosses as the integer value of DectHeadset.
        /// </summary>
        public DeviceStatus DectPair(ushort deviceID, DectHeadset headset)
        {
            return Fenlario_DectPair(deviceID, headset);
        }

        //DectPairSecure
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_DectPairSecure")]
        static extern private DeviceStatus Fenlario_DectPairSecure(ushort deviceID);
        /// <summary>
        /// Takes only the device id and returns the raw status.
        /// </summary>
        public DeviceStatus DectPairSecure(ushort deviceID)
        {
            return Fenlario_DectPairSecure(deviceID);
        }

        //GetDectPairKey
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetDectPairKey")]
        static extern private DeviceStatus Fenlario_GetDectPairKey(ushort deviceID, out UInt32 acCode);
        /// <summary>
        /// acCode is an out 32-bit unsigned value written by native code.
        /// </summary>
        public DeviceStatus GetDectPairKey(ushort deviceID, out UInt32 acCode)
        {
            return Fenlario_GetDectPairKey(deviceID, out acCode);
        }

        //SetDectPairKey
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetDectPairKey")]
        static extern private DeviceStatus Fenlario_SetDectPairKey(ushort deviceID, UInt32 acCode);
        /// <summary>
        /// acCode goes as a 32-bit unsigned value, from 0 to 4294967295.
        /// </summary>
        public DeviceStatus SetDectPairKey(ushort deviceID, UInt32 acCode)
        {
            return Fenlario_SetDectPairKey(deviceID, acCode);
        }

        //SetVideoMode
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetVideoMode")]
        static extern private DeviceStatus Fenlario_SetVideoMode(ushort deviceID, VideoMode mode);
        /// <summary>
        /// mode crosses as the integer value of VideoMode.
        /// </summary>
        public DeviceStatus SetVideoMode(ushort deviceID, VideoMode mode)
        {
            return Fenlario_SetVideoMode(deviceID, mode);
        }

        //GetVideoMode
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetVideoMode")]
        static extern private DeviceStatus Fenlario_GetVideoMode(ushort deviceID, out VideoMode mode);
        /// <summary>
        /// mode is an out enum value.
        /// </summary>
        public DeviceStatus GetVideoMode(ushort deviceID, out VideoMode mode)
        {
            return Fenlario_GetVideoMode(deviceID, out mode);
        }

        //IsCameraStreaming
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_IsCameraStreaming")]
        static extern private DeviceStatus Fenlario_IsCameraStreaming(ushort deviceID, out bool enable);
        /// <summary>
        /// enable is an out bool in the four-byte layout.
        /// </summary>
        public DeviceStatus IsCameraStreaming(ushort deviceID, out bool enable)
        {
            return Fenlario_IsCameraStreaming(deviceID, out enable);
        }

        //IsVideoDeviceStreaming
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_IsVideoDeviceStreaming")]
        static extern private DeviceStatus Fenlario_IsVideoDeviceStreaming(ushort deviceID, out bool activeVideoStream, out bool activeAudioStream);
        /// <summary>
        /// Both flags are out bools in the four-byte layout, written together by one native call.
        /// </summary>
        public DeviceStatus IsVideoDeviceStreaming(ushort deviceID, out bool activeVideoStream, out bool activeAudioStream)
        {
            return Fenlario_IsVideoDeviceStreaming(deviceID, out activeVideoStream, out activeAudioStream);
        }

        //GetPictureInPicture
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetPictureInPicture")]
        static extern private DeviceStatus Fenlario_GetPictureInPicture(ushort deviceID, out bool enable);
        /// <summary>
        /// enable is an out bool in the four-byte layout.
        /// </summary>
        public DeviceStatus GetPictureInPicture(ushort deviceID, out bool enable)
        {
            return Fenlario_GetPictureInPicture(deviceID, out enable);
        }

        //SetPictureInPicture
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_SetPictureInPicture")]
        static extern private DeviceStatus Fenlario_SetPictureInPicture(ushort deviceID, bool enable);
        /// <summary>
        /// enable has no MarshalAs, so it crosses as a four-byte bool.
        /// </summary>
        public DeviceStatus SetPictureInPicture(ushort deviceID, bool enable)
        {
            return Fenlario_SetPictureInPicture(deviceID, enable);
        }

        //ResetImageQualityControls
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_ResetImageQualityControls")]
        static extern private DeviceStatus Fenlario_ResetImageQualityControls(ushort deviceID);
        /// <summary>
        /// Takes only the device id and returns the raw status.
        /// </summary>
        public DeviceStatus ResetImageQualityControls(ushort deviceID)
        {
            return Fenlario_ResetImageQualityControls(deviceID);
        }

        //NextIntelligentZoomMode
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_NextIntelligentZoomMode")]
        static extern private DeviceStatus Fenlario_NextIntelligentZoomMode(ushort deviceID);
        /// <summary>
        /// Takes only the device id; the next mode is chosen by the native side.
        /// </summary>
        public DeviceStatus NextIntelligentZoomMode(ushort deviceID)
        {
            return Fenlario_NextIntelligentZoomMode(deviceID);
        }

        //ResetPanTiltZoom
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_ResetPanTiltZoom")]
        static extern private DeviceStatus Fenlario_ResetPanTiltZoom(ushort deviceID);
        /// <summary>
        /// Takes only the device id and returns the raw status.
        /// </summary>
        public DeviceStatus ResetPanTiltZoom(ushort deviceID)
        {
            return Fenlario_ResetPanTiltZoom(deviceID);
        }
        
        //GetSensorRegions
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetSensorRegions")]
        static extern private DeviceStatus Fenlario_GetSensorRegions(ushort deviceID, out SensorRegions regions);
        /// <summary>
        /// Turns the native three-pair struct into an array of SensorRange values. The out
        /// parameter ranges is never null: it holds three entries when the status is ReturnOk and
        /// none otherwise. The status is returned unchanged.
        /// </summary>
        public DeviceStatus GetSensorRegions(ushort deviceID, out SensorRange[] ranges)
        {
            // Declared without a value; the out argument in the native call below guarantees it is
            // assigned before any field is read.
            SensorRegions regions;
            // Starting from an empty list means a failed call yields a zero-length array rather
            // than null.
            var temp = new List<SensorRange>();
            // The native call fills the whole struct at once.
            var status = Fenlario_GetSensorRegions(deviceID, out regions);
            // Only ReturnOk leads to the struct being read; for any other status its contents are
            // ignored.
            if (status == DeviceStatus.ReturnOk)
            {
                // Entries keep the struct's numbering. For example, start0 = 100 and end0 = 200
                // become ranges[0] with min 100 and max 200.
                temp.Add(new SensorRange
                {
                    min = regions.start0,
                    max = regions.end0
                });
                // The second pair becomes ranges[1].
                temp.Add(new SensorRange
                {
                    min = regions.start1,
                    max = regions.end1
                });
                // The third pair becomes ranges[2], so a successful call always yields exactly
                // three entries.
                temp.Add(new SensorRange
                {
                    min = regions.start2,
                    max = regions.end2
                });
            }
            // ToArray copies the list, so the caller gets an array separate from the temporary
            // list.
            ranges = temp.ToArray();
            // The status is returned as the native call gave it, whichever branch ran.
            return status;
        }

        /// <summary>
        /// An internal extern with no marker comment; the public wrapper below forwards to it.
        /// </summary>
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_RegisterCameraStatusCallback")]
        static extern internal void Fenlario_RegisterCameraStatusCallback([MarshalAs(UnmanagedType.FunctionPtr)] CameraStatusChangeFunc callback);

        /// <summary>
        /// No MarshalAs sits on the wrapper's parameter, but that changes nothing, because the
        /// attribute on the extern decides the marshaling. The caller must keep the delegate alive.
        /// </summary>
        public void RegisterCameraStatusChangeHandler(CameraStatusChangeFunc callback)
        {
            // Returns nothing, so registration problems can surface only through the last-error
            // value.
            Fenlario_RegisterCameraStatusCallback(callback);
        }
        
        //GetUSBState
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_GetUSBState")]
        static extern private DeviceStatus Fenlario_GetUSBState(ushort deviceID, out UsbConnectionSpeed USBSpeed);

        /// <summary>
        /// USBSpeed is an out enum value written by native code.
        /// </summary>
        public DeviceStatus GetUSBState(ushort deviceID, out UsbConnectionSpeed USBSpeed)
        {
            return Fenlario_GetUSBState(deviceID, out USBSpeed);
        }

        /// <summary>
        /// An internal extern with no marker comment; it takes a device id and a callback.
        /// </summary>
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Fenlario_SetLinkQualityStatusListener")]
        static extern internal DeviceStatus Fenlario_SetLinkQualityStatusListener(ushort deviceID, [MarshalAs(UnmanagedType.FunctionPtr)] LinkQualityFunc callback);

        /// <summary>
        /// The public name differs from the entry point. Registration is per device and returns a
        /// status, and the caller must keep the LinkQualityFunc delegate alive.
        /// </summary>
        public DeviceStatus RegisterLinkQualityHandler(ushort deviceID, [MarshalAs(UnmanagedType.FunctionPtr)] LinkQualityFunc callback)
        {
            // The arguments keep the order of the native signature: the device id first, then the
            // callback.
            return Fenlario_SetLinkQualityStatusListener(deviceID, callback);
        }

        //RebootDevice
        [DllImport("libjabra.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true, EntryPoint = "Fenlario_RebootDevice")]
        static extern private DeviceStatus Fenlario_RebootDevice(ushort deviceID);
        /// <summary>
        /// Takes only the device id and returns the raw status.
        /// </summary>
        public DeviceStatus RebootDevice(ushort deviceID)
        {
            return Fenlario_RebootDevice(deviceID);
        }
    }
}
