// Stand-in for the IDE platform: the licences of a ticket that the user picked in the licence repository.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.LicenseManagement
{
    public interface ILicenseRepositoryResult
    {
        string TicketId { get; }
        IEnumerable<int> SelectedLicenseIds { get; }
        IEnumerable<int> UnselectedLicenseIds { get; }
        IEnumerable<uint> FirmCodes { get; }
        bool MixedTicket { get; }
    }
}
