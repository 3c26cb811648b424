/*
 * Builds the property-grid entries for object dictionary objects and applies edits made in that
 * grid. Each property key goes through three steps: GetPropertyContainer builds the entries,
 * TestObjectChange collects Conflict records without touching the object, and DoObjectChange
 * writes the value. The base strategy covers name, index, object type and the refuse-read/write
 * flags; the simple and structured strategies call the base first and then add or handle their own
 * keys. DefaultValueTypeConverter looks up the datatype entry in the same container to decide how
 * a default value is shown and how typed input is normalized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.MathFunctions;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    /// <summary>
    /// Represents a conflict raised by an object, containing the object reference
    /// </summary>
    public class Conflict
    {
        /// <summary>
        /// Type of the conflict
        /// </summary>
        public Conflicts eType;

        /// <summary>
        /// Object cuasing the conflict
        /// </summary>
        public IODObject conflictedObject;

        /// <summary>
        /// Creates new instance from given type and conflicting object
        /// </summary>
        /// <param name="eType">The type of conflict</param>
        /// <param name="conflictedObject">The conflicting object</param>
        public Conflict(Conflicts eType, IODObject conflictedObject)
        {
            this.eType = eType;
            this.conflictedObject = conflictedObject;
        }
    }

    /// <summary>
    /// Implements some basic stuff for all ObjectPropertyViewAdaptors
    /// </summary>
    abstract class ObjectPropertyViewAdaptorStrategyBase : IODObjectPropertyAdaptorStrategy
    {

        /// <summary>
        /// Produces five entries: name, index, object type and the two access flags. The subclass
        /// overrides add their entries to this container and may also switch these entries to
        /// read-only.
        /// </summary>
        public virtual PropertyContainer GetPropertyContainer(IObjectPropertyHolder holder)
        {
            IODObject obj = holder.Object;
            PropertyContainer Properties = new PropertyContainer();
            //Explicit String-Props
            StringCustomProperty prop = new StringCustomProperty((uint)ObjectPropertyKeys.PARAMETER_NAME_KEY, Strings.ODName, string.Empty, Strings.CategoryGeneral, obj.ParameterName);
            Properties.Add(prop);

            GenericCustomProperty oProp = new GenericCustomProperty((uint)ObjectPropertyKeys.INDEX_KEY, Strings.ODIndex, string.Empty, Strings.CategoryAddress, obj.Index, typeof(uint));
            oProp.SetRange((System.IComparable)0, (System.IComparable)1048575); //0x00000..0xFFFFF
            oProp.SetCustomConverter(new UnsignedIntegerConverter(true));
            Properties.Add(oProp);

            // Starts from every ObjectTypes name. For a simple object that has a parent, the three
            // structured types are removed, so a sub-entry is offered only non-container types.
            // Sorting makes the drop-down alphabetical rather than in enum order.
            List<string> lb = new List<string>(Enum.GetNames(typeof(ObjectTypes)));
            //Filter the possible object types
            if ((obj is ISimpleObject) && ((obj as ISimpleObject).ParentObject != null))
            {
                // Simple variable in array or record is not allowed to have one of these object types
                lb.Remove(ObjectTypes.DEFSTRUCT.ToString());
                lb.Remove(ObjectTypes.RECORD.ToString());
                lb.Remove(ObjectTypes.ARRAY.ToString());
            }
            lb.Sort();
            prop = new StringCustomProperty((uint)ObjectPropertyKeys.OBJECTTYPE_KEY, Strings.ODObjectType, string.Empty, Strings.CategoryType, obj.ObjectType.ToString());
            prop.SetDropDownStyle(lb.ToArray(), false);
            Properties.Add(prop);

            // Each checkbox reflects one bit of ObjFlags: true when the bit is set, false when it
            // is clear.
            oProp = new GenericCustomProperty((uint)ObjectPropertyKeys.REFUSE_READ_KEY, Strings.ODRefuseRead, string.Empty, Strings.CategoryAccess, (obj.ObjFlags & ObjectFlags.REFUSE_READ) != 0, typeof(bool));
            oProp.SetCustomEditor(new CheckBoxInPropertyGridEditor());
            Properties.Add(oProp);
            
            oProp = new GenericCustomProperty((uint)ObjectPropertyKeys.REFUSE_WRITE_KEY, Strings.ODRefuseWrite, string.Empty, Strings.CategoryAccess, (obj.ObjFlags & ObjectFlags.REFUSE_WRITE) != 0, typeof(bool));
            oProp.SetCustomEditor(new CheckBoxInPropertyGridEditor());
            Properties.Add(oProp);
            return Properties;
        }

        /// <summary>
        /// Only INDEX_KEY is checked here. An unchanged index, or an index no other object uses,
        /// gives an empty list. Otherwise the object already at that index is reported as
        /// DUPLICATE_OBJECT. NewValue must be a boxed uint for the cast to succeed.
        /// </summary>
        public virtual List<Conflict> TestObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, object NewValue)
        {
            List<Conflict> conflicts = new List<Conflict>();
            IODObject obj = holder.Object;
            switch (eKey)
            {
                case ObjectPropertyKeys.INDEX_KEY:
                    uint iNewIndex = (uint)NewValue;
                    if (obj.Index != iNewIndex)
                    {
                        IODObject existingobj = obj.OD.GetObject(iNewIndex);
                        if (existingobj != null)
                        {
                            conflicts.Add(new Conflict(Conflicts.DUPLICATE_OBJECT, existingobj));
                        }
                    }
                    break;
                default:
                    break;
            }
            return conflicts;
        }

        /// <summary>
        /// Returns false only when an occupied target index belongs to an object the view denies
        /// permission for. Every other key, including unknown ones, returns true, so the subclass
        /// overrides go on with their own handling.
        /// </summary>
        public virtual bool DoObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, object NewValue)
        {
            IODObject obj = holder.Object;
            CANObjectDictionary dict = obj.OD;
            switch (eKey)
            {
                case ObjectPropertyKeys.PARAMETER_NAME_KEY:
                    obj.ParameterName = NewValue as string;
                    break;
                case ObjectPropertyKeys.INDEX_KEY:
                    uint iNewIndex = (uint)NewValue;
                    // The occupant of the target index is removed from the dictionary before obj
                    // takes that index, so the dictionary never holds two objects under one index.
                    // Unlike TestObjectChange, this lookup runs even when the index is unchanged.
                    IODObject existingobj = dict.GetObject(iNewIndex);
                    if (existingobj != null)
                    {
                        if (holder.adaptor.view.CheckPermission(existingobj))
                        {
                            dict.RemoveObject(iNewIndex);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    obj.Index = (uint)NewValue;
                    break;
                case ObjectPropertyKeys.OBJECTTYPE_KEY:
                    // The drop-down string is parsed back into the enum. ChangeObjectType returns
                    // the object to use from now on. Assigning it to holder.Object clears the
                    // holder's cached properties and marks the adaptor's properties invalid. Later
                    // steps in the subclass overrides read holder.Object again, so they work on
                    // this returned object.
                    ObjectTypes eNewType = (ObjectTypes)Enum.Parse(typeof(ObjectTypes), (string)NewValue);
                    holder.Object = obj.ChangeObjectType(eNewType);
                    break;
                case ObjectPropertyKeys.REFUSE_READ_KEY:
                    // Only the REFUSE_READ bit is set or cleared; any other flag bits in ObjFlags
                    // stay as they were.
                    if ((bool)NewValue)
                    {
                        obj.ObjFlags |= ObjectFlags.REFUSE_READ;
                    }
                    else
                    {
                        obj.ObjFlags &= ~ObjectFlags.REFUSE_READ;
                    }
                    break;
                case ObjectPropertyKeys.REFUSE_WRITE_KEY:
                    if ((bool)NewValue)
                    {
                        obj.ObjFlags |= ObjectFlags.REFUSE_WRITE;
                    }
                    else
                    {
                        obj.ObjFlags &= ~ObjectFlags.REFUSE_WRITE;
                    }
                    break;
                // The simple strategy's override applies this key after this base method returns
                // true.
                case ObjectPropertyKeys.SUBINDEX_KEY:
                    // Don't handle here since this causes conflicts clearing order problems
                    break;
                default:
                    break;
            }
            return true;
        }
    }

    /// <summary>
    /// Property view adaptor for ISimpleObject instances
    /// </summary>
    class SimpleObjectPropertyViewAdaptorStrategy : ObjectPropertyViewAdaptorStrategyBase
    {

        /// <summary>
        /// Adds to the base entries. For an object that has a parent, a subindex entry is added and
        /// the index entry is made read-only, so within an array or record only the subindex can be
        /// edited. Datatype, access, default value, limits and PDO mapping are added for any simple
        /// object.
        /// </summary>
        public override PropertyContainer GetPropertyContainer(IObjectPropertyHolder holder)
        {
            PropertyContainer Properties = base.GetPropertyContainer(holder);
            StringCustomProperty StringProp;
            GenericCustomProperty Prop;
            ISimpleObject simple = holder.Object as ISimpleObject;
            if ((simple != null) && (simple.ParentObject != null))
            {
                Prop = new GenericCustomProperty((uint)ObjectPropertyKeys.SUBINDEX_KEY, Strings.ODSubIndex, string.Empty, Strings.CategoryAddress, simple.SubIndex, typeof(byte));
                Prop.SetRange((System.IComparable)0, (System.IComparable)254); //0x00..0xFE
                Prop.SetCustomConverter(new UnsignedIntegerConverter(true));
                Properties.Add(Prop);
                Properties[(uint)ObjectPropertyKeys.INDEX_KEY].IsReadOnly = true;
            }

            //Simple-Props
            if (simple != null)
            {
                StringProp = new StringCustomProperty((uint)ObjectPropertyKeys.DATATYPE_KEY, Strings.ODDatatype, string.Empty, Strings.CategoryType, simple.DataType.ToString());
                // Only datatypes listed in CANObjectDictionary.SupportedDataTypes are offered,
                // sorted by name.
                DataTypes[] dts = CANObjectDictionary.SupportedDataTypes.ToArray();
                List<string> dtst = new List<string>();
                foreach (DataTypes e_item in dts)
                {
                    dtst.Add(e_item.ToString());
                }
                dtst.Sort();
                StringProp.SetDropDownStyle(dtst.ToArray(), false);
                Properties.Add(StringProp);

                StringProp = new StringCustomProperty((uint)ObjectPropertyKeys.ACCESSTYPE_KEY, Strings.ODAccessType, string.Empty, Strings.CategoryAccess, EDSHelper.ConvertAccessType(simple.AccessType));
                // Example: index 0x1A05 lies in the second range, so its access entry is
                // read-only; index 0x1800 lies in none of the three ranges and stays editable.
                if ((simple.Index >= 0x1600 && simple.Index <= 0x17FF) ||
                    (simple.Index >= 0x1A00 && simple.Index <= 0x1BFF) ||
                    (simple.Index >= 0x1381 && simple.Index <= 0x13C0))
                {
                    // Don't allow PDO mapping and PDO parameter objects to determine their own access since these instances are channel dependent
                    // and we want to keep configurations to be consistent even if the PDO range has changed
                    StringProp.IsReadOnly = true; //Disable Combo, it can be change by changing PDO parameters
                }
                // Both the options and the current value go through EDSHelper.ConvertAccessType,
                // so the current value appears among the options.
                Array accessTypes = Enum.GetValues(typeof(AccessTypes));
                List<string> v = new List<string>();
                foreach (AccessTypes eAccess in accessTypes)
                {
                    v.Add(EDSHelper.ConvertAccessType(eAccess));
                }
                v.Sort();
                StringProp.SetDropDownStyle(v.ToArray(), false);
                Properties.Add(StringProp);

                // The entry shows IECDefaultValue. DefaultValueTypeConverter rewrites hex prefixes
                // when it is displayed and normalizes what the user types.
                StringProp = new StringCustomProperty((uint)ObjectPropertyKeys.DEFAULT_VALUE_KEY, Strings.ODDefaultValue, string.Empty, Strings.CategoryValue, simple.IECDefaultValue);
                StringProp.SetCustomConverter(new DefaultValueTypeConverter());
                Properties.Add(StringProp);

                // If the object has no ObjectRange, both limit entries start empty. DoObjectChange
                // creates the ObjectLimits the first time either limit is edited.
                string strMinValue = string.Empty;
                string strMaxValue = string.Empty;
                if (simple.ObjectRange != null)
                {
                    strMinValue = simple.ObjectRange.LowLimit;
                    strMaxValue = simple.ObjectRange.HighLimit;
                }
                StringProp = new StringCustomProperty((uint)ObjectPropertyKeys.MIN_VALUE_KEY, Strings.OD_LowLimit, string.Empty, Strings.CategoryValue, strMinValue);
                StringProp.SetCustomConverter(new UnsignedIntegerConverter());
                Properties.Add(StringProp);
                StringProp = new StringCustomProperty((uint)ObjectPropertyKeys.MAX_VALUE_KEY, Strings.OD_HighLimit, string.Empty, Strings.CategoryValue, strMaxValue);
                StringProp.SetCustomConverter(new UnsignedIntegerConverter());
                Properties.Add(StringProp);

                // PDO mapping is shown read-only here, yet DoObjectChange still applies
                // PDOMAPPING_KEY when it is handed that key.
                Prop = new GenericCustomProperty((uint)ObjectPropertyKeys.PDOMAPPING_KEY, Strings.OD_Mappable, string.Empty, Strings.CategoryAccess, (object)simple.PDOMapping, typeof(bool));
                Prop.SetCustomEditor(new CheckBoxInPropertyGridEditor());
                Prop.IsReadOnly = true;
                Properties.Add(Prop);
            }
            return Properties;
        }

        /// <summary>
        /// Adds two checks to the base result: a subindex already used under the same index gives
        /// DUPLICATE_OBJECT, and a default value that TypeChecker rejects for the object's datatype
        /// gives INVALID_VALUE. The adaptor cancels the whole edit as soon as any INVALID_VALUE is
        /// reported.
        /// </summary>
        public override List<Conflict> TestObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, object NewValue)
        {
            List<Conflict> conflicts = base.TestObjectChange(holder, eKey, NewValue);
            ISimpleObject obj = holder.Object as ISimpleObject;
            switch (eKey)
            {
                case ObjectPropertyKeys.SUBINDEX_KEY:
                    // The cast to byte runs before the null check, so NewValue must be a boxed
                    // byte even when the object is not simple.
                    byte iNewSubIndex = (byte)NewValue;
                    if ((obj != null) && (obj.SubIndex != iNewSubIndex))
                    {
                        // Sub-objects are looked up by the pair of index and subindex, so the same
                        // subindex under a different index is no conflict.
                        IODObject existingobj = obj.OD.GetObject(obj.Index, (int)iNewSubIndex);
                        if (existingobj != null)
                        {
                            conflicts.Add(new Conflict(Conflicts.DUPLICATE_OBJECT, existingobj));
                        }
                    }
                    break;
                case ObjectPropertyKeys.DEFAULT_VALUE_KEY:
                    {
                        string value = NewValue as string;
                        if (obj != null && !TypeChecker.CheckType(value, obj.DataType, true))
                        {
                            conflicts.Add(new Conflict(Conflicts.INVALID_VALUE, obj));
                        }
                    }
                    break;
                default:
                    break;
            }
            return conflicts;
        }

        /// <summary>
        /// If the base step refuses the change, nothing more is done. holder.Object is read only
        /// after the base step, because an object type change may have replaced it. The method
        /// returns false when that object is not an ISimpleObject.
        /// </summary>
        public override bool DoObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, object NewValue)
        {
            if (!base.DoObjectChange(holder, eKey, NewValue))
            {
                return false;
            }
            ISimpleObject obj = holder.Object as ISimpleObject;
            if (obj == null)
            {
                return false;
            }
            CANObjectDictionary dict = obj.OD;
            switch (eKey)
            {
                case ObjectPropertyKeys.SUBINDEX_KEY:
                    byte iNewSubIndex = (byte)NewValue;
                    // Follows the same pattern as the index change: an occupant of the target
                    // subindex is removed if the view permits, otherwise the edit is refused
                    // before SubIndex is assigned.
                    IODObject existingobj = dict.GetObject(obj.Index, (int)iNewSubIndex);
                    if (existingobj != null)
                    {
                        if (holder.adaptor.view.CheckPermission(existingobj))
                        {
                            dict.RemoveObject(obj.Index, (int)iNewSubIndex);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    obj.SubIndex = (byte)NewValue;
                    break;
                case ObjectPropertyKeys.DATATYPE_KEY:
                    // After the datatype changes, the stored default value is checked again with
                    // "0x" rewritten as "16#". For example, "0x1F" is checked as "16#1F". If it
                    // does not fit the new datatype, the grid's default-value entry is cleared to
                    // an empty string.
                    obj.DataType = (DataTypes)Enum.Parse(typeof(DataTypes), (string)NewValue);
                    //DefaultValue and datatype need to fit together
                    if (!TypeChecker.CheckType(obj.DefaultValue.Replace("0x", "16#"), obj.DataType, true))
                    {
                        holder.Properties[(uint)ObjectPropertyKeys.DEFAULT_VALUE_KEY].Value = string.Empty;
                    }
                    break;
                case ObjectPropertyKeys.ACCESSTYPE_KEY:
                    obj.AccessType = AccessTypesExtension.ParseString((string)NewValue);
                    break;
                case ObjectPropertyKeys.DEFAULT_VALUE_KEY:
                    // For subindex 5 or 6 of indexes 0x1301 to 0x1340, the value is refused when
                    // COBIDFormulaParser.NeedsCalculation returns true or sets its out flag. For
                    // example, index 0x1310 subindex 5 is checked; subindex 4 is not. Any other
                    // object stores the value directly.
                    if (obj.Index >= 0x1301 && obj.Index <= 0x1340)
                    {
                        if (obj.SubIndex == 5 || obj.SubIndex == 6)
                        {
                            bool bFlag;
                            if (COBIDFormulaParser.NeedsCalculation(NewValue as string, out bFlag) | bFlag)
                                return false;
                        }
                    }
                    obj.IECDefaultValue = NewValue as string;
                    break;
                case ObjectPropertyKeys.MIN_VALUE_KEY:
                    // Limits are stored with the "0x" prefix: an input of "16#FF" is kept as
                    // "0xFF". A non-string value becomes null. When no ObjectRange exists yet, one
                    // is created with the other limit empty.
                    NewValue = (NewValue as string)?.Replace("16#", "0x");
                    if (obj.ObjectRange == null)
                    {
                        obj.ObjectRange = new ObjectLimits(NewValue as string, string.Empty);
                    }
                    else
                    {
                        obj.ObjectRange.LowLimit = (NewValue as string);
                    }
                    break;
                case ObjectPropertyKeys.MAX_VALUE_KEY:
                    NewValue = (NewValue as string)?.Replace("16#", "0x");
                    if (obj.ObjectRange == null)
                    {
                        obj.ObjectRange = new ObjectLimits(string.Empty, NewValue as string);
                    }
                    else
                    {
                        obj.ObjectRange.HighLimit = (NewValue as string);
                    }
                    break;
                case ObjectPropertyKeys.PDOMAPPING_KEY:
                    // Convert.ToBoolean accepts either a boxed bool or the strings "True" and
                    // "False".
                    obj.PDOMapping = Convert.ToBoolean(NewValue);
                    break;
                default:
                    break;
            }
            return true;
        }
    }

    /// <summary>
    /// Property view adaptor for IStructuredObject instances
    /// </summary>
    class StructuredObjectPropertyViewAdaptorStrategy : ObjectPropertyViewAdaptorStrategyBase
    {

        /// <summary>
        /// Adds one entry to the base ones: the current number of sub-objects, limited to the range
        /// 0 to 255.
        /// </summary>
        public override PropertyContainer GetPropertyContainer(IObjectPropertyHolder holder)
        {
            GenericCustomProperty StructuredProp;
            PropertyContainer Properties = base.GetPropertyContainer(holder);
            //Structured-Props
            IStructuredObject structuredObj = holder.Object as IStructuredObject;
            if (structuredObj != null)
            {
                StructuredProp = new GenericCustomProperty((uint)ObjectPropertyKeys.SUBINDEX_COUNT_KEY, Strings.SubIndexCount, string.Empty, Strings.CategoryGeneral, structuredObj.SubObjectList.Count, typeof(byte));
                StructuredProp.SetRange((System.IComparable)0, (System.IComparable)255); //0..255
                Properties.Add(StructuredProp);
            }
            return Properties;
        }

        /// <summary>
        /// A structured object with sub-objects reports itself as SUBOBJECTS_DELETE_REQUEST in two
        /// cases: its type is changed to anything other than DEFSTRUCT, RECORD or ARRAY, or its
        /// count is lowered. For example, with 4 sub-objects a new count of 2 is reported, while 6
        /// is not.
        /// </summary>
        public override List<Conflict> TestObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, object NewValue)
        {
            List<Conflict> conflicts = base.TestObjectChange(holder, eKey, NewValue);
            IStructuredObject structuredObj = holder.Object as IStructuredObject;
            switch (eKey)
            {
                case ObjectPropertyKeys.OBJECTTYPE_KEY:
                    if (structuredObj != null)
                    {
                        if (structuredObj.SubObjectList.Count > 0)
                        {
                            ObjectTypes eNewType = (ObjectTypes)Enum.Parse(typeof(ObjectTypes), (string)NewValue);
                            switch (eNewType)
                            {
                                case ObjectTypes.DEFSTRUCT:
                                case ObjectTypes.RECORD:
                                case ObjectTypes.ARRAY:
                                    break;
                                default:
                                    conflicts.Add(new Conflict(Conflicts.SUBOBJECTS_DELETE_REQUEST, structuredObj));
                                    break;
                            }
                        }
                    }
                    break;
                case ObjectPropertyKeys.SUBINDEX_COUNT_KEY:
                    byte iSubObjectCount = (byte)NewValue;
                    if (structuredObj != null)
                    {
                        if (iSubObjectCount < structuredObj.SubObjectList.Count)
                        {
                            conflicts.Add(new Conflict(Conflicts.SUBOBJECTS_DELETE_REQUEST, structuredObj));
                        }
                    }
                    break;
                default:
                    break;
            }
            return conflicts;
        }

        /// <summary>
        /// Only the base keys are applied. A SUBINDEX_COUNT_KEY edit reaches the base switch's
        /// default branch and returns true.
        /// </summary>
        public override bool DoObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, object NewValue)
        {
            if (!base.DoObjectChange(holder, eKey, NewValue))
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Converts float strings to a common format for default value conversion
    /// </summary>
    public class DefaultValueTypeConverter : TypeConverter
    {
        /// <summary>
        /// Declares string as the only type this converter adds in each direction; any other type
        /// is passed to the base TypeConverter.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Reads the sibling datatype entry from the container being edited. For any datatype other
        /// than VISIBLE_STRING, "0x" and "0X" are shown as "16#", so "0x1A" appears as "16#1A". Any
        /// exception, such as a null context or a missing datatype entry, is swallowed and the base
        /// conversion is used.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            try
            {
                PropertyContainer container = context.Instance as PropertyContainer;
                if (container != null)
                {
                    DataTypes eDataType = DataTypesExtension.ParseString((string)container[(uint)ObjectPropertyKeys.DATATYPE_KEY].Value);
                    if (eDataType != DataTypes.VISIBLE_STRING)
                    {
                        if (destinationType == typeof(string))
                        {
                            if (value is IConvertible)
                            {
                                return (value as string)?.Replace("0x", "16#").Replace("0X", "16#");
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Normalizes typed input based on the sibling datatype: VISIBLE_STRING text goes through
        /// StringNormalizer, and any other datatype goes through
        /// COBIDFormulaParser.NormalizeFormula. If the lookup or normalization throws, the base
        /// conversion is used instead.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            try
            {
                PropertyContainer container = context.Instance as PropertyContainer;
                if (container != null)
                {
                    DataTypes eDataType = DataTypesExtension.ParseString((string)container[(uint)ObjectPropertyKeys.DATATYPE_KEY].Value);
                    if (eDataType == DataTypes.VISIBLE_STRING)
                    {
                        if (value is string)
                        {
                            return StringNormalizer.Normalize(value as string);
                        }
                    }
                    else
                    {
                        if (value is string)
                        {
                            return COBIDFormulaParser.NormalizeFormula(value as string, false);
                        }
                    }
                }
            }
            catch
            {
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
