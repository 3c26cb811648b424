/*
 * Edits CIP parameter cells of a tree-table view. BeginEdit builds a control for the clicked cell:
 * a drop-down list for Choice cells, a modal checkbox dialog for some bit-string parameters, and a
 * TextBox for Range32 cells. AcceptEdit checks the control's content against the parameter's data
 * type and limits and turns it into new cell data, or throws with a localized message. BeginEdit
 * stores the node and column in fields that the ComboBox handler and AcceptEdit read later, so one
 * instance serves one edit at a time. Two shared instances differ only in whether enumerated
 * choices are range-checked.
 */
namespace PELTELOR.ElreVia.DeviceEditorCIP.Controls
{
	using PELTELOR.ElreVia.Controls.Controls;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Implementation of ITreeTableViewEditor used to display and edit parameters in the tree-table control.
	/// </summary>
	internal class CIPParameterValueEditor : ITreeTableViewEditor
	{
		/// <summary>
		/// Value editor
		/// </summary>
		static ITreeTableViewEditor s_ValueEditor = new CIPParameterValueEditor( EditorType.ValueEditor );
		
		/// <summary>
		/// Datatype value editor
		/// </summary>
		static ITreeTableViewEditor s_DataTypeEditor = new CIPParameterValueEditor( EditorType.DataTypeEditor );
		
		/// <summary>
		/// Drop-down created by a Choice edit; while it is non-null, AcceptEdit unhooks the
		/// selection handler and clears the stored node and column.
		/// </summary>
		ComboBox _currentComboBox;
		TreeTableViewNode _currentNode;
		/// <summary>
		/// -1 means no edit is in progress; the selection handler only ends an edit when this is 0
		/// or more.
		/// </summary>
		int _currentColumnIndex = -1;
		/// <summary>
		/// Set once per instance; only ValueEditor range-checks a chosen enumeration value in
		/// AcceptEdit.
		/// </summary>
		EditorType _currentEditorType;

		public CIPParameterValueEditor( EditorType editorType )
		{
			_currentEditorType = editorType;
		}

		/// <summary>
		/// Returns the control to place over the cell, or null when the cell is neither Choice nor
		/// Range32 data or when the bit-string dialog took the edit itself. cImmediate is the key
		/// that started the edit, with '\0' meaning none. bEditComplete is never changed here.
		/// </summary>
		public Control  BeginEdit(TreeTableViewNode node,int nColumnIndex, char cImmediate, ref bool bEditComplete )
		{
			if (node == null)
			{
				throw new ArgumentNullException( "node" );
			}

			_currentNode = node;
			ITreeTableNode ittm = _currentNode.View.GetModelNode(_currentNode);
			ICIPParameterItemProvider item = ittm as ICIPParameterItemProvider;
			_currentColumnIndex = nColumnIndex;

			TreeTableView treeTableView = node.View;
			if (treeTableView == null)
			{
				throw new ArgumentException( "The node is not associated with a view." );
			}

			GenericCellTreeTableViewCellData cellData = node.CellValues[nColumnIndex] as GenericCellTreeTableViewCellData;
			if (cellData == null)
			{
				throw new ArgumentException( "The node does not contain GenericCellTreeTableViewCellData." );
			}

			System.Windows.Forms.HorizontalAlignment hiAlign;
			if (cellData.Type == GenericCellDataType.Choice)
			{
				FixedChoiceCellTreeTableViewCellData cell = cellData as FixedChoiceCellTreeTableViewCellData;
				if (cell != null) 
				{
					hiAlign = treeTableView.Columns[nColumnIndex].TextAlign;
					if (CIPDataTypeExtension.IsBitString(item.Param.Datatype))
					{
						// A bit-string parameter whose cell text differs from its data type name
						// is edited in a modal checkbox dialog rather than in the drop-down.
						if (item.Param.Datatype.ToString() != cell.ToString())
						{
							String checkboxParams = item.Param.GetValue(false);

							CheckboxControl checkbox = new CheckboxControl(Cursor.Position);
							checkbox.SetForm(item.Param, checkboxParams, item.Param.IsReadOnly);

							DialogResult result = checkbox.ShowDialog();

							if (result == DialogResult.OK)
							{
								// The dialog's result text is read from the first child of its
								// first child control and written to the model node, and the model
								// is then told it changed.
								String t = checkbox.Controls[0].Controls[0].Text;

								ittm.SetValue(_currentColumnIndex, t);
								treeTableView.Model.RaiseChanged(new TreeTableModelEventArgs(null, -1, ittm));
							}
							// Null means no inline control stays open; on Cancel nothing is
							// written.
							return null;
						}
					}
					_currentComboBox = new ComboBox();
					_currentComboBox.BackColor = treeTableView.BackColor;
					_currentComboBox.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Editor);
					_currentComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					_currentComboBox.Font = treeTableView.Font;
					_currentComboBox.ForeColor = treeTableView.ForeColor;
					_currentComboBox.IntegralHeight = true;
					// Items are added as strings in the cell's own order with sorting off, so a
					// ComboBox index equals the index into cell.Items and into EnumtypeList in
					// AcceptEdit.
					_currentComboBox.Sorted = false;
					_currentComboBox.Items.Clear();
					foreach( object o in cell.Items )
					{
						_currentComboBox.Items.Add( o.ToString() );
					}
					// The selection is set before the handler is attached, so setting it does not
					// trigger an EndEdit call.
					_currentComboBox.SelectedIndex = cell.Selection;
					_currentComboBox.Tag = cell;

					_currentComboBox.SelectedIndexChanged += new EventHandler( ComboBox_SelectedIndexChanged );

					return _currentComboBox;
				}
			}
			else if (cellData.Type == GenericCellDataType.Range32Value)
			{
				Range32CellTreeTableViewCellData cell = cellData as Range32CellTreeTableViewCellData;
				if (cell != null) 
				{
					hiAlign = treeTableView.Columns[nColumnIndex].TextAlign;
					TextBox tb = new TextBox();
					tb.BackColor = treeTableView.BackColor;
					tb.BorderStyle = BorderStyle.FixedSingle;
					tb.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Editor);
					tb.Font = treeTableView.Font;
					tb.ForeColor = treeTableView.ForeColor;
					// With cImmediate '5' the box starts as "5" with the caret after it; with '\0'
					// it shows the cell's current text with all of it selected.
					tb.Text = (cImmediate == '\0') ? ConvertToString(cell) : (cImmediate).ToString();
					tb.TextAlign = hiAlign;
					tb.Tag = cell;

					if (cImmediate == '\0')
					{
						tb.SelectAll();
					}
					else
					{
						tb.Select( 1, 0 );
					}

					return tb;
				}
			}
			return null;
		}

		/// <summary>
		/// Calls EndEdit for the node and column stored by BeginEdit; it does nothing once
		/// AcceptEdit has reset them to null and -1.
		/// </summary>
		void ComboBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if (_currentNode != null && _currentColumnIndex >= 0)
			{
				_currentNode.EndEdit( _currentColumnIndex, false );
			}
		}

		/// <summary>
		/// Builds new cell data of the same kind as the control's Tag, returns null for any other
		/// tag type, and throws an Exception whose message is the localized reason when a check
		/// fails.
		/// </summary>
		public object AcceptEdit(TreeTableViewNode node, Control control)
		{
			try
			{
				// The Tag was set by BeginEdit and tells which control this is; a Tag of another
				// type makes this cast throw.
				GenericCellTreeTableViewCellData tag = (GenericCellTreeTableViewCellData)control.Tag;
				ICIPParameterItemProvider item = node.View.GetModelNode(node) as ICIPParameterItemProvider;

				if (tag != null)
				{
					if (tag.Type == GenericCellDataType.Choice)
					{
						FixedChoiceCellTreeTableViewCellData cell = tag as FixedChoiceCellTreeTableViewCellData;
						if (cell != null)
						{
							string sErrorMessage;
							Boolean check = true;

							sErrorMessage = string.Format(Strings.InvalidType, item.Param.Datatype.ToDataTypeString());

							// Only the value editor checks limits here; the data-type editor
							// accepts any choice.
							if (_currentEditorType == EditorType.ValueEditor)
							{
								if (item.Param.stMinimum != "" || item.Param.stMaximum != "")
								{
									string sValue = "";
									if (CIPDataTypeExtension.IsBitString(item.Param.Datatype))
									{
										sValue = item.Param.stValue;
									}
									else
									{
										// For plain enumerations, the selected index picks the
										// entry whose numeric value is range-checked. For bit
										// strings, the parameter's stored value is checked
										// instead.
										sValue = item.Param.EnumtypeList[((ComboBox)control).SelectedIndex].lEnumValue.ToString();
									}
									if (!IECParser.checkRange(item.Param.stMinimum, item.Param.stMaximum, sValue, item.Param.Datatype))
									{
										sErrorMessage = string.Format(Strings.ValueOutsideLimits);
										check = false;
									}
								}

								if (check == false)
								{
									throw new Exception(sErrorMessage);
								}
								else
								{
									if (CIPDataTypeExtension.IsBitString(item.Param.Datatype))
									{
										// When the control is not a ComboBox, a bit-string edit
										// yields a one-entry choice holding the parameter's
										// current value at index 0.
										if (!control.AccessibilityObject.Role.Equals(System.Windows.Forms.AccessibleRole.ComboBox))
										{
											List<String> l = new List<String>();
											l.Add(item.Param.stValue);
								
											return (new FixedChoiceCellTreeTableViewCellData(0, l));
										}
									}
								}
							}

							// Keeps the old item list with the new index; choosing the third entry
							// gives selection 2.
							return new FixedChoiceCellTreeTableViewCellData(((ComboBox)control).SelectedIndex, cell.Items);
						}
					}
					else if (tag.Type == GenericCellDataType.Range32Value)
					{
						Range32CellTreeTableViewCellData cell = tag as Range32CellTreeTableViewCellData;
						if (cell != null)
						{
							String stedittext = ((TextBox)control).Text;
							#region valuemngmt
							string sErrorMessage;
							Boolean check = false;

							// Commas become points, so "1,5" is handled as "1.5" in the checks and
							// in the stored text.
							stedittext = stedittext.Replace(",", ".");
							string stvalue = stedittext;

							#region smallcheck
							// Without a parameter provider on the model node, no check runs and
							// the text is accepted unchanged.
							if (item != null)
							{
								sErrorMessage = string.Format(Strings.InvalidType, item.Param.Datatype.ToDataTypeString());
								ConfigParameterUsrPrmTreeModel model = node.View.Model as ConfigParameterUsrPrmTreeModel;
								bool showRawValues = false;
								if (model != null)
								{
									showRawValues = model.ShowRawValues;
								}
								// Scaled parameters are entered in converted units unless the
								// model shows raw values. GetRawValue turns the text into the raw
								// value used by the type and range checks, while the cell keeps
								// the typed text.
								if (item.Param.SupportScaling || item.Param.SupportsExtendedPrecisionScaling)
								{
									if (showRawValues == false)
									{
										System.Globalization.NumberFormatInfo ni = new System.Globalization.NumberFormatInfo();
										ni.NumberDecimalSeparator = ".";
										stvalue = item.Param.GetRawValue(stvalue);
									}
								}
								// Text that fails the type check leaves check false, so the
								// invalid-type message is thrown.
								if (Helper.CheckValues(item.Param.Datatype, stvalue))
								{
									check = true;
									if (item.Param.bIsFixed)
									{
										// For fixed parameters, only the stored text passes
										// through InsertFixedValue; the range check still uses
										// stvalue.
										stedittext = IECParser.InsertFixedValue(item.Param.stParameterName, stedittext, item.Param.EnumtypeList);
									}

									if (item.Param.stMinimum != "" || item.Param.stMaximum != "")
									{
										if (!IECParser.checkRange(item.Param.stMinimum, item.Param.stMaximum, stvalue, item.Param.Datatype))
										{
											
											if (CIPDataTypeExtension.IsBitString(item.Param.Datatype))
											{
												sErrorMessage = string.Format(Strings.EnterBitValueBetweenMinandMax, item.Param.stMinimum, item.Param.stMaximum);
											}
											else if (CIPDataTypeExtension.IsString(item.Param.Datatype))
											{
												sErrorMessage = string.Format(Strings.EnterLengthBetweenMinandMax, item.Param.stMinimum, item.Param.stMaximum);
											}
											else
											{
												// The limits in the message match what the user
												// sees: raw limits in raw mode, otherwise the
												// converted minimum and maximum.
												if (showRawValues)
												{
													sErrorMessage = string.Format(Strings.EnterValueBetweenMinandMax, item.Param.stMinimum, item.Param.stMaximum);
												}
												else
												{
													sErrorMessage = string.Format(Strings.EnterValueBetweenMinandMax, item.Param.GetMinimumValue(false), item.Param.GetMaximumValue(false));
												}
											}
											check = false;
										}
									}																		
								}

								if (check == false)
								{
									throw new Exception(sErrorMessage);
								}
							}
							#endregion

							// Only the text changes; the limits, sign and converter of the old
							// cell are kept.
							return new Range32CellTreeTableViewCellData(stedittext, cell.Min, cell.Max, cell.Signed, cell.Converter);
							#endregion
						}
					}
				}

				return null;
			}
			finally
			{
				// Runs after a return or a thrown exception alike, so a failed check still clears
				// the stored edit state. A new delegate for the same instance method compares
				// equal, so the handler is removed.
				if (_currentComboBox != null)
				{
					_currentComboBox.SelectedIndexChanged -= new EventHandler( ComboBox_SelectedIndexChanged );
					_currentNode = null;
					_currentColumnIndex = -1;
				}
			}
		}


		/// <summary>
		/// Always false, so a single click never opens this editor.
		/// </summary>
		public bool OneClickEdit( TreeTableViewNode node, int nColumnIndex )
		{
			return false;
		}

		/// <summary>
		/// Returns an empty string for anything that is not generic cell data, otherwise the cell's
		/// own text.
		/// </summary>
		protected string ConvertToString(object value)
		{
			GenericCellTreeTableViewCellData cell = value as GenericCellTreeTableViewCellData;

			if (cell == null)
				return string.Empty;
			return cell.ToString();
		}


		/// <summary>
		/// Shared instance that also range-checks enumerated choices.
		/// </summary>
		public static ITreeTableViewEditor ValueEditor
		{
			get
			{
				return s_ValueEditor;
			}
		}
		
		/// <summary>
		/// Gets the datatype editor
		/// </summary>
		/// <value>Datatype value editor.</value>
		public static ITreeTableViewEditor DataTypeEditor
		{
			get
			{
				return s_DataTypeEditor;
			}
		}
	}
}
