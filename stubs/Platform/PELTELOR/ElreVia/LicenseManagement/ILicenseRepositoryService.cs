// Stand-in for the IDE platform: lets the user pick licences of a ticket from the licence repository.
namespace PELTELOR.ElreVia.LicenseManagement
{
    public interface ILicenseRepositoryService
    {
        /// <summary>The licences picked; null when the user picked nothing.</summary>
        ILicenseRepositoryResult Invoke();
    }
}
