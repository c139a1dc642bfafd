/*
 * Carries a battery reading for one component: a main level with charging and low flags, plus
 * per-component levels in ExtraUnits. All setters are internal to this assembly.
 */
using System.Collections.Generic;

namespace ObmeVia
{
    public class BatteryStatus
    {
        public int LevelInPercent { get; internal set; }
        public bool Charging { get; internal set; }
        public bool BatteryLow { get; internal set; }
        public BatteryComponent Component { get; internal set; }
        public List<BatteryStatusUnit> ExtraUnits { get; internal set; }
    }

    public class BatteryStatusUnit
    {
        public int LevelInPercent { get; internal set; }
        public BatteryComponent Component { get; internal set; }
    }
}
