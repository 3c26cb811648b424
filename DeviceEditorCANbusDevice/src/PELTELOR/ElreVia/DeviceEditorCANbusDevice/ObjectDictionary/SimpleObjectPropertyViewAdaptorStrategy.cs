/*
 * Extends the shared properties for entries that hold a single value: subindex, data type, access
 * type, default value, limits and PDO mapping. TestObjectChange adds a duplicate-subindex check
 * and rejects a default value that does not fit the data type. DoObjectChange runs the base change
 * first, stops if it failed, and then handles the keys specific to simple objects. Changing the
 * data type can clear a default value that no longer passes the type check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.MathFunctions;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
	internal class SimpleObjectPropertyViewAdaptorStrategy : ObjectPropertyViewAdaptorStrategyBase
	{
		public override PropertyContainer GetPropertyContainer(IObjectPropertyHolder holder)
		{
			PropertyContainer props = base.GetPropertyContainer(holder);
			GenericCustomProperty gprop;
			StringCustomProperty prop;

			ISimpleObject obj = holder.Object as ISimpleObject;

			// subindex
			if (obj.ParentObject != null)
			{
				gprop = new GenericCustomProperty((uint)ObjectPropertyKeys.SUBINDEX_KEY,
					Strings.ODSubIndex,
					string.Empty,
					Strings.CategoryAddress,
					obj.SubIndex,
					typeof(byte));
				// Subindex values above 254 are rejected by the grid.
				gprop.SetRange(0, 254);
				gprop.SetCustomConverter(new UnsignedIntegerConverter(true));
				props.Add(gprop);
				props[(uint)ObjectPropertyKeys.INDEX_KEY].IsReadOnly = true;
			}

			// Datatype
			DataTypes[] arrDataTypes = CANObjectDictionary.SupportedDataTypes.ToArray();
			List<string> slDataTypes = new();
			foreach (DataTypes dt in arrDataTypes)
			{
				slDataTypes.Add(dt.ToString());
			}
			slDataTypes.Sort();

			prop = new StringCustomProperty((uint)ObjectPropertyKeys.DATATYPE_KEY,
				Strings.ODDatatype,
				string.Empty,
				Strings.CategoryType,
				obj.DataType.ToString());
			prop.SetDropDownStyle(slDataTypes.ToArray(), false);
			props.Add(prop);

			// Access
			prop = new StringCustomProperty((uint)ObjectPropertyKeys.ACCESSTYPE_KEY,
				Strings.ODAccessType,
				string.Empty,
				Strings.CategoryAccess,
				EDSHelper.ConvertAccessType(obj.AccessType));
			// Access type is locked for these three index ranges. For example, 0x1605 is
			// read-only, while 0x1800 stays editable.
			if ((obj.Index >= 0x1600 && obj.Index <= 0x17FF)
				|| (obj.Index >= 0x1A00 && obj.Index <= 0x1BFF)
				|| (obj.Index >= 0x1381 && obj.Index <= 0x13C0))
			{
				prop.IsReadOnly = true;
			}
			// Every AccessTypes value is offered, converted to the same text form used for the
			// current value, so the current value matches an entry in the list.
			Array arr = Enum.GetValues(typeof(AccessTypes));
			List<string> slAccess = new();
			foreach (AccessTypes at in arr)
			{
				slAccess.Add(EDSHelper.ConvertAccessType(at));
			}
			slAccess.Sort();
			prop.SetDropDownStyle(slAccess.ToArray(), false);
			props.Add(prop);

			// default value
			prop = new StringCustomProperty((uint)ObjectPropertyKeys.DEFAULT_VALUE_KEY,
				Strings.ODDefaultValue,
				string.Empty,
				Strings.CategoryValue,
				obj.IECDefaultValue);
			// This converter reads the DATATYPE_KEY property added above, so both properties must
			// be in the same container.
			prop.SetCustomConverter(new DefaultValueTypeConverter());
			props.Add(prop);

			//min- & maxvalue, depending on datatypes
			string strLowLimitValues = string.Empty;
			string strHighLimitValues = string.Empty;
			// Without a range, both limits are shown as empty text.
			if (obj.ObjectRange != null)
			{
				strLowLimitValues = obj.ObjectRange.LowLimit;
				strHighLimitValues = obj.ObjectRange.HighLimit;
			}

			//min
			prop = new StringCustomProperty((uint)ObjectPropertyKeys.MIN_VALUE_KEY,
				Strings.OD_LowLimit,
				string.Empty,
				Strings.CategoryValue,
				strLowLimitValues);
			prop.SetCustomConverter(new UnsignedIntegerConverter());
			props.Add(prop);

			//max
			prop = new StringCustomProperty((uint)ObjectPropertyKeys.MAX_VALUE_KEY,
				Strings.OD_HighLimit,
				string.Empty,
				Strings.CategoryValue,
				strHighLimitValues);
			prop.SetCustomConverter(new UnsignedIntegerConverter());
			props.Add(prop);

			//mappable
			gprop = new GenericCustomProperty((uint)ObjectPropertyKeys.PDOMAPPING_KEY,
				Strings.OD_Mappable,
				string.Empty,
				Strings.CategoryAccess,
				obj.PDOMapping,
				typeof(Boolean));
			gprop.SetCustomEditor(new CheckBoxInPropertyGridEditor());
			gprop.IsReadOnly = true;  // users shouldn't toggle the Mappable value.
			props.Add(gprop);

			return props;
		}

		public override List<Conflict> TestObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, object NewValue)
		{
			List<Conflict> conflictedObjects = base.TestObjectChange(holder, eKey, NewValue);

			ISimpleObject obj = holder.Object as ISimpleObject;
			switch (eKey)
			{
				case ObjectPropertyKeys.SUBINDEX_KEY:
					{
						byte newSubIndex = (byte)NewValue;

						if (obj.SubIndex != newSubIndex)
						{
							// A duplicate is looked up only under the same index with the new
							// subindex.
							IODObject conflictedObject = obj.OD.GetObject(obj.Index, newSubIndex);
							if (conflictedObject != null)
							{
								conflictedObjects.Add(new Conflict(Conflicts.DUPLICATE_OBJECT, conflictedObject));
							}
						}
					}
					break;
				case ObjectPropertyKeys.DEFAULT_VALUE_KEY:
					{
						// An INVALID_VALUE conflict makes the adaptor cancel the whole edit before
						// any object is changed.
						if (!TypeChecker.CheckType(NewValue as string, obj.DataType, true)) //Allow few symbols, eg. 8847u8
						{
							conflictedObjects.Add(new Conflict(Conflicts.INVALID_VALUE, obj));
						}
					}
					break;
			}
			return conflictedObjects;
		}

		public override bool DoObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, object NewValue)
		{
			// A false result from the base means that permission to remove a replaced entry was
			// denied, so nothing further is applied.
			bool baseResult = base.DoObjectChange(holder, eKey, NewValue);
			if (!baseResult)
			{
				return false;
			}
			// An object-type change in the base can replace the holder's object with one that is
			// not simple, in which case the cast gives null.
			ISimpleObject obj = holder.Object as ISimpleObject;
			if (obj == null)
			{
				return false;
			}

			CANObjectDictionary od = obj.OD;

			switch (eKey)
			{
				case ObjectPropertyKeys.SUBINDEX_KEY:
				{
					byte newSubIndex = (byte)NewValue;
					// This works like the index case in the base. The entry already at the target
					// subindex is removed after a permission check.
					IODObject delObj = obj.SubIndex != newSubIndex ? od.GetObject(obj.Index, newSubIndex) : null;
					if (delObj != null)
					{
						if (!holder.adaptor.view.CheckPermission(delObj))
						{
							return false;
						}
						od.RemoveObject(obj.Index, newSubIndex);
					}

					obj.SubIndex = (byte)NewValue;
				}
				break;
				case ObjectPropertyKeys.DATATYPE_KEY:
				{
					obj.DataType = (DataTypes)Enum.Parse(typeof(DataTypes),
						(string)NewValue);

					// Hex prefixes are rewritten as "16#" before checking. If the old default
					// value does not fit the new type, the default-value property is cleared.
					if (!TypeChecker.CheckType(obj.DefaultValue.Replace("0x", "16#"), obj.DataType, true))
						holder.Properties[(uint)ObjectPropertyKeys.DEFAULT_VALUE_KEY].Value = string.Empty;
				}
				break;
				case ObjectPropertyKeys.ACCESSTYPE_KEY:
				{
					obj.AccessType = AccessTypesExtension.ParseString((string)NewValue);
				}
				break;
				case ObjectPropertyKeys.DEFAULT_VALUE_KEY:
				{
					// For indices 0x1301 to 0x1340, subindices 5 and 6 refuse a value that needs
					// calculation or is a pure formula. Returning false makes the adaptor cancel
					// the edit.
					if (obj.Index >= 0x1301 && obj.Index <= 0x1340)
					{
						if (obj.SubIndex == 5 || obj.SubIndex == 6)
						{
							bool bIsPureFormula;
							if (COBIDFormulaParser.NeedsCalculation(NewValue as string, out bIsPureFormula) || bIsPureFormula)
								return false;
						}
					}

					obj.IECDefaultValue = NewValue as string;
				}
				break;
				case ObjectPropertyKeys.MIN_VALUE_KEY:
				{
					String strMin = (NewValue as string).Replace("16#", "0x");

					if (obj.ObjectRange == null)
					{
						// When no range exists yet, one is created with the other limit empty. For
						// example, setting only the minimum to "10" gives the limits ("10", "").
						obj.ObjectRange = new ObjectLimits(NewValue as string, string.Empty);
					}
					else
					{
						obj.ObjectRange.LowLimit = NewValue as string;
					}
				}
				break;
				case ObjectPropertyKeys.MAX_VALUE_KEY:
				{
					String strMin = (NewValue as string).Replace("16#", "0x");

					if (obj.ObjectRange == null)
					{
						obj.ObjectRange = new ObjectLimits(string.Empty, NewValue as string);
					}
					else
					{
						obj.ObjectRange.HighLimit = NewValue as string;
					}
				}
				break;
				case ObjectPropertyKeys.PDOMAPPING_KEY:
				{
					// Convert.ToBoolean accepts either a boxed bool or the text "True" or "False".
					obj.PDOMapping = Convert.ToBoolean(NewValue);
				}
				break;
			}
			return true;
		}
	}
}
