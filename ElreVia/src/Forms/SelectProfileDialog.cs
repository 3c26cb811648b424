/*
 * Lists the names of the component manager's profiles when it is constructed and, once closed with
 * OK, gives the chosen name through Profile. The first entry is preselected, OK is enabled only
 * while an entry is selected, and a double-click on an entry accepts the dialog.
 */
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;

namespace ELREVIA.Forms
{
  /// <summary>Lets the user pick the profile to start with.</summary>
  internal class SelectProfileDialog : Form
  {
    private readonly ListBox _profiles = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
    private readonly Button _ok = new Button { Text = "OK", DialogResult = DialogResult.OK };

    public SelectProfileDialog()
    {
      Text = "Select a profile";
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterScreen;
      MinimizeBox = MaximizeBox = false;
      ClientSize = new Size(360, 240);

      // The profiles are read once here, so profiles added later do not appear.
      foreach (Profile profile in ComponentManager.Singleton.Profiles)
        _profiles.Items.Add(profile.Name);
      if (_profiles.Items.Count > 0)
        _profiles.SelectedIndex = 0;
      // With no profiles nothing is selected, so OK starts disabled and only Cancel can close the
      // dialog.
      _ok.Enabled = _profiles.SelectedIndex >= 0;
      _profiles.SelectedIndexChanged += (s, e) => _ok.Enabled = _profiles.SelectedIndex >= 0;
      _profiles.DoubleClick += (s, e) => { if (_profiles.SelectedIndex >= 0) { DialogResult = DialogResult.OK; Close(); } };

      Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
      FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
      buttons.Controls.Add(cancel);
      buttons.Controls.Add(_ok);
      Controls.Add(_profiles);
      Controls.Add(buttons);
      AcceptButton = _ok;
      CancelButton = cancel;
    }

    /// <summary>
    /// Gives the list box itself, so callers can change its items or selection directly.
    /// </summary>
    public ListBox ProfileList { get { return _profiles; } }

    /// <summary>The name of the chosen profile.</summary>
    public string Profile { get { return _profiles.SelectedItem as string; } }
  }
}
