using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Licensing;

namespace ElreVia
{
  /// <summary>Tells the user in a message box what the licensing layer found while the plug-ins were loaded.</summary>
  internal class LicensingInitializationReporter : ILicensingInitializationReporter
  {
    public void ReportUnknownLicenseScheme(string stLicenseScheme)
    {
      MessageBox.Show(string.Format(Properties.Resources.UnknownLicenseSchemeX0, stLicenseScheme),
        Program.application, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
  }

  /// <summary>Console mode: what the licensing layer found goes to standard error.</summary>
  internal class NoUiLicensingInitializationReporter : ILicensingInitializationReporter
  {
    public void ReportUnknownLicenseScheme(string stLicenseScheme)
    {
      Console.Error.WriteLine(Properties.Resources.UnknownLicenseSchemeX0, stLicenseScheme);
    }
  }
}
