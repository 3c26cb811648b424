namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	/// <summary>
	/// The element base library's functions on the elements' texts, input events and shapes.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Whether a text holds a date/time format, "%t" ("%%" stands for itself, as
			/// DateTimeFormatElement.ParseFormat reads it): VisualElement, ImageElement, VisualElement2, VisuElement2,
			/// ButtonElement, LineElement and GroupElement take an element that is otherwise static (no text variable
			/// either) out of the static state when its caption holds one (its text changes with the clock),
			/// VisualElement marks such a caption for the text check of its checksum, and EditBoxInput.BindElement
			/// formats its text through TextRange (the "%t[...]" parser) when it holds one, else reads its token
			/// ("%s", "%S", "%o", "%x", ...).
			/// </summary>
			public bool Hk(char[] text, IGlobalContext GlobalContext)
			{
				if (text == null)
				{
					return false;
				}
				for (int index = 0; index < text.Length && text[index] != '\0'; index++)
				{
					if (text[index] == '%' && index + 1 < text.Length)
					{
						if (text[index + 1] == 't')
						{
							return true;
						}
						if (text[index + 1] == '%')
						{
							index++;
						}
					}
				}
				return false;
			}

			/// <summary>
			/// Whether an event starts a capture of the pointer by the element under it: the press.
			/// VisuFbInputBase2.HandleInput registers the event as the element's input event when its point lies in
			/// the element; DragHandler and DateRangeSelector do the same inside their MouseDown branches, so that
			/// the release arrives at the element even outside it.
			/// </summary>
			public bool jhq(cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				__GlobalContext context = (__GlobalContext) GlobalContext;
				return visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseDown;
			}

			/// <summary>
			/// Whether an event is one that a capture routes to the capturing element wherever the pointer is (old
			/// name gbu): the moves and the release that follow the press. VisuFbInputBase2.HandleInput hands them to
			/// the captured element outside it (where its ProcessMouseAction handles MouseMove and MouseUp), the
			/// alarm table's scroll bars take them outside their bounds (the dragged thumb), and the client's input
			/// slot table looks the capturing element up only for them (ClientInputSlotTable.TryFindElement, the
			/// input loop of __GlobalContext.Visuelembase.EventDispatch.cs).
			/// </summary>
			public bool gbu(cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
			{
				__GlobalContext context = (__GlobalContext) GlobalContext;
				return visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseMove
					|| visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseUp;
			}
			/// <summary>
			/// Moves a text region's edges inwards by the text margins:
			/// the callers of GetTextMargins hand it the region that they then draw the text in, with the margins
			/// that are above zero (a margin of zero or less moves no edge). A caption turned by its angle about the
			/// origin (VisualElement, ImageElement, VisualElement2, VisuElement2) is turned back first, so that the
			/// margins lie along the text, and turned again after. The text style is the one the text is drawn with.
			/// </summary>
			public void ApplyTextMargins(ChildSlots region, TextStyle style, short horizontal, short vertical, int angle, cmpvisuhandler.VisuPoint origin, IGlobalContext GlobalContext)
			{
				int left = System.Math.Max((short) 0, horizontal);
				int top = System.Math.Max((short) 0, vertical);
				bool turned = angle % 360 != 0 && (object) origin != null;
				if (turned)
				{
					RotateRegion(region, 360 - angle % 360, origin, GlobalContext);
				}
				DeflateRegion(region, top, left, top, left, GlobalContext);
				if (turned)
				{
					RotateRegion(region, angle, origin, GlobalContext);
				}
			}
			/// <summary>
			/// The smallest rectangle that holds the polygon's points (the one function of that
			/// form: the polygon element takes from it its screen rectangle and its surrounding rectangle, both of
			/// ScreenPolygon, and the update rectangle of its scratch points; VisuElement2 that of its points, and
			/// ShiftPolygonToOrigin the corner that it moves the polygon by). The rectangle of the region that GetPointsBoundingRegion
			/// builds from the same points.
			/// </summary>
			public cmpvisuhandler.VisuRectangle gna(PointList points, IGlobalContext GlobalContext)
			{
				return RegionToRect(GetPointsBoundingRegion(points, GlobalContext), GlobalContext);
			}

			/// <summary>
			/// True when the point lies inside the polygon: VisualElement2 hit-tests its polygon with
			/// it, VisuElement2 the band around its line, the _3S Cvd its round shape's vertices. The polygon is
			/// closed from its last point back to its first; a point is inside when a ray from it crosses the
			/// edges an odd number of times, and a point on an edge counts as inside, as IsPointInRegion counts it.
			/// </summary>
			public bool IsPointInPolygon(cmpvisuhandler.VisuPoint point, PointList polygon, IGlobalContext GlobalContext)
			{
				bool inside = false;
				int count = System.Math.Min((int) polygon.Count, polygon.Points == null ? 0 : polygon.Points.Length);
				for (int index = 0, previous = count - 1; index < count; previous = index++)
				{
					cmpvisuhandler.VisuPoint from = polygon.Points[previous], to = polygon.Points[index];
					long cross = (long)(to.X - from.X) * (point.Y - from.Y) - (long)(to.Y - from.Y) * (point.X - from.X);
					if (cross == 0 && System.Math.Min(from.X, to.X) <= point.X && point.X <= System.Math.Max(from.X, to.X)
						&& System.Math.Min(from.Y, to.Y) <= point.Y && point.Y <= System.Math.Max(from.Y, to.Y))
					{
						return true;
					}
					if ((from.Y > point.Y) != (to.Y > point.Y)
						&& point.X < from.X + (double)(to.X - from.X) * (point.Y - from.Y) / (to.Y - from.Y))
					{
						inside = !inside;
					}
				}
				return inside;
			}
			/// <summary>
			/// Turns each of the polygon's points by angle about the center, in place (the polygon form
			/// of RotateRegion): VisualElement2.RefreshElementGeometry applies its static rotation to ScreenPolygon with it
			/// before the rotate animation, on a polygon that UpdateLayout has refilled.
			/// </summary>
			public void RotatePolygon(PointList polygon, int angle, cmpvisuhandler.VisuPoint center, IGlobalContext GlobalContext)
			{
				if (angle % 360 == 0)
				{
					return;
				}
				for (int index = 0; index < polygon.Count; index++)
				{
					polygon.Points[index] = Co(polygon.Points[index], center, angle, GlobalContext);
				}
			}
			/// <summary>
			/// Whether a paint pass paints the backgrounds: its flags hold VISUENUMPAINTFLAGS.Background (65536) (old
			/// name Cxm, beside IsPaintInitMeasureString): GroupElement.PaintPrimaryLayer skips its focus frame and caption where IsPaintInitMeasureString or
			/// Cxm holds, as VisuElement.WithPaint's Paint stops before its frame and caption where the flags hold 65536 or
			/// IsPaintInitMeasureString holds.
			/// </summary>
			public bool Cxm(long paintFlags, IGlobalContext GlobalContext)
			{
				return (paintFlags & 65536L) != 0;
			}

			/// <summary>
			/// Numbers elements in order from a first number (GroupElement, for its children, on the numbering request
			/// InfoCodeSet.zb: it then moves the request's Param1 on by CountElements, so that the next sibling goes on
			/// after its subtree). Each element gets the numbering request with its number in Param1, which it keeps
			/// (FrameVisualElement's LastIndex, AnswerElementInfo's index wrapper) or hands on to its own children (GroupElement,
			/// TabControlElement); the number then moves on by the element and its subtree, as CountElements counts
			/// them: the element's answer to InfoCodeSet.ze plus one where it answers, else one.
			/// </summary>
			public void Visu_FctAssignElemNumbers(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements, short count, int first, IGlobalContext GlobalContext)
			{
				long number = first;
				for (int index = 0; index < count; index++)
				{
					ElementInfo numbering = new ElementInfo(GlobalContext);
					numbering.RequestedInfo = InfoCodeSet.zb;
					numbering.Param1 = number & 4294967295L;
					elements[index].ElementInfo(numbering, GlobalContext);
					ElementInfo size = new ElementInfo(GlobalContext);
					size.Recursive = true;
					size.WriteAccess = false;
					size.RequestedInfo = InfoCodeSet.ze;
					if (elements[index].ElementInfo(size, GlobalContext) == InfoCodeSet.AccessRead)
					{
						number = (number + (size.Param1 == 0 ? 1 : size.Param1 + 1)) & 4294967295L;
					}
					else
					{
						number = (number + 1) & 4294967295L;
					}
				}
			}
		}
	}
}
