using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.LicenseManagement
{
    /// <summary>A container of licences (a dongle or a soft container), here one of a controller.</summary>
    public interface ILicenseContainer
    {
        long Handle { get; }

        /// <summary>Keeps a copy of an installed licence file for the ticket, to restore it later.</summary>
        void CreateLicenseBackup(string stLicensePath, string stTicketId, IOnlineDevice device);
    }

    /// <summary>Where a licence is activated: the kind of container and, for a controller, its online device.</summary>
    public interface ILicenseContext
    {
        LicenseContainer Container { get; }

        IOnlineDevice OnlineDevice { get; }

        LicenseTarget Target { get; }
    }

    public enum LicenseContainer
    {
        HardDongle,
        SoftDongle,
        SoftContainer
    }

    public enum LicenseTarget
    {
        Development,
        Runtime
    }

    /// <summary>Activates the licences of a ticket on a controller without asking the user.</summary>
    public interface ILicenseActivationPerformer
    {
        void ActivateLicense(IOnlineDevice5 onlineDevice, string stTicket, string stUrl, params string[] licenseNames);
    }

    /// <summary>The activation of a ticket's licences of one firm code.</summary>
    public interface ILicenseActivationContext
    {
        string Url { get; }

        string TicketId { get; }

        uint FirmCode { get; }

        IList<int> LicenseIds { get; set; }
    }

    /// <summary>Ticket IDs as the licence store gives them: five groups of five letters or digits, joined by dashes.</summary>
    public static class StoreTicket
    {
        public static bool IsValidTicketId(string stTicketId)
        {
            return stTicketId != null && System.Text.RegularExpressions.Regex.IsMatch(stTicketId.Trim(), "^[A-Za-z0-9]{5}(-[A-Za-z0-9]{5}){4}$");
        }
    }
}
