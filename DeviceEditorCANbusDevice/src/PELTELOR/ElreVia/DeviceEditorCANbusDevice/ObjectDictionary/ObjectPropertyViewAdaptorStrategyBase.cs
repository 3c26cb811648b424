/*
 * Holds the property-grid behaviour shared by every object-dictionary entry. Conflict pairs a
 * conflict kind with the object it concerns. The abstract base builds the common properties,
 * reports conflicts for a proposed change, and applies the change. The subclasses call the base
 * first and then add their own properties, conflicts or cases. The adaptor calls TestObjectChange,
 * lets the user resolve the conflicts, and only then calls DoObjectChange, which may delete the
 * object named in a duplicate conflict. Values arrive as object and are unboxed by key, so their
 * runtime type must match the property's declared type.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper;
using System.Linq;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{

	public class Conflict
	{
		public Conflict(Conflicts eType,
				IODObject conflictedObject)
		{
			this.eType = eType;
			this.conflictedObject = conflictedObject;
		}

		/// <summary>
		/// The kind of conflict; the adaptor counts conflicts by this value and shows one dialog
		/// per kind.
		/// </summary>
		public Conflicts eType;
		/// <summary>
		/// For a duplicate, this is the existing entry at the target address, not the object being
		/// edited.
		/// </summary>
		public IODObject conflictedObject;
	}

	internal abstract class ObjectPropertyViewAdaptorStrategyBase : IODObjectPropertyAdaptorStrategy
	{
		public virtual PropertyContainer GetPropertyContainer(IObjectPropertyHolder holder)
		{
			IODObject obj = holder.Object;
			PropertyContainer props = new();
			StringCustomProperty prop;
			GenericCustomProperty gprop;

			// Parameter name
			prop = new StringCustomProperty((uint)ObjectPropertyKeys.PARAMETER_NAME_KEY,
				Strings.ODName,
				string.Empty,
				Strings.CategoryGeneral,
				obj.ParameterName);
			props.Add(prop);

			// Parameter number
			gprop = new GenericCustomProperty((uint)ObjectPropertyKeys.INDEX_KEY,
				Strings.ODIndex,
				string.Empty,
				Strings.CategoryAddress,
				obj.Index,
				typeof(UInt32));
			// The grid rejects indices outside 0 to 1048575 (0xFFFFF).
			gprop.SetRange(0, 1048575);
			gprop.SetCustomConverter(new UnsignedIntegerConverter(true));
			props.Add(gprop);

			// Object type
			List<String> lstObjectTypes = Enum.GetNames(typeof(ObjectTypes)).ToList();
			// A simple object with a parent is a sub-entry of a record or array, so it cannot
			// itself become a structured type.
			if (obj is ISimpleObject simpleObject && simpleObject.ParentObject != null )
			//record or array subObject
			{// => "DEFSTRUCT", "RECORD", "ARRAY" cannot be chosen
				lstObjectTypes.Remove(ObjectTypes.DEFSTRUCT.ToString());
				lstObjectTypes.Remove(ObjectTypes.RECORD.ToString());
				lstObjectTypes.Remove(ObjectTypes.ARRAY.ToString());
			}
			// Sorting makes the drop-down alphabetical instead of following the enum's declaration
			// order.
			lstObjectTypes.Sort();

			prop = new StringCustomProperty((int)ObjectPropertyKeys.OBJECTTYPE_KEY,
				Strings.ODObjectType,
				string.Empty,
				Strings.CategoryType,
				obj.ObjectType.ToString());
			prop.SetDropDownStyle(lstObjectTypes.ToArray(), false);
			props.Add(prop);


			// read access
			gprop = new GenericCustomProperty((uint)ObjectPropertyKeys.REFUSE_READ_KEY,
				Strings.ODRefuseRead,
				string.Empty,
				Strings.CategoryAccess,
				((obj.ObjFlags & ObjectFlags.REFUSE_READ) == ObjectFlags.REFUSE_READ),
				typeof(Boolean));
			gprop.SetCustomEditor(new CheckBoxInPropertyGridEditor());
			props.Add(gprop);

			// write access
			gprop = new GenericCustomProperty((uint)ObjectPropertyKeys.REFUSE_WRITE_KEY,
				Strings.ODRefuseWrite,
				string.Empty,
				Strings.CategoryAccess,
				((obj.ObjFlags & ObjectFlags.REFUSE_WRITE) == ObjectFlags.REFUSE_WRITE),
				typeof(Boolean));
			gprop.SetCustomEditor(new CheckBoxInPropertyGridEditor());
			props.Add(gprop);

			return props;
		}

		public virtual List<Conflict> TestObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, object NewValue)
		{
			List<Conflict> conflictedObjects = new();

			IODObject obj = holder.Object;

			if (eKey == ObjectPropertyKeys.INDEX_KEY)
			{
				// The value must be a boxed uint; any other boxed type throws
				// InvalidCastException.
				uint uiNewIndex = (uint)NewValue;
				// Keeping the same index raises no conflict, because the lookup would otherwise
				// find the object itself.
				if (obj.Index != uiNewIndex)
				{
					IODObject conflictedObject = obj.OD.GetObject(uiNewIndex);
					if (conflictedObject != null)
					{
						conflictedObjects.Add(new Conflict(Conflicts.DUPLICATE_OBJECT, conflictedObject));
					}
				}
			}
			return conflictedObjects;
		}

		public virtual bool DoObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, object NewValue)
		{
			IODObject obj = holder.Object;
			CANObjectDictionary od = obj.OD;

			switch (eKey)
			{
				case ObjectPropertyKeys.PARAMETER_NAME_KEY:
					{
						obj.ParameterName = NewValue as string;
					}
					break;
				case ObjectPropertyKeys.INDEX_KEY:
					{
						uint uiNewIndex = (uint)NewValue;
						// Any entry already at the target index is removed so that the moved
						// object takes its place. If permission on that entry is denied, false is
						// returned before anything changes.
						IODObject delObj = obj.Index != uiNewIndex ? od.GetObject(uiNewIndex) : null;
						if (delObj != null)
						{
							if (!holder.adaptor.view.CheckPermission(delObj))
							{
								return false;
							}
							od.RemoveObject(uiNewIndex);
						}
						obj.Index = (uint)NewValue;
					}
					break;
				case ObjectPropertyKeys.OBJECTTYPE_KEY:
					{
						ObjectTypes eNewObjectType = (ObjectTypes)Enum.Parse(typeof(ObjectTypes), (string)NewValue);

						// ChangeObjectType yields an object of the new type. The holder's setter
						// drops its cached properties and tells the adaptor to rebuild its own.
						holder.Object = obj.ChangeObjectType(eNewObjectType);
					}
					break;
				case ObjectPropertyKeys.REFUSE_READ_KEY:
					{
						if ((bool)NewValue)
						{
							obj.ObjFlags |= ObjectFlags.REFUSE_READ;
						}
						else
						{
							// Clearing the bit with the complement leaves every other flag as it
							// was.
							obj.ObjFlags &= ~ObjectFlags.REFUSE_READ;
						}
					}
					break;
				case ObjectPropertyKeys.REFUSE_WRITE_KEY:
					{
						if ((bool)NewValue)
						{
							obj.ObjFlags |= ObjectFlags.REFUSE_WRITE;
						}
						else
						{
							obj.ObjFlags &= ~ObjectFlags.REFUSE_WRITE;
						}
					}
					break;
			}
			// Keys with no case here also return true, leaving them to the subclasses.
			return true;
		}
	}
}
