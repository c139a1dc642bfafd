namespace ObmeVia
{
    /// <summary>
    /// Plain data holder; Key selects the kind of serial number and Value holds it.
    /// </summary>
    class ElectronicSerialNumber : IElectronicSerialNumber
    {
        public int Key { get; set; } // : int What type of serial number
        public string Value { get; set; } // : string The serial number
    }
}
