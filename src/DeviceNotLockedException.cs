/*
 * Exception subtype whose only constructor forwards a message to System.Exception.
 */
using System;

namespace ObmeVia
{
    public class DeviceNotLockedException : System.Exception
    {
        public DeviceNotLockedException(string message) : base(message)
        {
        }
    }
}
