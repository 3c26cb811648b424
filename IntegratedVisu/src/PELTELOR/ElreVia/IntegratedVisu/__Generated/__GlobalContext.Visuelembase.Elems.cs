namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;
	using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;
	using VisuEvent = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent;

	/// <summary>
	/// The element base library's functions that the basic elements (visuelems: the rectangle, image, line,
	/// button, group, frame and tab control elements) and the meters call, each in the plainest form that
	/// its callers need, as its doc comment says. Left out of the build with ClientData2, VisualElementState and
	/// the other core records that they take.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Paints a rectangle element: the rectangle form of
			/// VisualElement2's ProcessText, which runs the same steps on a polygon. Called by the ProcessText of
			/// VisualElement, ImageElement and ButtonElement with the look, colours, texts, text style, tooltip, client
			/// data, region and toggle state. Nothing is drawn while the toggle is enabled or where the region, grown by
			/// the line width, lies outside the area to paint; otherwise the region's edges are drawn in the mode, and
			/// the caption (filled in by the tooltip variable where there is one) where the look's ValueA is not 1 and
			/// texts are handed (the spin control and VisualElements.ElementSettings hand none).
			/// The offset, the flags and the value (GetDisplayValue) are handed in by the callers and read by no line.
			/// </summary>
			public bool PaintRectangleElement(VisualElementState state, FilledColorScheme colors, ElementLook look, short offset, short mode, long flags, short value, short shapeMode, ElementTexts texts, TextStyle style, TextVariableElement tooltip, ClientData2 data, ChildSlots region, ElementFlags2 toggle, IGlobalContext GlobalContext)
			{
				if (toggle.IsEnabled)
				{
					return false;
				}
				ChildSlots rect = (ChildSlots) region.__getDeepCopy(GlobalContext);
				InflateRegion(rect, look.Version, GlobalContext);
				if (!data.GlobalData.ChartMath.DrawRegion(rect, data, GlobalContext))
				{
					return false;
				}
				data.GlobalData.ChartMath.DrawRegionEdges(region, shapeMode, look, colors, true, data, data.PaintBuffer, GlobalContext);
				if ((object) texts != Constants2.NullObject && look.ValueA != 1 && GetStringLength(texts.Caption, GlobalContext) > 0)
				{
					char[] text = texts.Caption;
					if ((object) tooltip != Constants2.NullObject)
					{
						tooltip.Buffer = texts;
						tooltip.Characters = Commands.SourceBuffer;
						tooltip.Length = Constants2.DefaultTimeout & 4294967295L;
						tooltip.Commit(GlobalContext);
						text = tooltip.Characters;
					}
					data.GlobalData.ChartMath.DrawCharText(region, style.Font, text, Commands.IsPaused, style.Style | style.Size | style.Alignment, true, data, data.PaintBuffer, GlobalContext);
				}
				return true;
			}

			/// <summary>
			/// Draws a button's plain face: ButtonElement calls it
			/// for display type 0 where the other types draw the status symbol with a gradient (DrawStatusSymbol) on the
			/// lines beside. The face is that symbol in the one colour, pressed as the button is, at the render mode; a
			/// flat button is not rounded.
			/// </summary>
			public void DrawButtonFace(ClientData2 data, RenderTarget target, long color, short mode, bool pressed, bool flat, ChildSlots bounds, IGlobalContext GlobalContext)
			{
				VisuPoint center = new VisuPoint(GlobalContext);
				Commands.Drawer.DrawStatusSymbol(bounds, pressed, false, !flat, mode, color & 4294967295L, color & 4294967295L, 0, center, 0, 0, 0, color & 4294967295L, true, data, target, GlobalContext);
			}

			/// <summary>
			/// The two values of a two-pass drawing: ButtonElement
			/// and VisuElement2 draw the element twice, into buffer slots 0 and 1, with the first and then the second
			/// value. They are the element's two colour masks, low then high; the action is handed in and read by no line.
			/// </summary>
			public void GetTwoPassColors(ColorMasks colors, FlaggedValue action, LongWrapper first, LongWrapper second, IGlobalContext GlobalContext)
			{
				first.value = colors.ColorMaskLow & 4294967295L;
				second.value = colors.ColorMaskHigh & 4294967295L;
			}

			/// <summary>
			/// Makes the update rectangle hold the region too:
			/// VisualElement (kind 1) and ImageElement (kind 2) call it after InflateByOutlineWidth has grown the rectangle of the region,
			/// before they invalidate it, so that no corner of the region is left out. The kind is read by no line.
			/// </summary>
			public void IncludeRegionInRect(short kind, VisuRectangle rect, ChildSlots region, IGlobalContext GlobalContext)
			{
				VisuRectangle merged = UnionRect(rect, RegionToRect(region, GlobalContext), GlobalContext);
				rect.TopLeft = merged.TopLeft;
				rect.BottomRight = merged.BottomRight;
			}

			/// <summary>
			/// The rectangle that holds the elements:
			/// FrameVisualElement's size in display mode 4, "the bounding box of all elements on the current screen",
			/// whose bottom-right corner it takes; the first count elements' surrounding rectangles, united. The flag is
			/// handed in as true and read by no line.
			/// </summary>
			public VisuRectangle GetElementsBoundingRect(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements, short count, bool all, IGlobalContext GlobalContext)
			{
				VisuRectangle result = new VisuRectangle(GlobalContext);
				for (int index = 0; index < count; index++)
				{
					VisuRectangle rect = (VisuRectangle) elements[index].GetSurroundingRect(GlobalContext);
					result = index == 0 ? (VisuRectangle) rect.__getDeepCopy(GlobalContext) : UnionRect(result, rect, GlobalContext);
				}
				return result;
			}

			/// <summary>
			/// Tells a frame's screen that it is no longer the current one:
			/// FrameVisualElement calls it, "notify old visu of inactive state", before it moves its start index to
			/// the new screen, which it makes current with SetVisuFlagsInternal(DefaultOneAlt (1), 1); the old screen's flag
			/// 1 is cleared the same way.
			/// </summary>
			public void NotifyVisuInactive(ClientData2 data, PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, IGlobalContext GlobalContext)
			{
				visualisation.SetVisuFlagsInternal(0L, 1L, GlobalContext);
			}

			/// <summary>
			/// Whether the element lies in the visualisation:
			/// FrameVisualElement scrolls its current screen to show the focused element where it does. The element is
			/// looked for among the visualisation's elements, and, where deep is set, in the visualisations among them.
			/// </summary>
			public bool kya(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, ClientData2 data, bool deep, IGlobalContext GlobalContext)
			{
				if ((object) visualisation == Constants2.NullObject || (object) element == Constants2.NullObject)
				{
					return false;
				}
				ShortWrapper count = new ShortWrapper((short) 0);
				PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements = visualisation.GetElementArray(count, GlobalContext);
				for (int index = 0; elements != null && index < count.value; index++)
				{
					if ((object) elements[index] == (object) element)
					{
						return true;
					}
					PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC inner = elements[index] as PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC;
					if (deep && inner != null && kya(inner, element, data, deep, GlobalContext))
					{
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Refreshes a client's frame: FrameVisualElement's
			/// RefreshFrame calls it with the client data and null before ApplyFrameUpdate, which does the frame's work.
			/// The body is empty.
			/// </summary>
			public void RefreshClientFrame(ClientData2 data, object argument, IGlobalContext GlobalContext)
			{
			}

			/// <summary>
			/// Whether a client's focus state is to be left alone:
			/// FrameVisualElement's ApplyFrameUpdate does nothing where it holds ("so my own state will not be changed")
			/// and otherwise opens the state's element and compares its path. A state that names no element has nothing
			/// to open.
			/// </summary>
			public bool StateHasNoElement(VisualElementState state, IGlobalContext GlobalContext)
			{
				return (object) state.Element == Constants2.NullObject;
			}

			/// <summary>
			/// Hands an input event to a group's child through the group's visibility table:
			/// GroupElement calls it with the table's SetRange answer for the child at the selected
			/// index where it would hand the event to the child straight; a child that the table does not enable takes none.
			/// </summary>
			public bool HandleInputIfEnabled(VisuEvent inputEvent, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC child, bool enabled, IGlobalContext GlobalContext)
			{
				return enabled && child.HandleInput(inputEvent, GlobalContext);
			}

			/// <summary>
			/// Grows the rectangle by a line width at the client's factor:
			/// LineElement and VisualElement2 grow their update rectangle by the look's width times gnk before they
			/// invalidate it; rounded up.
			/// </summary>
			public void GrowRectByLineWidth(VisuRectangle rect, short width, float factor, IGlobalContext GlobalContext)
			{
				InflateRect(rect, (int) System.Math.Ceiling(width * factor), GlobalContext);
			}

			/// <summary>
			/// The client's factor for line widths: the thick-line
			/// bounds take it as their resolution, 1.5 where VisualElement2 has no client data; the client data's Scale.
			/// </summary>
			public float gnk(ClientData2 data, IGlobalContext GlobalContext)
			{
				return data.Scale;
			}

			/// <summary>
			/// Whether the point hits the polyline: LineElement's
			/// ContainsPoint with its points, line width and style. A point hits where it lies within half the line width,
			/// and at least 2, of a segment; the style is handed in and read by no line.
			/// </summary>
			public bool IsPointOnPolyline(VisuPoint point, ChildSlots points, short lineWidth, short lineStyle, IGlobalContext GlobalContext)
			{
				double tolerance = System.Math.Max(lineWidth / 2.0, 2.0);
				for (int index = 0; index + 1 < points.Items.Length; index++)
				{
					double ax = points.Items[index].X, ay = points.Items[index].Y;
					double bx = points.Items[index + 1].X, by = points.Items[index + 1].Y;
					double dx = bx - ax, dy = by - ay;
					double length = dx * dx + dy * dy;
					double t = length == 0 ? 0 : ((point.X - ax) * dx + (point.Y - ay) * dy) / length;
					t = System.Math.Max(0, System.Math.Min(1, t));
					double px = ax + t * dx - point.X, py = ay + t * dy - point.Y;
					if (px * px + py * py <= tolerance * tolerance)
					{
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Applies a transform's four sub-transform points to a region:
			/// VisualElement2 calls it where a nonzero scaleZ says that they apply on top of the turned base shape;
			/// each corner is moved by its point.
			/// </summary>
			public void ApplySubTransformPoints(PointQuad quad, ChildSlots region, IGlobalContext GlobalContext)
			{
				for (int index = 0; index < 4 && index < region.Items.Length; index++)
				{
					region.Items[index].X = (short) (region.Items[index].X + __ConversionFunctions.REAL_TO_INT((float) quad.points[index].X));
					region.Items[index].Y = (short) (region.Items[index].Y + __ConversionFunctions.REAL_TO_INT((float) quad.points[index].Y));
				}
			}

			/// <summary>
			/// A transform's polygon as a region: VisualElement2 takes
			/// it where the transform is not applied on top of the base shape; the first four vertices, rounded.
			/// </summary>
			public ChildSlots PolygonToRegion(PolygonShape shape, IGlobalContext GlobalContext)
			{
				ChildSlots region = new ChildSlots(GlobalContext);
				for (int index = 0; index < 4 && index < shape.kind && index < region.Items.Length; index++)
				{
					region.Items[index].X = __ConversionFunctions.REAL_TO_INT((float) shape.vertices[index].X);
					region.Items[index].Y = __ConversionFunctions.REAL_TO_INT((float) shape.vertices[index].Y);
				}
				return region;
			}

			/// <summary>
			/// A transform's polygon in reverse order: VisualElement2
			/// reads the result's kind points where its ReverseDirection is set, and the plain polygon otherwise.
			/// </summary>
			public void ReversePolygon(PolygonShape shape, PolygonShape reversed, IGlobalContext GlobalContext)
			{
				reversed.kind = shape.kind;
				reversed.vertices = new Point2D[shape.vertices.Length];
				for (int index = 0; index < shape.kind; index++)
				{
					reversed.vertices[index] = (Point2D) shape.vertices[shape.kind - 1 - index].__getDeepCopy(GlobalContext);
				}
				for (int index = shape.kind; index < shape.vertices.Length; index++)
				{
					reversed.vertices[index] = (Point2D) shape.vertices[index].__getDeepCopy(GlobalContext);
				}
			}

			/// <summary>
			/// Whether the client data is set up: visuelems.ElementController's
			/// element is visible where it and ClientScrollsByTouch hold; the client data's IsReady.
			/// </summary>
			public bool IsClientDataReady(ClientData2 data, IGlobalContext GlobalContext)
			{
				return data.IsReady;
			}

			/// <summary>
			/// Whether the client scrolls by touch: the combo box
			/// allows its drop-down, the scroll list takes its off-screen path and visuelems.ElementController's element is visible where it
			/// holds and IsMultitouchWithScrollbars does not; the alarm lists test it beside IsMultiTouchEnabled: a client that exists.
			/// </summary>
			public bool ClientScrollsByTouch(ClientData2 data, IGlobalContext GlobalContext)
			{
				return data != null;
			}

			/// <summary>
			/// Sets a client's redraw flag: the meters call it with
			/// true after they set bit 2 of their data's flags and before they clear the renderer's clips, where their
			/// colours changed; the client's whole area is to be painted again, the ForceRedraw that the dialog manager
			/// sets inline.
			/// </summary>
			public void SetClientRedraw(ClientData2 data, bool value, IGlobalContext GlobalContext)
			{
				data.GlobalData.RedrawState.ForceRedraw = value;
			}

			/// <summary>
			/// Hands the client's renderer a tab page's visualisation:
			/// TabControlElement's Visit calls it twice, at render location 1 and 0, with an empty name, the
			/// origin, no flags, its background colour, the page's size and namespace. The body is empty.
			/// </summary>
			public void gxh(ClientData2 data, __IecString name, VisuPoint origin, long flags, long backColor, VisuPoint size, __IecString nameSpace, IGlobalContext GlobalContext)
			{
			}
		}
	}
}
