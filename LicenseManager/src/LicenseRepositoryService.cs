/*
 * Lets a user pick licenses in a modal dialog opened in select mode, and returns the dialog's
 * selection, or null if the dialog does not close with OK. The result class holds the selected and
 * unselected license ids, the firm codes and a mixed flag, all set once in its constructor.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.LicenseManagement;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System;

namespace LicenseManager
{
  [TypeGuid("{D08F44F0-2832-4D92-A074-C03FF4893BCA}")]
  public class LicenseRepositoryService : ILicenseRepositoryService
  {
    public LicenseRepositoryService()
    {
    }
    public ILicenseRepositoryResult Invoke()
    {
      LicenseRepositoryDialog repository = new LicenseRepositoryDialog(LicenseRepositoryMode.Select);
      // Initialize is called before ShowDialog, so the dialog is set up before it is shown.
      repository.Initialize();
      if (repository.ShowDialog() == DialogResult.OK)
      {
        return repository.SelectedLicenses;
      }
      // Cancel and any other close result give null, so callers must check for it.
      return null;
    }
  }

  public class LicenseRespositoryResult : ILicenseRepositoryResult
  {
    /// <summary>
    /// Arguments are stored as given, without null checks or copies, so the properties share the
    /// caller's collections.
    /// </summary>
    public LicenseRespositoryResult(string stTicketId, IEnumerable<int> licenses, IEnumerable<int> unselectedLicenses, IEnumerable<UInt32> firmCodes, bool bMixedTicket)
    {
      TicketId = stTicketId;
      SelectedLicenseIds = licenses;
      FirmCodes = firmCodes;
      MixedTicket = bMixedTicket;
      UnselectedLicenseIds = unselectedLicenses;
    }

    #region ILicenseRepositoryResult Members

    public string TicketId
    {
      get;
      private set;
    }

    public IEnumerable<int> SelectedLicenseIds
    {
      get;
      private set;
    }

    public IEnumerable<uint> FirmCodes
    {
      get;
      private set;
    }

    public bool MixedTicket
    {
      get;
      private set;
    }

    public IEnumerable<int> UnselectedLicenseIds
    {
      get;
      private set;
    }

    #endregion
  }
}
