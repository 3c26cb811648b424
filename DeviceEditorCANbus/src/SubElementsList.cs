/*
 * Keeps a variable's sub-element descriptions in a sparse, index-addressed list and counts the
 * occupied slots. SetSubElement pads the list with null slots up to the index and adjusts the
 * counter only when a slot switches between null and non-null. ElementCount therefore reports set
 * entries, not the list length.
 */
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
	// Describes a sub element of a variable:
	public class SubElementsDescription
	{
		public bool bMapToExistingVariable = false;
		public String stName = String.Empty;
		public String stDescription = String.Empty;
		public String stVariableName = String.Empty;
		public String stDatatype = String.Empty;
	}

	// List of sub element descriptions:
	public class SubElementsList
	{
		// Number of SubElements in the list:
		private int iCounter = 0;

		private List<SubElementsDescription> aSubElements = new List<SubElementsDescription>();

		public SubElementsDescription GetSubElement(int index)
		{
			// An index past the end returns null, but a negative index reaches the indexer and
			// throws.
			if (this.aSubElements.Count > index)
			{
				return aSubElements[index];
			}
			return null;
		}

		public void SetSubElement(int index, SubElementsDescription SubElement)
		{
			if (aSubElements.Count <= index)
			{
				// Example: with Count 2 and index 4, nulls are inserted at slots 2, 3 and 4 before
				// the assignment.
				for (int i = aSubElements.Count; i <= index; i++)
				{
					aSubElements.Insert(i, null);
				}
			}

			// Replacing one description with another, or null with null, leaves the counter
			// unchanged.
			if (aSubElements[index] == null && SubElement != null)
			{
				iCounter += 1;
			}
			else if (aSubElements[index] != null && SubElement == null)
			{
				iCounter -= 1;
			}
			aSubElements[index] = SubElement;
		}

		public bool HasElements
		{
			get { return (iCounter > 0); }
		}

		public int ElementCount
		{
			get { return iCounter; }
		}

	}
}
