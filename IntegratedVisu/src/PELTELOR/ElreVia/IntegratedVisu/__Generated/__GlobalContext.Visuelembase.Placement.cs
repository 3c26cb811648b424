namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	/// <summary>
	/// The element base library's placement of an element's region by its animations, the style's text
	/// margins and the last fold of an element's update counter.
	/// Left out of the build with ElementTransform, the holder's Commands
	/// and StatefulVisualElement, which they take.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// The rectangle that an element covers with all of its placement applied, called by the
			/// elements' GetCompleteSurroundingRect (ImageElement, VisualElement, VisuElement.WithPaint, ButtonElement,
			/// LineElement, GroupElement, the native element, the XY chart) with their shape's region, its turn
			/// (Extra3) about their origin, and their two animations, the transform (ElementTransform) and the
			/// handles (RotationHandles). A copy of the region is placed as ImageElement's Update places its Region
			/// (turned by RotateRegion, then TransformPoints, then the handles' RotateHandles, which Refresh runs), and the
			/// smallest rectangle that holds it comes back; the region itself is not changed. A missing origin is
			/// the zero point, a missing animation is skipped.
			/// </summary>
			public cmpvisuhandler.VisuRectangle GetPlacementRect(ChildSlots region, int angle, cmpvisuhandler.VisuPoint origin, ElementTransform transform, RotationHandles handles, IGlobalContext GlobalContext)
			{
				ChildSlots placed = (ChildSlots) region.__getDeepCopy(GlobalContext);
				if ((object) origin == null)
				{
					origin = new cmpvisuhandler.VisuPoint(GlobalContext);
				}
				if (angle != 0)
				{
					RotateRegion(placed, angle, origin, GlobalContext);
				}
				if ((object) transform != null)
				{
					transform.TransformPoints((short) placed.Items.Length, placed.Items, origin, GlobalContext);
				}
				if ((object) handles != null)
				{
					handles.RotateHandles(handles.StartHandle, handles.EndHandle, placed, GlobalContext);
				}
				return RegionToRect(placed, GlobalContext);
			}

			/// <summary>
			/// The style's horizontal and vertical text margins: the
			/// Text-Margin-Horizontal and Text-Margin-Vertical values that VisuController keeps in EventFlags.gnb/gnc at
			/// its first run (-1, no margin, where the style has none). The callers (VisualElement, ImageElement,
			/// VisualElement2, VisuElement2, ComboBoxIntegerElement, RadioButtonGroup, StyledVisualElement) all ask
			/// with TRUE and apply a margin only where one is above zero.
			/// </summary>
			public void GetTextMargins(bool useStyle, ShortWrapper horizontal, ShortWrapper vertical, IGlobalContext GlobalContext)
			{
				horizontal.value = EventFlags.gnb;
				vertical.value = EventFlags.gnc;
			}

			/// <summary>
			/// Finishes an element's update counter: the elements' GetUpdateCounter (ImageElement,
			/// VisualElement, VisualElement2, VisuElement2, ButtonElement, FrameVisualElement, LineElement; the _3S
			/// Jco) fold their own parts into the counter and hand it here last, before the error code, and
			/// GetUpdateRects only compares the result with the counter stored at the last paint to decide a repaint.
			/// The element's own counter is handed back as it stands.
			/// </summary>
			public long FinishUpdateCounter(long checksum, StatefulVisualElement element, IGlobalContext GlobalContext)
			{
				return checksum & 4294967295L;
			}

			/// <summary>
			/// Grows an element's update rectangle by the width that its outline paints beyond its region
			/// and hands that width back, so that the caller grows the rectangle stored at the last paint by the
			/// same amount before comparing the two (VisualElement). The callers (ImageElement, VisualElement,
			/// VisualElement2, VisuElement2, ButtonElement, FrameVisualElement, LineElement, GroupElement,
			/// XYChartElement; the _3S Jco) hand it the rectangle of the region, their focus state, the line width and
			/// themselves. The rectangle is inflated
			/// by the line width (2 more where the client's djw flag holds, which VisuElement2 adds before the call).
			/// </summary>
			public void InflateByOutlineWidth(cmpvisuhandler.VisuRectangle rect, VisualElementState animation, short width, IElementLayoutHandler element, ShortWrapper inflation, IGlobalContext GlobalContext)
			{
				InflateRect(rect, width, GlobalContext);
				inflation.value = width;
			}
		}
	}
}
