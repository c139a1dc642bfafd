/*
 * Event data for per-device notifications: battery updates with extra units, left earbud state,
 * hear-through toggles, and remote input with its type and action. Every property has an internal
 * setter, so only this assembly fills them in.
 */
using System;
using System.Collections.Generic;

namespace ObmeVia
{
    public class BatteryStatusUpdateEventArgs : EventArgs
    {
        public Int32 DeviceId { get; internal set; }

        public Int32 LevelInPercent { get; internal set; }

        public Boolean Charging { get; internal set; }

        public Boolean BatteryLow { get; internal set; }

        public BatteryComponent Component { get; internal set; }

        /// <summary>
        /// Uses the same BatteryStatusUnit element type as BatteryStatus.ExtraUnits.
        /// </summary>
        public List<BatteryStatusUnit> ExtraUnits { get; internal set; }
    }

    public class LeftEarbudStatusEventArgs : EventArgs
    {
        public Int32 DeviceId { get; internal set; }

        public Boolean Value { get; internal set; }
    }

    public class HearThroughSettingChangeHandlerEventArgs : EventArgs
    {
        public Int32 DeviceId { get; internal set; }

        public Boolean Enabled { get; internal set; }
    }

    public class RemoteMmiv2EventArgs : EventArgs
    {
        public Int32 DeviceId { get; internal set; }

        public RemoteMmiType Type { get; internal set; }
        public RemoteMmiInput Action { get; internal set; }
    }
}
