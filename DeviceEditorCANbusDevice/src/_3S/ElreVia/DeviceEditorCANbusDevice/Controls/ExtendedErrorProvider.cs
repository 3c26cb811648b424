/*
 * Shows validation errors through the inherited provider and warnings through a second provider,
 * and keeps each control's warning text so that an error takes precedence over it. SetError
 * records which controls hold an error, saves the warning already shown on that control, and shows
 * it again once the error is cleared. SetWarning stores its text but only displays it while the
 * control has no error. After each SetError call, the optional associated control is enabled only
 * when no visible control holds an error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PELTELOR.ElreVia.Utilities;
using System.ComponentModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    public class ExtendedErrorProvider : ErrorProvider
    {
        /// <summary>
        /// When null, SetError leaves enabling alone.
        /// </summary>
        private Control            _ctrlControl; // control to be enabled/disabled
        private ErrorProvider      _WarningProvider;
        /// <summary>
        /// Controls that currently carry an error; each one appears at most once because SetError
        /// checks Contains before adding.
        /// </summary>
        private List<Control>      _aErrorControls = new List<Control>();
        /// <summary>
        /// Warning text per control, kept even while an error hides the warning so that it can be
        /// shown again later.
        /// </summary>
        private Dictionary<Control, string> _htWarnings = new Dictionary<Control, string>();

        /// <summary>
        /// Initializes a new instance of the ExtendedErrorProvider class.
        /// </summary>
        public ExtendedErrorProvider():
            base()
        {
            _WarningProvider = new ErrorProvider();
            _WarningProvider.Icon = GraphicsHelper.ScaleIcon( System.Drawing.SystemIcons.Warning, 16 );
        }

        /// <summary>
        /// Visible in the designer and serialized into InitializeComponent, so it can be set from
        /// the form's property grid.
        /// </summary>
        [Browsable( true )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        public Control AssociatedControl
        {
            get
            {
                return _ctrlControl;
            }
            set
            {
                _ctrlControl = value;
            }
        }

        public System.Drawing.Icon WarningIcon
        {
            get
            {
                return _WarningProvider.Icon;
            }
            set
            {
                // The icon held so far is disposed, including the scaled one made in the
                // constructor, so an icon passed here is itself disposed on the next assignment.
                if ( _WarningProvider.Icon != null )
                    _WarningProvider.Icon.Dispose();
                _WarningProvider.Icon = value;
            }
        }

        public void SetError( Control control, string value )
        {
            if ( control == null )
                return;

            // A null or empty message clears the error and brings back any warning saved for the
            // control.
            if ( string.IsNullOrEmpty( value ) == true )
            {
                if ( _aErrorControls.Contains( control ) == true )
                    _aErrorControls.Remove( control );

                base.SetError( control, "" );
                if ( _htWarnings.ContainsKey( control ) == true )
                    _WarningProvider.SetError( control, _htWarnings[control] );
            }
            else
            {
                if ( _aErrorControls.Contains( control ) == false )
                    _aErrorControls.Add( control );

                // save warning
                string sWarn = _WarningProvider.GetError( control );
                // The warning shown right now is copied before the error replaces it, so clearing
                // the error later can restore it.
                if ( string.IsNullOrEmpty( sWarn ) == false )
                {
                    if ( _htWarnings.ContainsKey( control ) == true )
                        _htWarnings[control] = sWarn;
                    else
                        _htWarnings.Add( control, sWarn );
                }

                base.SetError( control, value );
            }

            if ( _ctrlControl != null )
            {
                // Recomputed over all tracked controls, so clearing one error keeps the control
                // disabled while another visible control still has an error.
                _ctrlControl.Enabled = !HasError();
            }
        }

        public void SetWarning( Control control, string value )
        {
            if ( control == null )
                return;

            // Clearing removes both the stored and the displayed warning; a control without a
            // stored warning is left untouched.
            if ( string.IsNullOrEmpty( value ) == true )
            {
                if ( _htWarnings.ContainsKey( control ) == true )
                {
                    _htWarnings.Remove( control );
                    _WarningProvider.SetError( control, "" );
                }
            }
            else
            {
                if ( _htWarnings.ContainsKey( control ) == true )
                    _htWarnings[control] = value;
                else
                    _htWarnings.Add( control, value );

                // only show warning if no error
                if ( _aErrorControls.Contains( control ) == false )
                    _WarningProvider.SetError( control, value );
            }
        }

        public bool HasError()
        {
            bool bError = false;
            if ( _aErrorControls != null )
            {
                foreach ( Control ctrl in _aErrorControls )
                {
                    // Hidden controls are ignored, so an error on an invisible control does not
                    // keep the associated control disabled.
                    if ( ctrl.Visible == true )
                    {
                        bError = true;
                        break;
                    }
                }
            }
            return bError;
        }

        public bool HasWarning()
        {
            bool bWarning = false;
            if ( _htWarnings != null )
            {
                foreach ( Control ctrl in _htWarnings.Keys )
                {
                    if ( ctrl.Visible == true )
                    {
                        bWarning = true;
                        break;
                    }
                }
            }
            return bWarning;
        }

        /// <summary>
        /// Declared with new, so it only runs when called through an ExtendedErrorProvider
        /// reference.
        /// </summary>
        new public void Clear()
        {
            if ( _aErrorControls != null )
                _aErrorControls.Clear();
            if ( _htWarnings != null )
                _htWarnings.Clear();
            _WarningProvider.Clear();
            base.Clear();
        }
    }
}
