namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	/// <summary>
	/// The text and input functions of the element base library.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Whether the paint pass is the one that initialises the measured strings, VISUENUMPAINTFLAGS.InitMeasureString
			/// (4): VisualElement2.Paint returns at once for flags &amp; 4 where TabControlElement, GroupElement
			/// and ComboBoxElement return when IsPaintInitMeasureString holds, and TraceElement2 requests its measurement of the texts only
			/// when it holds. The parameter keeps the name that DateTimeElement6 passes it by.
			/// </summary>
			public bool IsPaintInitMeasureString(long vnx, IGlobalContext GlobalContext)
			{
				return (vnx & 4L) != 0;
			}

			/// <summary>
			/// Whether the paint pass redraws everything, VISUENUMPAINTFLAGS.All (16):
			/// Idz.Paint and ScrollListElement.Cursor's ApplyValue redraw where it holds though the checksum and the
			/// rectangle are unchanged, beside the InitClientObject flag (32) that Idz tests itself; ItemListElement hands it
			/// on as its cells' clip flag. The list's bracket of its paint with flag 16 (BeginFullPaint/EndFullPaint) is the same request.
			/// </summary>
			public bool IsPaintAll(long paintFlags, IGlobalContext GlobalContext)
			{
				return (paintFlags & 16L) != 0;
			}

			/// <summary>
			/// The text properties that an element paints with: its own properties, changed by its
			/// font binding where it has one. The callers pass an empty TextStyle and paint with it after the call
			/// (ImageElement: "jkw fills textStyle"); the binding is a RecordSlot, which changes its Target on Commit,
			/// and the elements hand their state through such a binding as a copy and read it back
			/// (SliderElement, TextFieldElement, XYChartElement with ElementFlags2), so the element's own
			/// properties stay as they are.
			/// </summary>
			public void ResolveTextStyle(TextStyle properties, RecordSlot binding, TextStyle target, IGlobalContext GlobalContext)
			{
				target.__MOVE(properties, GlobalContext);
				if ((object) binding != Constants2.NullObject)
				{
					binding.Target = (TextStyle) target.__getDeepCopy(GlobalContext);
					binding.Commit(GlobalContext);
					target.__MOVE(binding.Target, GlobalContext);
				}
			}
		}
	}
}
