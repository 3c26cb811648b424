/*
 * Lists the connected CodeMeter dongles and remote servers, and shows the selected entry's
 * licenses together with the licenses the caller marked as required. RefreshDongleList rebuilds
 * the combo box and selects its first entry. RefreshProductList collects firm codes, reads the
 * matching licenses from the selected dongle or server, appends the required licenses, and gives
 * the set to ProductModel. ProductModel drops a missing required entry when a real license with
 * the same codes exists. RefreshProductInfo copies the selected node into the detail boxes, and
 * _allLicenses carries the last list to the update wizard.
 */
using System.Net;
using System.Collections.Generic;
using PELTELOR.ElreVia.CodeMeter.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Controls.MessageBoxes;

namespace PELTELOR.ElreVia.CodeMeter {
  partial class LicenseManagerDialog : Form {
    /// <summary>
    /// Each legend icon is turned into a bitmap through its handle so the picture boxes can show
    /// it.
    /// </summary>
    public LicenseManagerDialog() {
      this.InitializeComponent();
      this._greenPictureBox.Image = Bitmap.FromHicon(Resources.Green.Handle);
      this._yellowPictureBox.Image = Bitmap.FromHicon(Resources.Yellow.Handle);
      this._redPictureBox.Image = Bitmap.FromHicon(Resources.Red.Handle);
    }

    /// <summary>
    /// The first RefreshProductList runs before the combo box has any selection, so both action
    /// buttons are disabled and only the required licenses appear. RefreshDongleList then fills the
    /// combo box and rebuilds the list.
    /// </summary>
    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      this.RefreshProductList();
      this.RefreshDongleList();
    }

    /// <summary>
    /// Null means no requirements. Initialize must run before the dialog loads, because OnLoad
    /// already reads this field.
    /// </summary>
    private RequiredLicenseInfo[] _requiredLicenses;
    /// <summary>
    /// The last license set given to the product view. It is null while a rebuild runs or after a
    /// rebuild fails, and it is passed as is to the update wizard.
    /// </summary>
    private ILicenseInfo[] _allLicenses;

    /// <summary>
    /// Takes a snapshot of the sequence as an array; passing null clears any earlier requirements.
    /// </summary>
    public void Initialize(IEnumerable<RequiredLicenseInfo> requiredLicenses) {
      this._requiredLicenses = null;
      if (requiredLicenses != null) {
        this._requiredLicenses = new List<RequiredLicenseInfo>(requiredLicenses).ToArray();
      }
    }


    #region Private Methods

    private void RefreshDongleList() {
      try {
        this.Cursor = Cursors.WaitCursor;

        this._dongleComboBox.Items.Clear();
        using (var subSystem = new CodeMeterSubSystem(true)) {
          var dongleInfos = subSystem.GetConnectedDongles();
          foreach (CodeMeterDongleInfo p in dongleInfos) {
            var di = new DongleItem(p);
            this._dongleComboBox.Items.Add(di);
          }
          var ipAddresses = CodeMeterSubSystem.GetIpAddressesOfRemoteServers();
          foreach (string s in ipAddresses) {
            // A malformed address makes Parse throw, and the catch below shows the message.
            // Entries added before the failure stay in the combo box.
            IPAddress ip = IPAddress.Parse(s);
            var si = new ServerItem(ip);
            this._dongleComboBox.Items.Add(si);
          }
        }
      } catch (Exception ex) {
        DisplayMessage.Error(ex.Message);
      } finally {
        // The placeholder ensures at least one item exists, so setting SelectedIndex to 0 cannot
        // throw. Because the placeholder is neither a DongleItem nor a ServerItem, it leaves the
        // blink and update buttons disabled.
        if (this._dongleComboBox.Items.Count == 0) {
          this._dongleComboBox.Items.Add(new NoDongleFoundItem());
        }
        // After Items.Clear the index is -1, so this assignment raises SelectedIndexChanged, whose
        // handler rebuilds the product list before the explicit call below runs.
        this._dongleComboBox.SelectedIndex = 0;

        this.RefreshProductList();
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Returns the union of the required firm codes and the firm codes of IsAPLicense licenses on
    /// the selected dongle or server. For example, required codes {10, 20} and a dongle with such
    /// licenses under 20 and 30 give {10, 20, 30}. The HashSet drops duplicates, and the array
    /// order follows the set's enumeration.
    /// </summary>
    private uint[] GetFirmCodesToDisplay() {
      HashSet<uint> firmCodes = new HashSet<uint>();
      if (_requiredLicenses != null) {
        foreach (ILicenseInfo info in _requiredLicenses) {
          firmCodes.Add(info.FirmCode);
        }
      }
      DongleItem item;
      item = this._dongleComboBox.SelectedItem as DongleItem;
      if (item != null) {
        using (CodeMeterDongle dongle = CodeMeterDongle.CreateBySerialNumber(item.DongleInfo.SerialNumber, true)) {          
          CodeMeterLicenseInfo[] licenses = dongle.GetLicenses(null);
          if (licenses != null) {
            foreach (var l in licenses) {
              if (l.IsAPLicense) { 
                firmCodes.Add(l.FirmCode);
              }
            }
          }
        }
      }
      ServerItem siItem;
      siItem = this._dongleComboBox.SelectedItem as ServerItem;
      if (siItem != null) {
        using (CodeMeterSubSystem subSystem = new CodeMeterSubSystem(siItem.IpAddress, true)) {
          CodeMeterLicenseInfo[] licenses = subSystem.GetLicenses(null);
          if (licenses != null) {
            foreach (var l in licenses) {
              if (l.IsAPLicense) {
                firmCodes.Add(l.FirmCode);
              }
            }
          }
        }
      }
      uint[] res = new uint[firmCodes.Count];
      firmCodes.CopyTo(res);
      return res;
    }

    private void RefreshProductList() {
      // Blink and update act on a physical dongle only, so a server entry or the placeholder
      // disables both buttons.
      this._blinkButton.Enabled = this._dongleComboBox.SelectedItem is DongleItem;
      this._updateLicensesButton.Enabled = this._dongleComboBox.SelectedItem is DongleItem;
      this.RefreshProductInfo();
      try {
        this.Cursor = Cursors.WaitCursor;

        var firmCodes = GetFirmCodesToDisplay();

        DongleItem dongleItem;
        dongleItem = this._dongleComboBox.SelectedItem as DongleItem;
        // The model and _allLicenses are cleared before reading, so an exception leaves an empty
        // view and the wizard receives null.
        this._productView.Model = null;
        _allLicenses = null;
        var licenses = new List<ILicenseInfo>();

        if (dongleItem != null) {
          using (CodeMeterDongle dongle = CodeMeterDongle.CreateBySerialNumber(dongleItem.DongleInfo.SerialNumber, true)) {
            var dongleLicenses = dongle.GetLicenses(firmCodes);
            if (dongleLicenses != null) {
              licenses.AddRange(dongleLicenses);
            }
          }
        }
        ServerItem serverItem;
        serverItem = this._dongleComboBox.SelectedItem as ServerItem;
        if (serverItem != null) {
          using (CodeMeterSubSystem subSystem = new CodeMeterSubSystem(serverItem.IpAddress, true)) {
            var dongleLicenses = subSystem.GetLicenses(firmCodes);
            if (dongleLicenses != null) {
              // With requirements present, a server license is kept only if a required license has
              // the same firm and product code and allows network use. For example, a server
              // license 10/5 is dropped when the required entry for 10/5 has AllowNetwork false.
              // Without requirements, every server license is kept.
              if (this._requiredLicenses != null) {
                foreach (CodeMeterLicenseInfo l in dongleLicenses) {
                  foreach (var ll in this._requiredLicenses) {
                    if (l.FirmCode == ll.FirmCode
                      && l.ProductCode == ll.ProductCode
                      && ll.AllowNetwork) {
                      licenses.Add(l);
                      break;
                    }
                  }
                }
              } else {
                licenses.AddRange(dongleLicenses);
              }
            }
          }
        }
        /* show required missing licenses of dongle by serial number and by server*/
        if (_requiredLicenses != null) {
          // Required entries are appended after the real ones; ProductModel hides any missing
          // entry that a real license with the same codes covers.
          licenses.AddRange(_requiredLicenses);
        }
        _allLicenses = licenses.ToArray();
        this._productView.Model = new ProductModel(_allLicenses);
      } catch (Exception ex) {
        DisplayMessage.Error(ex.Message);
      } finally {
        this.Cursor = Cursors.Default;
        // Selects and focuses the first root node after each rebuild, if the model produced any
        // nodes.
        if ((this._productView.Nodes != null) && (this._productView.Nodes.Count > 0)) {
          this._productView.Nodes[0].Selected = true;
          this._productView.Nodes[0].Focus(0);
          this._productView.Focus();
          this._productView.Select();
        }
      }
    }

    private void RefreshProductInfo() {
      LicenseNode node = null;

      // Details are shown only for exactly one selected license node; no selection, several
      // selected nodes, or a node of another type clears every box.
      if ((this._productView.SelectedNodes != null) && (this._productView.SelectedNodes.Count == 1)) {
        TreeTableViewNode selectedTreeNode = this._productView.SelectedNodes[0];
        node = this._productView.GetModelNode(selectedTreeNode) as LicenseNode;
      }

      if (node != null) {
        this._nameTextBox.Text = node.Name;
        this._companyTextBox.Text = node.Company;
        this._unitCounterTextBox.Text = node.UnitCounter;
        this._licenseQuantityTextBox.Text = node.Quantity;
        this._usagePeriodTextBox.Text = node.UsagePeriod;
        this._featureMapTextBox.Text = node.FeatureMap;
        this._activationTimeTextBox.Text = node.ActivationTime;
        this._expirationTimeTextBox.Text = node.ExpirationTime;
        this._firmCodeTextBox.Text = node.FirmCode;
        this._productCodeTextBox.Text = node.ProductCode;
        this._descriptionTextBox.Text = node.Description;
      } else {
        this._nameTextBox.Text = string.Empty;
        this._companyTextBox.Text = string.Empty;
        this._unitCounterTextBox.Text = string.Empty;
        this._licenseQuantityTextBox.Text = string.Empty;
        this._usagePeriodTextBox.Text = string.Empty;
        this._featureMapTextBox.Text = string.Empty;
        this._activationTimeTextBox.Text = string.Empty;
        this._expirationTimeTextBox.Text = string.Empty;
        this._firmCodeTextBox.Text = string.Empty;
        this._productCodeTextBox.Text = string.Empty;
        this._descriptionTextBox.Text = string.Empty;
      }
    }
    #endregion // Private Methods

    #region Event Handlers

    private void _refreshButton_Click(object sender, EventArgs e) {
      this.RefreshDongleList();
    }

    private void _blinkButton_Click(object sender, EventArgs e) {
      try {
        this.Cursor = Cursors.WaitCursor;
        // The cast relies on the button being enabled only while a DongleItem is selected.
        var sel = (DongleItem)this._dongleComboBox.SelectedItem;
        using (CodeMeterDongle dongle = CodeMeterDongle.CreateBySerialNumber(sel.DongleInfo.SerialNumber, true)) {
          dongle.Blink();
        }
      } catch (Exception ex) {
        DisplayMessage.Error(ex.Message);
      } finally {
        this.Cursor = Cursors.Default;
      }
    }

    private void _dongleComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      this.RefreshProductList();
    }

    private void _productView_SelectionChanged(object sender, EventArgs e) {
      this.RefreshProductInfo();
    }

    private void _updateLicensesButton_Click(object sender, EventArgs e) {
      // The cast relies on the same rule as the blink button. The list is rebuilt after the wizard
      // closes, whatever dialog result it returns.
      var di = (DongleItem)this._dongleComboBox.SelectedItem;
      UpdateLicensesWizardDialog wiz = new UpdateLicensesWizardDialog();
      wiz.Initialize(_allLicenses, di.DongleInfo);
      wiz.ShowDialog(this);
      this.RefreshProductList();
    }
    #endregion // Event Handlers

  } /* end partial class */

  /// <summary>
  /// Combo box entry for one dongle; ToString supplies the text shown in the list.
  /// </summary>
  public class DongleItem {
    public readonly CodeMeterDongleInfo DongleInfo;

    public DongleItem(CodeMeterDongleInfo dongleInfo) {
      this.DongleInfo = dongleInfo;
    }

    /// <summary>A container of a controller, by the handle that its runtime gave it.</summary>
    public DongleItem(CodeMeterDongleInfo dongleInfo, long nHandle) : this(dongleInfo) {
      this.Handle = nHandle;
    }

    /// <summary>
    /// Stays 0 when the single-argument constructor is used.
    /// </summary>
    public readonly long Handle;

    public string SerialNumber => this.DongleInfo.SerialNumber;

    public string InfoText => this.DongleInfo.DisplayName;

    /// <summary>A dongle, not a soft container (a soft container's box mask is 128 and above).</summary>
    public bool IsHardDongle(out bool bError) {
      bError = false;
      return this.DongleInfo.BoxMask < 128;
    }

    public override string ToString() {
      return Resources.DongleItem_Prefix + this.DongleInfo.DisplayName;
    }
  } /* end class */

  /// <summary>
  /// Combo box entry for a remote server; licenses are read from it through a CodeMeterSubSystem
  /// opened on this address.
  /// </summary>
  public class ServerItem {
    public readonly IPAddress IpAddress;

    public ServerItem(IPAddress ipAddress) {
      this.IpAddress = ipAddress;
    }

    public override string ToString() {
      return Resources.ServerItem_Prefix + this.IpAddress.ToString();
    }
  } /* end class */

  internal class NoDongleFoundItem {
    public override string ToString() {
      return Resources.NoDongleFound;
    }
  } /* end class */

  /// <summary>
  /// Holds a single untitled column and one root node per license that survives the filter below.
  /// </summary>
  internal class ProductModel : AbstractTreeTableModel {
    internal ProductModel(ILicenseInfo[] licenses) {
      this.UnderlyingModel.AddColumn(string.Empty, HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
      if (licenses != null) {
        var newLicenses = new List<ILicenseInfo>(licenses);
        // Walking backwards lets RemoveAt(i) shift only entries that were already visited. For
        // example, with [10/1 present, 10/1 missing, 10/2 missing], the 10/1 missing entry is
        // removed and 10/2 stays, because no non-missing entry matches it. Two missing entries
        // with the same codes both remain.
        for (int i = newLicenses.Count - 1; i >= 0; --i) {
          if (newLicenses[i].State == LicenseState.Missing) {
            for (int j = 0; j < newLicenses.Count; ++j) {
              if ((newLicenses[j].FirmCode == newLicenses[i].FirmCode) &&
                (newLicenses[j].ProductCode == newLicenses[i].ProductCode) &&
                (newLicenses[j].State != LicenseState.Missing)) {
                newLicenses.RemoveAt(i);
                // Index i is gone after the removal, so the inner search stops.
                break;
              }
            }
          }
        }
        foreach (ILicenseInfo l in newLicenses) {
          this.UnderlyingModel.AddRootNode(new LicenseNode(l));
        }
      }
    }
  } /* end class */
} /* end namespace */
