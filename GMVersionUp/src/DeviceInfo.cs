namespace Lorvolin.GMProgrammer.GMVersionUp
{
    /// <summary>
    /// A unit of the controller as the unit list reports it, and the version it is to be updated to.
    /// </summary>
    internal class DeviceInfo
    {
        /// <summary>The unit's state word.</summary>
        public int UnitState { get; set; }

        /// <summary>The unit code in hex, for example "16A90200".</summary>
        public string UnitCode { get; set; }

        /// <summary>The name shown for the unit, for example "Slot1_64IN".</summary>
        public string UnitName { get; set; }

        /// <summary>The model, for example "AGM1X64D2".</summary>
        public string ProductNo { get; set; }

        /// <summary>The firmware version, "main.sub.servicepack.patch".</summary>
        public string ProductVersion { get; set; }

        public string HardVersion { get; set; }

        /// <summary>The version to update to, or the "no change" text of the resources.</summary>
        public string UpdateVersion { get; set; }
    }
}
