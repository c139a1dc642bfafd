/*
 * Starts the device service with a client id, blocks until the SDK reports its first device scan,
 * then prints the SDK version and a line for each device found. The exit code is 0 on success and
 * 1 if no scan completes within ten seconds.
 */
using System;
using System.Threading;
using ObmeVia;

namespace ObmeVia.Example
{
    /// <summary>
    /// Starts the SDK, waits for the first scan and lists the devices found.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            var factory = new ServiceFactory();
            factory.SetClientId("ObmeVia.Example");
            using (var service = factory.CreateDeviceService())
            {
                var scanned = new ManualResetEventSlim();
                service.FirstScanDone += (sender, e) => scanned.Set();
                // Wait returns false once ten seconds pass without the FirstScanDone handler
                // calling Set. The using block still disposes the service before Main returns 1.
                if (!scanned.Wait(TimeSpan.FromSeconds(10)))
                {
                    Console.Error.WriteLine("No first scan within 10 seconds.");
                    return 1;
                }
                Console.WriteLine("SDK version: " + service.SdkVersion);
                foreach (var device in service.AvailableDevices)
                {
                    Console.WriteLine("Device {0}: {1}, product id 0x{2:X4}, ESN {3}, firmware {4}",
                        device.DeviceId, device.Name, device.ProductId, device.ElectronicSerialNumber, device.FirmwareVersion);
                }
            }
            return 0;
        }
    }
}
