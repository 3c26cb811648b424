/*
 * Edits one LimitAlarm held in _la. InitControl stores the alarm, hands its Lo, Hi, HiHi, LoLo and
 * ReturnToNormal entries to the child controls, and shows UpdateMs in the text box. Edits to that
 * box are parsed and written back through SetUpdateMs, while key presses are limited to digits and
 * backspace. InitControl must run before the user types, since the text handler reads _la.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AEConfiguration
{
    public partial class LimitAlarmsControl : UserControl
    {
        private LimitAlarm _la;
        private ErrorProvider _errorProvider = new ErrorProvider();

        public LimitAlarmsControl()
        {
            InitializeComponent();

        }

        public void InitControl(LimitAlarm alarm)
        {
            _la = alarm;
            InitializeControl();

        }

        void InitializeControl()
        {
            _LoLimitControl.LimitEntry = _la.Lo;
            _hiLimitContorl.LimitEntry = _la.Hi;
            _hihiLimitControl.LimitEntry = _la.HiHi;
            _loloLimitControl.LimitEntry = _la.LoLo;
            _returnToNormalControl.ReturnToNormEntry = _la.ReturnToNormal;
            // Setting Text raises OnUpdateMsChanged, but the parsed value equals UpdateMs, so
            // nothing is written back.
            _tbUpdateInMs.Text = _la.UpdateMs.ToString();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
        }

        void OnReturnToNormalCheckChanged(object sender, EventArgs e)
        {
        }

        void OntbIdChanged(object sender, EventArgs e)
        {
        }

        void OnUpdateMsChanged(object sender, EventArgs e)
        {
            int ums = 0;
            try
            {
                // Empty text or a number too large for int, such as "99999999999", throws and
                // falls back to 0.
                ums = int.Parse(_tbUpdateInMs.Text);
            }
            catch
            {
                ums = 0;
            }
            // SetUpdateMs is called only when the value differs.
            if (_la.UpdateMs != ums)
                _la.SetUpdateMs(ums, false);

        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {

            // Backspace is let through so digits can be deleted.
            bool cont = e.KeyChar == '\b';

            if (!cont)
            {
                // Any key outside '0' to '9' is marked handled, which keeps it out of the box.
                cont = ((e.KeyChar < '0') || (e.KeyChar > '9'));

                if (!cont)
                    e.Handled = false;
                else
                    e.Handled = true;
            }
        }

        void OnValidating(object sender, CancelEventArgs e)
        {

        }

        void OnTbUpdateInMsMouseClick(object sender, MouseEventArgs e)
        {
            // Selecting everything on click lets a typed value replace the old one.
            _tbUpdateInMs.SelectAll();
        }
    }
}
