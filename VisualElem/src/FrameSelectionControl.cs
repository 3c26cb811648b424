/*
 * Lets the user choose whether frames are assigned locally, step-locally or globally, using three
 * radio buttons, and shows the matching editor in one panel. All three editors are created up
 * front and kept for the control's lifetime. UpdateShownControl swaps the editor in the panel
 * whenever a radio button changes or ConfigurationType is set. Setting CallingObject can force
 * global mode when the calling visualization contains no frame. Position offsets for the
 * input-action interface come only from the global editor, and in the local modes this control
 * reports 0 and leaves the work to the dialog caller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.VisualElem
{
	/// <summary>
	/// A user control to allow selection or assignment of frames. 
	/// </summary>
	public class FrameSelectionControl : UserControl, IInputActionControl
	{
		// Fields
		private GroupBox groupBox1;
		private RadioButton _rbLocal;
		private Panel _pnConfiguration;
		private RadioButton _rbStepLocal;
		private FrameSelectionGloballyControl _globalSelection = new FrameSelectionGloballyControl();
		private FrameSelectionLocallyControl _localSelection = new FrameSelectionLocallyControl();
		private FrameSelectionStepLocally _stepLocalSelection = new FrameSelectionStepLocally();
		private RadioButton _rbGlobally;
		
		// Methods
		public FrameSelectionControl()
		{
			this.InitializeComponent();
			// The panel starts with the global editor in it. Which editor is shown changes only
			// when UpdateShownControl runs.
			this._pnConfiguration.Controls.Add(this._globalSelection);
		}

		public void InitializeIntellisense(int nProjectHandle, Guid gdOwningObj)
		{
			this._globalSelection.InitializeIntellisense(nProjectHandle, gdOwningObj);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager manager = new ComponentResourceManager(typeof(FrameSelectionControl));
			this.groupBox1 = new GroupBox();
			this._rbStepLocal = new RadioButton();
			this._rbGlobally = new RadioButton();
			this._rbLocal = new RadioButton();
			this._pnConfiguration = new Panel();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this._rbStepLocal);
			this.groupBox1.Controls.Add(this._rbGlobally);
			this.groupBox1.Controls.Add(this._rbLocal);
			manager.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			manager.ApplyResources(this._rbStepLocal, "_rbStepLocal");
			this._rbStepLocal.Name = "_rbStepLocal";
			this._rbStepLocal.CheckedChanged += new EventHandler(this.SelectionTypeCheckedChanged);
			manager.ApplyResources(this._rbGlobally, "_rbGlobally");
			this._rbGlobally.Name = "_rbGlobally";
			this._rbGlobally.CheckedChanged += new EventHandler(this.SelectionTypeCheckedChanged);
			this._rbLocal.Checked = true;
			manager.ApplyResources(this._rbLocal, "_rbLocal");
			this._rbLocal.Name = "_rbLocal";
			this._rbLocal.TabStop = true;
			this._rbLocal.CheckedChanged += new EventHandler(this.SelectionTypeCheckedChanged);
			manager.ApplyResources(this._pnConfiguration, "_pnConfiguration");
			this._pnConfiguration.Name = "_pnConfiguration";
			this.BackColor = SystemColors.Control;
			this.Controls.Add(this._pnConfiguration);
			this.Controls.Add(this.groupBox1);
			this.Name = "FrameSelectionControl";
			manager.ApplyResources(this, "$this");
			this.groupBox1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Editors not currently in the panel are outside the control tree, so they get no
		/// automatic scaling. They are scaled here by hand so they match the current scale when
		/// they are swapped in later.
		/// </summary>
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl(factor, specified);

			if (!this._pnConfiguration.Controls.Contains(_localSelection))
				_localSelection.Scale(factor);

			if (!this._pnConfiguration.Controls.Contains(_globalSelection))
				_globalSelection.Scale(factor);

			if (!this._pnConfiguration.Controls.Contains(_stepLocalSelection))
				_stepLocalSelection.Scale(factor);
		}

        // Properties
		public FrameSelectionGloballyControl GlobalSelection
		{
			get
			{
				return this._globalSelection;
			}
		}

        public FrameSelectionLocallyControl LocalSelection
        {
            get
            {
                return this._localSelection;
            }
        }

        public FrameSelectionStepLocally StepLocalSelection
        {
            get
            {
                return _stepLocalSelection;
            }
        }

		public FrameSelectionConfigurationType ConfigurationType
		{
			get
			{
				// Globally is the fallback when neither local radio button is checked.
				if(_rbLocal.Checked)
					return FrameSelectionConfigurationType.Locally;
                else if(_rbStepLocal.Checked)
                    return FrameSelectionConfigurationType.StepLocally;
				else
					return FrameSelectionConfigurationType.Globally;
			}
			set
			{
                if (Utilities.GetCurrentVisuElemBaseVersion() >= new Version(3, 5, 11, 0)) //compatibility
                {
                    if (value == FrameSelectionConfigurationType.Locally)
                        _rbLocal.Checked = true;
                    else if (value == FrameSelectionConfigurationType.StepLocally)
                        _rbStepLocal.Checked = true;
                    else
                        _rbGlobally.Checked = true;
                }
                else
                {
                    if (value == FrameSelectionConfigurationType.Locally || value == FrameSelectionConfigurationType.StepLocally)
                        _rbLocal.Checked = true;
                    else
                        _rbGlobally.Checked = true;
                }
				// Called explicitly because checking a radio button that is already checked raises
				// no CheckedChanged event, so the panel would not otherwise be refreshed.
				UpdateShownControl();
			}
		}

		/// <summary>
		/// CallingObject must be provided, otherwise the feature "GlobalVariableForFrame" cannot be determined correctly
		/// </summary>
		public Guid CallingObject
		{
			set
			{
				// The global editor gets the GUID before the frame check, and that check may then
				// switch this control to global mode.
				_globalSelection.CallingObject = value;
				OnCallingObjectSet(value);
			}
		}

		/// <summary>
		/// Clears the panel and adds the editor for the current mode. The previous editor is only
		/// removed from the panel and stays in its field for reuse. A click raises CheckedChanged
		/// on both the unchecked and the newly checked button, so this can run twice with the same
		/// result.
		/// </summary>
		private void UpdateShownControl()
		{
			Control sel = null;
			switch (this.ConfigurationType)
			{
				case FrameSelectionConfigurationType.Locally:

					sel = this._localSelection;
					break;

				case FrameSelectionConfigurationType.StepLocally:
					sel = this._stepLocalSelection;
					break;

				case FrameSelectionConfigurationType.Globally:
					sel = this._globalSelection;
					break;
			}

			if (sel != null)
			{
				_pnConfiguration.Controls.Clear();
				_pnConfiguration.Controls.Add(sel);
			}
		}

		private void SelectionTypeCheckedChanged(object sender, EventArgs e)
		{
			UpdateShownControl();
		}

		private void OnCallingObjectSet(Guid gdObject)
		{
			// An empty GUID skips the check. If the visualization contains no frame, global mode
			// is forced and both local radio buttons are disabled, and nothing in this control
			// enables them again.
			if (gdObject != Guid.Empty && !InputUtilities.IsVisuContainingAFrame(APEnvironment.Engine.Projects.PrimaryProject.Handle, gdObject))
			{
				this.ConfigurationType = FrameSelectionConfigurationType.Globally;
				_rbLocal.Enabled = false;
                _rbStepLocal.Enabled = false;
			}
		}

		#region IInputActionControl Members

		public void InitializeBounds(Rectangle nodeBounds, Rectangle viewBounds)
		{
			// Puts the control at a fixed position and grows it by 20 pixels in each direction.
			// Both children are shifted by 10, which leaves a 10-pixel margin inside the fixed
			// border.
			this.Location = new Point(20, 30);
			this.Size = new Size(this.Size.Width + 20, this.Size.Height + 20);
			this.groupBox1.Location = new Point(this.groupBox1.Location.X + 10, this.groupBox1.Location.Y + 10);
			this._pnConfiguration.Location = new Point(this._pnConfiguration.Location.X + 10, this._pnConfiguration.Location.Y + 10);
			BorderStyle = BorderStyle.FixedSingle;
		}

		public void  SetPositionOffset(long lPositionOffset, Control control)
		{
			if (_rbLocal.Checked || _rbStepLocal.Checked)
				return; // dialog caller will do our work. otherwise we would work twice.

			Focus();
			_globalSelection.Focus();
			((IInputActionControl)_globalSelection).SetPositionOffset(lPositionOffset, control);
		}

		public long  GetPositionOffset(Control control)
		{
			// return only the long value which represents the position offset specific to this IInputActionControl
			if (_rbLocal.Checked || _rbStepLocal.Checked)
				return 0; // not a global variable

			// In global mode the offset is whatever the global editor reports for the given
			// control.
			return ((IInputActionControl)_globalSelection).GetPositionOffset(control);
		}

		#endregion
	}
}
