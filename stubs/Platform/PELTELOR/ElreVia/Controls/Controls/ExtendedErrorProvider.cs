// Stand-in for the IDE platform: an error provider that knows whether any control shows an error
// and keeps an associated control (an OK button) disabled while one does.
using System.Collections.Generic;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class ExtendedErrorProvider : ErrorProvider
    {
        private readonly HashSet<Control> _errors = new HashSet<Control>();
        private Control _associated;

        public void SetAssociatedControl(Control control)
        {
            _associated = control;
        }

        public new void SetError(Control control, string value)
        {
            base.SetError(control, value);
            if (string.IsNullOrEmpty(value))
                _errors.Remove(control);
            else
                _errors.Add(control);
            if (_associated != null)
                _associated.Enabled = _errors.Count == 0;
        }

        public bool HasError() => _errors.Count > 0;
    }
}
