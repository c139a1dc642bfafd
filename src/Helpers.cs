using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace ObmeVia
{
    internal static class Helpers
    {
        private static string FunctionalityNotSupported = "Functionality not supported by device.";
        private static string ReadFails = "Failed reading from the device.";
        private static string WriteFail = "Failed writing to the device.";
        private static string GeneralException = "Exception : ";

        /// <summary>
        /// Public reference to a native libraty interop.
        /// </summary>
        public static INativeProvider NativeProvider;

        /// <summary>
        /// Check the device status has any interest of throwing an exception.
        /// </summary>
        /// <param name="status">Device status value to check.</param>
        public static void CheckDeviceStatusForExceptions(DeviceStatus status)
        {
            // Only ReturnOk and ReturnAsync return normally; every other status throws, and
            // unlisted ones fall to the default with the status appended to the message.
            switch (status)
            {
                case DeviceStatus.NotSupported:
                    throw new Exception(FunctionalityNotSupported);

                case DeviceStatus.DeviceReadFail:
                    throw new Exception(ReadFails);

                case DeviceStatus.DeviceWriteFail:
                    throw new Exception(WriteFail);

                default:
                    throw new Exception(GeneralException + status);

                case DeviceStatus.ReturnOk:
                case DeviceStatus.ReturnAsync:
                    return;
            }
        }


        /// <summary>
        /// Reads a UTF-8 string off an unmanaged/native pointer into a new C# string
        /// UTF-8 to UTF-16 conversion happens automatically.
        /// </summary>
        /// <param name="utf8String">Pointer to the string.</param>
        /// <returns>A UTF-16 encoded .NET string.</returns>
        public static string Utf8ToUtf16String(IntPtr utf8String)
        {
            // A zero pointer yields null rather than an empty string.
            string str = null;
            if (utf8String != IntPtr.Zero)
            {
                // Compute buffer size
                // Marshal.PtrToStringAnsi uses the system default encoding to convert.
                // That is however not UTF-8 on everybody's desktop.
                int length = 0;
                // Scans to the terminating zero byte, so the input must be zero-terminated; the
                // terminator is not copied.
                while (Marshal.ReadByte(utf8String, length) != 0) { ++length; }
                byte[] buffer = new byte[length];
                Marshal.Copy(utf8String, buffer, 0, buffer.Length);
                // Decodes as UTF-8 explicitly, e.g. bytes C3 A9 become "é" regardless of the
                // system code page.
                str = Encoding.UTF8.GetString(buffer);
            }

            return str;
        }

        /// <summary>
        /// Converts a UTF-16 encoded .NET string into a UTF-8 encoded one and reserves unmanaged
        /// memory to store the resulting string.
        /// 
        /// Note: The reserved memory needs to be freed by the caller using Marshal.FreeHGlobal
        /// when no longer in use.
        /// </summary>
        /// <param name="utf16String">The UTF-16 encoded input sting. Usually a .NET string.</param>
        /// <returns>The pointer to the allocated UTF-8 encoded string.</returns>
        public static IntPtr Utf16ToUtf8String(string utf16String)
        {
            // Marshal.StringToHGlobalAnsi() uses the system default encoding to convert
            // to Ansi. That however is not UTF-8 on everybody's desktop.
            // One byte more than the text keeps a trailing zero, so the native string is
            // zero-terminated; a null input throws.
            byte[] buffer = new byte[Encoding.UTF8.GetByteCount(utf16String) + 1];
            Encoding.UTF8.GetBytes(utf16String, 0, utf16String.Length, buffer, 0);
            // The caller owns this memory and must release it with Marshal.FreeHGlobal.
            IntPtr utf8String = Marshal.AllocHGlobal(buffer.Length);
            Marshal.Copy(buffer, 0, utf8String, buffer.Length);
            return utf8String;
        }

        /// <summary>
        /// Raises each handler of an event with its own BeginInvoke, since BeginInvoke takes a
        /// delegate with a single target only.
        /// </summary>
        public static void BeginInvokeEach<T>(EventHandler<T> handlers, object sender, T args)
        {
            foreach (EventHandler<T> handler in handlers?.GetInvocationList() ?? new Delegate[0])
            {
                handler.BeginInvoke(sender, args, null, null);
            }
        }

        /// <summary>
        /// Unix time is counted in seconds from this UTC instant; 86400 maps to 1970-01-02.
        /// </summary>
        private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        public static DateTime FromUnixTime(this long unixTime)
        {
            return epoch.AddSeconds(unixTime);
        }

        public static long ToUnixTime(this DateTime date)
        {
            // Convert.ToInt64 rounds fractional seconds to the nearest whole value; a non-UTC date
            // is subtracted without conversion.
            return Convert.ToInt64((date - epoch).TotalSeconds);
        }

        /// <summary>
        /// Copies the native battery record into managed objects and always frees the native
        /// record, even when reading fails.
        /// </summary>
        public static BatteryStatus ExtractBatteryStatusFromNativePtr(IntPtr batteryStatusPtr)
        {
            BatteryStatus returnStatus = null;
            if (batteryStatusPtr != IntPtr.Zero)
            {
                try
                {
                    // Any marshalling failure is swallowed, leaving null or a partly filled
                    // result.
                    BatteryStatusType batteryStatus = Marshal.PtrToStructure<BatteryStatusType>(batteryStatusPtr);
                    returnStatus = new BatteryStatus()
                    {
                        LevelInPercent = Convert.ToInt32(batteryStatus.LevelInPercent),
                        Charging = batteryStatus.Charging,
                        BatteryLow = batteryStatus.BatteryLow,
                        Component = batteryStatus.Component
                    };
                    if (batteryStatus.ExtraUnitsCount > 0)
                    {
                        var sizeOfbatteryStatusUnit = Marshal.SizeOf<BatteryStatusUnitType>();
                        returnStatus.ExtraUnits = new List<BatteryStatusUnit>();
                        // Extra units sit back to back in native memory, so the pointer advances
                        // by one struct size per unit.
                        for (var i = 0; i < batteryStatus.ExtraUnitsCount; i++)
                        {
                            BatteryStatusUnitType batteryStatusUnit = Marshal.PtrToStructure<BatteryStatusUnitType>(batteryStatus.ExtraUnits);
                            returnStatus.ExtraUnits.Add(new BatteryStatusUnit()
                            {
                                LevelInPercent = batteryStatusUnit.LevelInPercent,
                                Component = batteryStatusUnit.Component
                            });
                            // Pointer arithmetic uses the width of the process: ToInt32 would
                            // overflow on a 64-bit address.
                            if (Environment.Is64BitProcess)
                            {
                                batteryStatus.ExtraUnits = new IntPtr(batteryStatus.ExtraUnits.ToInt64() + sizeOfbatteryStatusUnit);
                            }
                            else
                            {
                                batteryStatus.ExtraUnits = new IntPtr(batteryStatus.ExtraUnits.ToInt32() + sizeOfbatteryStatusUnit);
                            }
                        }
                    }
                }
                catch { }
                finally
                {
                    // The native side owns this block; it is freed after copying, so the pointer
                    // must not be used afterwards.
                    Helpers.NativeProvider.FreeBatteryStatus(batteryStatusPtr);
                }
            }
            return returnStatus;
        }

        public static FenlarioWhiteboardPosition WhiteboardPositionToNative(WhiteboardPosition whiteboardPosition)
        {
            return new FenlarioWhiteboardPosition
            {
                LowerLeftCornerX = whiteboardPosition.LowerLeftCornerX,
                LowerLeftCornerY = whiteboardPosition.LowerLeftCornerY,
                LowerRightCornerX = whiteboardPosition.LowerRightCornerX,
                LowerRightCornerY = whiteboardPosition.LowerRightCornerY,
                UpperRightCornerX = whiteboardPosition.UpperRightCornerX,
                UpperRightCornerY = whiteboardPosition.UpperRightCornerY,
                UpperLeftCornerX = whiteboardPosition.UpperLeftCornerX,
                UpperLeftCornerY = whiteboardPosition.UpperLeftCornerY
            };
        }

        public static WhiteboardPosition WhiteboardPositionFromNativePtr(IntPtr whiteboardPositionPtr)
        {
            WhiteboardPosition returnWhiteboardPosition = null;
            if (whiteboardPositionPtr != IntPtr.Zero)
            {
                try
                {
                    // Each coordinate goes through Convert.ToUInt16, which throws on values
                    // outside 0..65535; that throw is swallowed and null is returned.
                    FenlarioWhiteboardPosition nativeWhiteboardPosition = Marshal.PtrToStructure<FenlarioWhiteboardPosition>(whiteboardPositionPtr);
                    returnWhiteboardPosition = new WhiteboardPosition()
                    {
                        LowerLeftCornerX = System.Convert.ToUInt16(nativeWhiteboardPosition.LowerLeftCornerX),
                        LowerLeftCornerY = System.Convert.ToUInt16(nativeWhiteboardPosition.LowerLeftCornerY),
                        LowerRightCornerX = System.Convert.ToUInt16(nativeWhiteboardPosition.LowerRightCornerX),
                        LowerRightCornerY = System.Convert.ToUInt16(nativeWhiteboardPosition.LowerRightCornerY),
                        UpperRightCornerX = System.Convert.ToUInt16(nativeWhiteboardPosition.UpperRightCornerX),
                        UpperRightCornerY = System.Convert.ToUInt16(nativeWhiteboardPosition.UpperRightCornerY),
                        UpperLeftCornerX = System.Convert.ToUInt16(nativeWhiteboardPosition.UpperLeftCornerX),
                        UpperLeftCornerY = System.Convert.ToUInt16(nativeWhiteboardPosition.UpperLeftCornerY)
                    };
                }
                catch { }
            }
            return returnWhiteboardPosition;
        }

        /// <summary>
        /// Returns null for a zero pointer or when marshalling fails; the native block is not freed
        /// here.
        /// </summary>
        public static ZoomLimits ZoomLimitsFromNativePtr(IntPtr zoomLimitsPtr)
        {
            ZoomLimits returnLimits = null;
            if (zoomLimitsPtr != IntPtr.Zero)
            {
                try
                {
                    FenlarioZoomLimits nativeLimits = Marshal.PtrToStructure<FenlarioZoomLimits>(zoomLimitsPtr);
                    returnLimits = new ZoomLimits()
                    {
                        Max = nativeLimits.Max,
                        Min = nativeLimits.Min,
                        StepSize = nativeLimits.StepSize
                    };
                }
                catch { }
            }
            return returnLimits;
        }
    }
}
