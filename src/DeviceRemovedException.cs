/*
 * Exception subtype that only forwards its message to System.Exception.
 */
using System;

namespace ObmeVia
{
    public class DeviceRemovedException : System.Exception
    {
        public DeviceRemovedException(string message) : base(message)
        {
        }
    }
}
