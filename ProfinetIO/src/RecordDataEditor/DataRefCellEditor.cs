/*
 * Provides in-place editors for record-data parameter cells of a tree table and writes the edited
 * values back into the record. BeginEdit looks up the cell's model node and builds a DataRef from
 * its record reference and a ValueEncoder over its record bytes. It then picks a control by data
 * kind: a drop-down for numbers that have enum values, a NumericTextBox for other numbers, a
 * DateTimePicker for dates, and text boxes for everything else. AcceptEdit repeats the same
 * classification, so it expects the control BeginEdit built for that kind, then parses the
 * control's content and writes the bytes through a new encoder. NumericTextBox filters keystrokes
 * using flags that BeginEdit copies from the DataRef.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

using PELTELOR.ElreVia.Controls.Controls;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProfinetIO.RecordDataEditor
{
	/// <summary>
	/// Holds no state. Each call rebuilds the DataRef, encoder and formatter from the node, so the
	/// only thing BeginEdit passes to AcceptEdit is the control itself.
	/// </summary>
	internal class DataRefCellEditor : ITreeTableViewEditor
	{
		#region ITreeTableViewEditor Members

		/// <summary>
		/// Returns null when the node is not a UsrPrmNode, or when reading a date or time span
		/// throws. The cImmediate and bEditComplete arguments are not used.
		/// </summary>
		public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
		{
			UsrPrmNode usrPrmNode = node.View.GetModelNode(node) as UsrPrmNode;
			if (usrPrmNode != null)
			{
				ValueEncoder encoder = new ValueEncoder(usrPrmNode.RecordData.data);
				TreeTableView view = node.View;
				DataRef dataRef = DataRef.Create(usrPrmNode.RecordDataRef);
				ValueFormatter formatter = new ValueFormatter(usrPrmNode.Gsd);
				if (dataRef.IsNumeric)
				{
					// Each enum value is a key/label pair. An empty list means the parameter takes
					// free numeric input, which the text-box branch below handles.
					List<KeyValuePair<IConvertible,string>> values = dataRef.CreateEnumValues(usrPrmNode.Gsd);
					if (values.Count > 0)
					{
						IConvertible value = encoder.ReadNumber(dataRef);

						ComboBox cb = new ComboBox();
						cb.BackColor = view.BackColor;
						cb.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Value);
						cb.DropDownStyle = ComboBoxStyle.DropDownList;
						cb.Font = view.Font;
						cb.ForeColor = view.ForeColor;
						cb.IntegralHeight = true;
						cb.Sorted = false;
						cb.DataSource = values;

						// In symbolic mode the drop-down shows the label text, otherwise it lists
						// the raw key. In both cases the selected value is the key.
						if (usrPrmNode.Model.Symbolic)
							cb.DisplayMember = "Value";
						else
							cb.DisplayMember = "Key";

						cb.ValueMember = "Key";
						cb.BindingContext = new BindingContext(); // Reset owner ddl explicitly. Therefore change of values get effective
						cb.SelectedValue = value;

						// The match compares keys as Decimal, so enum keys and the read value must
						// both convert to a decimal value.
						KeyValuePair<IConvertible, string> found = values.Find(match => match.Key.ToDecimal(null) == value.ToDecimal(null));

						return cb;
					}
					// Editor for 'Integer' (1), 'Positive Number' (2)
					else
					{
						NumericTextBox tb = new NumericTextBox();
						tb.BackColor = view.BackColor;
						tb.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Value);
						tb.Font = view.Font;
						tb.ForeColor = view.ForeColor;
						// These flags only control which keys NumericTextBox.OnKeyPress lets
						// through. The text is still parsed and checked in AcceptEdit.
						tb.IsSigned = dataRef.IsSigned;
						tb.IsFloat = dataRef.IsFloat;
						tb.IsFixed = dataRef.IsFixed;

						tb.Text = formatter.FormatIEC(dataRef, encoder);

						return tb;
					}
				}
				else if (dataRef.IsString)
				{
					if (dataRef.IsVisibleString)
					{
						TextBox tb = CreateTextBox(node, nColumnIndex, view);
						// MaxLength limits the character count to the field's byte length; the key
						// filter below lets only ASCII characters through.
						tb.MaxLength = (int)dataRef.Length;
						tb.KeyPress += new KeyPressEventHandler(delegate(object sender, KeyPressEventArgs e)
						{
							// The typed character is round-tripped through the ASCII encoding. A
							// non-ASCII character comes back as '?', which differs from the input,
							// so the keystroke is discarded. Control keys such as backspace are
							// ASCII and pass.
							string textToCheckIfAscii = e.KeyChar.ToString();
							byte[] asciiBytes = System.Text.Encoding.ASCII.GetBytes(textToCheckIfAscii);
							bool equals = string.Equals(textToCheckIfAscii, System.Text.Encoding.ASCII.GetString(asciiBytes));

							if (!equals)
								e.Handled = true;
						});

						tb.Text = encoder.ReadVisibleString(dataRef);

						return tb;
					}
					else
					{
						// Non-visible strings are shown as formatted by FormatIEC, and AcceptEdit
						// parses them back as a byte array.
						TextBox tb = CreateTextBox(node, nColumnIndex, view);
						tb.Text = formatter.FormatIEC(dataRef, encoder);

						return tb;
					}
				}
				else if (dataRef.IsDate)
				{
					// If the stored bytes cannot be read as a date, or the picker rejects the
					// value, the exception is swallowed and execution reaches the final return
					// null, so no editor opens.
					try
					{
						DateTime dateTime = encoder.ReadDate(dataRef);
						Control editor = GetDateEditor(node, nColumnIndex, dataRef.DataType, dateTime);
						return editor;
					}
					catch (Exception)
					{
					}
				}
				else if (dataRef.IsTimeSpan)
				{
					try
					{
						TextBox tb = CreateTextBox(node, nColumnIndex, view);
						tb.Text = formatter.FormatIEC(dataRef, encoder);

						return tb;
					}
					catch (Exception)
					{
					}
				}
				else
				{
					TextBox tb = CreateTextBox(node, nColumnIndex, view);
					tb.Text = formatter.FormatIEC(dataRef, encoder);

					return tb;
				}
			}

			return null;
		}

		/// <summary>
		/// Sets the format and the valid range for each date type before assigning Value, because
		/// DateTimePicker throws when Value lies outside MinDate..MaxDate.
		/// </summary>
		private static Control GetDateEditor(TreeTableViewNode node, int nColumnIndex, PNDataType dataType, DateTime dateTime)
		{
			DateTimePicker dtp = new DateTimePicker();
			dtp.Format = DateTimePickerFormat.Custom;

			switch (dataType)
			{
				case PNDataType.BinaryDate:
					dtp.CustomFormat = "yyyy-MM-dd HH:mm:ss";
					dtp.MinDate = new DateTime(1951, 1, 1);
					dtp.MaxDate = new DateTime(2050, 1, 1, 23, 59, 59);
					break;
				case PNDataType.TimeOfDaywithdateindication:
					dtp.CustomFormat = "yyyy-MM-dd HH:mm:ss";
					dtp.MinDate = new DateTime(1984, 1, 1);
					// The range starts at 1984-01-01 00:00:00.000 and ends at 23:59:59.999 on the
					// day 65535 days later.
					dtp.MaxDate = dtp.MinDate.AddDays(65535).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(999);
					break;
				case PNDataType.TimeOfDaywithoutdateindication:
					dtp.CustomFormat = "HH:mm:ss";
					// The time-only type uses spin buttons instead of a calendar, and its range
					// stays at the picker's default.
					dtp.ShowUpDown = true;
					break;
				case PNDataType.NetworkTime:
					dtp.CustomFormat = "yyyy-MM-dd HH:mm:ss";
					// Only a lower bound is set, so the upper bound remains the control's default.
					dtp.MinDate = new DateTime(1900, 1, 1);
					break;
			}
			dtp.Value = dateTime;

			dtp.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Value);

			return dtp;
		}

		private static TextBox CreateTextBox(TreeTableViewNode node, int nColumnIndex, TreeTableView view)
		{
			TextBox tb = new TextBox();
			tb.BackColor = view.BackColor;
			tb.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Value);
			tb.Font = view.Font;
			tb.ForeColor = view.ForeColor;

			return tb;
		}

		/// <summary>
		/// On success, returns what was written or a value describing it. Returns null when the
		/// control does not match the data kind, when parsing fails, or when a parse exception is
		/// swallowed, and in those cases nothing is written.
		/// </summary>
		public Object AcceptEdit(TreeTableViewNode node, Control control)
		{
			UsrPrmNode usrPrmNode = node.View.GetModelNode(node) as UsrPrmNode;
			if (usrPrmNode != null)
			{
				DataRef dataRef = DataRef.Create(usrPrmNode.RecordDataRef);
				ValueEncoder encoder = new ValueEncoder(usrPrmNode.RecordData.data);

				// Fixed types are tested before the general numeric branch, so their text is
				// encoded by GSDMLValue to dataRef.Length bytes. Any control other than a
				// NumericTextBox yields null here.
				if (dataRef.IsFixed)
				{
					NumericTextBox tb = control as NumericTextBox;
					if (tb != null)
					{
						string text = tb.Text.Trim();

						GSDMLValue gsdmlValue = new GSDMLValue(dataRef.DataType);
						byte[] ret = null;
						if (gsdmlValue.TryEncode(text, dataRef.Length, out ret))
						{
							encoder.WriteBytes(dataRef, ret);

							return (Object)ret;
						}
					}
				}
				else if (dataRef.IsNumeric)
				{
					IConvertible value = null;

					if (control is ComboBox)
					{
						ComboBox cb = control as ComboBox;

						// SelectedValue holds the enum key, because BeginEdit set ValueMember to
						// Key.
						value = cb.SelectedValue as IConvertible;

						encoder.WriteNumber(dataRef, value);

						return (Object)value;
					}
					else if (control is NumericTextBox)
					{
						NumericTextBox tb = control as NumericTextBox;

						IECValue iecValue = new IECValue(dataRef.DataType);

						if (iecValue.TryConvertNumber(tb.Text, out value))
						{
							// A value outside a non-empty allowed-values set is rejected before
							// anything is written. An empty set accepts any value that parsed.
							if (dataRef.AllowedValues.Empty == false && dataRef.AllowedValues.Contains(value) == false)
								return null;

							encoder.WriteNumber(dataRef, value);

							return (Object)value;
						}
					}
				}
				else if (dataRef.IsString)
				{
					if (dataRef.IsVisibleString)
					{
						if (control is TextBox)
						{
							TextBox tb = control as TextBox;

							// The key filter and MaxLength set in BeginEdit have already limited
							// this text to ASCII within the field length.
							encoder.WriteVisibleString(dataRef, tb.Text);

							return tb.Text;
						}
					}
					else
					{
						if (control is TextBox)
						{
							TextBox tb = control as TextBox;
							bool parseError = false;
							try
							{
								// The bytes are written only if the text parsed cleanly and gives
								// exactly dataRef.Length bytes; for example, a 4-byte field
								// rejects 3 parsed bytes. On success the method returns boxed
								// true, not the bytes.
								var value = DeviceEditor.Util.ParamUtil.CreateNumericArray<Byte>(tb.Text, out parseError);

								if (!parseError && value.Length == dataRef.Length)
								{
									encoder.WriteBytes(dataRef, value);

									return (Object)(!parseError);
								}
							}
							catch (Exception)
							{
							}
						}
					}
				}
				else if (dataRef.IsDate)
				{
					if (control is DateTimePicker)
					{
						DateTimePicker dtp = control as DateTimePicker;

						encoder.WriteDate(dataRef, dtp.Value);

						return dtp.Value;
					}
				}
				else if (dataRef.IsTimeSpan)
				{
					if (control is TextBox)
					{
						TextBox tb = control as TextBox;

						try
						{
							IECValue iecValue = new IECValue(dataRef.DataType);
							// ReadTimeSpan signals bad text by throwing, and the catch below turns
							// that into a null result.
							TimeSpan value = iecValue.ReadTimeSpan(tb.Text);

							encoder.WriteTimeSpan(dataRef, value);

							return value;
						}
						catch (Exception)
						{
						}
					}
				}
				else
				{
					if (control is TextBox)
					{
						TextBox tb = control as TextBox;
						string text = tb.Text;

						try
						{
							IECValue iecValue = new IECValue(dataRef.DataType);
							// Composite types each use their own read and encode helpers. Any
							// unlisted type falls to GSDMLValue encoding with the field length.
							switch (dataRef.DataType)
							{
								case PNDataType.Unsigned8Unsigned8:
									Unsigned8Unsigned8 unsigned8Unsigned8 = null;

									if (iecValue.TryReadUnsigned8Unsigned8(text, out unsigned8Unsigned8))
									{
										byte[] ret = ValueEncoder.EncodeUnsigned8Unsigned8(unsigned8Unsigned8);

										encoder.WriteBytes(dataRef, ret);

										return (Object)(unsigned8Unsigned8);
									}
									break;
								case PNDataType.Float32Status8:
									Float32Unsigned8 float32Unsigned8 = null;

									if (iecValue.TryReadFloat32Unsigned8(text, out float32Unsigned8))
									{
										byte[] ret = ValueEncoder.EncodeFloat32Unsigned8(float32Unsigned8);

										encoder.WriteBytes(dataRef, ret);

										return (Object)(float32Unsigned8);
									}
									break;
								case PNDataType.OctetString2Unsigned8:
									OctetString2Unsigned8 octetString2Unsigned8 = null;

									if (iecValue.TryReadOctetString2Unsigned8(text, out octetString2Unsigned8))
									{
										byte[] ret = ValueEncoder.EncodeOctetString2Unsigned8(octetString2Unsigned8);

										encoder.WriteBytes(dataRef, ret);

										return (Object)(octetString2Unsigned8);
									}
									break;
								// V2 and L2 are parsed as a number and encoded as Unsigned16, and
								// the encoded bytes are returned.
								case PNDataType.V2:
								case PNDataType.L2:
									IConvertible val = (IConvertible)0;

									if (iecValue.TryConvertNumber(text, out val))
									{
										byte[] ret = ValueEncoder.EncodeNumber(PNDataType.Unsigned16, val);

										encoder.WriteBytes(dataRef, ret);

										return (Object)(ret);
									}
									break;
								default:
									GSDMLValue gsdmlValue = new GSDMLValue(dataRef.DataType);
									byte[] res = null;

									if (gsdmlValue.TryEncode(text, dataRef.Length, out res))
									{
										encoder.WriteBytes(dataRef, res);

										return (Object)(res);
									}
									break;
							}
						}
						catch (Exception)
						{
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Always returns true, so a single click on the cell opens the editor.
		/// </summary>
		public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex)
		{
			return true;
		}

		#endregion
	}

	/// <summary>
	/// A numeric TextBox.
	/// See https://msdn.microsoft.com/de-de/library/system.windows.forms.keypresseventargs.keychar(v=vs.90).aspx
	/// and https://msdn.microsoft.com/de-de/library/system.globalization.numberformatinfo(v=vs.90).aspx
	/// </summary>
	public class NumericTextBox : TextBox
	{
		/// <summary>
		/// BeginEdit sets these flags from the DataRef. Each flag adds characters that OnKeyPress
		/// lets through.
		/// </summary>
		public bool IsSigned { get; set; }
		public bool IsFloat { get; set; }
		public bool IsFixed { get; set; }

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
            // Base handlers run first. After that, any key not accepted by one of the rules below
            // is marked handled and so discarded. Digits are always accepted.
            base.OnKeyPress(e);

            NumberFormatInfo numberFormat = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            // The decimal point is always '.', not the culture's, while the minus sign comes from
            // the current culture.
            string groupSeparator = ".";
            string negativeSign = numberFormat.NegativeSign;
            string keyInput = e.KeyChar.ToString();
			if (Char.IsDigit(e.KeyChar))
			{
			}
			else
			{
				// Only the key is checked, not the caret position, so when IsSigned a minus sign
				// is accepted anywhere in the text.
				if (IsSigned && keyInput.Equals(negativeSign))
				{
				}
				else if (IsFloat && keyInput.IndexOfAny(new char[] { 'e', 'E', '+', groupSeparator[0] } ) > -1)
				{
				}
				else if (IsFixed && e.KeyChar == '.')
				{
				}
				else if (e.KeyChar == 0x08)
				{
				}
				else if (e.KeyChar == '#' && this.Text.StartsWith("16"))
				{
				}
				else if (this.Text.StartsWith("16#") &&
						(keyInput.IndexOfAny(new char[] { 'A', 'a', 'B', 'b', 'C', 'c', 'D', 'd', 'E', 'e', 'F', 'f' } ) > -1))
				{
				}
				else
				{
					e.Handled = true;
				}
			}
		}
	}
}
