using System;
using System.ComponentModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper
{
    /// <summary>
    /// Custom Property Descriptor. Used to return a single custom property
    /// </summary>
    public class CustomPropertyDescriptor : PropertyDescriptor
    {
        private CustomProperty _Property;

        /// <summary>
        /// Public Constructor
        /// </summary>
        /// <param name="Property">The property you want to encapsulate</param>
        /// <param name="attrs">The Attribute arguments.</param>
        public CustomPropertyDescriptor(ref CustomProperty Property, Attribute[] attrs)
            : base(Property.Name, attrs)
        {
            // The descriptor name and DisplayName both come from Property.Name, so the grid shows
            // no separate internal name.
            _Property = Property;
        }

        /// <summary>
        /// Readonly Access for the Property
        /// </summary>
        public CustomProperty Property
        {
            get
            {
                return _Property;
            }
        }

        #region Override Methods And Properties
        /// <summary>
        /// Converter, to be used if a special type is used
        /// </summary>
        public override TypeConverter Converter
        {
            get
            {
                // A per-property converter, such as hex display or a drop-down list, takes
                // precedence over the default converter for DataType.
                if (_Property.CustomConverter != null)
                {
                    return _Property.CustomConverter;
                }
                return base.Converter;
            }
        }

        /// <summary>
        /// An editor that can be supplied that will override the default type editor
        /// </summary>
        /// <param name="editorBaseType"></param>
        /// <returns></returns>
        public override object GetEditor(Type editorBaseType)
        {
            if (_Property.CustomEditor != null)
            {
                return _Property.CustomEditor;
            }
            return base.GetEditor(editorBaseType);
        }

        /// <summary>
        /// Used to determine if this entry can be reset, but required for this to function properly
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public override bool CanResetValue(object component)
        {
            // Always false, so the grid offers no Reset; ResetValue below is empty to match.
            return false;
        }

        /// <summary>
        /// Used to determine the component's type, but not really relavent in this application
        /// </summary>
        public override Type ComponentType
        {
            get
            {
                // No component type is reported, because GetValue and SetValue work on the wrapped
                // property and ignore the component argument.
                return null;
            }
        }

        /// <summary>
        /// Used to get the property's associated value
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public override object GetValue(object component)
        {
            // The component argument is ignored, so GetValue(null) also returns the current value.
            return _Property.Value;
        }

        /// <summary>
        /// Simple description below the property display in a propertyinspector
        /// </summary>
        public override string Description
        {
            get
            {
                return _Property.Description;
            }
        }

        /// <summary>
        /// Category of the attribute in which it resides in a propertyinspector
        /// </summary>
        public override string Category
        {
            get
            {
                return _Property.Category;
            }
        }

        /// <summary>
        /// Display Name in a propertyinspector
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return _Property.Name;
            }
        }

        /// <summary>
        /// Used to determine if the property should be a read-only item
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                return _Property.IsReadOnly;
            }
        }

        /// <summary>
        /// Used to reset the default value for this property
        /// </summary>
        /// <param name="component"></param>
        public override void ResetValue(object component)
        {
        }

        /// <summary>
        /// Question whether or not to save this component. 
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public override bool ShouldSerializeValue(object component)
        {
            // Always false, so the grid never marks a value in bold as changed from a default.
            return false;
        }

        /// <summary>
        /// Used to set the value when a new one is chosen in a propertyInspector
        /// </summary>
        /// <param name="component"></param>
        /// <param name="value"></param>
        public override void SetValue(object component, object value)
        {
            // This goes through the Value setter, so range checks, string validators and
            // cancellable changing events all apply. A rejected value leaves the old one in place.
            _Property.Value = value;
        }

        /// <summary>
        /// Used to determine the PropertyGrid what type this property is to expect
        /// </summary>
        public override Type PropertyType
        {
            get
            {
                // A null DataType gives the base converter and editor lookups no type to work
                // from; the custom converter and editor do not depend on it.
                return _Property.DataType;
            }
        }
        #endregion
    }
}
