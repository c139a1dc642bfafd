/*
 * Provides the shared test plumbing: StandIn binds to exported functions of the native library
 * "standin" that act on device ids 1 (headset) and 2 (camera), Session builds a device service and
 * blocks until its first scan finishes, and Waiter hands a value from an event thread to the test
 * thread. All sessions work on the same native devices, which keep their plugged state and
 * inspected values outside any one Session. Tests use StandIn.Inspect to read back what a service
 * call stored on the native side.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObmeVia.Tests
{
    /// <summary>
    /// The StandIn_ exports of the native stand-in: the person at the simulated device.
    /// </summary>
    internal static class StandIn
    {
        private const string Lib = "standin";
        /// <summary>
        /// These ids are the DeviceId values that Session.Device matches against the service's
        /// device list.
        /// </summary>
        internal const ushort Headset = 1;
        internal const ushort Camera = 2;

        /// <summary>
        /// Booleans are marshalled as one byte (UnmanagedType.I1) instead of the default four-byte
        /// Win32 BOOL, both as arguments and as return values.
        /// </summary>
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_Plug")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool Plug(ushort deviceId, [MarshalAs(UnmanagedType.I1)] bool pluggedIn);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_TranslatedInput")]
        internal static extern void TranslatedInput(ushort deviceId, ButtonId button, [MarshalAs(UnmanagedType.I1)] bool value);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_RawInput")]
        internal static extern void RawInput(ushort deviceId, ushort usagePage, ushort usage, [MarshalAs(UnmanagedType.I1)] bool value);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_Busylight")]
        internal static extern void Busylight(ushort deviceId, [MarshalAs(UnmanagedType.I1)] bool on);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_Battery")]
        internal static extern void Battery(ushort deviceId, byte level, [MarshalAs(UnmanagedType.I1)] bool charging);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_PressButton")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool PressButton(ushort deviceId, ushort button, ushort action);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_PressRemoteMmi")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool PressRemoteMmi(ushort deviceId, RemoteMmiType type, RemoteMmiInput action);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_DeviceLog")]
        internal static extern void DeviceLog(ushort deviceId, string line);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_CameraStreaming")]
        internal static extern void CameraStreaming(ushort deviceId, [MarshalAs(UnmanagedType.I1)] bool video, [MarshalAs(UnmanagedType.I1)] bool audio);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_PeopleCount")]
        internal static extern void PeopleCount(ushort deviceId, short people);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_LeftEarbud")]
        internal static extern void LeftEarbud(ushort deviceId, [MarshalAs(UnmanagedType.I1)] bool inEar);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_HearThrough")]
        internal static extern void HearThrough(ushort deviceId, [MarshalAs(UnmanagedType.I1)] bool enabled);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_LinkQuality")]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool LinkQuality(ushort deviceId, LinkQuality quality);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl, EntryPoint = "StandIn_Inspect")]
        private static extern IntPtr InspectPtr(ushort deviceId, string what);

        /// <summary>
        /// Marshal.PtrToStringAnsi copies the native text into a managed string, and a zero pointer
        /// gives null; the native buffer is not released here.
        /// </summary>
        internal static string Inspect(ushort deviceId, string what) => Marshal.PtrToStringAnsi(InspectPtr(deviceId, what));
    }

    /// <summary>
    /// A device service started the way a program starts it, with its devices found.
    /// </summary>
    internal sealed class Session : IDisposable
    {
        internal readonly IDeviceService Service;

        /// <summary>
        /// The optional setup runs on the factory before CreateDeviceService, so settings such as
        /// client id or configuration take effect when the service starts.
        /// </summary>
        internal Session(Action<ServiceFactory> setup = null)
        {
            var factory = new ServiceFactory();
            setup?.Invoke(factory);
            Service = factory.CreateDeviceService();
            var scanned = new ManualResetEventSlim();
            Service.FirstScanDone += (s, e) => scanned.Set();
            // The constructor blocks for at most 5 seconds until FirstScanDone fires, so
            // AvailableDevices is populated when a test starts.
            Assert.True(scanned.Wait(TimeSpan.FromSeconds(5)), "first scan not done");
        }

        internal IDevice Headset => Device(StandIn.Headset);
        internal IDevice Camera => Device(StandIn.Camera);

        /// <summary>
        /// The search is linear over the current device list and returns null when no device has
        /// the id, for example after the device has been unplugged.
        /// </summary>
        internal IDevice Device(ushort id)
        {
            foreach (var device in Service.AvailableDevices)
            {
                if (device.DeviceId == id) return device;
            }
            return null;
        }

        /// <summary>
        /// Disposing the session disposes the service; after that, StartupTests expects no more
        /// DeviceAdded events.
        /// </summary>
        public void Dispose() => Service.Dispose();
    }

    /// <summary>
    /// Waits for an event raised on another thread.
    /// </summary>
    internal sealed class Waiter<T>
    {
        private readonly ManualResetEventSlim signal = new ManualResetEventSlim();
        internal T Value { get; private set; }

        internal void Set(T value)
        {
            // The value is stored before the signal is set, so a thread released by Wait reads the
            // new value.
            Value = value;
            signal.Set();
        }

        internal T Wait()
        {
            // The wait gives up after 5 seconds and fails the test with a message, instead of
            // hanging.
            Assert.True(signal.Wait(TimeSpan.FromSeconds(5)), "event not raised");
            return Value;
        }
    }
}
