using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper
{
    /// <summary>
    /// Custom manager that allows multiple properties to be controlled in PropertyGrid
    /// </summary>
    public class PropertyContainer : Dictionary<uint, CustomProperty>, ICustomTypeDescriptor
    {
        /// <summary>
        /// PropertyValueChanging event
        /// </summary>
        public event PropertyValueChangingHandler PropertyValueChanging;

        /// <summary>
        /// PropertyValueChanged event
        /// </summary>
        public event PropertyValueChangedHandler PropertyValueChanged;

        /// <summary>
        /// Private event bubbling for PropertyValueChanging
        /// </summary>
        protected virtual void OnPropertyValueChanging(PropertyValueChangingArgs e)
        {
            if (PropertyValueChanging != null)
                PropertyValueChanging(this, e);
        }

        /// <summary>
        /// Private event bubbling for PropertyValueChanged
        /// </summary>
        protected virtual void OnPropertyValueChanged(PropertyValueChangedArgs e)
        {
            if (PropertyValueChanged != null)
                PropertyValueChanged(this, e);
        }

        /// <summary>
        /// Private key storage mechanism that prevents the key from not being filled in while managing event bubbling
        /// </summary>
        /// <param name="Property"></param>
        public void Add(CustomProperty Property)
        {
            // Property.Key is the dictionary key. A duplicate key makes base.Add throw before any
            // handler is attached, so a rejected property is never subscribed.
            base.Add(Property.Key, Property);
            // The container re-raises each property's events with itself as sender, so one
            // listener on the container sees changes to every entry. The args still identify the
            // property.
            Property.PropertyValueChanged += new PropertyValueChangedHandler(Property_PropertyValueChanged);
            Property.PropertyValueChanging += new PropertyValueChangingHandler(Property_PropertyValueChanging);
        }

        void Property_PropertyValueChanging(object sender, PropertyValueChangingArgs e)
        {
            OnPropertyValueChanging(e);
        }

        void Property_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
        {
            OnPropertyValueChanged(e);
        }

        /// <summary>
        /// Specialized Remove Mechanism
        /// </summary>
        /// <param name="uiKey">The key of the property you wish to remove</param>
        public bool Remove(uint uiKey)
        {
            CustomProperty prop = null;

           // A missing key leaves prop null, and the method returns false without touching the
           // dictionary.
           TryGetValue(uiKey, out prop);

            if (prop != null)
            {
                // A new delegate for the same method and target compares equal, so this detaches
                // the handler that Add attached.
                prop.PropertyValueChanged -= new PropertyValueChangedHandler(Property_PropertyValueChanged);
                prop.PropertyValueChanging -= new PropertyValueChangingHandler(Property_PropertyValueChanging);
                // This hides Dictionary.Remove. A call made through a Dictionary<uint,
                // CustomProperty> reference binds to the base method and does not detach the
                // handlers; the same applies to Add(key, value).
                return base.Remove(uiKey);
            }
            return false;
        }

        #region ICustomTypeDescriptor members
        /// <summary>
        /// Return the class name
        /// </summary>
        /// <returns></returns>
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        /// <summary>
        /// Return the attributes
        /// </summary>
        /// <returns></returns>
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        /// <summary>
        /// Return the component name
        /// </summary>
        /// <returns></returns>
        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        /// <summary>
        /// Return the type converter
        /// </summary>
        /// <returns></returns>
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        /// <summary>
        /// Return the default event
        /// </summary>
        /// <returns></returns>
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        /// <summary>
        /// Return the default property
        /// </summary>
        /// <returns></returns>
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        /// <summary>
        /// Return the editor
        /// </summary>
        /// <param name="editorBaseType"></param>
        /// <returns></returns>
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        /// <summary>
        /// Return the events by specific attribute
        /// </summary>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);

        }

        /// <summary>
        /// Return all the events
        /// </summary>
        /// <returns></returns>
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Return Properties by Specific Attributes
        /// </summary>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Only visible entries are listed, in dictionary enumeration order. Hidden entries get
            // no descriptor at all, and the grid's attribute filter is passed on to each
            // descriptor.
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            CustomProperty prop = null;

            foreach (CustomProperty oProp in Values)
            {
                if (oProp.IsVisible)
                {
                    // The descriptor constructor takes the property by ref, and a foreach variable
                    // cannot be passed by ref, so it is copied into a local first.
                    prop = oProp;
                    props.Add(new CustomPropertyDescriptor(ref prop, attributes));
                }
            }

            return new PropertyDescriptorCollection(props.ToArray());
        }

        /// <summary>
        /// Return all the properties
        /// </summary>
        /// <returns></returns>
        public PropertyDescriptorCollection GetProperties()
        {
            // This overload reflects over the container class itself, so it does not list the
            // custom entries; only the attribute overload above does.
            return TypeDescriptor.GetProperties(this, true);
        }

        /// <summary>
        /// Return the Property Owner.
        /// </summary>
        /// <param name="pd"></param>
        /// <returns></returns>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // The container is the owner of every entry; the descriptors ignore the component they
            // are handed anyway.
            return this;
        }
        #endregion
    }
}
