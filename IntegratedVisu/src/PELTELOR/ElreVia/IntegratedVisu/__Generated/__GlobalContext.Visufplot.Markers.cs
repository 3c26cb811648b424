/*
 * Draws small markers on a visualization surface by filling a four-point corner array and passing
 * it to the pen element that the paint host returns, and provides helpers that build or compare
 * such corner arrays. DrawSquareMarker and DrawPixel each deep-copy the input point, compute four
 * corners around it, mask the color to 32 bits, set fixed or caller-given style fields, and draw
 * only when the host's pen differs from NullObject. FillRectBounds turns a rectangle into
 * inclusive corner points, and the two comparison helpers walk slot indices 0 through 3.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
	public partial class __GlobalContext {
		public partial class __Visufplot {
			public bool DrawSquareMarker(visufplot.IVisuPaintContext host, cmpvisuhandler.VisuPoint center, short size, long color, short lineWidth, short lineStyle, bool drawFlag, ConvertedIECCode.IGlobalContext GlobalContext) {
				var ctx = (__GlobalContext)GlobalContext;
				// The parameter is replaced by a deep copy, so the point later handed to
				// OnVisualChanged is this copy rather than the caller's object.
				center = (cmpvisuhandler.VisuPoint)center.__getDeepCopy(GlobalContext);
				var result = false;
				visuelembase.VisualElement element = null;
				var style = new visuelembase.ElementLook(GlobalContext);
				var colors = new visuelembase.FilledColorScheme(GlobalContext);
				var slots = new visuelembase.ChildSlots(GlobalContext);
				var drawn = false;
				var offset = new cmpvisuhandler.VisuPoint(GlobalContext);
				// A size of zero or less skips all drawing and the method returns false.
				if (size > 0) {
					element = host.GetPen(GlobalContext);
					if (!(element == ctx.Visuelembase.Constants2.NullObject)) {
						var position = (cmpvisuhandler.VisuPoint)center;
						element.OnVisualChanged(position, GlobalContext);
						offset.X = size;
						offset.Y = 0;
						size = offset.X;
						// Corners lie at center plus or minus size, so the square is 2*size wide;
						// center (10,10) with size 3 gives corners (7,7) and (13,13). The short
						// casts wrap if a corner falls outside the short range.
						slots.Items[ctx.Visuelembase.Constants2.CornerTopLeft].X = (short)(center.X - size);
						slots.Items[ctx.Visuelembase.Constants2.CornerTopLeft].Y = (short)(center.Y - size);
						slots.Items[ctx.Visuelembase.Constants2.CornerTopRight].X = (short)(center.X + size);
						slots.Items[ctx.Visuelembase.Constants2.CornerTopRight].Y = (short)(center.Y - size);
						slots.Items[ctx.Visuelembase.Constants2.CornerBottomRight].X = (short)(center.X + size);
						slots.Items[ctx.Visuelembase.Constants2.CornerBottomRight].Y = (short)(center.Y + size);
						slots.Items[ctx.Visuelembase.Constants2.CornerBottomLeft].X = (short)(center.X - size);
						slots.Items[ctx.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(center.Y + size);
						// Only the low 32 bits of color are kept, and primary and secondary colors
						// get the same value.
						colors.SecondaryColor = color & 4294967295L;
						colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
						style.ValueB = lineStyle & 4294967295L;
						style.Version = lineWidth;
						style.ValueA = 1;
						// Whatever the pen's drawing call returns becomes the method's result.
						drawn = element.bop(slots, 2, style, colors, drawFlag, host.GetSurface(GlobalContext), host.GetBrush(GlobalContext), false, GlobalContext);
					}
				}
				// Stays false when size is not positive or the host has no pen.
				result = drawn;
				return result;
			}
			public bool DrawPixel(visufplot.IVisuPaintContext host, cmpvisuhandler.VisuPoint point, long color, bool drawFlag, ConvertedIECCode.IGlobalContext GlobalContext) {
				var ctx = (__GlobalContext)GlobalContext;
				point = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
				var result = false;
				visuelembase.VisualElement element = null;
				var style = new visuelembase.ElementLook(GlobalContext);
				var colors = new visuelembase.FilledColorScheme(GlobalContext);
				var slots = new visuelembase.ChildSlots(GlobalContext);
				// The other three corners sit one unit right and/or down, so point (5,8) yields
				// (5,8), (6,8), (6,9) and (5,9).
				slots.Items[ctx.Visuelembase.Constants2.CornerTopLeft] = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
				slots.Items[ctx.Visuelembase.Constants2.CornerTopRight].X = (short)(point.X + 1);
				slots.Items[ctx.Visuelembase.Constants2.CornerTopRight].Y = point.Y;
				slots.Items[ctx.Visuelembase.Constants2.CornerBottomRight].X = (short)(point.X + 1);
				slots.Items[ctx.Visuelembase.Constants2.CornerBottomRight].Y = (short)(point.Y + 1);
				slots.Items[ctx.Visuelembase.Constants2.CornerBottomLeft].X = point.X;
				slots.Items[ctx.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(point.Y + 1);
				colors.SecondaryColor = color & 4294967295L;
				colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
				// Style values are fixed here; this method takes no line width or style from the
				// caller.
				style.ValueB = 5;
				style.Version = 1;
				style.ValueA = 0;
				// The pen is fetched only after the corners are built; without a pen nothing is
				// drawn and false is returned.
				element = host.GetPen(GlobalContext);
				if (!(element == ctx.Visuelembase.Constants2.NullObject)) {
					result = element.DrawRegionEdges(slots, 0, style, colors, drawFlag, host.GetSurface(GlobalContext), host.GetBrush(GlobalContext), GlobalContext);
				} else {
					result = false;
				}
				return result;
			}
			public void FillRectBounds(visuelembase.Rect rect, visuelembase.ChildSlots slots, ConvertedIECCode.IGlobalContext GlobalContext) {
				var ctx = (__GlobalContext)GlobalContext;
				rect = (visuelembase.Rect)rect.__getDeepCopy(GlobalContext);
				var bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
				var topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
				topLeft.X = rect.Left;
				topLeft.Y = rect.Top;
				// The bottom-right corner is inclusive: Left 10 with Width 4 gives X 13. A zero
				// width yields Left minus one.
				bottomRight.X = (short)(rect.Left + rect.Width - 1);
				bottomRight.Y = (short)(rect.Top + rect.Height - 1);
				ctx.Visuelembase.SetRectangleCorners(topLeft, bottomRight, slots, GlobalContext);
			}
			public bool AreRectPointsEqual(visuelembase.ChildSlots first, visuelembase.ChildSlots second, ConvertedIECCode.IGlobalContext GlobalContext) {
				var result = false;
				short index = 0;
				var equal = true;
				index = 0;
				// Indices 0 to 3 are compared in order, and the loop stops at the first point
				// whose X or Y differs.
				while (!(index > 3)) {
					if (!(first.Items[index].X == second.Items[index].X) | !(first.Items[index].Y == second.Items[index].Y)) {
						equal = false;
						break;
					}
					index++;
				}
				result = equal;
				return result;
			}
			public bool IsRectPointsEmpty(visuelembase.ChildSlots slots, ConvertedIECCode.IGlobalContext GlobalContext) {
				var result = false;
				short index = 0;
				var empty = true;
				index = 0;
				while (!(index > 3)) {
					// The slots count as empty only when all four points are (0,0); any nonzero
					// coordinate ends the loop with false.
					if (!(slots.Items[index].X == 0) | !(slots.Items[index].Y == 0)) {
						empty = false;
						break;
					}
					index++;
				}
				result = empty;
				return result;
			}
		}
	}
}
