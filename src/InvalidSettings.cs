/*
 * Data holders for rejected settings, with each InvalidSetting grouped under one device name in
 * InvalidSettings.
 */
using System;
using System.Collections.Generic;

namespace ObmeVia
{
    class InvalidSetting : IInvalidSetting
    {
        public string Name { get; set; }
        public string Guid { get; set; }
        public string FailMessage { get; set; }
    }

    public class InvalidSettings : IInvalidSettings
    {
        public string DeviceName
        {
            get ;
            // Only code in the same assembly can assign these; InvalidSetting stays null until
            // then.
            internal set;
        }

        public List<IInvalidSetting> InvalidSetting
        {
            get;
            internal set;
        }
        
    }
}
