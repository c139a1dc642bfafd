using System;

namespace ObmeVia
{
    /// <summary>
    /// Carries only the key of a setting that could not be applied.
    /// </summary>
    class FailedSetting : IFailedSetting
    {
        public String Name { get; set; }        // : string - setting key
    }
}
