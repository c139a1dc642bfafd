/*
 * Event data wrapping a single LinkQuality value, which can be set publicly.
 */
using System;

namespace ObmeVia
{
    public class LinkQualityEventArgs: EventArgs
    {
       public LinkQuality LinkQuality { get; set; }
    }
}
