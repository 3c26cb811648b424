using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.MathFunctions;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    /// <summary>
    /// Implements the associated logic for one object instance
    /// </summary>
    class ObjectPropertyHolder : IObjectPropertyHolder
    {
        /// <summary>
        /// The object can be replaced after construction, e.g. when its object type changes.
        /// </summary>
        private IODObject _obj;

        private IODObjectPropertyViewAdaptor _adaptor;

        /// <summary>
        /// Creates new instance from given object
        /// </summary>
        /// <param name="obj">The object to adapt</param>
        /// <param name="adaptor">The adaptor using this instance</param>
        public ObjectPropertyHolder(IODObject obj, IODObjectPropertyViewAdaptor adaptor)
        {
            _obj = obj;
            _adaptor = adaptor;
        }

        #region IObjectPropertyHolder Members

        /// <summary>
        /// Gets or sets the adapted object instance
        /// </summary>
        /// <remarks>
        /// Do not call this method from outside
        /// </remarks>
        public IODObject Object
        {
            get
            {
                return _obj;
            }
            set
            {
                _obj = value;
                // Cleared because a new object can need a different strategy and property set; it
                // is rebuilt on the next read.
                _PropertyList = null;
                // Lets the adaptor rebuild its merged property list for the new object.
                _adaptor.OnObjectHolderChanged(this);
            }
        }

        private PropertyContainer _PropertyList;

        /// <summary>
        /// Gets the list of properties of the object
        /// </summary>
        public PropertyContainer Properties
        {
            get
            {
                if (_PropertyList == null)
                {
                    // Built once per object and cached, so later edits to the property values are
                    // kept between reads.
                    _PropertyList = Strategy.GetPropertyContainer(this);
                }
                return _PropertyList;
            }
        }        
        #endregion
        #region Custom

        /// <summary>
        /// Determines the objects type
        /// </summary>
        public IODObjectPropertyAdaptorStrategy Strategy
        {
            get
            {
                // A new strategy is created on every access; an object implementing both
                // interfaces is handled as a simple object.
                if (_obj is ISimpleObject)
                {
                    return new SimpleObjectPropertyViewAdaptorStrategy();
                }
                if (_obj is IStructuredObject)
                {
                    return new StructuredObjectPropertyViewAdaptorStrategy();
                }
                // With neither interface there is no strategy, and Properties, TestObjectChange
                // and DoObjectChange then throw a NullReferenceException.
                return null;
            }
        }
        #endregion
        #region IObjectPropertyHolder Members


        /// <summary>
        /// Asks the object if the proposed change of a property would cause any conflict
        /// </summary>
        /// <remarks>
        /// Do not change the state of the object within this method, only conflicts should
        /// be determined.
        /// </remarks>
        /// <param name="eKey">The property to be changed</param>
        /// <param name="NewValue">The new value of the property</param>
        /// <returns>A set of conflicts which occur after the change, or <code>null</code> or an empty set if no conflicts could be determined</returns>
        public List<Conflict> TestObjectChange(ObjectPropertyKeys eKey, object NewValue)
        {
            // The strategy follows the current object, so after a type change the next test uses
            // the new object's rules.
            return Strategy.TestObjectChange(this, eKey, NewValue);
        }

        /// <summary>
        /// Changes the given property to the new value
        /// </summary>
        /// <remarks>
        /// Do not call this method from outside. Anyway, if you change the backing store behind the UI for any reason,
        /// you should invalidate the UI (via <code>Monitor.InvalidateAll</code>) to stay even with the
        /// config data.
        /// </remarks>
        /// <param name="eKey">The property to change</param>
        /// <param name="NewValue">The new value of the property</param>
        /// <returns>
        /// <code>true</code> if the change was successful, <code>false</code> if change has been ruled out by this instance
        /// </returns>
        public bool DoObjectChange(ObjectPropertyKeys eKey, object NewValue)
        {
            // May replace Object as a side effect, which resets the cached properties and
            // invalidates the adaptor.
            return Strategy.DoObjectChange(this, eKey, NewValue);
        }

        /// <summary>
        /// Gets the instance we are belonging to
        /// </summary>
        public IODObjectPropertyViewAdaptor adaptor
        {
            get
            {
                return _adaptor;
            }
        }
        #endregion
    }
}
