namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;
	using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;

	/// <summary>
	/// The element base library's dialog placement functions that the dialog manager (visuelembase/FbDialogManager.cs)
	/// calls, each in the plainest form that its callers' use implies.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// The visualisation flag that SetDialogOpen sets on an open dialog: this build's own,
			/// a bit that the manager's other flags (1, 2, 64, 65536 and the 16711680 mask) leave free.
			/// </summary>
			public const long DialogOpenFlag = 0x40000000L;

			/// <summary>
			/// A size fitted into a rectangle (FitSizeInRect; FbDialogManager's ClampRectToBounds and BuildElementRect take the
			/// result's BottomRight as the size for SetRectFromSize): the size itself where it fits the rectangle's size, else
			/// shrunk, keeping its width to height ratio, until it fits; the result stands at the origin. useConstantsIfNotMaxed
			/// is handed in and back by the callers and left as it is.
			/// </summary>
			public VisuRectangle FitSizeInRect(VisuRectangle bounds, VisuPoint size, BoolWrapper useConstantsIfNotMaxed, IGlobalContext GlobalContext)
			{
				VisuRectangle result = new VisuRectangle(GlobalContext);
				VisuPoint available = GetRectSize(bounds, GlobalContext);
				float factor = 1f;
				if (size.X > available.X && size.X > 0)
				{
					factor = (float) available.X / size.X;
				}
				if (size.Y > available.Y && size.Y > 0)
				{
					factor = System.Math.Min(factor, (float) available.Y / size.Y);
				}
				result.BottomRight.X = (short) (size.X * factor);
				result.BottomRight.Y = (short) (size.Y * factor);
				return result;
			}

			/// <summary>
			/// The rectangle of a dialog placed at an edit box (CalcEditboxDialogRect; FbDialogManager's ComputeCenteredRect for
			/// flag bit 2, with the edit box's dialog rectangle and the screen): the dialog of the given size stands below the
			/// edit box, left edges aligned, or above it where the screen has no room below, and is moved back inside the screen
			/// as far as it fits. The bottom right is inclusive, as the centring branch beside the call builds it.
			/// useConstantsIfNotMaxed is left as it is.
			/// </summary>
			public VisuRectangle CalcEditboxDialogRect(VisuRectangle editRect, VisuRectangle screenRect, VisuPoint size, BoolWrapper useConstantsIfNotMaxed, IGlobalContext GlobalContext)
			{
				VisuRectangle result = new VisuRectangle(GlobalContext);
				int left = editRect.TopLeft.X;
				int top = editRect.BottomRight.Y + 1;
				if (top + size.Y - 1 > screenRect.BottomRight.Y && editRect.TopLeft.Y - size.Y >= screenRect.TopLeft.Y)
				{
					top = editRect.TopLeft.Y - size.Y;
				}
				if (left + size.X - 1 > screenRect.BottomRight.X)
				{
					left = screenRect.BottomRight.X - size.X + 1;
				}
				if (top + size.Y - 1 > screenRect.BottomRight.Y)
				{
					top = screenRect.BottomRight.Y - size.Y + 1;
				}
				left = System.Math.Max(left, (int) screenRect.TopLeft.X);
				top = System.Math.Max(top, (int) screenRect.TopLeft.Y);
				result.TopLeft.X = (short) left;
				result.TopLeft.Y = (short) top;
				result.BottomRight.X = (short) (left + size.X - 1);
				result.BottomRight.Y = (short) (top + size.Y - 1);
				return result;
			}

			/// <summary>
			/// The rectangle that holds the surrounding rectangles of the first count elements (GetElementBounds; the dialog
			/// manager transforms it and invalidates it for a dialog whose element range is to be drawn again). The third
			/// argument, true at the one call, is not read.
			/// </summary>
			public VisuRectangle GetElementBounds(IVisualElementIEC[] elements, short count, bool all, IGlobalContext GlobalContext)
			{
				VisuRectangle result = new VisuRectangle(GlobalContext);
				bool first = true;
				for (int index = 0; elements != null && index < count && index < elements.Length; index++)
				{
					if (elements[index] == null)
					{
						continue;
					}
					VisuRectangle rect = elements[index].GetSurroundingRect(GlobalContext) as VisuRectangle;
					if (rect == null)
					{
						continue;
					}
					if (first)
					{
						result = (VisuRectangle) rect.__getDeepCopy(GlobalContext);
						first = false;
						continue;
					}
					result.TopLeft.X = System.Math.Min(result.TopLeft.X, rect.TopLeft.X);
					result.TopLeft.Y = System.Math.Min(result.TopLeft.Y, rect.TopLeft.Y);
					result.BottomRight.X = System.Math.Max(result.BottomRight.X, rect.BottomRight.X);
					result.BottomRight.Y = System.Math.Max(result.BottomRight.Y, rect.BottomRight.Y);
				}
				return result;
			}

			/// <summary>
			/// Marks a dialog open or closed (SetDialogOpen; the dialog manager calls it with true when it opens a dialog and
			/// with false when it closes one, the third argument true at both calls): the visualisation's DialogOpenFlag,
			/// set through its SetVisuFlagsInternal, where the third argument holds.
			/// </summary>
			public void SetDialogOpen(IVisualisationDialogIEC dialog, bool open, bool apply, IGlobalContext GlobalContext)
			{
				if (dialog == null || !apply)
				{
					return;
				}
				dialog.SetVisuFlagsInternal(open ? DialogOpenFlag : 0L, DialogOpenFlag, GlobalContext);
			}
		}
	}
}
