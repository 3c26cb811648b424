using System.Collections.Generic;

namespace PELTELOR.ElreVia.LicenseManagement
{
    /// <summary>What the licence server tells of a ticket: its licences and where they are activated.</summary>
    public class TicketInformation
    {
        public string TicketId { get; set; }
        public List<TicketLicense> TicketLicenses { get; set; } = new List<TicketLicense>();
    }

    public class TicketLicense
    {
        public int Id { get; set; }
        public uint FirmCode { get; set; }
        public uint ProductCode { get; set; }
        public string Name { get; set; }
        public List<TicketActivation> Activations { get; set; } = new List<TicketActivation>();
    }

    public class TicketActivation
    {
        /// <summary>The serial of the dongle (box) that the licence is activated on.</summary>
        public string CmBoxSerial { get; set; }
    }
}
