/*
 * Holds a company name, numeric firm code and activation mail address, fixed at construction, with
 * a readable text form.
 */
namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
  internal class SoftwareVendor
  {
    internal readonly string Company;
    internal readonly uint FirmCode;
    internal readonly string ActivationMail;

    internal SoftwareVendor(string stCompany, uint nFirmCode, string stActivationMail)
    {
      this.Company = stCompany;
      this.FirmCode = nFirmCode;
      this.ActivationMail = stActivationMail;
    }

    public override string ToString()
    {
      // For example, company "X" with code 5 gives "X (Firm Code=5)".
      return string.Format("{0} (Firm Code={1})", (object) this.Company, (object) this.FirmCode);
    }
  }
}
