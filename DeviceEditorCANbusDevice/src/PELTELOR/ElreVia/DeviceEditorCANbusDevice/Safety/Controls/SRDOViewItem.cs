/*
 * Builds the top-level list-view row for one SRDO. Its text shows the hex index and parameter
 * name, its subitems show both COB-IDs in hex and the size in bits, and its tooltip uses a
 * transmit or receive format depending on the allowed direction. The row is read-only when the
 * SRDO belongs to the safe I/O range, and checked when its direction is not NONE. One
 * SRDOMappingViewItem child is created per mapping, and each copies this row's read-only state.
 */
using System.Collections.Generic;
using System.Drawing;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Controls
{
	public class SRDOViewItem : ExtendedListViewItem
	{
		#region Construction/Destruction/Initialization/Localization:

		public SRDOViewItem(SRDOObject srdo)
		{
			_srdo = srdo;
			// srdo is read-only if it is part of safe I/O range
			ReadOnly = _srdo.eOwner == DeviceEditorCANbusDevice.ObjectDictionary.ObjectOwner.SafeIORange;

			// object index
			Text = "16#" + _srdo.uiIndex.ToString("X") + ": " + _srdo.ComObj.ParameterName;

			// possible cobids (COBID1, COBID2)
			string sCOBID = "16#" + _srdo.COBID1.uiCOBID.ToString("X");
			SubItems.Add(sCOBID);
			sCOBID = "16#" + _srdo.COBID2.uiCOBID.ToString("X");
			SubItems.Add(sCOBID);

			// size in bits
			SubItems.Add((_srdo.uiByteSize * 8).ToString());

			// Any allowed direction other than TX takes the receive format, which adds SRVT as a
			// fourth argument.
			if (_srdo.AllowedInformationDirection == InformationDirection.TX)
			{
				ToolTipText = string.Format(Strings.TxSRDOToolTip, "16#" + _srdo.COBID1.uiCOBID.ToString("X"),
					"16#" + _srdo.COBID2.uiCOBID.ToString("X"), _srdo.RefreshTimeSCT);
			}
			else
			{
				ToolTipText = string.Format(Strings.RxSRDOToolTip, new object[] { "16#" + _srdo.COBID1.uiCOBID.ToString("X"),
					"16#" + _srdo.COBID2.uiCOBID.ToString("X"), _srdo.RefreshTimeSCT, _srdo.SRVT });
			}

			// active
			Checked = _srdo.InformationDirection != InformationDirection.NONE;

			// Mapping appended
			_MappingItems = new List<SRDOMappingViewItem>();
			// ReadOnly is already set above, so each child created here copies the final value.
			if (_srdo.lMappings.Count > 0)
			{
				foreach (SRDOMapping mapping in _srdo.lMappings)
				{
					_MappingItems.Add(new SRDOMappingViewItem(this,  mapping));
				}
			}
		}

		#endregion Construction/Destruction/Initialization/Localization
		#region SRDOViewItem properties:

		/// <summary>
		/// Returns the list itself, so changes a caller makes to it are seen by this row.
		/// </summary>
		public List<SRDOMappingViewItem> MappingItems
		{
			get
			{
				return _MappingItems;
			}
		}


		public override bool ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;
			}
		}


		public SRDOObject SRDO
		{
			get
			{
				return _srdo;
			}
		}

		#endregion SRDOViewItem properties

		#region ExtendedListViewItem members:
		public override Brush GetCustomTextBrush(int iColumn)
		{
			if (ReadOnly)
			{
				return SystemBrushes.GrayText;
			}
			else
				return base.GetCustomTextBrush(iColumn);
		}
		#endregion ExtendedListViewItem members

        #region //Privates

		/// <summary>
		/// Filled once in the constructor, and empty when the SRDO has no mappings.
		/// </summary>
		private List<SRDOMappingViewItem> _MappingItems;
		private SRDOObject _srdo;

        #endregion
	}
}
