/*
 * Builds the child list-view row for one SRDO mapping entry. It shows the mapped object's
 * parameter name, the plain and inverse mapping targets as hex index:subindex, and the bit size.
 * It takes its read-only state from the parent SRDO row when created, and read-only rows are drawn
 * in gray text.
 */
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Controls
{
	public class SRDOMappingViewItem : ExtendedListViewChildItem
	{
		private SRDOMapping _mapping;
		private SRDOViewItem _parent;

		#region Construction/Destruction/Initialization/Localization:

		public SRDOMappingViewItem(SRDOViewItem parent, SRDOMapping mapping)
		{
			_parent = parent;
			_mapping = mapping;
			Text = mapping.MappingPlainObject.MappedObj.ParameterName;
			// The index is hex with no padding and the subindex is padded to two digits, so index
			// 0x6000 with subindex 1 shows "16#6000:16#01".
			SubItems.Add("16#" + mapping.MappingPlainObject.uiMappedIndex.ToString("X") + ":16#" + mapping.MappingPlainObject.byMappedSubIdx.ToString("X2"));
			SubItems.Add("16#" + mapping.MappingInverseObject.uiMappedIndex.ToString("X") + ":16#" + mapping.MappingInverseObject.byMappedSubIdx.ToString("X2"));
			// The bit size shown comes from the inverse object.
			SubItems.Add(mapping.MappingInverseObject.byBitSize.ToString());
			ReadOnly = parent.ReadOnly;
		}

		#endregion Construction/Destruction/Initialization/Localization
		#region SRDOMappingViewItem properties:

		public SRDOMapping Mapping
		{
			get 
			{
				return _mapping;
			}
		}


		public SRDOViewItem Parent
		{
			get 
			{
				return _parent;
			}
		}


		/// <summary>
		/// Only the getter is overridden, so assignments such as the one in the constructor still
		/// go to the base setter.
		/// </summary>
		public override bool ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
		}


		#endregion SRDOMappingViewItem properties

		#region ExtendedListViewChildItem members:
		public override Brush GetCustomTextBrush(int iColumn)
		{
			if (ReadOnly)
			{
				return SystemBrushes.GrayText;
			}
			else
				return base.GetCustomTextBrush(iColumn);
		}
		#endregion ExtendedListViewChildItem members
	}
}
