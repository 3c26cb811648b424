/*
 * String property for the custom property grid that can pass each new value through a validator,
 * offer a drop-down list of values, or open a multiline editor. The drop-down works through
 * CustomConverter, which gives the grid a ComboBoxConverter built from the stored values; the
 * free-edit flag decides whether typed text outside the list is accepted.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper
{
    public interface IStringValidator
    {
        /// <summary>
        /// Returns the string to store in place of the one given; it receives null when the new
        /// value is not a string.
        /// </summary>
        string CheckString(string str);
    }

    /// <summary>
    /// An extension of CustomProperty that allows for the prevention of free editing.
    /// Provides a drop down selection instead.
    /// </summary>
    public class StringCustomProperty : CustomProperty
    {
        private string[] _aValues;
        private bool _bDropDown;
        private Object _CustomEditor;
        private IStringValidator _validator;
        /// <summary>
        /// Read only while the drop-down is on, where false restricts the grid to the listed
        /// values.
        /// </summary>
        private bool _bFreeEdit = true;

        /// <summary>
        /// Constructor to fill the object
        /// </summary>
        /// <param name="uiKey"></param>
        /// <param name="sName"></param>
        /// <param name="sDescription"></param>
        /// <param name="sCategory"></param>
        /// <param name="value"></param>
        public StringCustomProperty(uint uiKey, string sName, string sDescription, string sCategory, string value)
        {
            _uiKey = uiKey;
            _sName = sName;
            _sDescription = sDescription;
            _sCategory = sCategory;
            _type = typeof(string);
            _objValue = value;
        }

        public void DisableDropDownStyle()
        {
            _bDropDown = false;
            _bFreeEdit = true;
        }

        public void SetStringValidator(IStringValidator validator)
        {
            _validator = validator;
        }

        public override object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                if (_validator != null)
                {
                    // The validator's result replaces the input, so it can correct or empty it;
                    // base.Value then raises the changing and changed events, and a changing
                    // listener may cancel the change.
                    value = _validator.CheckString(value as string);
                }
                base.Value = value;
            }
        }

        /// <summary>
        /// Prevents the free editing style and provides a drop down.
        /// </summary>
        /// <param name="values"></param>
        /// <param name="bFreeEdit"></param>
        public void SetDropDownStyle(string[] values, bool bFreeEdit)
        {
            _bDropDown = true;
            _aValues = values;
            _bFreeEdit = bFreeEdit;
        }

        public bool bDropDownStyle
        {
            get { return _bDropDown; }
        }

        public bool MultLineEditor
        {
            get
            {
                // True while the setter has installed a MultilineStringEditor.
                return _CustomEditor == null ? false : true;
            }
            set
            {
                if (value)
                {
                    _CustomEditor = new MultilineStringEditor();
                }
                else
                {
                    _CustomEditor = null;
                }
            }
        }
        public bool bFreeEdit
        {
            get { return _bFreeEdit; }
        }

        public string[] astPossibleValues
        {
            get { return _aValues; }
        }

        public override TypeConverter CustomConverter
        {
            get
            {
                if (bDropDownStyle)
                {
                    // A new converter is built on each call from the current values and free-edit
                    // flag, so a later SetDropDownStyle call takes effect the next time the grid
                    // asks; for example, values {"A","B"} with free edit false let the grid offer
                    // only A and B.
                    return new ComboBoxConverter(_aValues) { FreeEdit = _bFreeEdit };
                }
                else
                {
                    return base.CustomConverter;
                }
            }
        }

        /// <summary>
        /// A custom editor that will be associated with the specified type.
        /// </summary>
        public override object CustomEditor
        {
            get { return _CustomEditor; }
        }

    }
}
