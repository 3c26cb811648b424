/*
 * Keeps a set of registered controls, of which only a chosen subset is active at any time. Enable
 * deactivates the previously enabled controls that are missing from the new set, activates the new
 * ones, and then records them as the enabled set. HideDisabled decides whether inactive controls
 * are hidden or shown greyed out, and setting it reapplies that choice to every registered
 * control.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.TaskEditor {
	internal class ControlSwitch {
		ArrayList _controls = new ArrayList();
		ArrayList _enabledControls = new ArrayList();
		bool _hideDisabled;

		public void AddControl(Control control) {
			// A newly added control starts inactive and becomes active only through Enable.
			DisableControl(control);
			_controls.Add(control);
		}

		public void RemoveControl(Control control) {
			_controls.Remove(control);
		}

		public void Enable(Control control) {
			if (control == null) {
				// A null control means enable none, so every currently enabled control is
				// disabled.
				Enable(new Control[0]);
			}
			else {
				Enable(new Control[] { control });
			}
		}

		public void Enable(Control[] controls) {
			foreach (Control control in _enabledControls) {
				if (Array.IndexOf(controls, control) < 0) {
					DisableControl(control);
				}
			}
			foreach (Control control in controls) {
				EnableControl(control);
			}
			_enabledControls.Clear();
			_enabledControls.AddRange(controls);
		}

		public bool HideDisabled {
			get {
				return _hideDisabled;
			}
			set {
				_hideDisabled = value;
				foreach (Control control in _controls) {
					if (!_enabledControls.Contains(control)) {
						DisableControl(control);
					}
					else {
						EnableControl(control);
					}
				}
			}
		}

		protected void DisableControl(Control control) {
			if (_hideDisabled) {
				control.Hide();
				return;
			}
			control.Show();
			control.Enabled = false;
		}

		protected void EnableControl(Control control) {
			control.Show();
			control.Enabled = true;
		}
	}
}
