namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;
	using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;

	/// <summary>
	/// The element base library's functions on a client that the dialog manager (visuelembase/FbDialogManager.cs) calls,
	/// with the touch scrolling test and the visualisation's change mark, each in the plainest
	/// form that its callers' use implies. They wait on ClientData2 and the core holders (left out).
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Hands the client's focus to an element (ResetFocus; the dialog manager calls it with null when it closes a
			/// dialog that is not an element owner and before it opens a modal one): the client's FocusElement takes it,
			/// null clearing it.
			/// </summary>
			public void ResetFocus(ClientData2 client, IVisualElementIEC element, IGlobalContext GlobalContext)
			{
				client.InputData.FocusElement = element;
			}

			/// <summary>
			/// Takes a restored input state (RestoreAnimation; the dialog manager calls it right after it copies the state
			/// saved at the dialog's opening back into the client's InputData.Animation, before the close callbacks). No line
			/// gives its work: the assignment before the call restores the state, and nothing further is done.
			/// </summary>
			public void RestoreAnimation(ClientData2 client, IGlobalContext GlobalContext)
			{
			}

			/// <summary>
			/// Invalidates a range of element stack positions of a client (InvalidateRange; the dialog manager hands it a
			/// dialog's element range, or Commands.FullRangeStart..FullRangeEnd for an element owner, when the dialog asks for
			/// a full invalidation): the client's whole
			/// invalid area is taken, which holds every range; an empty range (to before from) invalidates nothing.
			/// </summary>
			public void InvalidateRange(int from, int to, ClientData2 client, IGlobalContext GlobalContext)
			{
				if (to < from)
				{
					return;
				}
				client.GlobalData.Canvas.Addinfinite(GlobalContext);
			}

			/// <summary>
			/// Updates a dialog's elements for a client (UpdateDialogElements, Fcr.cs' fiu; the dialog manager calls it between
			/// painting a dialog and showing its window): the dialog takes the client and updates, as the manager itself does
			/// for a modal dialog that it opens (SetClientData, then Update).
			/// </summary>
			public void UpdateDialogElements(IVisualisationDialogIEC dialog, ClientData2 client, IGlobalContext GlobalContext)
			{
				if (dialog == null)
				{
					return;
				}
				((IVisualElementIEC) dialog).SetClientData((IVisuStructClientData) client, GlobalContext);
				((IVisualElementIEC) dialog).Update(GlobalContext);
			}

			/// <summary>
			/// Fits a client's area to its visualisation (AdjustClientArea; the dialog manager hands it a copy of the client's
			/// PrimaryStore and the focused visualisation's size before it fills a dialog's shade): the area keeps its top left
			/// and takes the visualisation's size; changed tells whether it differed, index the client's Flags.
			/// The one caller reads none of the results.
			/// </summary>
			public void AdjustClientArea(ClientData2 client, VisuPoint visuSize, VisuRectangle area, BoolWrapper changed, ShortWrapper index, IGlobalContext GlobalContext)
			{
				short right = (short) (area.TopLeft.X + visuSize.X - 1);
				short bottom = (short) (area.TopLeft.Y + visuSize.Y - 1);
				changed.value = area.BottomRight.X != right || area.BottomRight.Y != bottom;
				area.BottomRight.X = right;
				area.BottomRight.Y = bottom;
				index.value = client.Flags;
			}

			/// <summary>
			/// Whether a client scrolls by touch (FrameVisualElement returns its raw overflow without scroll-bar
			/// margins where it holds and IsMultitouchWithScrollbars does not, TouchHandlingElement marks its view dirty by it where IsMultitouchWithScrollbars does not
			/// hold). No field of the client data holds it: the visualisation's touch handling
			/// setting (IsMultiTouchEnabled, EventFlags.gxp) serves every client.
			/// </summary>
			public bool kpr(ClientData2 client, IGlobalContext GlobalContext)
			{
				return IsMultiTouchEnabled(GlobalContext);
			}

			/// <summary>
			/// Marks the visualisation changed after an element's transform changed (InvalidateVisu; the transforms
			/// of VisualElementsBase.cs and VisuElmtTransparency.cs call it before they transform their points, TabControlElement,
			/// FrameVisualElement ("delete background") and GroupElement when their update counter changed, before they
			/// invalidate their rectangles): the visualisation context's IsDirty, which
			/// no other line sets, takes the mark.
			/// </summary>
			public void InvalidateVisu(IGlobalContext GlobalContext)
			{
				EventFlags.IsDirty = true;
			}

			/// <summary>
			/// Makes a client the one that the host's drawing works for (GuardTypes.Draw and RenderTarget's
			/// overflow command hand it their client before the background is drawn through the host, which takes no client).
			/// The visualisation context's FontCache, which __GlobalContext.Visuelembase.EventDispatch.cs sets to the client
			/// for the nested element call in the same way, takes it.
			/// </summary>
			public void dsp(ClientData2 client, IGlobalContext GlobalContext)
			{
				EventFlags.FontCache = client;
			}

			/// <summary>
			/// The date and time parts into a date/time value (the date/time text's Initialize converts the parts
			/// that GetSystemTime read into its Time, WriteTimer the parts that it is handed, with its UTC offset, which it reads
			/// back): the parts are copied field by field (Milliseconds into Millisecond), the finer parts
			/// start at 0 (WriteTimer sets Microsecond itself after the call), and the offset is the value's UtcOffset.
			/// </summary>
			public void DateTimeFromParts(SysTimeDate time, systimertc.SystemTimeDateValues values, ShortWrapper utcOffset, IGlobalContext GlobalContext)
			{
				time.Year = values.Year;
				time.Month = values.Month;
				time.Day = values.Day;
				time.Hour = values.Hour;
				time.Minute = values.Minute;
				time.Second = values.Second;
				time.Millisecond = values.Milliseconds;
				time.Microsecond = 0;
				time.Nanosecond = 0;
				time.DayOfWeek = values.DayOfWeek;
				time.DayOfYear = values.DayOfYear;
				time.UtcOffset = utcOffset.value;
			}

			/// <summary>
			/// A date/time value into its parts (DynamicValue.ReadVariable fills the caller's parts and the
			/// microsecond and nanosecond wrappers from the value that CreateValue gives): DateTimeFromParts's copy
			/// the other way.
			/// </summary>
			public void DateTimeToParts(SysTimeDate source, systimertc.SystemTimeDateValues values, IntWrapper microsecond, IntWrapper nanosecond, IGlobalContext GlobalContext)
			{
				values.Year = source.Year;
				values.Month = source.Month;
				values.Day = source.Day;
				values.Hour = source.Hour;
				values.Minute = source.Minute;
				values.Second = source.Second;
				values.Milliseconds = source.Millisecond;
				values.DayOfWeek = source.DayOfWeek;
				values.DayOfYear = source.DayOfYear;
				microsecond.value = source.Microsecond;
				nanosecond.value = source.Nanosecond;
			}

			/// <summary>
			/// A date/time value into the ElementLayout field of its IEC type.
			/// Callers: TimeInputParser.StoreValue (the parsed value; false fails the parse), TextWriterElement (an LTIME
			/// into Duration, read as nanoseconds) and fwv. The fields are those that DynamicValue.ProcessValue reads back per
			/// type: DATE 18 Rotation, DT 20 Scale (seconds since 1970, as DateTimeVariable's split scales them by 1E9), LDATE
			/// 33 Shift, LDT 34 Spacing (nanoseconds since 1970), TIME 7 Opacity, TOD 19 Delay (milliseconds, as DurationToRawValue counts
			/// them), LTIME 32 Duration, LTOD 35 Extent (nanoseconds, with the parts' micro- and nanoseconds). A duration counts
			/// its days, a time of day not, a date not its time. False for any other type and a date that is none.
			/// </summary>
			public bool fwq(short type, visuelembase.SysTimeDate time, ElementLayout layout, IGlobalContext GlobalContext)
			{
				long milliseconds = ((((long) time.Hour * 60 + time.Minute) * 60 + time.Second) * 1000) + time.Millisecond;
				long subMillisecond = (long) time.Microsecond * 1000 + time.Nanosecond;
				long duration = milliseconds + (long) time.Day * 86400000L;
				if (type == 7) { layout.Opacity = duration; return true; }
				if (type == 19) { layout.Delay = milliseconds; return true; }
				if (type == VariableNames.ScalarCodeThirtyTwo) { layout.Duration = duration * 1000000L + subMillisecond; return true; }
				if (type == VariableNames.ScalarCodeThirtyFive) { layout.Extent = milliseconds * 1000000L + subMillisecond; return true; }
				bool dateOnly = type == 18 || type == VariableNames.ScalarCodeThirtyThree;
				if (!(dateOnly || type == 20 || type == VariableNames.ScalarCodeThirtyFour))
				{
					return false;
				}
				if (time.Year < 1970 || time.Year > 9999 || time.Month < 1 || time.Month > 12 || time.Day < 1 || time.Day > System.DateTime.DaysInMonth(time.Year, time.Month))
				{
					return false;
				}
				long days = (long) (new System.DateTime(time.Year, time.Month, time.Day) - new System.DateTime(1970, 1, 1)).TotalDays;
				long seconds = days * 86400L + (dateOnly ? 0 : milliseconds / 1000);
				if (type == 18) { layout.Rotation = seconds; }
				else if (type == 20) { layout.Scale = seconds; }
				else if (type == VariableNames.ScalarCodeThirtyThree) { layout.Shift = seconds * 1000000000L; }
				else { layout.Spacing = (seconds * 1000L + milliseconds % 1000) * 1000000L + subMillisecond; }
				return true;
			}

			/// <summary>
			/// The ElementLayout field of an IEC type into a date/time value, fwq's inverse.
			/// Caller: TimeInputParser.StoreValue, which merges the parsed parts into the value that
			/// stands before it hands it back to fwq. A duration keeps its days in Day (DateTimeVariable's split); a date and
			/// time gets its calendar parts, day of week (0 Sunday) and day of year; any other type leaves the value alone.
			/// </summary>
			public void jdg(ElementLayout value, short type, visuelembase.SysTimeDate target, IGlobalContext GlobalContext)
			{
				long nanoseconds;
				bool isDate = false;
				if (type == 7) { nanoseconds = value.Opacity * 1000000L; }
				else if (type == 19) { nanoseconds = value.Delay * 1000000L; }
				else if (type == VariableNames.ScalarCodeThirtyTwo) { nanoseconds = value.Duration; }
				else if (type == VariableNames.ScalarCodeThirtyFive) { nanoseconds = value.Extent; }
				else if (type == 18) { nanoseconds = value.Rotation * 1000000000L; isDate = true; }
				else if (type == 20) { nanoseconds = value.Scale * 1000000000L; isDate = true; }
				else if (type == VariableNames.ScalarCodeThirtyThree) { nanoseconds = value.Shift; isDate = true; }
				else if (type == VariableNames.ScalarCodeThirtyFour) { nanoseconds = value.Spacing; isDate = true; }
				else { return; }
				target.Nanosecond = (int) (nanoseconds % 1000);
				target.Microsecond = (int) (nanoseconds / 1000 % 1000);
				long milliseconds = nanoseconds / 1000000L;
				target.Millisecond = (int) (milliseconds % 1000);
				target.Second = (int) (milliseconds / 1000 % 60);
				target.Minute = (int) (milliseconds / 60000 % 60);
				target.Hour = (int) (milliseconds / 3600000 % 24);
				if (!isDate)
				{
					target.Day = (int) (milliseconds / 86400000L);
					return;
				}
				System.DateTime date = new System.DateTime(1970, 1, 1).AddDays(milliseconds / 86400000L);
				target.Year = date.Year;
				target.Month = date.Month;
				target.Day = date.Day;
				target.DayOfWeek = (int) date.DayOfWeek;
				target.DayOfYear = date.DayOfYear;
			}

			/// <summary>
			/// The parts of a date/time with their micro- and nanoseconds into the ElementLayout field of the type.
			/// Caller: DynamicValue.ProcessValue, which then writes the field of
			/// the type back to the variable. fwq on the parts, as DateTimeFromParts joins them.
			/// </summary>
			public bool fwv(int microsecond, int nanosecond, short type, systimertc.SystemTimeDateValues values, ElementLayout target, IGlobalContext GlobalContext)
			{
				visuelembase.SysTimeDate time = new visuelembase.SysTimeDate(GlobalContext);
				DateTimeFromParts(time, values, new ShortWrapper((short) 0), GlobalContext);
				time.Microsecond = microsecond;
				time.Nanosecond = nanosecond;
				return fwq(type, time, target, GlobalContext);
			}

			/// <summary>
			/// Sends the element still bound to an input slot the special release.
			/// Caller: VisualElementGroup.DetachSlot, which hands the element the client just before, so that it can
			/// handle an event, and then clears the slot. The event is the one that ToggleInputElement, the input base and the
			/// scroll list take as the special release: EventKind.akl with VariableNames.StepTwo.
			/// </summary>
			public void SendSpecialRelease(ClientData2 client, ElementBinding binding, IGlobalContext GlobalContext)
			{
				__GlobalContext context = (__GlobalContext) GlobalContext;
				cmpvisuhandler.VisuEvent release = new cmpvisuhandler.VisuEvent(GlobalContext);
				release.Source = context.Cmpvisuhandler.EventKind.akl;
				release.Flags = VariableNames.StepTwo;
				binding.blu.HandleInput(release, GlobalContext);
			}
		}
	}
}
// The element base library's holder Dgm: bundledcode.cs' Mzy registers each new instance of itself in gsm when it is set
// up (arm), and the alarm list (visuelemsalarm/ALLAP_1.Rri.cs) hands the item pool whether gsl is above 0.
// Nothing reads gsm or sets gsl, which stays 0. Dgm is created with the element base library's holder.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Dgm
	{
		public Mzy gsm;
		public int gsl;
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dgm Dgm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dgm();
		}
	}
}
