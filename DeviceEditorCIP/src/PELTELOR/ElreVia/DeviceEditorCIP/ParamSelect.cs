/*
 * Runs a modal dialog in which the user either picks one or more CIP parameters from a device's
 * EDS parameter list or defines a generic parameter by hand, and returns the choice as
 * AssemblyParameter entries. The caller first calls SetFormData, which copies the device's
 * parameters and groups, builds the tree through Refill and loads any edited entry into the
 * working CIPParameter _itemholder. After the dialog closes, the caller calls GetFormData. While
 * the dialog is open, the tree selection, data type combo, value box, enum combo and bit label all
 * read from and write to _itemholder, and the OK button checks the data type and range before
 * closing. The grouped and flat tree models are each built on first use and reused until
 * SetFormData clears them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCIP.Controls;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.DeviceEditorCIP.Ctrl;
using PELTELOR.ElreVia.DeviceEditorCIP.Extensions;
using PELTELOR.ElreVia.Core.OnlineHelp;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
	/// <summary>
	/// Dialogue window to edit a parameter.
	/// </summary>
	[AssociatedOnlineHelpTopic("core_EthernetIP_Configuration_Editor.chm::/_enic_dlg_target_select_parameter.htm")]
	public class ParamSelect : Form
	{
		//Temporary store for parameter details
		private CIPParameter _itemholder = new CIPParameter();
		/// <summary>
		/// Supplies the device whose EDSFile provides the parameters and groups; it must be set by
		/// SetFormData before Refill runs.
		/// </summary>
		private CIPTargetEditorBase _editor;
		List<CIPParameter> _parameters = new List<CIPParameter>();
		List<CIPParameterGroup> _groups = new List<CIPParameterGroup>();

		/// <summary>
		/// When true, read-only parameters are offered, and non-addressable parameters are hidden.
		/// </summary>
		private bool _bIsProducing;
		private bool _bIsAssembly;
		/// <summary>
		/// True only while SetFormData runs, so that its own changes to the show-groups checkbox
		/// don't trigger a second Refill.
		/// </summary>
		private bool _bUpdate;
		/// <summary>
		/// True when SetFormData received an existing entry; SelectItemHolder searches the tree for
		/// that entry only in this mode.
		/// </summary>
		private bool _bEditMode;
		/// <summary>
		/// When true, checking the generic box keeps the current _itemholder instead of replacing
		/// it with a fresh generic parameter.
		/// </summary>
		private bool _bItemHolderIsGeneric;

		//Additional Models for different presentation purposes
		private ParamSelectModel _ModelWithGroups;
		/// <summary>
		/// Null means the model is rebuilt on the next Refill; SetFormData nulls both models.
		/// </summary>
		private ParamSelectModel _ModelWithoutGroups;

		/// <summary>
		/// Inverted meaning: when true, the class, instance and attribute fields are disabled.
		/// </summary>
		private bool _bEnableEPATH = true;
		private bool _bEPATHReadOnly;
		private bool _bValueEnabled = true;
		/// <summary>
		/// Set in edit mode so the first selection change keeps the cloned entry instead of
		/// overwriting it with the tree node's defaults.
		/// </summary>
		private bool _bEditLock;
		/// <summary>
		/// True while SelectItemHolder runs; the selection handler then leaves _tbValue unchanged.
		/// </summary>
		private bool _bShowActive;

		#region Designer generated Code

		private System.ComponentModel.IContainer components;
		private ExtendedTreeTableView _parametersTree;
		private Button _btOK;
		private Button _btCancel;
		private Label _lblValue;
		private NumericUpDown _numLength;
		private Label _lblLength;
		private TextBox _tbName;
		private Label _lblName;
		private System.Windows.Forms.ComboBox _comboDataType;
		private System.Windows.Forms.Label _lblDatatype;
		private ExtendedErrorProvider errorProvider1;
		private NumericUpDown _numClass;
		private Label _lblClass;
		private NumericUpDown _numAttribute;
		private Label _lblAttribute;
		private NumericUpDown _numInstance;
		private Label _lblInstance;
		private ComboBox _cbEnum;
		private TextBox _tbValue;
		private CheckBox _ckShowGroups;
		private CheckBox _ckGenericParameter;
		private Label _lblBitEnum;

		#endregion

		public ParamSelect()
		{
			InitializeComponent();
			_comboDataType.Items.Clear();
			// The combo offers exactly these 15 type names, which
			// _comboDataType_SelectedIndexChanged and _btOK_Click parse back with
			// ParseCIPDataType.
			_comboDataType.Items.AddRange(new string[] { "BOOL", "BYTE", "INT", "UINT", "SINT", "USINT", "DINT", "UDINT", "LINT", "ULINT", "WORD", "DWORD", "LWORD", "REAL", "LREAL" });
		}

		/// <summary>
		/// Sizes each column to its content first, then scales the total width to fit the control.
		/// </summary>
		private void AdjustColumnWidths()
		{
			//Adjust all Columns
			for (int ncol = 0; ncol < _parametersTree.Columns.Count; ncol++)
				_parametersTree.AdjustColumnWidth(ncol, true);
			//Adjust the sum of the widths to available space
			_parametersTree.FitToControl(true, false);
		}

		#region TreeTableView Selection events
		/// <summary>
		/// Returns the model node of the first selected row, or null when nothing is selected, the
		/// row isn't a ParamSelectNode, or it is a group row.
		/// </summary>
		private ParamSelectNode GetSelectedParamNode()
		{
			if (_parametersTree.SelectedNodes.Count == 0)
				return null;

			TreeTableViewNode vn = _parametersTree.SelectedNodes[0];
			if (vn == null)
				return null;

			ParamSelectNode node = _parametersTree.GetModelNode(vn) as ParamSelectNode;
			if (node != null)
				if (node.IsParamGroup)
					return null;
				else
					return node;

			return null;
		}

		private ParamSelectNode GetSelectedParamNode(int iIndex)
		{

			// An index at or beyond the selection count yields null instead of throwing.
			if (iIndex >= _parametersTree.SelectedNodes.Count)
				return null;
			TreeTableViewNode vn = _parametersTree.SelectedNodes[iIndex];
			if (vn == null)
				return null;

			ParamSelectNode node = _parametersTree.GetModelNode(vn) as ParamSelectNode;
			if (node != null)
				if (node.IsParamGroup)
					return null;
				else
					return node;
			return null;
		}

		public Int32 GetNumberSelected()
		{
			int iIndex = 0;
			// Returns 0 when the tree has no selection collection.
			if (_parametersTree.SelectedNodes != null)
				iIndex = _parametersTree.SelectedNodes.Count;
			return iIndex;
		}

		#endregion

		/// <summary>
		/// Shows either the grouped or the flat model, building each on first use. A parameter is
		/// kept when it is not read-only (or producing), has a non-null, non-zero LinkPath, is
		/// addressable (or not producing), and is not marked non-displayed. For example, a
		/// read-only parameter with a valid path is shown when producing and dropped when
		/// consuming.
		/// </summary>
		private void Refill()
		{
			_parametersTree.BeginUpdate();
			_parametersTree.KeepColumnWidthsAdjusted = false;

			if (_ckShowGroups.Checked)
			{
				_parametersTree.ShowPlusMinus = true;
				//Initialize Model with Subitems
				if (_ModelWithGroups == null)
				{
					// The loop removes each grouped parameter from paramsToSort before filtering
					// it, so only ungrouped parameters become top-level nodes, and a grouped
					// parameter that fails the filter does not reappear at the top level.
					List<CIPParameter> paramsToSort = new List<CIPParameter>();
					paramsToSort.AddRange(_parameters);
					_ModelWithGroups = new ParamSelectModel(_parametersTree);
					foreach (CIPParameterGroup gParam in _groups)
					{
						List<CIPParameter> paramOfGroup = _editor.device.EDSFile.GetParameterOfGroup(gParam);
						if (paramOfGroup != null && paramOfGroup.Count > 0)
						{
							for (int i = 0; i < paramOfGroup.Count; i++)
							{
								if (paramsToSort.Contains(paramOfGroup[i])) paramsToSort.Remove(paramOfGroup[i]);
								// This is the keep-filter negated; the i-- after RemoveAt stops
								// the loop from skipping the element that slides into position i.
								if ((paramOfGroup[i].IsReadOnly && !_bIsProducing) || 
									((paramOfGroup[i].LinkPath == null || paramOfGroup[i].LinkPath.IsZero) ||
									(paramOfGroup[i].IsNotAddressable && _bIsProducing) ||
									(paramOfGroup[i].IsNonDisplayedParameter)))
								{
									paramOfGroup.RemoveAt(i);
									i--;
								}

							}
							// A group whose parameters were all filtered out gets no node.
							if (paramOfGroup.Count > 0)
								_ModelWithGroups.AddParameterGroup(gParam, paramOfGroup);
						}
					}
					foreach (CIPParameter entry in paramsToSort)
					{
						if ((!entry.IsReadOnly || _bIsProducing))
						{
							if (entry.LinkPath != null && !entry.LinkPath.IsZero)
							{
								if ((!entry.IsNotAddressable || !_bIsProducing))
								{
									if (!entry.IsNonDisplayedParameter)
									{
										_ModelWithGroups.AddParameterNode(entry);
									}
								}

							}
						}
					}
				}

				_parametersTree.Model = _ModelWithGroups;
			}
			else
			{
				if (_ModelWithoutGroups == null)
				{
					_ModelWithoutGroups = new ParamSelectModel(_parametersTree);
					//Temporarily show all params
					_parametersTree.ShowPlusMinus = false;
					// Assembly lists use the producing-dependent filter; the else branch drops
					// every read-only or non-addressable parameter whatever _bIsProducing is.
					if (_bIsAssembly)
					{
						foreach (CIPParameter entry in _parameters)
						{
							if ((!entry.IsReadOnly || _bIsProducing))
							{

								if (entry.LinkPath != null && !entry.LinkPath.IsZero)
								{
									if ((!entry.IsNotAddressable || !_bIsProducing))
									{
										if (!entry.IsNonDisplayedParameter)
										{
											_ModelWithoutGroups.AddParameterNode(entry);
										}
									}
								}
							}
						}
					}
					else
					{
						foreach (CIPParameter entry in _parameters)
						{
							if ((!entry.IsReadOnly && entry.LinkPath != null && !entry.LinkPath.IsZero && !entry.IsNotAddressable && !entry.IsNonDisplayedParameter))
							{
								_ModelWithoutGroups.AddParameterNode(entry);
							}
						}
					}
				}

				_parametersTree.Model = _ModelWithoutGroups;
			}

			// Column auto-adjusting is switched off during the model swap and restored here,
			// before EndUpdate.
			_parametersTree.KeepColumnWidthsAdjusted = true;
			_parametersTree.EndUpdate();
		}

		/// <summary>
		/// Must be called before the dialog is shown. A null entry starts a new selection; a
		/// non-null entry is cloned into _itemholder and searched for in the tree.
		/// </summary>
		public void SetFormData(CIPParameter entry, CIPTargetEditorBase _editor, bool bIsProducing, bool bIsAssembly)
		{
			_bIsAssembly = bIsAssembly;
			_bIsProducing = bIsProducing;
			_bUpdate = true;
			_ModelWithGroups = null;
			_ModelWithoutGroups = null;
			// The parameter shadows the field of the same name, so this. is required here.
			this._editor = _editor;
			_parametersTree.MultiSelect = true;

			// These ranges replace the designer's 1..64: class, attribute and instance run from 0
			// to 0xFFFF, and the length runs from 8 to 64 bits in steps of 8, that is, 1 to 8
			// bytes.
			_numClass.Minimum = 0x0000;
			_numClass.Increment = 1;
			_numClass.Maximum = 0xffff;
			_numAttribute.Minimum = 0x0000;
			_numAttribute.Increment = 1;
			_numAttribute.Maximum = 0xffff;
			_numInstance.Minimum = 0x0000;
			_numInstance.Increment = 1;
			_numInstance.Maximum = 0xffff;
			_numLength.Minimum = 8;
			_numLength.Maximum = 64;
			_numLength.Increment = 8;

			//Store a local copy of all parameters
			_parameters = new List<CIPParameter>(_editor.device.EDSFile.Parameters.Values);

			_groups = _editor.device.EDSFile.ParamGroups;
			// Setting Checked raises CheckedChanged, but _bUpdate is true at this point, so Refill
			// is not run there.
			if (_groups.Count == 0)
			{
				_ckShowGroups.Checked = false;
				_ckShowGroups.Enabled = false;
			}
			else
			{
				_ckShowGroups.Checked = true;
				_ckShowGroups.Enabled = true;
			}


			// Paired with the EndUpdate at the end of the method; the BeginUpdate/EndUpdate pair
			// inside Refill nests within it.
			_parametersTree.BeginUpdate();
			Refill();

			if (entry == null) //new Entry
			{
				_bEditMode = false;
				// An empty tree leaves only the generic option; checking the box runs
				// _ckGenericParameter_CheckedChanged, which creates the generic _itemholder.
				if (_parametersTree.VisibleRowCount == 0)
				{
					_ckGenericParameter.Checked = true;
					_ckGenericParameter.Enabled = false;
				}
				else
				{
					_parametersTree.Nodes[0].Selected = true;
					_parametersTree.Nodes[0].Focus(0);
					_ckGenericParameter.Enabled = true;
				}
			}
			else //edit an existing parameter
			{
				_bEditMode = true;
				_bEditLock = true;
				_itemholder.LinkPath = new EPath(EPath.EPathType.PACKED);
				_itemholder.Clone(entry);
			}

			_tbName.Text = _itemholder.stParameterName;
			try
			{
				// DataSize is in bytes, so 4 becomes 32 bits; a size whose bit count lies outside
				// the length field's range throws, the exception is swallowed and the field keeps
				// its previous value.
				if (_itemholder.DataSize != 0)
					_numLength.Value = _itemholder.DataSize * 8;
			}
			catch
			{
			}
			_comboDataType.Text = _itemholder.Datatype.ToDataTypeString() ;

			if (_itemholder.LinkPath != null)
			{
				try
				{
					//Retrieve the 0-th Object
					CIPObject[] cO = _itemholder.LinkPath.GetCIPObjects();
					// Only the first CIP object in the path is shown; an instance above 0xFFFF
					// throws and is swallowed, leaving the fields unchanged.
					if (cO != null && cO.Length > 0)
					{
						_numInstance.Value = cO[0].uiInstance;
						_numClass.Value = cO[0].usClass;
						_numAttribute.Value = cO[0].usAttribute;
					}
				}
				catch
				{
				}
			}
			errorProvider1.SetAssociatedControl(_btOK);
			// SelectItemHolder must run before ShowEnum, because ShowEnum matches enum entries
			// against the current _tbValue text.
			SelectItemHolder();
			ShowEnum();
			_parametersTree.EndUpdate();
			// Clearing the flag lets later toggles of the show-groups box rebuild the tree.
			_bUpdate = false; 
		}

		/// <summary>
		/// With one selected row, or none in generic mode, returns a single entry built from
		/// _itemholder, with the bit size taken from the length field. With several rows, returns
		/// one entry per selected parameter row, holding that parameter's default value, and skips
		/// group rows. With no selection outside generic mode, returns an empty list.
		/// </summary>
		public List<AssemblyParameter> GetFormData()
		{
			//no need to check the data input again - done while typing.
			List<AssemblyParameter> AssemblyParameterList = new List<AssemblyParameter>();
					
			int iNumberOfItems = this.GetNumberSelected();
			if (iNumberOfItems == 1 || (iNumberOfItems == 0 && _itemholder.IsGenericParameter))
			{
				//Assembly conversion of parameter data
				AssemblyParameter entry = new AssemblyParameter(_itemholder);
				entry.AssemblyBitSize = (int)_numLength.Value;
				AssemblyParameterList.Add(entry);
				
			}
			else if (iNumberOfItems > 0)
			{
				
				for (int i = 0; i < iNumberOfItems; i++)
				{
					ParamSelectNode pNode = GetSelectedParamNode(i);
					if (pNode != null)
					{
						AssemblyParameter entry = new AssemblyParameter(pNode.ParamData);
						entry.stValue = pNode.ParamData.stDefault;
						AssemblyParameterList.Add(entry);
					}
				}
			}

			return AssemblyParameterList;
		}

		#region GUI Events etc.
		public bool EnableEPATH
		{
			get
			{
				return _bEnableEPATH;
			}
			set
			{
				_bEnableEPATH = value;
				// Note the inversion: enabling EPATH disables manual entry of the path fields.
				_numAttribute.Enabled = !_bEnableEPATH;
				_numClass.Enabled = !_bEnableEPATH;
				_numInstance.Enabled = !_bEnableEPATH;
			}
		}

		public bool EPATHReadOnly
		{
			get
			{
				return _bEPATHReadOnly;
			}
			set
			{
				_bEPATHReadOnly = value;
				_numAttribute.ReadOnly = _bEPATHReadOnly;
				_numClass.ReadOnly = _bEPATHReadOnly;
				_numInstance.ReadOnly = _bEPATHReadOnly;

			}
		}

		public bool ValueEnabled
		{
			get
			{
				return _bValueEnabled;
			}
			set
			{
				_bValueEnabled = value;
				_tbValue.Enabled = _bValueEnabled;
				// Resets the bit label's background to the disabled look whatever value is set.
				_lblBitEnum.BackColor = SystemColors.Control;
			}
		}

		private void SwitchOnOffInputs(bool bOn)
		{
			_tbName.Enabled = bOn;
			_comboDataType.Enabled = bOn;
			_numAttribute.Enabled = bOn;
			_numClass.Enabled = bOn;
			_numInstance.Enabled = bOn;
			// In generic mode the length stays disabled even when bOn is true, because the length
			// follows the chosen data type there.
			if (!_ckGenericParameter.Checked)
				_numLength.Enabled = bOn;
			else
				_numLength.Enabled = false;
		}

		/// <summary>
		/// With exactly one parameter row selected, it locks the inputs and fills them from that
		/// parameter (cloning it into _itemholder). Otherwise it clears the fields and enables OK
		/// only when every selected row is a parameter.
		/// </summary>
		void OnTreeTableViewSelectionChanged(object sender, EventArgs e)
		{
			ParamSelectNode pNode = GetSelectedParamNode();
			if ((pNode != null) && (_parametersTree.SelectedNodes.Count == 1) && pNode.IsParameter)
			{
				SwitchOnOffInputs(false);
				//Check if the largest element of the item is passed to the DataSize variable!
				if (pNode.ParamData.DataSize == 0 && pNode.ParamData.Datatype != CIPDataType.NONE)
				{
					APEnvironment.Engine.MessageService.Error(Strings.UnsupportedDatatype);
				}
				else
				{
					#region Enable/Disable Controls
					if (pNode.ParamData.IsReadOnly)
					{
						_tbValue.Enabled = false;
						_lblBitEnum.Enabled = false;
						_lblBitEnum.BackColor = SystemColors.Control;
						_cbEnum.Enabled = false;
					}
					else
					{
						_btOK.Enabled = true;
						_tbValue.Enabled = true;
						_lblBitEnum.Enabled = true;
						_lblBitEnum.BackColor = SystemColors.Window;
						_cbEnum.Enabled = true;
					}

					#endregion

					// The first selection after editing began keeps the cloned entry and clears
					// the lock, so later selections clone normally.
					if (!_bEditLock)
					{
						_itemholder.Clone(pNode.ParamData);
					}
					else // EditMode - find edited parameter to show up!
					{
						_bEditLock = false;
					}

					// Bytes are converted to bits and applied only when the result is between 8
					// and 64; for example, DataSize 16 gives 128, which is skipped.
					uint tmpDataSize = _itemholder.DataSize * 8u;
					if (tmpDataSize >= _numLength.Minimum &&  tmpDataSize <= _numLength.Maximum)
						_numLength.Value = tmpDataSize;

					_tbName.Text = _itemholder.stParameterName;
					_comboDataType.SelectedItem = _itemholder.Datatype.ToDataTypeString();
					
					//Retrieve the 0-th Object
					try
					{
						if (_itemholder.LinkPath != null)
						{
							CIPObject[] cO = _itemholder.LinkPath.GetCIPObjects();
							if (cO != null && cO.Length > 0)
							{
								//First entry!
								_numClass.Value = cO[0].usClass;
								_numInstance.Value = cO[0].uiInstance;
								_numAttribute.Value = cO[0].usAttribute;
							}
						}
					}
					catch
					{
					}

					// If selecting by item did not match the type name, the method falls back to
					// setting the combo text.
					if ((string)_comboDataType.SelectedItem != _itemholder.Datatype.ToDataTypeString())
						_comboDataType.Text = _itemholder.Datatype.ToDataTypeString();
					// Converts hex prefixes to IEC notation, for example 0x1F becomes 16#1F;
					// uppercasing first catches both the 0x and 0X spellings.
					string stValue = _itemholder.stDefault.ToUpperInvariant();
					if (stValue.Contains("0X"))
						stValue = stValue.Replace("0X", "16#");
					// The text box shows the first available of: the current value, the default
					// (scaled when scaling is supported), or "0".
					if (!_bShowActive)
					{
						if (!string.IsNullOrEmpty(_itemholder.stValue))
						{
							if (_itemholder.SupportScaling || _itemholder.SupportsExtendedPrecisionScaling)
								_tbValue.Text = _itemholder.GetValue(false);
							else
								_tbValue.Text = _itemholder.stValue;
						}
						else if (!string.IsNullOrEmpty(stValue))
						{
							if (_itemholder.SupportScaling || _itemholder.SupportsExtendedPrecisionScaling)
								_tbValue.Text = _itemholder.GetDefaultValue(false);
							else
								_tbValue.Text = stValue;
						}
						else
							_tbValue.Text = "0";
					}
				}
				ShowEnum();
			}
			else
			{
				SwitchOnOffInputs(false);
				//Disable some of the controls
				_bEditLock = false;
				_tbValue.Enabled = false;
				_cbEnum.Enabled = false;
				_lblBitEnum.Enabled = false;
				_lblBitEnum.Text = "";
				//Setze die Werte zurück, wenn der Benutzer mit der STrg-Taste die Auswahl aufhebt!
				_tbValue.Text = "";
				_tbName.Text = "";
				_numInstance.Value = 0;
				_numClass.Value = 0;
				_numAttribute.Value = 0;
				if (_parametersTree.SelectedNodes.Count > 0)
				{
					bool bIsOK = false;
					// Any selected row that is a group or not a parameter makes bIsOK false and
					// ends the loop.
					for (int i = 0; i < _parametersTree.SelectedNodes.Count; i++)
					{
						ParamSelectNode pSelectNode = GetSelectedParamNode(i);
						if (pSelectNode == null)
						{
							bIsOK = false;
							break;
						}
						if (pSelectNode.IsParameter)
						{
							bIsOK = true;
						}
						else
						{
							bIsOK = false;
							break;
						}
					}
					_btOK.Enabled = bIsOK;
				}
				else
				{
					_btOK.Enabled = false;
				}
			}		
		}

		//Show EnumValue (Only for Enums!) 
		private void ShowEnum()
		{

			//Out of dropdown box?
			if (_itemholder.IsEnumType)
			{
				//Bitstrings are shown as checkboxes  
				if (_itemholder.Datatype.IsBitString())
				{
					// Enum bit strings are edited through the bit label, which opens a checkbox
					// dialog when clicked.
					_cbEnum.Visible = false;
					_tbValue.Visible = false;
					_lblBitEnum.Visible = true;
					_lblBitEnum.Enabled = true;
					_lblBitEnum.Text = _itemholder.GetValue(false);
				}
				//not bitstrings are shown inside the dropdown box 
				else
				{
					_cbEnum.Visible = true;
					_tbValue.Visible = false;
					_lblBitEnum.Visible = false;
					_cbEnum.Enabled = true;

					int ienum = 0;
					// Clearing the items also clears the selection, so when no entry matches, the
					// combo is left with nothing selected.
					_cbEnum.Items.Clear();
					bool bEnumFound = false;
					//now fill in enums

					foreach (EnumType cEntry in _itemholder.EnumtypeList)
					{
						_cbEnum.Items.Add(cEntry.stEnumString);

						string stEnumValue = EdsParser.ConvertToIEC(cEntry.lEnumValue.ToString(), _itemholder.Datatype);
						string stTextValue = EdsParser.ConvertToIEC(_tbValue.Text, _itemholder.Datatype);
						// Values are compared after conversion to IEC notation, ignoring case;
						// only the first match is selected. Setting SelectedIndex raises
						// _cbEnum_SelectedIndexChanged, which writes that enum's value back into
						// _itemholder and _tbValue.
						if (!bEnumFound && string.Equals(stEnumValue, stTextValue, StringComparison.InvariantCultureIgnoreCase))
						{
							_cbEnum.SelectedIndex = ienum;
							bEnumFound = true;
						}
						ienum++;
					}
				}
			}
			//No Enumeratiion Type - nothing to do
			else
			{
				_cbEnum.Visible = false;
				_tbValue.Visible = true;
				_lblBitEnum.Visible = false;
			}
		}

		//Set the length of the whole parameter (one element or whole array)
		private void _numLength_ValueChanged(object sender, EventArgs e)
		{
			// Rounds down to a multiple of 8, so 13 becomes 8. The reassignment raises this event
			// again but changes nothing the second time. Before SetFormData the minimum is still
			// 1, so a value of 1 gives 0, which throws and is caught.
			int val = (int)_numLength.Value / 8;
			try
			{
				_numLength.Value = val * 8;
			}
			catch //we should not get here - but it can happen ....
			{
			}
		}

		void _comboDataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			NumberFormatInfo nfi = new NumberFormatInfo();
			nfi.NumberDecimalSeparator = ".";
			// Setting Datatype also updates DataSize, which the generic-mode branch below relies
			// on.
			_itemholder.Datatype = _comboDataType.SelectedItem.ToString().ParseCIPDataType();
			if (_ckGenericParameter.Checked)
			{
				// DataSize is the data size in bytes (EDS-File specification ODVA, Volume 1,
				// 3-10.6); the Datatype setter above has already set it, rounded up to whole bytes.
				_numLength.Value = _itemholder.Datatype.GetBitSize();

				if (_itemholder.Datatype.IsBitString())
				{
					_itemholder.stMinimum = "0";
					// Bit strings get the range from 0 to bit count minus one, so a 4-byte type
					// gets a maximum of "31".
					_itemholder.stMaximum = ((_itemholder.DataSize * 8) - 1).ToString(nfi);
				}
				else
				{
					_itemholder.stMinimum = IECParser.GetMinValue(_itemholder.Datatype.GetTypeClass(), nfi);
					_itemholder.stMaximum = IECParser.GetMaxValue(_itemholder.Datatype.GetTypeClass(), nfi);
				}
			}

			//check data for errors again - because some things change with datatype
			errorProvider1.SetError(_tbValue, null);
			errorProvider1.SetError(_cbEnum, null);

			ShowEnum();
		}

		#endregion

		#region Button Events

		void _btOK_Click(object sender, EventArgs e)
		{
			bool bError = false;

			if (this._comboDataType.Text == "")
			{
				errorProvider1.SetError(this._comboDataType, Strings.ErrorDataType);
				bError = true;
			}
			else
				errorProvider1.SetError(this._comboDataType, null);


			if (_itemholder.LinkPath != null)
			{
				// The path is rebuilt from the three numeric fields only when _itemholder already
				// has a path.
				CIPObject cO = new CIPObject(CIPObject.CIPObjectType.GENERIC_OBJECT);
				cO.usClass = (UInt16)_numClass.Value;
				cO.uiInstance = (UInt32)_numInstance.Value;
				cO.usAttribute = (UInt16)_numAttribute.Value;
				_itemholder.LinkPath = cO.GetEPath(false, true, true);
			}

			_itemholder.stParameterName = _tbName.Text;
			_itemholder.Datatype = _comboDataType.Text.ParseCIPDataType();
			string valueset = _itemholder.Datatype.ToDataTypeString().ToLowerInvariant();

			// Values are normalised to a decimal point before checking.
			if (_itemholder.Datatype == CIPDataType.REAL || _itemholder.Datatype == CIPDataType.LREAL)
				_itemholder.stValue = _itemholder.stValue.Replace(",", ".");

			//Alwas convert value for Scaling, even in Grid!
			string correctedVal = _itemholder.stValue;
			if (_itemholder.SupportScaling || _itemholder.SupportsExtendedPrecisionScaling)
				correctedVal = _itemholder.GetRawValue(_itemholder.stValue);

			// The type check runs on the raw (unscaled) value; the range check runs only when both
			// limits are non-empty.
			if (!Helper.CheckValues(_itemholder.Datatype, correctedVal))
			{
				errorProvider1.SetError(this._tbValue, String.Format(Strings.InvalidType, valueset.ToUpperInvariant()));
				errorProvider1.SetError(this._cbEnum, String.Format(Strings.InvalidType, valueset.ToUpperInvariant()));
				bError = true;
			}

			else if (_itemholder != null && _itemholder.stMinimum != "" && _itemholder.stMaximum != "")
			{
				string[] valuesList;
				// Array types are split on commas, so "1,2,3" checks three values, and any value
				// out of range flags an error.
				if (valueset.Contains("array"))
				{
					valuesList = correctedVal.Split(new char[] { ',' });
				}
				else
				{
					valuesList = new string[1];
					valuesList[0] = correctedVal;
				}
				foreach (string valueToTest in valuesList)
				{
					string test = EdsParser.ConvertToIEC(valueToTest, _itemholder.Datatype);
					if (!IECParser.checkRange(_itemholder.stMinimum, _itemholder.stMaximum, test,
							_itemholder.Datatype))
					{
						errorProvider1.SetError(_tbValue, Strings.ValueOutsideLimits);
						bError = true;
					}

				}
			}
			else
			{
				errorProvider1.SetError(this._tbValue, null);
				errorProvider1.SetError(this._cbEnum, null);
			}


			// The dialog closes with OK only when no check failed; otherwise the error markers
			// stay shown.
			if (!bError)
			{
				Close();
				DialogResult = DialogResult.OK;
			}
		}

		#endregion

		#region Selection events
		/// <summary>
		/// Indexes only top-level view rows; group children are reached through GetChild in
		/// SelectItemHolder.
		/// </summary>
		private ParamSelectNode GetNode(int iIndex)
		{
			TreeTableViewNode vn = _parametersTree.Nodes[iIndex];
			return _parametersTree.GetModelNode(vn) as ParamSelectNode;
		}

		/// <summary>
		/// In edit mode, finds the row for _itemholder and selects it. Group children are matched
		/// by LinkPath and top-level rows by ParamKey, and the matching group is expanded first.
		/// </summary>
		private void SelectItemHolder()
		{
			_bShowActive = true;
			if (_itemholder != null && _bEditMode)
			{
				bool bFound = false;
				for (int j = 0; j < _parametersTree.Nodes.Count; j++)
				{
					ParamSelectNode pNode = GetNode(j);
					//we have a group node?
					if (pNode.HasChildren)
					{
						//Childs are visible for GroupNode
						TreeTableViewNode gN = _parametersTree.GetViewNode(pNode);
						for (int i = 0; i < pNode.ChildCount; i++)
						{
							ParamSelectNode pParNode = (ParamSelectNode)pNode.GetChild(i);
							if (pParNode.ParamData != null && (pParNode.ParamData.LinkPath.Equals(_itemholder.LinkPath)))
							{
								//Calling the Expand method - the node is expanded only when youl invoke the Refresh function!
								gN.Expand();

								TreeTableViewNode vN = _parametersTree.GetViewNode(pParNode);
								if (vN != null)
								{
									vN.Selected = true;
									vN.Focus(0);
									bFound = true;
									break;
								}
							}

						}
						if (bFound)
							break;
					}
					else if (pNode.ParamData != null && pNode.ParamData.ParamKey.Equals(_itemholder.ParamKey))
					{
						TreeTableViewNode vN = _parametersTree.GetViewNode(pNode);
						if (vN != null)
						{
							vN.Selected = true;
							vN.Focus(0);
							bFound = true;
							break;
						}
					}
				}
				if (!bFound)
				{
					// The flag must be set before checking the box, so that the CheckedChanged
					// handler keeps the edited entry instead of creating a blank generic one.
					_bItemHolderIsGeneric = true;
					_ckGenericParameter.Checked = true;
				}
			}
			_bShowActive = false;
		}

		/// <summary>
		/// Validates on every keystroke, falling back to the data type's limits when the parameter
		/// has no minimum or maximum. On failure it returns early, so _itemholder keeps its last
		/// valid value.
		/// </summary>
		private void _tbValue_TextChanged(object sender, EventArgs e)
		{

			NumberFormatInfo nfi = new NumberFormatInfo();
			nfi.NumberDecimalSeparator = ".";
			string stMinimum = _itemholder.stMinimum;
			string stMaximum = _itemholder.stMaximum;
			string testValue = _tbValue.Text;

			// The value of REAL and LREAL has to be checked in AppNotation
			if (_itemholder.Datatype == CIPDataType.REAL || _itemholder.Datatype == CIPDataType.LREAL)
				testValue = testValue.Replace(",", ".");
			if (_itemholder.stMinimum == string.Empty)
				stMinimum = IECParser.GetMinValue(_itemholder.Datatype.GetTypeClass(), nfi);
			if (_itemholder.stMaximum == string.Empty)
				stMaximum = IECParser.GetMaxValue(_itemholder.Datatype.GetTypeClass(), nfi);

			string test = testValue;
			if (IECParser.checkRange(stMinimum, stMaximum, test, _itemholder.Datatype))
			{
				errorProvider1.SetError(this._tbValue, null);
				errorProvider1.SetError(this._cbEnum, null);
			}
			else
			{
				errorProvider1.SetError(_tbValue, Strings.ValueOutsideLimits);
				return;
			}

			// With scaling, the display value is converted to raw, except for bit strings and
			// BOOL, which are stored as typed.
			if (_itemholder.SupportScaling || _itemholder.SupportsExtendedPrecisionScaling)
			{
				if (!_itemholder.Datatype.IsBitString() && _itemholder.Datatype != CIPDataType.BOOL)
					_itemholder.stValue = _itemholder.GetRawValue(_tbValue.Text);
				else
					_itemholder.stValue = _tbValue.Text;
			}
			else
				_itemholder.stValue = _tbValue.Text;

		}

		private void _cbEnum_SelectedIndexChanged(object sender, EventArgs e)
		{
				if (_itemholder.EnumtypeList != null)
				{
					//now find the correct enumvalue
					foreach (EnumType cEntry in _itemholder.EnumtypeList)
					{
						if (cEntry.stEnumString == _cbEnum.Text)
						{
							_itemholder.stValue = cEntry.lEnumValue.ToString();
							//update the value - this does not revalidate the content, because the value is set correctly
							_tbValue.Text = _itemholder.stValue;
						}

					}
				}
			
		}
		#endregion

		private void _ckShowGroups_CheckedChanged(object sender, EventArgs e)
		{
			// Skipped during SetFormData and in generic mode, where the tree is disabled and holds
			// an empty model.
			if (!_bUpdate && !_ckGenericParameter.Checked)
			{
					Refill();
			}
		}

		/// <summary>
		/// Checking the box swaps in an empty, disabled tree and an editable generic parameter.
		/// Unchecking it restores the tree, reruns the selection handler to reload the fields, and
		/// resets the flag so the next check starts a fresh generic parameter.
		/// </summary>
		private void _ckGenericParameter_CheckedChanged(object sender, EventArgs e)
		{
			if (_ckGenericParameter.Checked)
			{
				_btOK.Enabled = true;
				_tbValue.Enabled = true;
				_numLength.Enabled = false;
				_parametersTree.Model = new ParamSelectModel(_parametersTree);
				_parametersTree.Enabled = false;

				// A generic _itemholder (for example, one set up by SelectItemHolder) is kept
				// rather than replaced.
				if (!_bItemHolderIsGeneric)
				{
					_itemholder = new CIPParameter();
					_itemholder.GenericParameter();
					_bItemHolderIsGeneric = true;
				}

				_tbName.Text = _itemholder.stParameterName;
				_tbValue.Text = _itemholder.stValue;
				try
				{
					_numLength.Value = _itemholder.DataSize * 8;
				}
				catch
				{
				}
				_comboDataType.Text = _itemholder.Datatype.ToDataTypeString();
				if (_itemholder.LinkPath != null)
				{
					try
					{
						//Retrieve the 0-th Object
						CIPObject[] cO = _itemholder.LinkPath.GetCIPObjects();
						if (cO != null && cO.Length > 0)
						{
							//First entry!
							_numInstance.Value = cO[0].uiInstance;
							_numClass.Value = cO[0].usClass;
							_numAttribute.Value = cO[0].usAttribute;
						}
					}
					catch
					{
					}
				}
				SwitchOnOffInputs(true);
				_cbEnum.Visible = false;
				_tbValue.Visible = true;
				_ckShowGroups.Enabled = false;
			}
			else
			{
				_parametersTree.Enabled = true;
				_ckShowGroups.Enabled = true;
				Refill();
				// Called with nulls only to reload the controls from the current tree selection.
				OnTreeTableViewSelectionChanged(null, null);
				_bItemHolderIsGeneric = false;
			}
		}

		/// <summary>
		/// Opens the bit checkbox dialog at the cursor; on OK, the checked bits are packed into a
		/// number, range-checked and stored.
		/// </summary>
		private void _lblBitEnum_Click(object sender, EventArgs e)
		{
			string dialogValue = _itemholder.GetValue(false); 
			CheckboxControl fEnum = new CheckboxControl(Cursor.Position);
			//Init for one Bit-Element
			fEnum.SetForm(_itemholder, dialogValue,_itemholder.IsReadOnly);
			if (fEnum.ShowDialog() == DialogResult.OK)
			{
				TreeTableView treeTable = fEnum.GetTreeTableView();
				BitArray ba = new BitArray(64);
				int iItem = 0;
				//Index 2 contains the bit-number
				foreach (TreeTableViewNode treeTableNode in treeTable.Nodes)
				{
						// Column 2 holds the bit number and column 0 its checked state.
						ba[Convert.ToInt16(treeTableNode.CellValues[2])] = (bool)treeTableNode.CellValues[0];	
					iItem++;
				}
				
				byte[] byteArray = new byte[8];
				
				ba.CopyTo(byteArray, 0);

				// BitArray.CopyTo puts bit 0 in the lowest bit of byte 0, so with bits 0 and 3
				// checked, a little-endian machine yields 9.
				ulong oValue = BitConverter.ToUInt64(byteArray,0);  

				// An out-of-range result is reported and leaves the stored value unchanged.
				if (!IECParser.checkRange(_itemholder.stMinimum, _itemholder.stMaximum, oValue.ToString(), _itemholder.Datatype))
				{
					APEnvironment.MessageService.Error(string.Format(Strings.EnterBitValueBetweenMinandMax, _itemholder.stMinimum, _itemholder.stMaximum), "EnterBitValueBetweenMinandMax", Array.Empty<object>());
				}
				else
				{
					_itemholder.SetValue(oValue.ToString(), false);
					_lblBitEnum.Text	 =	_itemholder.GetValue(false);
				}
			}
		}
		#region Form Handling
		private void ParamSelect_KeyDown(object sender, KeyEventArgs e)
		{
			Keys key = e.KeyCode;

			// KeyPreview lets the form see keys first; Enter closes with OK directly, without
			// running the checks in _btOK_Click.
			switch (key)
			{
				case Keys.Escape:
					DialogResult = DialogResult.Cancel;
					Close();
					break;
				case Keys.Enter:
					DialogResult = DialogResult.OK;
					Close();
					break;
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout and event wiring; the numeric ranges set here are replaced in
		/// SetFormData.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamSelect));
			this._btOK = new System.Windows.Forms.Button();
			this._btCancel = new System.Windows.Forms.Button();
			this._lblValue = new System.Windows.Forms.Label();
			this._numLength = new System.Windows.Forms.NumericUpDown();
			this._lblLength = new System.Windows.Forms.Label();
			this._tbName = new System.Windows.Forms.TextBox();
			this._lblName = new System.Windows.Forms.Label();
			this._comboDataType = new System.Windows.Forms.ComboBox();
			this._lblDatatype = new System.Windows.Forms.Label();
			this.errorProvider1 = new ExtendedErrorProvider();
			this._numClass = new System.Windows.Forms.NumericUpDown();
			this._lblClass = new System.Windows.Forms.Label();
			this._numInstance = new System.Windows.Forms.NumericUpDown();
			this._lblInstance = new System.Windows.Forms.Label();
			this._numAttribute = new System.Windows.Forms.NumericUpDown();
			this._lblAttribute = new System.Windows.Forms.Label();
			this._cbEnum = new System.Windows.Forms.ComboBox();
			this._tbValue = new System.Windows.Forms.TextBox();
			this._ckShowGroups = new System.Windows.Forms.CheckBox();
			this._ckGenericParameter = new System.Windows.Forms.CheckBox();
			this._parametersTree = new ExtendedTreeTableView();
			this._lblBitEnum = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this._numLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._numClass)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._numInstance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._numAttribute)).BeginInit();
			this.SuspendLayout();
			// 
			// _btOK
			// 
			resources.ApplyResources(this._btOK, "_btOK");
			this._btOK.Name = "_btOK";
			this._btOK.Click += new System.EventHandler(this._btOK_Click);
			// 
			// _btCancel
			// 
			resources.ApplyResources(this._btCancel, "_btCancel");
			this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btCancel.Name = "_btCancel";
			// 
			// _lblValue
			// 
			resources.ApplyResources(this._lblValue, "_lblValue");
			this._lblValue.Name = "_lblValue";
			// 
			// _numLength
			// 
			resources.ApplyResources(this._numLength, "_numLength");
			this._numLength.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
			this._numLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._numLength.Name = "_numLength";
			this._numLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._numLength.ValueChanged += new System.EventHandler(this._numLength_ValueChanged);
			// 
			// _lblLength
			// 
			resources.ApplyResources(this._lblLength, "_lblLength");
			this._lblLength.Name = "_lblLength";
			// 
			// _tbName
			// 
			resources.ApplyResources(this._tbName, "_tbName");
			this._tbName.Name = "_tbName";
			// 
			// _lblName
			// 
			resources.ApplyResources(this._lblName, "_lblName");
			this._lblName.Name = "_lblName";
			// 
			// _comboDataType
			// 
			resources.ApplyResources(this._comboDataType, "_comboDataType");
			this._comboDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._comboDataType.Name = "_comboDataType";
			this._comboDataType.SelectedIndexChanged += new System.EventHandler(this._comboDataType_SelectedIndexChanged);
			// 
			// _lblDatatype
			// 
			resources.ApplyResources(this._lblDatatype, "_lblDatatype");
			this._lblDatatype.Name = "_lblDatatype";
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// numClass
			// 
			resources.ApplyResources(this._numClass, "_numClass");
			this._numClass.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
			this._numClass.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._numClass.Name = "_numClass";
			this._numClass.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// _lblClass
			// 
			resources.ApplyResources(this._lblClass, "_lblClass");
			this._lblClass.Name = "_lblClass";
			// 
			// _numInstance
			// 
			resources.ApplyResources(this._numInstance, "_numInstance");
			this._numInstance.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
			this._numInstance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._numInstance.Name = "_numInstance";
			this._numInstance.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// _lblInstance
			// 
			resources.ApplyResources(this._lblInstance, "_lblInstance");
			this._lblInstance.Name = "_lblInstance";
			// 
			// _numAttribute
			// 
			resources.ApplyResources(this._numAttribute, "_numAttribute");
			this._numAttribute.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
			this._numAttribute.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._numAttribute.Name = "_numAttribute";
			this._numAttribute.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// _lblAttribute
			// 
			resources.ApplyResources(this._lblAttribute, "_lblAttribute");
			this._lblAttribute.Name = "_lblAttribute";
			// 
			// _cbEnum
			// 
			resources.ApplyResources(this._cbEnum, "_cbEnum");
			this._cbEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbEnum.FormattingEnabled = true;
			this._cbEnum.Name = "_cbEnum";
			this._cbEnum.SelectedIndexChanged += new System.EventHandler(this._cbEnum_SelectedIndexChanged);
			// 
			// _tbValue
			// 
			resources.ApplyResources(this._tbValue, "_tbValue");
			this._tbValue.Name = "_tbValue";
			this._tbValue.TextChanged += new System.EventHandler(this._tbValue_TextChanged);
			// 
			// _ckShowGroups
			// 
			resources.ApplyResources(this._ckShowGroups, "_ckShowGroups");
			this._ckShowGroups.Name = "_ckShowGroups";
			this._ckShowGroups.UseVisualStyleBackColor = true;
			this._ckShowGroups.CheckedChanged += new System.EventHandler(this._ckShowGroups_CheckedChanged);
			// 
			// _ckGenericParameter
			// 
			resources.ApplyResources(this._ckGenericParameter, "_ckGenericParameter");
			this._ckGenericParameter.Name = "_ckGenericParameter";
			this._ckGenericParameter.UseVisualStyleBackColor = true;
			this._ckGenericParameter.CheckedChanged += new System.EventHandler(this._ckGenericParameter_CheckedChanged);
			// 
			// _parametersTree
			// 
			this._parametersTree.AllowColumnReorder = false;
			resources.ApplyResources(this._parametersTree, "_parametersTree");
			this._parametersTree.AutoRestoreSelection = false;
			this._parametersTree.BackColor = System.Drawing.SystemColors.Window;
			this._parametersTree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._parametersTree.DoNotShrinkColumnsAutomatically = true;
			this._parametersTree.ForceFocusOnClick = false;
			this._parametersTree.GridLines = true;
			this._parametersTree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this._parametersTree.HideSelection = false;
			this._parametersTree.ImmediateEdit = true;
			this._parametersTree.Indent = 20;
			this._parametersTree.KeepColumnWidthsAdjusted = true;
			this._parametersTree.Model = null;
			this._parametersTree.MultiSelect = false;
			this._parametersTree.Name = "_parametersTree";
			this._parametersTree.NoSearchStrings = false;
			this._parametersTree.OnlyWhenFocused = false;
			this._parametersTree.OpenEditOnDblClk = true;
			this._parametersTree.ReadOnly = false;
			this._parametersTree.Scrollable = true;
			this._parametersTree.ShowLines = true;
			this._parametersTree.ShowPlusMinus = true;
			this._parametersTree.ShowRootLines = true;
			this._parametersTree.ToggleOnDblClk = false;
			this._parametersTree.SelectionChanged += new System.EventHandler(this.OnTreeTableViewSelectionChanged);
			// 
			// _lblBitEnum
			// 
			resources.ApplyResources(this._lblBitEnum, "_lblBitEnum");
			this._lblBitEnum.BackColor = System.Drawing.SystemColors.Window;
			this._lblBitEnum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._lblBitEnum.Name = "_lblBitEnum";
			this._lblBitEnum.Click += new System.EventHandler(this._lblBitEnum_Click);
			// 
			// ParamSelect
			// 
			this.AcceptButton = this._btOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._btCancel;
			this.Controls.Add(this._lblBitEnum);
			this.Controls.Add(this._ckGenericParameter);
			this.Controls.Add(this._ckShowGroups);
			this.Controls.Add(this._cbEnum);
			this.Controls.Add(this._numAttribute);
			this.Controls.Add(this._lblAttribute);
			this.Controls.Add(this._numInstance);
			this.Controls.Add(this._lblInstance);
			this.Controls.Add(this._numClass);
			this.Controls.Add(this._lblClass);
			this.Controls.Add(this._tbValue);
			this.Controls.Add(this._comboDataType);
			this.Controls.Add(this._lblDatatype);
			this.Controls.Add(this._lblName);
			this.Controls.Add(this._tbName);
			this.Controls.Add(this._numLength);
			this.Controls.Add(this._lblLength);
			this.Controls.Add(this._lblValue);
			this.Controls.Add(this._btCancel);
			this.Controls.Add(this._btOK);
			this.Controls.Add(this._parametersTree);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ParamSelect";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ParamSelect_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this._numLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._numClass)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._numInstance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._numAttribute)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
