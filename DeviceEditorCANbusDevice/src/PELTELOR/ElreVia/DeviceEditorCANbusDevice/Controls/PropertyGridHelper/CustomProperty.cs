using System;
using System.ComponentModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper
{
    /// <summary>
    /// Abstract support class to be used in CustomPropertyGrid functionality
    /// </summary>
    public abstract class CustomProperty
    {
        /// <summary>
        /// Event fired when a property has changed
        /// </summary>
        public event PropertyValueChangedHandler PropertyValueChanged;

        /// <summary>
        /// Event fired when a property is about to change
        /// </summary>
        public event PropertyValueChangingHandler PropertyValueChanging;

        /// <summary>
        /// Event bubbler for PropertyChanging
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPropertyValueChanging(PropertyValueChangingArgs e)
        {
            if (PropertyValueChanging != null)
                PropertyValueChanging(this, e);
        }

        /// <summary>
        /// Event bubbler for PropertyChanged
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPropertyValueChanged(PropertyValueChangedArgs e)
        {
            if (PropertyValueChanged != null)
                PropertyValueChanged(this, e);
        }


        // General Important Stuff
        protected uint _uiKey;            // Prevents the custom display key from being misplaced
        /// <summary>
        /// Set per entry; RPropertyGrid uses the separate _bForceReadOnly flag so this value
        /// survives a grid-wide lock.
        /// </summary>
        protected bool _bReadOnly;        // If the item is read-only
        protected object _objValue;       // The value of the object on first creation or last selection
        protected Type _type;           // The type of the object

        // Used in the display grid
        protected string _sName = string.Empty;        // Name of the property
        protected string _sCategory = string.Empty;    // Category of the property
        protected string _sDescription = string.Empty; // Description of the property
        protected bool _bVisible = true;    // Visibility.

        // Editing/Display Tools
        private TypeConverter _converter;   // A custom converter. Default is none
        private bool _bForceReadOnly;

        /// <summary>
        /// Custom editor to be used in the display field.
        /// </summary>
        public abstract object CustomEditor { get; }

        /// <summary>
        /// Returns the object's key
        /// </summary>
        public uint Key
        {
            get { return _uiKey; }
        }

        /// <summary>
        /// Returns if the property is read-only (can't be edited in the PropertyGrid)
        /// </summary>
        public bool IsReadOnly
        {
            // The entry is read-only if either flag is set. Setting IsReadOnly to false does not
            // undo ForceReadOnly.
            get { return _bReadOnly | _bForceReadOnly; }
            set { _bReadOnly = value; }
        }

        /// <summary>
        /// Set by RPropertyGrid for every entry of the selected container; it stays set until the
        /// grid changes it again.
        /// </summary>
        public bool ForceReadOnly
        {
            get { return _bForceReadOnly; }
            set { _bForceReadOnly = value; }
        }

        /// <summary>
        /// Gets or sets the property's name (displayed in PropertyGrid)
        /// </summary>
        public string Name
        {
            get { return _sName; }
            set { _sName = value; }
        }

        /// <summary>
        /// Gets or sets the property's description (displayed in a tooltip in PropertyGrid)
        /// </summary>
        public string Description
        {
            get { return _sDescription; }
            set { _sDescription = value; }
        }

        /// <summary>
        /// Gets or sets the property's category (the PropertyGrid can order items by category)
        /// </summary>
        public string Category
        {
            get { return _sCategory; }
            set { _sCategory = value; }
        }

        /// <summary>
        /// Will determine whether the property is visible in the PropertyGrid
        /// </summary>
        public bool IsVisible
        {
            get { return _bVisible; }
            set { _bVisible = value; }
        }

        public Type DataType
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Change Object Value and Properly Fire and Respond to Fired Events
        /// </summary>
        /// <param name="value"></param>
        protected void ChangeObjectValue(object value)
        {
            // Listeners of the changing event may cancel the change, in which case the value is kept.
            PropertyValueChangingArgs args = new PropertyValueChangingArgs(this, value);
            // The changing event fires before assignment. Listeners see the proposed value in the
            // args and the current one through Value, and can cancel.
            OnPropertyValueChanging(args);
            if (!args.Cancel)
            {
                // There is no equality check, so assigning the same value again still raises both
                // events.
                _objValue = value;
                // The changed event fires only after a change that was not cancelled.
                OnPropertyValueChanged(new PropertyValueChangedArgs(this));
            }
        }
        /// <summary>
        /// Value of the object to be edited in the inspector, can be overridden for
        /// value checking.
        /// </summary>
        public virtual object Value
        {
            // The base setter has no range check; GenericCustomProperty and StringCustomProperty
            // add checks in their overrides.
            get { return _objValue; }
            set
            {
                ChangeObjectValue(value);
            }
        }

        /// <summary>
        /// Returns the value of the Custom Type Converter.
        /// OverRide this value to supply different treatments of the same type.
        /// </summary>
        public virtual TypeConverter CustomConverter
        {
            // Null means the descriptor falls back to the default converter for DataType.
            get { return _converter; }
        }

        /// <summary>
        /// A supplied converter to control how values are presented and stored
        /// </summary>
        /// <param name="converter"></param>
        public void SetCustomConverter(TypeConverter converter)
        {
            // Subclasses that override CustomConverter may ignore the converter stored here;
            // StringCustomProperty does while its drop-down style is on.
            _converter = converter;
        }

    }






}
