/*
 * Lets the user return licenses that are bound to a connected dongle. Initialize must run first:
 * it fills the license server combobox from the dongle's licenses and creates the server-side and
 * device-side managers. Loading asks the server for a ticket and lists only the licenses whose
 * latest activation is on this dongle. Returning groups the checked licenses by firm code. For
 * each group it sends the dongle context to the server, writes the updated context back to the
 * dongle, confirms the return with a fresh context, and finally reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.CodeMeter;
using PELTELOR.ElreVia.LicenseManagement;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	public partial class ReturnLicensesDialog : Form
	{
		/// <summary>
		/// The serial number of this dongle filters the listed licenses, and its context files are
		/// created and updated during a return.
		/// </summary>
		private DongleItem _dongle;
		private CmCommunicationManager _cmManager;
		private RTSCommunicationManager _rtsManager;
		/// <summary>
		/// Holds the last ticket ID that passed validation; the return handler reuses it.
		/// </summary>
		private string _stTicketId;
		/// <summary>
		/// Captured once in Initialize; the load handler compares the combobox value with it to
		/// decide whether to call SetUrls.
		/// </summary>
		private string _stLicenseServer;

		public ReturnLicensesDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The combobox must be filled before CurrentLicenseServer is read, because the server
		/// manager is created with that URL.
		/// </summary>
		public void Initialize(DongleItem dongle, IList<ILicenseInfo> licensesOnDongle, IOnlineDevice5 onlineDevice)
		{
			if (dongle == null)
			{
				throw new ArgumentNullException("dongle");
			}
			if (onlineDevice == null)
			{
				throw new ArgumentNullException("onlineDevice");
			}
			if (licensesOnDongle == null)
			{
				throw new ArgumentNullException("licensesOnDongle");
			}

			_dongle = dongle;
			_dongleStatusLabel.Text = _dongle.ToString();

			CollectLicenseServers(licensesOnDongle);
			_stLicenseServer = CurrentLicenseServer;

			_cmManager = new CmCommunicationManager(_stLicenseServer);
			_rtsManager = new RTSCommunicationManager(onlineDevice);
		}

		/// <summary>
		/// Current license server URL
		/// </summary>
		private string CurrentLicenseServer
		{
			// Uses the Url of a selected LicenseServer item; otherwise it falls back to the raw
			// combobox text, which covers a URL the user typed in.
			get
			{
				LicenseServer licServer = _licenseServerComboBox.SelectedItem as LicenseServer;
				if (licServer != null)
				{
					return licServer.Url;
				}
				else
				{
					return _licenseServerComboBox.Text;
				}
			}
		}

		/// <summary>
		/// Collects all license server URLs stored on current dongle and adds them to combobox.
		/// </summary>
		private void CollectLicenseServers(IList<ILicenseInfo> licenses)
		{
			// Keeps the first non-empty activation URL found for each company. For example,
			// licenses (A, url1), (A, url2) and (B, no URL) give a single entry, A mapped to url1.
			Dictionary<string, string> urlPerCompany = new Dictionary<string, string>();
			if (licenses != null)
			{
				foreach (ILicenseInfo licInfo in licenses)
				{
					if (!urlPerCompany.ContainsKey(licInfo.Company) && !string.IsNullOrEmpty(licInfo.ActivationUrl))
					{
						urlPerCompany[licInfo.Company] = licInfo.ActivationUrl;
					}
				}
			}
			else
			{
				urlPerCompany[Strings.CompanyString] = LicenseHelper.DefaultLicenseServer;
			}

			foreach (KeyValuePair<string, string> urlPerCompanyPair in urlPerCompany)
			{
				_licenseServerComboBox.Items.Add(new LicenseServer(urlPerCompanyPair.Key, urlPerCompanyPair.Value));
			}

			if (_licenseServerComboBox.Items.Count > 0)
			{
				// Because the combobox is sorted, the preselected server is the first one in
				// sorted order, not the first one collected.
				_licenseServerComboBox.SelectedIndex = 0;
			}
		}

		#region event handler

		/// <summary>
		/// An invalid ticket ID puts an error icon beside the text box and stops; a valid one
		/// clears that error before loading.
		/// </summary>
		private void OnBnLoadLicensesClick(object sender, EventArgs e)
		{
			// validate ticket id
			if (!StoreTicket.IsValidTicketId(_ticketIdTextBox.Text))
			{
				this._epTicketId.SetIconAlignment(_ticketIdTextBox, ErrorIconAlignment.MiddleLeft);
				this._epTicketId.SetError(_ticketIdTextBox, Strings.InvalidTicketId);
				return;
			}
			else
			{
				this._epTicketId.Clear();
			}
			_stTicketId = this._ticketIdTextBox.Text;

			// update license server URL if it has been changed.
			if (!_stLicenseServer.Equals(CurrentLicenseServer, StringComparison.InvariantCultureIgnoreCase))
			{
				// The comparison ignores case, so changing only the letter case does not reset the
				// URLs.
				this._cmManager.SetUrls(CurrentLicenseServer);
			}

			LoadLicenses(true);
		}

		private void LoadLicenses(bool bShowMessageIfEmpty)
		{
			if (this._cmManager == null || this._rtsManager == null)
			{
				throw new Exception("Dialog has not been initalized, yet;");
			}

			this._lvLicenses.Items.Clear();
			// With the list now empty, calling the selection handler clears all of the detail
			// fields.
			OnLvLicensesSelectedIndexChanged(this, EventArgs.Empty);

			// show waiting cursor
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			ITicketInformation licenseInfo = this._cmManager.GetTicketInformation(_stTicketId);

			_lvLicenses.View = View.List;

			// A null or temporarily blocked ticket shows the no-ticket message instead of listing
			// anything.
			if (licenseInfo != null && !licenseInfo.TempBlocked)
			{
				foreach (ITicketLicense ticketLicense in licenseInfo.TicketLicenses)
				{
					// Only licenses that are bound to an USB plug can be returned
					if (ticketLicense.ReturnAllowed && !ticketLicense.CanBeActivated)
					{
						try
						{
							// Treats the last activation as the latest one; an empty Activations
							// list makes this index throw, and the empty catch then skips the
							// license.
							ILicenseActivation latestLicenseActivation = ticketLicense.Activations[ticketLicense.Activations.Count - 1];
							if (latestLicenseActivation != null && latestLicenseActivation.Kind == "Activation")
							{
								// Only licenses activated on the connected dongle may be returned with the online dialog
								if (latestLicenseActivation.CmBoxSerial != this._dongle.SerialNumber)
								{
									continue;
								}
								ListViewItem lvItemEntry = new ListViewItem(ticketLicense.Name);
								lvItemEntry.Tag = ticketLicense;
								_lvLicenses.Items.Add(lvItemEntry);
							}
						}
						catch
						{
							// Unexpected error, activation information is missing
						}
					}
				}

				// restore current cursor
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

				// The button passes true; the reload after a return passes false, so an empty list
				// at that point shows no extra message.
				if (bShowMessageIfEmpty && _lvLicenses.Items.Count == 0)
				{
					APEnvironment.MessageService.Information(Strings.NoLicensesFound, "ReturnLicensesNotFound", null);
				}
			}
			else
			{
				// restore current cursor
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				APEnvironment.MessageService.Information(Strings.NoTicketFound, "ReturnLicensesNotTicket", null);
			}
		}

		private void OnLvLicensesSelectedIndexChanged(object sender, EventArgs e)
		{
			ListView.SelectedListViewItemCollection selectedItems = this._lvLicenses.SelectedItems;
			// MultiSelect is off, so the count is 0 or 1; anything other than exactly one selected
			// item clears the details.
			if (selectedItems.Count == 1)
			{
				ITicketLicense ticketLicense = selectedItems[0].Tag as ITicketLicense;
				if (ticketLicense != null)
				{
					_lbName.Text = ticketLicense.Name;
					_lbNumberActivations.Text = ticketLicense.ActivationCountCurrent.ToString();
					_lbReturnAllowed.Text = ticketLicense.ReturnAllowed ? "Yes" : "No";
					_lbActivationType.Text = ticketLicense.ActivationType;
					try
					{
						ILicenseActivation latestLicenseActivation = ticketLicense.Activations[ticketLicense.Activations.Count - 1];
						_lbActivationDate.Text = latestLicenseActivation.ActivationDate;
						_lbFirmCode.Text = latestLicenseActivation.FirmCode.ToString();
						_tbComment.Text = latestLicenseActivation.Comment;
					}
					catch
					{
						// A license without activations keeps its name and count fields filled but
						// leaves these three fields blank.
						_lbActivationDate.Text = string.Empty;
						_lbFirmCode.Text = string.Empty;
						_tbComment.Text = string.Empty;
					}
				}
			}
			else
			{
				_lbName.Text = string.Empty;
				_lbNumberActivations.Text = string.Empty;
				_lbReturnAllowed.Text = string.Empty;
				_lbActivationType.Text = string.Empty;
				_lbActivationDate.Text = string.Empty;
				_lbFirmCode.Text = string.Empty;
				_tbComment.Text = string.Empty;
			}
		}

		private void OnBtnReturnLicnesesClick(object sender, EventArgs e)
		{
			// Maps each firm code to the license IDs returned under it, so the server is called
			// once per firm code. For example, checked licenses A and B with firm code 10 and C
			// with firm code 20 give {10: [A, B], 20: [C]}, which means two rounds.
			LDictionary<uint, LList<int>> licenseIdsPerFirmCode = new LDictionary<uint, LList<int>>();

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				// collect all licenses
				foreach (ListViewItem item in _lvLicenses.CheckedItems)
				{
					ITicketLicense ticketLicense = item.Tag as ITicketLicense;
					if (ticketLicense != null)
					{
						try
						{
							// Converts the latest activation's firm code to uint through its
							// string form; a license with no activations or an unparsable code is
							// silently left out.
							uint nFirmCode = uint.Parse(ticketLicense.Activations[ticketLicense.Activations.Count - 1].FirmCode.ToString());
							LList<int> licenseIds = null;
							if (licenseIdsPerFirmCode.TryGetValue(nFirmCode, out licenseIds))
							{
								licenseIds.Add(ticketLicense.TicketLicenseId);
							}
							else
							{
								licenseIds = new LList<int>();
								licenseIds.Add(ticketLicense.TicketLicenseId);
								licenseIdsPerFirmCode[nFirmCode] = licenseIds;
							}
						}
						catch
						{
						}
					}
				}

				bool bPasswordMustBeEntered;
				HashSet<uint> firmCodes = new HashSet<uint>(licenseIdsPerFirmCode.Keys.AsEnumerable<uint>());
				// A single context file covering all collected firm codes is created from the
				// dongle before any license is returned.
				string stContextFile = _rtsManager.CreateContextFile(this._dongle, firmCodes, out bPasswordMustBeEntered);

				string stNewContext;
				// If no context file exists, nothing is returned and no message is shown.
				if (File.Exists(stContextFile))
				{
					string stContext = File.ReadAllText(stContextFile, System.Text.Encoding.ASCII);
					foreach (KeyValuePair<uint, LList<int>> licKVP in licenseIdsPerFirmCode)
					{
						// return licenses
						_cmManager.ReturnLicense(this._stTicketId, licKVP.Key, licKVP.Value, stContext, out stNewContext);

						// activate context file, create a new one => write records to dongle!
						_rtsManager.ActivateUpdatedContextFile(stNewContext, this._dongle, out bPasswordMustBeEntered);

						// create a new context file
						stContextFile = _rtsManager.CreateContextFile(_dongle, firmCodes, out bPasswordMustBeEntered);
						// A fresh context is read after each write, so the confirmation and the
						// next group's return both work from the dongle's updated state.
						if (File.Exists(stContextFile))
						{
							stContext = File.ReadAllText(stContextFile, System.Text.Encoding.ASCII);
							// confirm returned license in license store
							_cmManager.Confirm(this._stTicketId, licKVP.Key, licKVP.Value, stContext);
						}
					}

					// This point is reached only after every group has passed without an
					// exception; the list is then reloaded from the server.
					APEnvironment.MessageService.Information(Strings.LicenseSuccessfullyReturned, "ReturnLicenseSuccessful", null);
					LoadLicenses(false);
				}

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			}
			catch (Exception exc)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				// Any exception stops all remaining groups, resets the cursor and shows the
				// exception message.
				APEnvironment.MessageService.Error(exc.Message, "ReturnLicenseError", null);
			}
		}

		private void OnLvLicensesItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// The button is enabled exactly while at least one license is checked, and it is
			// disabled again when the last check is removed.
			this._btnReturnLicenses.Enabled = this._lvLicenses.CheckedIndices.Count >= 1;
		}

		#endregion event handler

	}
}
