namespace Lorvolin.GMProgrammer.GMProjectSettings.SoftMotionOptionEditor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.SoftMotion;
    using GMCommon;

    public class SoftMotionSetting : UserControl
    {
        /// <summary>
        /// Versions reported by the profile manager; the constructor reads them only to build the
        /// supported list.
        /// </summary>
        IEnumerable<Version> softMotionVersions;

        private System.Windows.Forms.Label softMoyionLbVersion;
        private System.Windows.Forms.ComboBox cbVersions;
        private System.Windows.Forms.Label lbVersionNotavailable;
        private System.ComponentModel.IContainer components = null;

        public SoftMotionSetting()
        {
            InitializeComponent();

            var softMotionProfileMgr = ComponentManager.Singleton.CreateInstance<ISoftMotionProfileMgr>(GMProgrammerGuidDefine.GUIDSOFTMOTIONOPTIONEDITOR);
            this.softMotionVersions = softMotionProfileMgr.AvailableVersions;
            var current = SoftMotionVersion.GetVersion();
            cbVersions.BeginUpdate();
            var availableVersions = new List<Version>();
            foreach (var version in softMotionVersions)
            {
                // Version.Equals compares all four parts, so a reported 4.10 with undefined build
                // and revision does not match 4.10.0.0.
                if (version.Equals(new Version(4, 6, 3, 0)) || 
                    version.Equals(new Version(4, 10, 0, 0)) || 
                    version.Equals(new Version(4, 10, 1, 0)))
                {
                    availableVersions.Add(version);
                }
            }

            // Only the current version goes into the combo; the filtered list decides just its
            // flag. A null current version fails Contains and makes the VersionItem constructor
            // throw ArgumentException.
            if (availableVersions.Contains(current))
            {
                cbVersions.Items.Add(new VersionItem(current, true));
            }
            else
            {
                cbVersions.Items.Add(new VersionItem(current, false));
            }
            cbVersions.EndUpdate();

            // The combo holds one item, so index 0 selects the current version, and the warning
            // label shows when that version is unsupported.
            cbVersions.SelectedIndex = 0;
            this.lbVersionNotavailable.Visible = !this.SelectedVersionAvailable;
        }

        /// <summary>
        /// False when nothing is selected or the selection is not a VersionItem.
        /// </summary>
        bool SelectedVersionAvailable
        {
            get
            {
                var versionItem = cbVersions.SelectedItem as VersionItem;
                if (versionItem != null)
                {
                    return versionItem.Available;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns false with a message for empty, unparsable, unlisted or unsupported input, and
        /// stores the version only on success.
        /// </summary>
        internal bool Validate(ref string stMessage, ref Control failedControl)
        {
            // With no selected item, the combo text is parsed only to pick the message: for
            // example, "4.9" reports not available and "abc" reports invalid. Only this branch
            // sets failedControl.
            if (cbVersions.SelectedItem == null)
            {
                failedControl = cbVersions;
                if (!string.IsNullOrEmpty(cbVersions.Text))
                {
                    Version parsedVersion;
                    if (Version.TryParse(cbVersions.Text, out parsedVersion))
                    {
                        if (parsedVersion != null)
                        {
                            stMessage = string.Format(GMCommon.Properties.Resources.SettingsVersionNotAvailable, parsedVersion.ToString());
                        }
                        else
                        {
                            stMessage = string.Format(GMCommon.Properties.Resources.SettingsVersionUnexpectedError, cbVersions.Text);
                        }
                    }
                    else
                    {
                        stMessage = string.Format(GMCommon.Properties.Resources.SettignsVersionInvalid, cbVersions.Text);
                    }
                }
                else
                {
                    stMessage = GMCommon.Properties.Resources.SettingsVersionEmpty;
                }

                return false;
            }
            var versionItem = (VersionItem)cbVersions.SelectedItem;
            if (!versionItem.Available)
            {
                stMessage = string.Format(GMCommon.Properties.Resources.SettingsVersionNotAvailable, versionItem.Version);
                return false;
            }

            SoftMotionVersion.SetVersion(versionItem.Version);

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftMotionSetting));
            this.softMoyionLbVersion = new System.Windows.Forms.Label();
            this.cbVersions = new System.Windows.Forms.ComboBox();
            this.lbVersionNotavailable = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // softMoyionLbVersion
            // 
            resources.ApplyResources(this.softMoyionLbVersion, "softMoyionLbVersion");
            this.softMoyionLbVersion.Name = "softMoyionLbVersion";
            // 
            // cbVersions
            // 
            resources.ApplyResources(this.cbVersions, "cbVersions");
            this.cbVersions.FormattingEnabled = true;
            this.cbVersions.Name = "cbVersions";
            // 
            // lbVersionNotavailable
            // 
            resources.ApplyResources(this.lbVersionNotavailable, "lbVersionNotavailable");
            this.lbVersionNotavailable.Name = "lbVersionNotavailable";
            // 
            // SoftMotionSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbVersionNotavailable);
            this.Controls.Add(this.cbVersions);
            this.Controls.Add(this.softMoyionLbVersion);
            this.Name = "SoftMotionSetting";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
