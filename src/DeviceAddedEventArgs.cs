/*
 * Event data types for device arrival and removal, button input, state changes and battery
 * changes; every property can be set publicly.
 */
using System;

namespace ObmeVia
{
    public class DeviceAddedEventArgs : EventArgs
    {
        public IDevice Device { get; set; }
    }

    public class DeviceRemovedEventArgs : EventArgs
    {
        public IDevice Device { get; set; }
    }

    public class ButtonInputEventArgs : EventArgs
    {
        public ButtonId Button { get; set; }

        /// <summary>
        /// Nullable, so a button event can carry no value as well as true or false.
        /// </summary>
        public bool? Value { get; set; }
    }

    public class StateChangeEventArgs : EventArgs
    {
        public StateId State { get; set; }

        public bool Value { get; set; }
    }


    public class BatteryChangeEventArgs : EventArgs
    {
        public int LevelInPercent { get; set; }

        public bool Charging { get; set; }

        public bool BatteryLow { get; set; }
    }
}
