/*
 * Adds a sub-item count to the shared properties of structured entries and checks changes that
 * would drop sub-objects. A change of object type to anything but DEFSTRUCT, RECORD or ARRAY while
 * sub-objects exist gives a SUBOBJECTS_DELETE_REQUEST conflict for the user to confirm. So does
 * lowering the count below the current number of sub-objects. All changes are applied by the base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
	internal class StructuredObjectPropertyViewAdaptorStrategy : ObjectPropertyViewAdaptorStrategyBase
	{
		public override PropertyContainer GetPropertyContainer(IObjectPropertyHolder holder)
		{
			PropertyContainer props = base.GetPropertyContainer(holder);
			GenericCustomProperty prop;

			IStructuredObject obj = holder.Object as IStructuredObject;

			// number of sub items
			prop = new GenericCustomProperty((uint)ObjectPropertyKeys.SUBINDEX_COUNT_KEY,
				Strings.SubIndexCount,
				string.Empty,
				Strings.CategoryGeneral,
				obj.SubObjectList.Count,
				typeof(Byte));
			// The count is a byte, limited by the grid to 0 to 255.
			prop.SetRange(0, 255);
			props.Add(prop);

			return props;
		}

		public override List<Conflict> TestObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, object NewValue)
		{
			List<Conflict> conflictedObjects = base.TestObjectChange(holder, eKey, NewValue);

			IStructuredObject obj = holder.Object as IStructuredObject;
			switch (eKey)
			{
				case ObjectPropertyKeys.OBJECTTYPE_KEY:
				{
					// With no sub-objects, any type change loses nothing, so no conflict is
					// raised.
					if (obj.SubObjectList.Count > 0)
					{
						ObjectTypes eNewObjectType = (ObjectTypes)Enum.Parse(typeof(ObjectTypes), (string)NewValue);
						switch (eNewObjectType)
						{
							case ObjectTypes.DEFSTRUCT:
							case ObjectTypes.RECORD:
							case ObjectTypes.ARRAY:
							break;
							default:
							{
								conflictedObjects.Add(new Conflict(Conflicts.SUBOBJECTS_DELETE_REQUEST, obj));
							}
							break;
						}
					}
				}
				break;
				case ObjectPropertyKeys.SUBINDEX_COUNT_KEY:
				{
					// For example, lowering a count of 5 to 3 raises a conflict, while raising it
					// to 7 does not.
					if ((byte)NewValue < obj.SubObjectList.Count) // delete items
					{
						ISimpleObject[] array = obj.SubObjectList.ToArray<ISimpleObject>();
						conflictedObjects.Add(new Conflict(Conflicts.SUBOBJECTS_DELETE_REQUEST, obj));
					}
				}
				break;
			}

			return conflictedObjects;
		}

		public override bool DoObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, object NewValue)
		{
			// SUBINDEX_COUNT_KEY has no case in the base switch, so the base returns true without
			// changing anything.
			return base.DoObjectChange(holder, eKey, NewValue);
		}
	}
}
