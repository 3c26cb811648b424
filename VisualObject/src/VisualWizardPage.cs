/*
 * Provides a wizard page control with a label and a text box for entering a name, whose layout and
 * text are loaded from the control's resources. The constructor builds both controls, after which
 * ObjectNameControl hands out the text box and the IValidateableControl check lets every entry
 * pass.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using PELTELOR.ElreVia.Core;
using static PELTELOR.ElreVia.Core.SystemInstances;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.OnlineHelp;


namespace PELTELOR.ElreVia.VisualObject
{
	[AssociatedOnlineHelpTopic("core.visualeditor.editor.chm::/core_visualeditor_editor_home.htm")]
	public class VisualWizardPage : System.Windows.Forms.UserControl, IValidateableControl
        {
            #region declarations

            /// <summary>
            /// Looks up entries in the resources of the Strings class, separate from the
            /// per-control resources that InitializeComponent applies.
            /// </summary>
            private System.Resources.ResourceManager _resourceMgr = new System.Resources.ResourceManager(typeof(Strings));
            private System.Windows.Forms.Label _nameLabel;
            private System.Windows.Forms.TextBox _nameTextBox;
            private System.ComponentModel.Container components = null;

            #endregion

            #region construction

            /// <summary>
            /// The text box behind ObjectNameControl exists only after InitializeComponent has run
            /// here, so the property returns null on no path once construction has finished.
            /// </summary>
            public VisualWizardPage()
            {
                // Diese Aufrufe sind für den Windows Form-Designer erforderlich.
                InitializeComponent();
            }

            #endregion

            #region properties

            /// <summary>
            /// Gives code in this assembly access to the text box that holds the entered name.
            /// </summary>
            internal System.Windows.Forms.Control ObjectNameControl
            {
                get { return _nameTextBox; }
            }

            #endregion

            #region methods

            protected override void Dispose(bool disposing)
            {
                // When disposing is false, the call comes from a finalizer, and only the base
                // class cleanup runs.
                if (disposing)
                {
                    // InitializeComponent never creates components, so it can still be null here.
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                // The base call disposes the label and text box, since both were added to
                // Controls.
                base.Dispose(disposing);
            }

            #endregion

            #region Overrides

            /// <summary>
            /// Calling the base method keeps raising the Load event, so handlers attached from
            /// outside still run.
            /// </summary>
            protected override void OnLoad(EventArgs e)
            {
                base.OnLoad(e);
            }

            #endregion

            #region Designer

            /// <summary>
            /// Layout and text come from resources keyed by each control's Name. Renaming a control
            /// requires matching resource entries.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisualWizardPage));
                this._nameLabel = new System.Windows.Forms.Label();
                this._nameTextBox = new System.Windows.Forms.TextBox();
                this.SuspendLayout();
                // 
                // _nameLabel
                // 
                resources.ApplyResources(this._nameLabel, "_nameLabel");
                this._nameLabel.Name = "_nameLabel";
                // 
                // _nameTextBox
                // 
                resources.ApplyResources(this._nameTextBox, "_nameTextBox");
                this._nameTextBox.Name = "_nameTextBox";
                // 
                // VisualWizardPage
                // 
                this.Controls.Add(this._nameTextBox);
                this.Controls.Add(this._nameLabel);
                resources.ApplyResources(this, "$this");
                this.Name = "VisualWizardPage";
                this.ResumeLayout(false);
                this.PerformLayout();

            }
            #endregion

            #region IValidateableControl Members

            /// <summary>
            /// Accepts every input and leaves stMessage and failedControl unchanged.
            /// </summary>
            public bool Validate(ref string stMessage, ref System.Windows.Forms.Control failedControl)
            {
                return true;
            }

            #endregion
        }
}
