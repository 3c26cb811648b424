/*
 * Dialog that collects one new I/O range: direction, name, count, datatype and whether the range
 * forces a new telegram. The caller assigns IoRangeList with the ranges already defined before
 * showing the form, since the Shown handler picks the default name from that list; names must be
 * IEC identifiers and unique case-insensitively among those ranges. Every change of direction,
 * count, datatype or force flag reruns CalcMaximumCount, which caps the count so that used plus
 * new bytes stay at or below 128, and locks the inputs when nothing fits. After OK the caller
 * reads the result through GetForm.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Forms
{
	public partial class FormAddIORange : Form
	{
		/// <summary>
		/// Ranges already defined; they feed both the name uniqueness check and the byte totals,
		/// and the empty default means nothing is counted as taken.
		/// </summary>
		private List<IoRanges.IoRange> _liIoRange = new List<IoRanges.IoRange>();

        public FormAddIORange()
		{
			InitializeComponent();
		}

		/// <summary>
		/// OK only closes with DialogResult.OK when the name box carries no pending error text;
		/// otherwise the dialog stays open.
		/// </summary>
		void _btOK_Click(object sender, EventArgs e)
		{
			if (!String.IsNullOrEmpty( errorProvider1.GetError(_tbRangeName)))
			{
				errorProvider1.SetError(_tbRangeName, errorProvider1.GetError(_tbRangeName));
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// The identifier rule is checked before uniqueness, so a name that fails both shows only
		/// the identifier error; a valid, unused name clears the error with null.
		/// </summary>
		void _tbRangeName_TextChanged(object sender, EventArgs e)
		{
			if (!IECHelper.CheckIecIdentifier(_tbRangeName.Text))
			{
				errorProvider1.SetError(_tbRangeName, Strings.ErrorNotIdentfier);
				return;
			}
			if (!checkRangeName(_tbRangeName.Text))
			{
				errorProvider1.SetError(_tbRangeName, Strings.ErrorNameAlreadyDefined);
				return;
			}
			errorProvider1.SetError(_tbRangeName, null);
		}

		public List<IoRanges.IoRange> IoRangeList
		{
			set
			{
				_liIoRange = value;
			}
		}


		/// <summary>
		/// Always builds a new IoRange from the current controls, Output whenever the input button
		/// is unchecked; CalcMaximumCount(bool) also uses it as a template for trial counts.
		/// </summary>
		public void GetForm(out IoRanges.IoRange ioRange)
		{
			ioRange = new IoRanges.IoRange();
			ioRange.bForceNewTelegram = _ckbForceNewPDO.Checked;
			ioRange.IOType = (_rbInput.Checked ? IORangeEnum.Input : IORangeEnum.Output);
			ioRange.nCount = (int)_numCount.Value;
			ioRange.stDatatype = _cbDatatype.Text;
			ioRange.stRangeName = _tbRangeName.Text;
		}

		/// <summary>
		/// Checking the input button here raises its CheckedChanged when it was unchecked, which
		/// sets the default name and recalculates once more before the explicit call below.
		/// </summary>
		private void FormAddIORange_Shown(object sender, EventArgs e)
		{
			_cbDatatype.Items.AddRange(new object[] { "USINT", "UINT", "UDINT", "ULINT", "SINT", "INT", "DINT", "LINT", "REAL", "LREAL" });

			SetRangeNameDefault(Strings.IoRangeInputsDefault);
			_numCount.Minimum = 1;
			_numCount.Maximum = 254;
			_numCount.Value = 1;
			_ckbForceNewPDO.Checked = true;
			_cbDatatype.Text = "USINT";
			_rbInput.Checked = true;
			CalcMaximumCount();
		}

		/// <summary>
		/// Switching direction raises this handler and the input one; only the handler whose button
		/// became checked resets the default name, and both re-enable and check the force flag so
		/// the recalculation starts from the forced case.
		/// </summary>
		private void _rbOutput_CheckedChanged(object sender, EventArgs e)
		{
			if (_rbOutput.Checked)
			{
				SetRangeNameDefault(Strings.IoRangeOutputsDefault);
			}
			_ckbForceNewPDO.Enabled = true;
			_ckbForceNewPDO.Checked = true;
			CalcMaximumCount();
		}

		private void _rbInput_CheckedChanged(object sender, EventArgs e)
		{
			if (_rbInput.Checked)
			{
				SetRangeNameDefault(Strings.IoRangeInputsDefault);
			}
			_ckbForceNewPDO.Enabled = true;
			_ckbForceNewPDO.Checked = true;
			CalcMaximumCount();
		}

		/// <summary>
		/// Takes the first unused name from prefix plus 1 up to prefix plus 99, e.g. "X1" taken
		/// gives "X2"; if all 99 are taken the text is left as it is.
		/// </summary>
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
		/// True when no existing range has this name, ignoring case, so "Abc1" collides with
		/// "ABC1".
		/// </summary>
		private bool checkRangeName(string stRangeName)
		{
			foreach (IoRanges.IoRange item in _liIoRange)
			{
				if (item.stRangeName.ToLowerInvariant() == stRangeName.ToLowerInvariant())
					return false;
			}
			return true;
		}

		private void _numCount_ValueChanged(object sender, EventArgs e)
		{
			CalcMaximumCount();
		}

		private void _cbDatatype_SelectedIndexChanged(object sender, EventArgs e)
		{
			CalcMaximumCount();
		}

		/// <summary>
		/// If the forced layout fits nothing but the unforced one does, the force flag is cleared
		/// and locked; clearing it raises its CheckedChanged, which reruns this method. If nothing
		/// fits at all, the inputs are disabled. When unforced fits but forced would not, the flag
		/// is locked off. Lowering the count maximum clamps a larger current value, which can raise
		/// ValueChanged and recalculate again.
		/// </summary>
		private void CalcMaximumCount()
		{
			int siNumberIO = CalcMaximumCount(_ckbForceNewPDO.Checked);
			if (siNumberIO == 0)
			{
				if (_ckbForceNewPDO.Checked)
				{
					siNumberIO = CalcMaximumCount(false);
					if (siNumberIO > 0)
					{
						_ckbForceNewPDO.Checked = false;
						_ckbForceNewPDO.Enabled = false;
						OKButton(true);
					}
					else
						OKButton(false);
				}
				else
					OKButton(false);
				return;
			}
			if (!_ckbForceNewPDO.Checked)
			{
				if (CalcMaximumCount(true) == 0)
				{
					_ckbForceNewPDO.Enabled = false;
				}
			}
			OKButton(true);
			_numCount.Maximum = siNumberIO;
		}

		private void OKButton(bool bEnable)
		{
			_btOK.Enabled = bEnable;
			_tbRangeName.Enabled = bEnable;
			_numCount.Enabled = bEnable;
			_cbDatatype.Enabled = bEnable;
			if (!bEnable)
				_ckbForceNewPDO.Enabled = false;
		}


		/// <summary>
		/// Starts from bytes used by the TxPDOs (inputs) or RxPDOs (outputs) of existing ranges;
		/// forcing a new telegram rounds that up to a multiple of 8, e.g. 13 becomes 16. It then
		/// tries counts 1 to 254 and returns the last one whose total stays at or below 128: if
		/// count 3 is the first to exceed it, 2 is returned; if 1 already exceeds it, 0; if all
		/// fit, 254.
		/// </summary>
		private int CalcMaximumCount(bool bForceNewPdo)
		{
			uint siNumberIO = 0;

			if (_rbInput.Checked)
			{
				siNumberIO = CANSlaveParams.GetNumberBytesTxPdos(_liIoRange);
			}
			else
			{
				siNumberIO = CANSlaveParams.GetNumberBytesRxPdos(_liIoRange);
			}

			if (bForceNewPdo && (siNumberIO % 8) != 0)
			{
				siNumberIO = ((siNumberIO + 7) / 8) * 8;
			}
			IoRanges.IoRange ioRange;
			GetForm(out ioRange);
			ioRange.bForceNewTelegram = bForceNewPdo;
			int i = 1;
			for (; i <= 254; i++)
			{
				ioRange.nCount = i;
				uint siNumberNeuIO = CANSlaveParams.CalcNumberIoRange(ioRange);

				if (siNumberIO + siNumberNeuIO > 128)
					break;
			}
			if (i > 1)
				return i - 1;
			return 0;
		}

		private void _ckbForceNewPDO_CheckedChanged(object sender, EventArgs e)
		{
			CalcMaximumCount();
		}

	}
}
