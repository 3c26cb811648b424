/*
 * Asks for a start subindex (hex) and a count of sub-objects to add under a structured parent,
 * proposes a start subindex on load, and revalidates the range against the dictionary whenever
 * either box changes. Both boxes share one TextChanged handler. NewObjects then creates one
 * user-owned object per subindex in the range.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.OnlineHelp;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
	[AssociatedOnlineHelpTopicAttribute(
		"core_canbus_configuration_editor.chm::/" +
		"_can_edt_canopen_local_device_object_directory.htm"
	)]
	public partial class FormAddSubObject : Form
	{
		private CANObjectDictionary _OD;
		private CODB_Database _database;
		private IStructuredObject _parent;
		private uint _uiStartSubIdx;

		public FormAddSubObject(IStructuredObject parent, CANObjectDictionary OD, uint uiStartSubIdx)
		{
			_OD = OD;
			_parent = parent;
			_uiStartSubIdx = uiStartSubIdx;

			InitializeComponent();
			_numSubindex.TextChanged += new EventHandler(_numSubindex_TextChanged);
			_numSubCount.TextChanged += new EventHandler(_numSubindex_TextChanged);
		}

		void _numSubindex_TextChanged(object sender, EventArgs e)
		{
			CheckInputs();
		}

		#region Properties

		/// <summary>
		/// Gets or sets where the objects are added to. The IODObject provides a new free index for added objects.
		/// </summary>
		public CANObjectDictionary OD
		{
			get
			{
				return _OD;
			}
			set
			{
				_OD = value;
			}
		}

		/// <summary>
		/// Gets or sets the database where the profile objects are retrieved from
		/// </summary>
		public CODB_Database Database
		{
			get
			{
				return _database;
			}
			set
			{
				_database = value;
			}
		}
		#endregion

		#region Properties im Controlfenster

		/// <summary>
		/// Each read creates new objects for subindexes start through start+count-1: start 3 with
		/// count 2 gives 3 and 4.
		/// </summary>
		public LList<ISimpleObject > NewObjects
		{
			get
			{
				LList<ISimpleObject> list = new LList<ISimpleObject>();
				for (int i = (int)_numSubindex.Value; i < _numSubindex.Value + _numSubCount.Value; i++)
					list.Add(_OD.CreateObject(_parent.Index, i, _database, ObjectOwner.User) as ISimpleObject);
				return list;
			}
		}

		#endregion

			/// <summary>
			/// Clamps the proposal to the box's maximum, so a result of 255 becomes 254.
			/// </summary>
			private void FormAddSubObject_Load(object sender, EventArgs e)
		{
			_numSubindex.Value = Math.Min(CalculateSubIndex(), _numSubindex.Maximum);
			_numSubindex.Focus();
			CheckInputs();
		}

		/// <summary>
		/// Nach Möglichkeit den ersten freien Index+1 zurück liefern, ansonsten den naechst höchsten ab index+1
		/// </summary>
		private int CalculateSubIndex()
		{
			// Walks the sub-objects, assumed to be in ascending subindex order. ret ends one past
			// the contiguous run that holds the last sub-object at or below the start subindex:
			// with 0,1,2,5,6 and start 3 it returns 3. The first gap seen is remembered and used
			// only when ret reaches 255: with 0,2..254 and start 254, ret is 255 and gap 1 is
			// returned.
			int ret = 0;

			// Remember next free subindex not higher than max subindex
			int freeIdxHigherThanLastIdx = -1;
			int iLastIndex = -1;
			foreach (ISimpleObject obj in _parent.SubObjectList)
			{
				// if last object and this object are not adjacent
				// and it is lower than the maximum subindex
				if (freeIdxHigherThanLastIdx == -1 &&
					obj.SubIndex != iLastIndex + 1)
				{
					freeIdxHigherThanLastIdx = iLastIndex + 1;
				}

				if (obj.SubIndex != ret)
				{
					if (obj.SubIndex > _uiStartSubIdx)
						break;
					else
						ret = obj.SubIndex;
				}
				ret++;
				iLastIndex = obj.SubIndex;
			}

			if (ret == 255 || ret < 0)
			{
				//if remembered idx valid, use it
				if (freeIdxHigherThanLastIdx != -1)
				{
					ret = freeIdxHigherThanLastIdx;
				}
			}
			return ret;
		}

		private void _numSubindex_Enter(object sender, EventArgs e)
		{
			_numSubindex.Select(0, _numSubindex.Text.Length);
		}

		/// <summary>
		/// Order matters. A range ending past 254 (start FE, count 2) errs on the count box and
		/// stops. Next, an existing start subindex errs on the subindex box and stops. Otherwise
		/// the first existing subindex after the start errs on the count box. The subindex error is
		/// cleared only once the start is known to be free.
		/// </summary>
		void CheckInputs()
		{
			int number = 0;
			int numberObjects = 0;
			if (Int32.TryParse(_numSubindex.Text, System.Globalization.NumberStyles.HexNumber, null as IFormatProvider, out number)
				&& Int32.TryParse(_numSubCount.Text, System.Globalization.NumberStyles.Number, null as IFormatProvider, out numberObjects))
			{
				int totalObjects = numberObjects + number;
				if (totalObjects - 1 >= 255)
				{
					_ErrorProvider.SetError(_numSubCount, Strings.InvalidValue);
					return;
				}
				else
				{
					_ErrorProvider.SetError(_numSubCount, string.Empty);
				}

                if (_OD.GetObject(_parent.Index, number) != null)
                {
                    _ErrorProvider.SetError(_numSubindex, string.Format(Strings.ObjectAlreadyExists, _parent.Index.ToString("X4") + "sub" + number.ToString("X2")));
                    return;
                }

                bool found = false;
                for (int i = number + 1; i < number + numberObjects; i++)
				{
                    ISimpleObject existing = _OD.GetObject(_parent.Index, i) as ISimpleObject;
                    if (existing != null)
                    {
                        found = true;
                        _ErrorProvider.SetError(_numSubCount, string.Format(Strings.ObjectAlreadyExists, _parent.Index.ToString("X4") + "sub" + i.ToString("X2")));
						break;
					}
				}

				if (!found)
				{
					_ErrorProvider.SetError(_numSubCount, string.Empty);
				}
				_ErrorProvider.SetError(_numSubindex, string.Empty);
			}
		}
	}
}
