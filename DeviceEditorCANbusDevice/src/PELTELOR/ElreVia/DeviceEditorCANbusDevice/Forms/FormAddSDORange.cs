/*
 * Dialog that collects one new SDO range: readable or writeable, name, count and datatype.
 * RangeNameError is the single name check, used both for the live error icon and for the OK
 * button. Only when built with a slave parameter does GetForm assign an object index through
 * GetFreeIndex; otherwise uiIndex stays as the new SDOParameter leaves it. CalcMaximumCount
 * disables OK once the existing SDO total for the chosen direction plus this range would exceed
 * 255.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Forms
{
	public partial class FormAddSDORange : Form
	{
		private List<SDOParameter> _liSdoRange = new List<SDOParameter>();

        public FormAddSDORange()
		{
			InitializeComponent();
		}

		private CANSlaveParameter _slaveParameter;
		/// <summary>
		/// Indices the calling dialog has deleted; GetFreeIndex may reuse them even if the
		/// dictionary still reports them as existing.
		/// </summary>
		private HashSet<uint> _hDeletedObjects = new HashSet<uint>();

		/// <summary>
		/// For the slave's configuration: the new range takes the first object index, from 0x5800 for
		/// a readable range and 0x5000 for a writeable one, that neither the dictionary nor another
		/// range holds (an index deleted in the calling dialog is free again).
		/// </summary>
		public FormAddSDORange(CANSlaveParameter slaveParameter, List<SDOParameter> liSdoRange, HashSet<uint> hDeletedObjects) : this()
		{
			_slaveParameter = slaveParameter;
			_liSdoRange = liSdoRange;
			_hDeletedObjects = hDeletedObjects;
		}

		/// <summary>
		/// Linear scan from the start index; for example, with 0x5000 and 0x5001 held, it returns
		/// 0x5002. It stops at 0xFFFF, and it needs _slaveParameter to be set, which GetForm checks
		/// first.
		/// </summary>
		private uint GetFreeIndex(SDOAccessType eAccess)
		{
			uint uiIndex = eAccess == SDOAccessType.Readable ? 0x5800u : 0x5000u;
			while (uiIndex < 0xFFFF && !_hDeletedObjects.Contains(uiIndex)
				&& (_liSdoRange.Exists(range => range.uiIndex == uiIndex) || _slaveParameter.CheckObjectExisting(uiIndex)))
				uiIndex++;
			return uiIndex;
		}

		/// <summary>
		/// With an invalid name the dialog stays open, with DialogResult set to None.
		/// </summary>
		void _btOK_Click(object sender, EventArgs e)
		{
			if (RangeNameError(_tbRangeName.Text) != null)
			{
				DialogResult = DialogResult.None;
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// A null error text clears the icon.
		/// </summary>
		void _tbRangeName_TextChanged(object sender, EventArgs e)
		{
			errorProvider1.SetError(_tbRangeName, RangeNameError(_tbRangeName.Text));
		}

		/// <summary>
		/// The error shown for a range name, or null for a valid name that no range has yet.
		/// </summary>
		private string RangeNameError(string stRangeName)
		{
			if (!IECHelper.CheckIecIdentifier(stRangeName))
				return Strings.ErrorNotIdentfier;
			if (!checkRangeName(stRangeName))
				return Strings.ErrorNameAlreadyDefined;
			return null;
		}

		public List<SDOParameter> SdoRangeList
		{
			set
			{
				_liSdoRange = value;
			}
		}

		public void GetForm(out SDOParameter sdoRange)
		{
			sdoRange = new SDOParameter();
			sdoRange.accessType = (_rbReadable.Checked ? SDOAccessType.Readable : SDOAccessType.Writeable);
			sdoRange.nCount = (int)_numCount.Value;
			sdoRange.stDatatype = _cbDatatype.Text;
			sdoRange.stRangeName = _tbRangeName.Text;
			if (_slaveParameter != null)
				sdoRange.uiIndex = GetFreeIndex(sdoRange.accessType);
		}

		private void SetRangeNameDefault(string stRangeFormat)
		{
			for (int i = 1; i < 100; i++)
			{
				string sRangeName = stRangeFormat + i.ToString();
				if (checkRangeName(sRangeName))
				{
					_tbRangeName.Text = sRangeName;
					break;
				}
			}
		}

		/// <summary>
		/// Name comparison ignores case, as in the I/O dialog.
		/// </summary>
		private bool checkRangeName(string stRangeName)
		{
			foreach (SDOParameter item in _liSdoRange)
			{
				if (item.stRangeName.ToLowerInvariant() == stRangeName.ToLowerInvariant())
					return false;
			}
			return true;
		}
		/// <summary>
		/// Checking the readable button raises its CheckedChanged when it was unchecked, which
		/// recalculates before the explicit call below.
		/// </summary>
		private void FormAddSDORange_Shown(object sender, EventArgs e)
		{
			_cbDatatype.Items.AddRange(new object[] { "USINT", "UINT", "UDINT", "SINT", "INT", "DINT" });

			SetRangeNameDefault(Strings.SdoRangeDefault);
			_numCount.Minimum = 1;
			_numCount.Maximum = 254;
			_numCount.Value = 1;
			_cbDatatype.Text = "USINT";
			_rbReadable.Checked = true;
			CalcMaximumCount();
		}

		private void _rbReadable_CheckedChanged(object sender, EventArgs e)
		{
			CalcMaximumCount();
		}

		private void _rbWriteable_CheckedChanged(object sender, EventArgs e)
		{
			CalcMaximumCount();
		}

		/// <summary>
		/// Starts at 1 to count the range being added; with 255 existing the total is 256 and OK is
		/// disabled. The count field itself is not capped here.
		/// </summary>
		private void CalcMaximumCount()
		{
			uint siNumberSDO = 1;

			if (_rbReadable.Checked)
			{
				siNumberSDO += CANSlaveParams.GetNumberSDOInput(_liSdoRange);
			}
			else
			{
				siNumberSDO += CANSlaveParams.GetNumberSDOOutput(_liSdoRange);
			}
			if (siNumberSDO > 255)
			{
				_btOK.Enabled = false;
			}
			else
				_btOK.Enabled = true;
		}

	}
}
