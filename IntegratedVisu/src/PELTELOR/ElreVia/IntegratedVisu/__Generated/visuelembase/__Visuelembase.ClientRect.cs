namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;
	using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;

	/// <summary>
	/// The element base library's rectangle steps of a scrolling element's client area: the touch
	/// element (visuelembase/TouchHandlingElement.cs, ComputeBounds) and its other version (TouchHandler.cs, GetClientRect,
	/// set apart) run the same lines with them.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// An element's client rectangle before its frame is taken off (TouchHandlingElement hands it its
			/// Bounds and Position, TouchHandler its elementRect and elementOrigin): the rectangle of the bounds' size with its
			/// top left at the origin.
			/// </summary>
			public VisuRectangle GetClientRectAtOrigin(VisuRectangle bounds, VisuPoint origin, IGlobalContext GlobalContext)
			{
				VisuRectangle result = new VisuRectangle(GlobalContext);
				result.TopLeft.X = origin.X;
				result.TopLeft.Y = origin.Y;
				result.BottomRight.X = (short) (origin.X + bounds.BottomRight.X - bounds.TopLeft.X);
				result.BottomRight.Y = (short) (origin.Y + bounds.BottomRight.Y - bounds.TopLeft.Y);
				return result;
			}

			/// <summary>
			/// Moves a rectangle by dx and dy: the client
			/// rectangle is moved in by half the frame width, and its bottom right is then held inside the frame deflated by
			/// the same widths, which a move (and not an inset of the top left alone) makes needed.
			/// </summary>
			public void kpq(short dx, short dy, VisuRectangle rect, IGlobalContext GlobalContext)
			{
				rect.TopLeft.X = (short) (rect.TopLeft.X + dx);
				rect.TopLeft.Y = (short) (rect.TopLeft.Y + dy);
				rect.BottomRight.X = (short) (rect.BottomRight.X + dx);
				rect.BottomRight.Y = (short) (rect.BottomRight.Y + dy);
			}
		}
	}
}
