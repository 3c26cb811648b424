/*
 * Plain data classes for a licence ticket as the licence server describes it, each behind a
 * read-only interface. The classes expose settable properties and lists so they can be filled in,
 * and the interfaces expose them through explicit implementations. The ticket's licence list is
 * handed out as an enumerable, a licence's Id appears as TicketLicenseId, and its activations are
 * copied into a new list of the interface type on every read.
 */
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.LicenseManagement
{
    /// <summary>What the licence server tells of a ticket: its licences and where they are activated.</summary>
    public class TicketInformation : ITicketInformation
    {
        public string TicketId { get; set; }
        /// <summary>The ticket may not be used for now.</summary>
        public bool TempBlocked { get; set; }
        public List<TicketLicense> TicketLicenses { get; set; } = new List<TicketLicense>();
        /// <summary>
        /// Returns the same list object typed as the interface, so later changes to TicketLicenses
        /// show through.
        /// </summary>
        IEnumerable<ITicketLicense> ITicketInformation.TicketLicenses => TicketLicenses;
    }

    public class TicketLicense : ITicketLicense
    {
        public int Id { get; set; }
        /// <summary>
        /// Explicit implementation: through the interface, Id is read as TicketLicenseId.
        /// </summary>
        int ITicketLicense.TicketLicenseId => Id;
        public bool CanBeActivated { get; set; }
        public bool ReturnAllowed { get; set; }
        public int ActivationCountCurrent { get; set; }
        public string ActivationType { get; set; }
        /// <summary>
        /// Builds a new list on every access, so adding to it through the interface does not change
        /// Activations.
        /// </summary>
        IList<ILicenseActivation> ITicketLicense.Activations => Activations.Cast<ILicenseActivation>().ToList();
        /// <summary>
        /// Unsigned codes; LicenseRepositoryDialog groups the checked licences by FirmCode.
        /// </summary>
        public uint FirmCode { get; set; }
        public uint ProductCode { get; set; }
        public string Name { get; set; }
        public List<TicketActivation> Activations { get; set; } = new List<TicketActivation>();
    }

    public class TicketActivation : ILicenseActivation
    {
        /// <summary>"Activation" or "Return".</summary>
        public string Kind { get; set; }
        /// <summary>
        /// Kept as a string; nothing parses it here.
        /// </summary>
        public string ActivationDate { get; set; }
        public uint FirmCode { get; set; }
        public string Comment { get; set; }

        /// <summary>The serial of the dongle (box) that the licence is activated on.</summary>
        public string CmBoxSerial { get; set; }
    }

    /// <summary>
    /// The interface leaves out TicketId, which only the concrete class carries.
    /// </summary>
    public interface ITicketInformation
    {
        bool TempBlocked { get; }
        IEnumerable<ITicketLicense> TicketLicenses { get; }
    }

    public interface ITicketLicense
    {
        int TicketLicenseId { get; }
        string Name { get; }
        bool CanBeActivated { get; }
        bool ReturnAllowed { get; }
        int ActivationCountCurrent { get; }
        string ActivationType { get; }
        IList<ILicenseActivation> Activations { get; }
    }

    public interface ILicenseActivation
    {
        string Kind { get; }
        string CmBoxSerial { get; }
        string ActivationDate { get; }
        uint FirmCode { get; }
        string Comment { get; }
    }
}
