/*
 * Copies entries from a Hashtable onto the element's own members and onto members nested under
 * Animator, HoverStyle, Range, Frame, Animation and Position, using fixed long keys that each
 * select one target. Each value is converted by the width of its target: strings are parsed with
 * TryParse for Int16, Int32 or Int64, other values go through Convert, bool targets take only
 * boxed bools, and string targets are cast and, for most of them, wrapped in a new __IecString.
 * Entries are applied one after another in a fixed order, each inside its own try, so a failure
 * affects only its own target and earlier assignments are never undone. The method returns
 * nothing, and apart from the assignments its only output is a console log when a lookup itself
 * fails.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	/// <summary>
	/// Only SetValuesGeneric is shown for this element. It writes straight into nested members of
	/// Animator, HoverStyle, Range, Frame, Animation and Position, so those objects must already
	/// exist when it is called. If one is null, every entry aimed at it throws inside its own block
	/// and is dropped without a log line.
	/// </summary>
	public partial class DateTimeElement6 : visuelembase.PositionedVisualElement, visuelembase.IVisibilityHandler, visuelembase.IElementLayoutHandler, visuelembase.IDialogLayoutHandler, visuelembase.IModelProvider, visuelembase.IShortProvider, visuelembase.IElementLayout, visuelembase.IReadyState, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess
	{
		/// <summary>
		/// Applies each recognised entry of values to this element, in the fixed order below. A key
		/// missing from the table leaves its target untouched, and keys not listed here are
		/// ignored, so a caller can pass any subset. Only the two InputHandler keys write the same
		/// target; every other target has exactly one key. Keys are compared as boxed Int64.
		/// Hashtable matches on the boxed object's Equals, so an entry stored under an Int32 key
		/// with the same number is not found by the lookup for the long literal.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			// _Key and _Value live outside the per-entry blocks so the outer handler can report
			// them. _Value keeps whatever was read last, which can belong to an earlier key than
			// the one held in _Key when the handler runs.
			object _Key = null;
			// _Value starts as null because the outer catch reads it, and C# requires a local that
			// is read there to be definitely assigned before the try.
			object _Value = null;
			// These hold TryParse results, one per target width: short, long and int. They are
			// reused across entries, but each is consumed right after a successful parse, so no
			// earlier result leaks into a later field.
			short _Value0;
			// _Value1 serves every Int64 target. When TryParse fails it still sets _Value1 to 0,
			// but the field stays untouched because the assignment sits only in the success
			// branch.
			long _Value1;
			// _Value2 is used by a single entry, the Int32 ChangeMask target near the end. No
			// other block reads or writes it.
			int _Value2;
			// This is the outer guard. Every read, cast and assignment has its own try, so this
			// handler runs only when a lookup itself throws, for example when values is null. The
			// first lookup then fails, and the log shows the first key with no value.
			try {
				// Every key is a long literal, even when it fits in an int. Dropping the L suffix
				// would box an Int32, and the lookup would never match.
				_Key = 2234502574L;
				// ContainsKey is checked before reading because the Hashtable indexer returns null
				// both for a missing key and for a key stored with null. Without the check, every
				// absent numeric key would read as null, Convert would turn it into 0, and the
				// target would be reset.
				if (values.ContainsKey(_Key)) {
					// Each entry gets its own try so that a bad value, a failed cast or a null
					// intermediate object is dropped alone and the following entries are still
					// applied. These per-entry failures are not logged.
					try {
						// Key 2234502574 is the only entry that writes two members, and both need
						// Animator to be non-null. The value is read once here and used for the
						// cast below.
						_Value = values[_Key];
						// dy is assigned before ea. If the value is not a string, the cast throws
						// first and both are left as they were. A null value passes the cast and
						// is stored as null.
						Animator.VariableName = (string)_Value;
						// ea is pointed back at this element only when this entry is present and
						// its cast succeeded. Without the entry, ea keeps whatever it held before.
						Animator.VisualElement = this;
					} catch (System.Exception _Ex) {
					}
				}
				// Key 1880513200 targets FormatString, a direct member of the element, so no
				// intermediate object has to exist for this assignment.
				_Key = 1880513200L;
				if (values.ContainsKey(_Key)) {
					try {
						// The read comes before the cast, so the entry counts as present even when
						// the cast then throws. The inner catch swallows that failure, and the
						// outer log never sees it.
						_Value = values[_Key];
						// A string entry is wrapped in a new __IecString on every call. A
						// non-string value, such as a number, fails the cast and leaves
						// FormatString unchanged; nothing is converted through ToString.
						FormatString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)_Value);
					} catch (System.Exception _Ex) {
					}
				}
				// Key 3735554986 sets ElementId under the Int16 rule. For example, " -12 " parses
				// to -12, a boxed long 7 converts to 7, and a double 32767.5 rounds to 32768 and
				// overflows, which leaves ElementId unchanged.
				_Key = 3735554986L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						// This rule applies to every Int16 target. A string must parse as Int16
						// under the current culture, with an optional sign and surrounding spaces
						// but no decimal point or group separator. "40000", "12.0" or "1,000"
						// fail, and the field is left as it was, because the else branch only
						// handles non-strings.
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							// _Value0 is written here only by a successful TryParse, so the number
							// assigned always comes from this entry's own string.
							ElementId = _Value0;
						} else {
							// Non-string values go through Convert.ToInt16. A double is rounded to
							// the nearest integer with ties to even, so 2.5 gives 2 and 3.5 gives
							// 4. true gives 1. Null gives 0, so a null entry resets the field
							// instead of being skipped. Anything outside -32768..32767 throws
							// OverflowException and is dropped.
							if (!(_Value is string)) {
								// The repeated type test keeps a string that failed TryParse away
								// from Convert.ToInt16. Such a string falls through, and the entry
								// does nothing.
								ElementId = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// The HoverStyle.Primary.Element group starts here: FaceName as a string, Height
				// as Int16, then Style, Weight and Color as Int64. Every entry in it needs
				// HoverStyle, Primary and Element to be non-null.
				_Key = 1731216164L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						// The zei, zek and zel blocks write the same member names on separate
						// objects, and each key reaches exactly one of them. The string, short,
						// long and bool rules are the same as for the first entries of each kind.
						HoverStyle.Primary.Element.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)_Value);
					} catch (System.Exception _Ex) {
					}
				}
				// Key 177722925 sets Height under the Int16 rule. A value of 300 passes, while
				// 40000, whether a string or a long, is rejected and Height stays as it was.
				_Key = 177722925L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Primary.Element.Height = _Value0;
						} else {
							if (!(_Value is string)) {
								// Unsigned boxed values take the same path. A boxed ushort 40000
								// throws OverflowException here, and the previous Height remains.
								HoverStyle.Primary.Element.Height = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 3730576227 writes Style under the Int64 rule. Unlike Height, it accepts
				// values such as 40000 or 5000000000.
				_Key = 3730576227L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						// This rule applies to every Int64 target. A string must parse within
						// -9223372036854775808..9223372036854775807. Through Convert.ToInt64, a
						// double such as 1.5 rounds to 2, null gives 0, and a ulong above
						// Int64.MaxValue throws and is dropped.
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							HoverStyle.Primary.Element.Style = _Value1;
						} else {
							if (!(_Value is string)) {
								// A boxed decimal or float is rounded the same way as a double,
								// with ties going to the even neighbour: 2.5 gives 2 and 9.5 gives
								// 10.
								HoverStyle.Primary.Element.Style = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 1383469858 sets Weight. Strings such as "1e3" or "0x10" fail Int64.TryParse
				// under the default integer style, so Weight is left alone rather than set to 1000
				// or 16.
				_Key = 1383469858L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							HoverStyle.Primary.Element.Weight = _Value1;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Primary.Element.Weight = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 3004111408 sets Color as Int64. A boxed uint such as 4294967295 converts
				// without loss because it fits in Int64.
				_Key = 3004111408L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							HoverStyle.Primary.Element.Color = _Value1;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Primary.Element.Color = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 2611851742 is the first bool entry. IsActive on HoverStyle.Primary changes
				// only when the stored object is a boxed bool.
				_Key = 2611851742L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						// This rule applies to every bool target. Only a boxed bool is applied.
						// The string "true", the number 1 and null are skipped without error,
						// unlike the numeric entries, where null writes 0.
						if (_Value is bool) {
							// After the is-test the unboxing cast cannot fail, so for bool entries
							// the only remaining failure is a null HoverStyle or Primary.
							HoverStyle.Primary.IsActive = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 11321028 writes Mode under the Int16 rule. A boxed char converts to its
				// code, so 'A' writes 65.
				_Key = 11321028L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Primary.Mode = _Value0;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Primary.Mode = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 519767091 writes Timestamp under the Int64 rule. A boxed DateTime is not
				// turned into ticks: Convert.ToInt64 throws InvalidCastException for it, and the
				// field keeps its value.
				_Key = 519767091L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							HoverStyle.Primary.Timestamp = _Value1;
						} else {
							if (!(_Value is string)) {
								// A null value reaches this branch because null is not a string.
								// Convert.ToInt64 returns 0 for it, so an entry that is present
								// but null clears Timestamp.
								HoverStyle.Primary.Timestamp = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 1713727220 sets IsLocked. A boxed false is applied just like true, so an
				// entry can clear the flag.
				_Key = 1713727220L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							HoverStyle.Primary.IsLocked = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 2230943117 writes Step under the Int16 rule. " +5 " parses to 5 because a
				// leading sign and surrounding white space are allowed.
				_Key = 2230943117L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Primary.Step = _Value0;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Primary.Step = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 1806816271 writes Offset on Primary as Int64. The SpinField group further
				// down has an Offset of Int16 width, so the same number can pass there or fail
				// there.
				_Key = 1806816271L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							HoverStyle.Primary.Offset = _Value1;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Primary.Offset = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 2269228033 sets Kind. A negative string such as "-1" is accepted, because
				// the Int16 rule checks only format and range.
				_Key = 2269228033L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Primary.Kind = _Value0;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Primary.Kind = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 3316372963 sets Flags. Convert.ToInt16 rejects values above 32767 instead of
				// wrapping them, so a boxed int 65535 throws and is dropped rather than becoming
				// -1.
				_Key = 3316372963L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Primary.Flags = _Value0;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Primary.Flags = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 4036870651 writes Version, the last Int16 member of HoverStyle.Primary. A
				// boxed bool true would write 1 here, because Convert accepts bool.
				_Key = 4036870651L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Primary.Version = _Value0;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Primary.Version = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// The HoverStyle.Secondary block repeats the Primary layout member for member
				// under its own keys. Values meant for one never touch the other, and the whole
				// block fails silently if Secondary is null.
				_Key = 2215672668L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						// A new __IecString is built on each call. When the cast throws, for
						// example because the value is an int, no object is built and FaceName
						// keeps its old instance.
						HoverStyle.Secondary.Element.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)_Value);
					} catch (System.Exception _Ex) {
					}
				}
				// Key 3312680557 sets Height on Secondary.Element. A boxed double 12.0 converts to
				// 12, even though the string form "12.0" fails to parse.
				_Key = 3312680557L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Secondary.Element.Height = _Value0;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Secondary.Element.Height = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 2153892437 writes Style under the Int64 rule. Convert.ToInt64 throws
				// OverflowException for a double NaN, so NaN leaves Style as it was.
				_Key = 2153892437L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							HoverStyle.Secondary.Element.Style = _Value1;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Secondary.Element.Style = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 610645530 sets Weight. A boxed Int32 is widened by Convert without change,
				// so 400 stays 400.
				_Key = 610645530L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							HoverStyle.Secondary.Element.Weight = _Value1;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Secondary.Element.Weight = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 3979526918 sets Color on Secondary.Element, independent of the Primary Color
				// written earlier. Setting one never copies into the other.
				_Key = 3979526918L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							HoverStyle.Secondary.Element.Color = _Value1;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Secondary.Element.Color = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 3860532466 sets IsActive on Secondary under the bool rule, so a string
				// "True" is skipped rather than parsed.
				_Key = 3860532466L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							HoverStyle.Secondary.IsActive = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 2098856936 writes Mode under the Int16 rule. A long -32769 overflows and is
				// dropped.
				_Key = 2098856936L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Secondary.Mode = _Value0;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Secondary.Mode = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 2451234074 writes Timestamp as Int64. A string with a trailing unit, such as
				// "100ms", fails TryParse and leaves the field alone.
				_Key = 2451234074L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							HoverStyle.Secondary.Timestamp = _Value1;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Secondary.Timestamp = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 941146050L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							HoverStyle.Secondary.IsLocked = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				// The remaining Secondary members come in the same order as on Primary: Step
				// (Int16), Offset (Int64), then Kind, Flags and Version (Int16).
				_Key = 3670320315L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Secondary.Step = _Value0;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Secondary.Step = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Offset here is Int64, so 100000 is accepted. The same value sent to an Int16
				// member such as Step would overflow.
				_Key = 497185079L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							HoverStyle.Secondary.Offset = _Value1;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Secondary.Offset = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 912404878L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Secondary.Kind = _Value0;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Secondary.Kind = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3088935119L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Secondary.Flags = _Value0;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Secondary.Flags = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2929727693L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Secondary.Version = _Value0;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Secondary.Version = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// zel receives only the flag, short and long members here. Unlike zei and zek, it
				// has no rg string or range entries, so its rg keeps its current contents.
				_Key = 2958631238L;
				// Key 2958631238 starts the HoverStyle.Value group, which has IsActive, Mode and
				// Timestamp but none of the Element sub-members.
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							HoverStyle.Value.IsActive = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Mode on Value uses the Int16 rule. A boxed byte 255 converts to 255.
				_Key = 727199324L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Value.Mode = _Value0;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Value.Mode = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Timestamp on Value is Int64. The string "9223372036854775807" parses, while
				// "9223372036854775808" fails TryParse and is ignored.
				_Key = 1466743953L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							HoverStyle.Value.Timestamp = _Value1;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Value.Timestamp = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 3365997970 begins the HoverStyle.Dropdown group: IsVisible as bool, Level as
				// Int16, then StartTime and EndTime as Int64.
				_Key = 3365997970L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							// mqf uses its own member names (baq, zeo, mqb, ysx). The same member
							// names appear under Range.yst.ysv, but these are separate objects
							// with separate keys.
							HoverStyle.Dropdown.IsVisible = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				// This Level belongs to Dropdown. It is separate from the element's own Level,
				// which key 1327115062 sets further down.
				_Key = 3261334667L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							HoverStyle.Dropdown.Level = _Value0;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Dropdown.Level = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// No ordering between StartTime and EndTime is checked here. Each takes its own
				// converted value, so sending 50 and 10 stores exactly those numbers.
				_Key = 3872970482L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							HoverStyle.Dropdown.StartTime = _Value1;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Dropdown.StartTime = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// EndTime follows the Int64 rule. When only its key is present, StartTime keeps
				// its previous value.
				_Key = 444359139L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							HoverStyle.Dropdown.EndTime = _Value1;
						} else {
							if (!(_Value is string)) {
								HoverStyle.Dropdown.EndTime = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 1327115062 targets the element's own Level, so only this element, and no
				// nested object, has to exist for it to succeed.
				_Key = 1327115062L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							// Level is a direct member of the element, set under the Int16 rule.
							// An unparsable string leaves the previous level in place.
							Level = _Value0;
						} else {
							if (!(_Value is string)) {
								Level = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 3146657282 begins Range.Element.Base with the same FaceName, Height, Style,
				// Weight and Color layout as the hover groups. Range and Element must both be
				// non-null.
				_Key = 3146657282L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						// The Range entries run in nested groups: yst, then yte with ytg, yto,
						// ytp, ytq, ytu and yua. Each key writes one member of one group, so
						// filling one group never touches another.
						Range.Element.Base.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)_Value);
					} catch (System.Exception _Ex) {
					}
				}
				// Height on Range.Element.Base follows the Int16 rule: a boxed long 32767 passes
				// and 32768 overflows.
				_Key = 4199191634L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Element.Base.Height = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Element.Base.Height = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Style, Weight and Color of Range.Element.Base are Int64. Each key is looked up
				// on its own, so a table can update Color alone.
				_Key = 210577651L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Element.Base.Style = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Element.Base.Style = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2453447373L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Element.Base.Weight = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Element.Base.Weight = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1641947552L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Element.Base.Color = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Element.Base.Color = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Keys 1043453293 and 1129062720 set Range.Element.Position.X and Y as Int64. The
				// element's own Position, set near the end, has X and Y of Int16 width.
				_Key = 1043453293L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Element.Position.X = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Element.Position.X = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Y is independent of X. An unparsable Y leaves the old Y, while a valid X from
				// the previous entry stays applied, since nothing is rolled back.
				_Key = 1129062720L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Element.Position.Y = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Element.Position.Y = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 1391030489 opens Range.Element.Appearance: IsActive as bool, Style as Int16,
				// then Size and Counter as Int64.
				_Key = 1391030489L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							// ysy takes agp where the hover blocks take qdh. The same shape recurs
							// under Range.yte.yua.
							Range.Element.Appearance.IsActive = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Appearance.Style is Int16, while Base.Style above is Int64, so the string
				// "70000" is accepted by that one and rejected by this one.
				_Key = 3387457475L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Element.Appearance.Style = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Element.Appearance.Style = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3222059259L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Element.Appearance.Size = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Element.Appearance.Size = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1863992317L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Element.Appearance.Counter = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Element.Appearance.Counter = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 3718275822 starts Range.Layout.Hours. The Range.Layout groups Hours,
				// Minutes, Seconds, DayField and SpinField all share the Base members, then
				// IsActive, Style, Ticks, IsLocked, Step, Counter, MinValue, MaxValue and
				// Increment, in that order.
				_Key = 3718275822L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						Range.Layout.Hours.Base.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)_Value);
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2011906855L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Hours.Base.Height = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Hours.Base.Height = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2773985516L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Hours.Base.Style = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Hours.Base.Style = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3000927913L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Hours.Base.Weight = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Hours.Base.Weight = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3355746751L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Hours.Base.Color = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Hours.Base.Color = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2734035162L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Range.Layout.Hours.IsActive = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Style on Hours is Int16. It is distinct from Hours.Base.Style, which is Int64
				// and is set three entries earlier.
				_Key = 972496832L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Hours.Style = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Hours.Style = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Ticks is Int64. TimeSpan is not convertible through Convert.ToInt64, so a
				// TimeSpan value throws InvalidCastException and Ticks stays as it was.
				_Key = 3678825234L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Hours.Ticks = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Hours.Ticks = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 489610619L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Range.Layout.Hours.IsLocked = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 4294100482L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Hours.Step = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Hours.Step = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2333688196L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Hours.Counter = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Hours.Counter = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// MinValue and MaxValue are written separately, MinValue first. Nothing here
				// compares them, so sending 30 and 10 stores exactly those numbers.
				_Key = 3746786018L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Hours.MinValue = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Hours.MinValue = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// MaxValue follows the Int16 rule. If its string fails to parse while MinValue
				// succeeded, the new minimum is kept alongside the old maximum.
				_Key = 4243616999L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Hours.MaxValue = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Hours.MaxValue = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Increment ends the Hours group. A double 0.5 rounds to 0 under ties-to-even and
				// is written as 0.
				_Key = 2341894772L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Hours.Increment = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Hours.Increment = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 3580579922 begins Range.Layout.Minutes, which mirrors Hours member for
				// member under its own keys.
				_Key = 3580579922L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						Range.Layout.Minutes.Base.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)_Value);
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 4149017560L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Minutes.Base.Height = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Minutes.Base.Height = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1737006201L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Minutes.Base.Style = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Minutes.Base.Style = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2673659548L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Minutes.Base.Weight = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Minutes.Base.Weight = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 182162730L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Minutes.Base.Color = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Minutes.Base.Color = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3141537933L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Range.Layout.Minutes.IsActive = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 541138839L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Minutes.Style = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Minutes.Style = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Ticks on Minutes is Int64, so a boxed Int32 -1 widens to -1 and not to a large
				// positive number.
				_Key = 784120119L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Minutes.Ticks = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Minutes.Ticks = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3757173230L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Range.Layout.Minutes.IsLocked = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1026421399L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Minutes.Step = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Minutes.Step = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2795178417L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Minutes.Counter = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Minutes.Counter = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 90524788 sets Minutes.MinValue. If a boxed bool is stored under this key,
				// Convert.ToInt16 writes 1 for true and 0 for false.
				_Key = 90524788L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Minutes.MinValue = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Minutes.MinValue = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3846599856L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Minutes.MaxValue = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Minutes.MaxValue = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1229541089L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Minutes.Increment = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Minutes.Increment = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 1584345819 begins Range.Layout.Seconds, the third group with the Hours
				// layout.
				_Key = 1584345819L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						Range.Layout.Seconds.Base.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)_Value);
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3199292330L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Seconds.Base.Height = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Seconds.Base.Height = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 4083655583L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Seconds.Base.Style = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Seconds.Base.Style = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 555623204L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Seconds.Base.Weight = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Seconds.Base.Weight = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2654251724L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Seconds.Base.Color = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Seconds.Base.Color = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// For IsActive on Seconds, a boxed Nullable<bool> that holds a value is stored as
				// a bool and passes the test. An empty one is boxed as null and is skipped.
				_Key = 51319430L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Range.Layout.Seconds.IsActive = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2551061916L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Seconds.Style = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Seconds.Style = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 591837599L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Seconds.Ticks = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Seconds.Ticks = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1260312072L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Range.Layout.Seconds.IsLocked = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2848116081L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Seconds.Step = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Seconds.Step = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 416932873L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Seconds.Counter = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Seconds.Counter = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Seconds.MinValue and MaxValue follow the Int16 rule, and a string "-0" parses to
				// 0.
				_Key = 4156704835L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Seconds.MinValue = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Seconds.MinValue = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1560901307L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Seconds.MaxValue = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Seconds.MaxValue = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3718672647L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Seconds.Increment = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Seconds.Increment = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 1331422853 begins Range.Layout.DayField with IsRepeating (bool) and
				// RepeatCount (Int16) ahead of its Base members. After those two, it matches the
				// Hours layout.
				_Key = 1331422853L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							// ytq has two extra members, yts and ytt, that the other yte groups
							// lack. They are set before its rg members, but no entry reads
							// another, so this order carries no dependency.
							Range.Layout.DayField.IsRepeating = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				// RepeatCount is written whether or not IsRepeating was set in the same table.
				_Key = 3562727839L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.DayField.RepeatCount = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.DayField.RepeatCount = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 195009093L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						Range.Layout.DayField.Base.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)_Value);
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2306771476L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.DayField.Base.Height = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.DayField.Base.Height = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3833982324L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.DayField.Base.Style = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.DayField.Base.Style = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 233861750L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.DayField.Base.Weight = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.DayField.Base.Weight = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2312561703L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.DayField.Base.Color = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.DayField.Base.Color = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2284145438L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Range.Layout.DayField.IsActive = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 321143812L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.DayField.Style = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.DayField.Style = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// DayField.Ticks uses the Int64 rule. A float PositiveInfinity overflows
				// Convert.ToInt64 and is dropped.
				_Key = 2288638967L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.DayField.Ticks = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.DayField.Ticks = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1560058083L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Range.Layout.DayField.IsLocked = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3189801882L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.DayField.Step = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.DayField.Step = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 876066139L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.DayField.Counter = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.DayField.Counter = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1663253017L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.DayField.MinValue = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.DayField.MinValue = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3592630051L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.DayField.MaxValue = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.DayField.MaxValue = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Increment ends DayField. The next key starts SpinField.
				_Key = 3393470444L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.DayField.Increment = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.DayField.Increment = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 1498543341 begins Range.Layout.SpinField: the Hours layout followed by four
				// extra members, IsWrapping, Offset, Timestamp and Divisor.
				_Key = 1498543341L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						Range.Layout.SpinField.Base.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)_Value);
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1168810596L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.SpinField.Base.Height = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.Base.Height = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1020922048L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.SpinField.Base.Style = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.Base.Style = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1564071778L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.SpinField.Base.Weight = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.Base.Weight = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1367933331L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.SpinField.Base.Color = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.Base.Color = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2730652250L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Range.Layout.SpinField.IsActive = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 969112896L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.SpinField.Style = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.Style = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1132065561L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.SpinField.Ticks = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.Ticks = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2225306967L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Range.Layout.SpinField.IsLocked = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1719625262L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.SpinField.Step = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.Step = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1694371919L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.SpinField.Counter = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.Counter = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3945917154L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.SpinField.MinValue = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.MinValue = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 4240709223L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.SpinField.MaxValue = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.MaxValue = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// SpinField.Increment is written before the extra members. No entry reads another,
				// so a table can set all of them without any ordering effect.
				_Key = 303815256L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.SpinField.Increment = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.Increment = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 3239382866L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							// ytu has four extra members (ytw, ytx, yty, ytz), and yty is Int64
							// while the other three follow the bool and Int16 rules.
							Range.Layout.SpinField.IsWrapping = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				// SpinField.Offset is Int16, so a long 40000 overflows here even though
				// HoverStyle.Primary.Offset accepts it.
				_Key = 1511260232L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.SpinField.Offset = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.Offset = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// SpinField.Timestamp is the only Int64 among the four extras, so a string such as
				// "12345678901" parses here.
				_Key = 743103304L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.SpinField.Timestamp = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.Timestamp = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Divisor takes any Int16. A "0" string or a null entry writes 0, as it would for
				// any other numeric member.
				_Key = 3614653491L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.SpinField.Divisor = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.SpinField.Divisor = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 3551212894 opens Range.Layout.Appearance. It has the same IsActive, Style,
				// Size and Counter shape as Range.Element.Appearance, but on a separate object.
				_Key = 3551212894L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Range.Layout.Appearance.IsActive = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1219115588L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Range.Layout.Appearance.Style = _Value0;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Appearance.Style = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2563800933L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Appearance.Size = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Appearance.Size = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Counter is the last Range entry. The keys that follow return to the element
				// itself and to Frame.
				_Key = 2029330809L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int64.TryParse((string)_Value, out _Value1)) {
							Range.Layout.Appearance.Counter = _Value1;
						} else {
							if (!(_Value is string)) {
								Range.Layout.Appearance.Counter = System.Convert.ToInt64(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// InitPhase comes after all the Range entries, so a failure in any of them does
				// not stop it from being applied.
				_Key = 1951672887L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							// InitPhase is set under the Int16 rule. Null writes 0, and an
							// unparsable string keeps the current phase.
							InitPhase = _Value0;
						} else {
							if (!(_Value is string)) {
								InitPhase = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 3217699464 starts Frame with Scale, Step, MaxWidth and MaxHeight, all Int16.
				// Frame itself must be non-null.
				_Key = 3217699464L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							// Frame and Position both have members named uc and ud, but they are
							// separate objects with separate keys; a value meant for one never
							// reaches the other.
							Frame.Scale = _Value0;
						} else {
							if (!(_Value is string)) {
								Frame.Scale = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 1433538379L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Frame.Step = _Value0;
						} else {
							if (!(_Value is string)) {
								Frame.Step = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// MaxWidth and MaxHeight take any Int16, negatives such as -1 included, because
				// only format and range are checked.
				_Key = 454680353L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Frame.MaxWidth = _Value0;
						} else {
							if (!(_Value is string)) {
								Frame.MaxWidth = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 308464530L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Frame.MaxHeight = _Value0;
						} else {
							if (!(_Value is string)) {
								Frame.MaxHeight = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 2880254039 begins the Animation.Source flags. Animation and Source must both
				// exist for any of them to be applied.
				_Key = 2880254039L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							// The four Animation.Source flags accept only boxed bools. A missing or
							// non-bool entry leaves that flag as it was, independent of the other
							// three.
							Animation.Source.IsEnabled = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2496894244L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Animation.Source.IsFocused = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2032199554L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Animation.Source.IsVisible = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 684573748L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if (_Value is bool) {
							Animation.Source.IsLocked = (bool)_Value;
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 1992176533 writes ChangeMask directly on Animation, so it still applies when
				// Source is null.
				_Key = 1992176533L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						// Animation.ej is the only Int32 target. A string must parse within
						// -2147483648..2147483647, and a long such as 3000000000 overflows
						// Convert.ToInt32 and is dropped.
						if ((_Value is string) && System.Int32.TryParse((string)_Value, out _Value2)) {
							Animation.ChangeMask = _Value2;
						} else {
							if (!(_Value is string)) {
								Animation.ChangeMask = System.Convert.ToInt32(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Key 2831247615 is the first of the two keys that write InputHandler.
				_Key = 2831247615L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						// This is a reference cast, not a conversion. Null passes and clears the
						// handler. An object of any other type throws InvalidCastException, and
						// the previous handler stays.
						InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)_Value;
					} catch (System.Exception _Ex) {
					}
				}
				// Key 1649127785 starts the element's own Position with X, Y, Extra1, Extra2 and
				// Extra3, each Int16.
				_Key = 1649127785L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							// The five Position members all follow the Int16 rule. Since each is
							// written independently, a table that sets only some of them leaves
							// the rest at their old values.
							Position.X = _Value0;
						} else {
							if (!(_Value is string)) {
								Position.X = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// For Position.Y, the string "  99  " parses to 99 because surrounding white space
				// is allowed.
				_Key = 357335551L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Position.Y = _Value0;
						} else {
							if (!(_Value is string)) {
								Position.Y = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2422045748L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Position.Extra1 = _Value0;
						} else {
							if (!(_Value is string)) {
								Position.Extra1 = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				_Key = 2134141914L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Position.Extra2 = _Value0;
						} else {
							if (!(_Value is string)) {
								Position.Extra2 = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// Extra3 is the last Int16 entry. Only the second InputHandler key follows it.
				_Key = 3719097617L;
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						if ((_Value is string) && System.Int16.TryParse((string)_Value, out _Value0)) {
							Position.Extra3 = _Value0;
						} else {
							if (!(_Value is string)) {
								Position.Extra3 = System.Convert.ToInt16(_Value);
							}
						}
					} catch (System.Exception _Ex) {
					}
				}
				// This entry is read after key 2831247615 and also writes InputHandler, so when
				// both are present this one wins. The literal is Int64.MaxValue minus 14, the only
				// key above 2^32 here. It still has to be stored as a boxed long to be found.
				_Key = 9223372036854775793L;
				// The lookup uses a boxed long. An entry stored under the same number as a boxed
				// ulong would not match, because Int64.Equals returns false for an object of
				// another type.
				if (values.ContainsKey(_Key)) {
					try {
						_Value = values[_Key];
						// A value whose type derives from VisuFbInputBase passes this cast.
						// Anything else throws, and whatever the earlier key assigned stays in
						// place.
						InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)_Value;
					} catch (System.Exception _Ex) {
					}
				}
			} catch (System.Exception _Ex) {
				// String concatenation renders a null _Value as nothing, so the line ends right
				// after "value = " when no entry had been read yet or the last value was null.
				System.Console.WriteLine((((("Invalid assignment: id = " + _Key) + ", value = ") + _Value) + ""));
				// Only the stack trace is printed. The exception's type and message are not, so
				// the log line above is the only hint to what failed.
				System.Console.WriteLine(_Ex.StackTrace);
			}
		}
	}
}
