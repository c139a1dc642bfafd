/*
 * Describes a button by id and name, with its actions keyed by integer.
 */
using System.Collections.Generic;

namespace ObmeVia
{
    public class ConfigurableButton : IConfigurableButton
    {
        public Dictionary<int, string> Actions { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
    }
}
