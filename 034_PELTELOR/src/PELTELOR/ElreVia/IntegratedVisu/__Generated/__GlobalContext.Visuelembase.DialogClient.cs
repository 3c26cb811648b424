namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;
	using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;

	/// <summary>
	/// The element base library's functions on a client that the dialog manager (visuelembase/FbDialogManager.cs) calls
	/// and no piece held (the other versions fty.cs and Fcr.cs call them under old names, without a body), with the touch
	/// scrolling test and the visualisation's change mark. No line gives their bodies: each is written in the plainest
	/// form that its callers' use implies. They wait on ClientData2 and the core holders (left out).
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Hands the client's focus to an element (ResetFocus; the dialog manager calls it with null when it closes a
			/// dialog that is not an element owner and before it opens a modal one): the client's FocusElement takes it,
			/// null clearing it. No line gives the body.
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
			/// a full invalidation). No line gives the body or maps a stack position to a rectangle: the client's whole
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
			/// for a modal dialog that it opens (SetClientData, then Update). No line gives the body.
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
			/// and takes the visualisation's size; changed tells whether it differed, index the client's Flags. No line gives
			/// the body, and the one caller reads none of the results.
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
			/// Whether a client scrolls by touch (old name kpr; FrameVisualElement returns its raw overflow without scroll-bar
			/// margins where it holds and Daq does not, TouchHandlingElement marks its view dirty by it where Daq does not
			/// hold). No field of the client data holds it and no line gives the body: the visualisation's touch handling
			/// setting (IsMultiTouchEnabled, EventFlags.gxp) serves every client.
			/// </summary>
			public bool kpr(ClientData2 client, IGlobalContext GlobalContext)
			{
				return IsMultiTouchEnabled(GlobalContext);
			}

			/// <summary>
			/// Marks the visualisation changed after an element's transform changed (InvalidateVisu, old kva; the transforms
			/// of VisualElementsBase.cs and VisuElmtTransparency.cs call it before they transform their points, TabControlElement,
			/// FrameVisualElement ("delete background") and GroupElement when their update counter changed, before they
			/// invalidate their rectangles). No line gives its work or what it clears: the visualisation context's IsDirty, which
			/// no other line sets, takes the mark.
			/// </summary>
			public void InvalidateVisu(IGlobalContext GlobalContext)
			{
				EventFlags.IsDirty = true;
			}

			/// <summary>
			/// Makes a client the one that the host's drawing works for (old name dsp; GuardTypes.Draw and RenderTarget's
			/// overflow command hand it their client before the background is drawn through the host, which takes no client).
			/// No line gives the body: the visualisation context's FontCache, which __GlobalContext.3.2.cs sets to the client
			/// for the nested element call in the same way, takes it.
			/// </summary>
			public void dsp(ClientData2 client, IGlobalContext GlobalContext)
			{
				EventFlags.FontCache = client;
			}

			/// <summary>
			/// The date and time parts into a date/time value (old name jlm; the date/time text's Initialize converts the parts
			/// that GetSystemTime read into its Time, WriteTimer the parts that it is handed, with its UTC offset, which it reads
			/// back). No line gives the body: the parts are copied field by field (Milliseconds into Millisecond), the finer parts
			/// start at 0 (WriteTimer sets Microsecond itself after the call), and the offset is the value's UtcOffset.
			/// </summary>
			public void jlm(SysTimeDate time, systimertc.SystemTimeDateValues values, ShortWrapper utcOffset, IGlobalContext GlobalContext)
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
			/// A date/time value into its parts (old name fwu; DynamicValue.ReadVariable fills the caller's parts and the
			/// microsecond and nanosecond wrappers from the value that CreateValue gives). No line gives the body: jlm's copy
			/// the other way.
			/// </summary>
			public void fwu(SysTimeDate source, systimertc.SystemTimeDateValues values, IntWrapper microsecond, IntWrapper nanosecond, IGlobalContext GlobalContext)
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
		}
	}
}
// The element base library's holder Dgm: bundledcode.cs' Mzy registers each new instance of itself in gsm when it is set
// up (arm), and the alarm list (visuelemsalarm/ALLAP_1.Rri.cs) hands the item pool whether gsl is above 0. No line of either
// tree declares the holder, names its class, reads gsm or gives gsl a value, and the constructor (__GlobalContext.2.2.cs)
// does not create it: it stands here, created with the holder, under its old names; gsl stays 0.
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
