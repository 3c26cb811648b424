using System;
using System.ComponentModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper
{
    /// <summary>
    /// An extension of CustomProperty that allows storage for minimum and maximum value and a custom editor
    /// </summary>
    public class GenericCustomProperty : CustomProperty
    {
        private object _objMin;
        private object _objMax;
        private Object _editor;

        /// <summary>
        /// Constructor to fill the object
        /// </summary>
        /// <param name="uiKey"></param>
        /// <param name="sName"></param>
        /// <param name="sDescription"></param>
        /// <param name="sCategory"></param>
        /// <param name="value"></param>
        /// <param name="type"></param>
        public GenericCustomProperty(uint uiKey, string sName, string sDescription, string sCategory, object value, Type type)
        {
            // The initial value is stored without any range or type check and raises no events.
            _uiKey = uiKey;
            _sName = sName;
            _sDescription = sDescription;
            _sCategory = sCategory;
            _type = type;
            _objValue = value;
        }

        /// <summary>
        /// Checks for minimums and maximums before actually changing the value.
        /// </summary>
        public override object Value
        {
            get
            {
                return _objValue;
            }
            set
            {
                // A null bound leaves that side unbounded.
                IComparable objMin = _objMin as IComparable;
                IComparable objMax = _objMax as IComparable;

                IComparable objEntry = null;

                // A null value or a value that is not IComparable skips the range check entirely.
                objEntry = value as IComparable;

                // Values outside the configured range are ignored
                if (objEntry != null)
                {
                    // Both bounds are inclusive. With a range of 1..10, 0 and 11 are dropped
                    // silently with no event, while 1 and 10 are accepted.
                    if (objMin != null && objEntry.CompareTo(objMin) < 0)
                    {
                        return;
                    }
                    if (objMax != null && objEntry.CompareTo(objMax) > 0)
                    {
                        return;
                    }
                }

                ChangeObjectValue(value);
            }
        }

        /// <summary>
        /// Used for setting minimums
        /// </summary>
        /// <param name="min">Minimum Value.</param>
        /// <param name="max">Maximum Value.</param>
        /// <returns>Returns if successful or not</returns>
        public bool SetRange(IComparable min, IComparable max)
        {
            try
            {
                // Bounds are converted to DataType because CompareTo on primitives needs both
                // sides to be the same type; for example, an int 255 becomes a byte 255 for a byte
                // property.
                if (min != null && TypeDescriptor.GetReflectionType(min) != DataType)
                {
                    IConvertible pConverter = min as IConvertible;
                    if (pConverter != null)
                    {
                        // An out-of-range bound, such as 300 for a byte property, makes ToType
                        // throw. The catch then returns false and the old range stays in place.
                        min = (IComparable)pConverter.ToType(DataType, null);
                    }
                }

                if (max != null && TypeDescriptor.GetReflectionType(max) != DataType)
                {
                    IConvertible pConverter = max as IConvertible;
                    if (pConverter != null)
                    {
                        max = (IComparable)pConverter.ToType(DataType, null);
                    }
                }
            }
            catch
            {
                // Return failure instead of throwing exception.
                return false;
            }

            // Both bounds are stored only after both have converted. A bound that is not
            // IConvertible is kept in its own type.
            _objMin = min;
            _objMax = max;

            return true;
        }

        /// <summary>
        /// A custom editor that will be associated with the specified type.
        /// </summary>
        public override object CustomEditor
        {
            get
            {
                return _editor;
            }
        }

        public void SetCustomEditor(Object editor)
        {
            _editor = editor;
        }
    }
}
