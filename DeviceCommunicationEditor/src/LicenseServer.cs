/*
 * Holds a company name and URL pair, with a readable text form for display.
 */
namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
  internal class LicenseServer
  {
    internal readonly string Company;
    internal readonly string Url;

    internal LicenseServer(string stCompany, string stUrl)
    {
      this.Company = stCompany;
      this.Url = stUrl;
    }

    public override string ToString()
    {
      // Gives text such as "Company (Url)".
      return string.Format("{0} ({1})", (object) this.Company, (object) this.Url);
    }
  }
}
