namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	/// <summary>
	/// The flag and state tests of the element base library.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Whether the mask bit is set in value (the callers test one bit of a client's or a
			/// state's flags, then clear it with ClearWrapperBits or set it with Visu_FctSetByteFlag; IsFlagTwoSet
			/// returns it for bit 2).
			/// </summary>
			public bool gwr(long value, long mask, IGlobalContext GlobalContext)
			{
				return (value & mask) != 0;
			}

			/// <summary>
			/// Whether a paint pass paints the dynamic elements: its flags hold VISUENUMPAINTFLAGS.Dynamic (2)
			/// (the frames paint their placeholder where PaintsDynamic equals !static or Do equals static).
			/// </summary>
			public bool PaintsDynamic(long paintFlags, IGlobalContext GlobalContext)
			{
				return (paintFlags & 2L) != 0;
			}

			/// <summary>
			/// Whether a paint pass paints the static elements: its flags hold VISUENUMPAINTFLAGS.Static (1).
			/// </summary>
			public bool Do(long paintFlags, IGlobalContext GlobalContext)
			{
				return (paintFlags & 1L) != 0;
			}

			/// <summary>
			/// Whether an element paints in this pass by its static state: a static element paints in a
			/// pass that holds Static, a dynamic one in a pass that holds Dynamic, either in one that holds both (3).
			/// A pass that names neither, the handler's InitMeasureString (4) and Background (65536), paints none:
			/// the simple element, the image, the line and VisualElement2 return on 4 before they call it, the frames
			/// stop on 4 and 65536 before their inline PaintsDynamic/Do test, GroupElement's primary layer on IsPaintInitMeasureString or Cxm.
			/// </summary>
			public bool PaintsInThisPass(long paintFlags, bool isStatic, IGlobalContext GlobalContext)
			{
				return PaintsDynamic(paintFlags, GlobalContext) & !isStatic | Do(paintFlags, GlobalContext) & isStatic;
			}

			/// <summary>
			/// Whether the state's path holds the element (primary, secondary) at level and agrees with the other
			/// state's path on every outer level (the focus and hover tests of the elements, which
			/// redraw where it is false and ShouldRedraw holds): the test that ComboBoxInteger makes inline before it
			/// redraws on a hover or press, its dirty flag aside.
			/// </summary>
			public bool StatesEqual(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState other, int primary, int secondary, int level, IGlobalContext GlobalContext)
			{
				bool equal = state.PrimarySlots[level] == primary & state.SecondarySlots[level] == secondary;
				for (int outer = 0; outer < level; outer++)
				{
					equal &= state.PrimarySlots[outer] == other.PrimarySlots[outer] & state.SecondarySlots[outer] == other.SecondarySlots[outer];
				}
				return equal;
			}

			/// <summary>
			/// Whether a paint pass asks for the background to be painted always, VISUENUMPAINTFLAGS.BackgroundAllways
			/// (131072): FrameVisualElement then paints its current screen with the background flags
			/// (458760: Background, BackgroundAllways, BackgroundInBackbuffer and CalledFromParentFramePaintBackground)
			/// as on a repaint, and visuelems.ElementController's element commits its state outside the normal pass. The background
			/// pass itself (65536) is Cxm.
			/// </summary>
			public bool IsPaintBackgroundAlways(long paintFlags, IGlobalContext GlobalContext)
			{
				return (paintFlags & 131072L) != 0;
			}

			/// <summary>
			/// Whether a paint pass's flags hold the given flag: visuelems.ElementController's blocked element unlocks
			/// and commits where the pass holds both Static (1) and Dynamic (2), as gwr tests one bit of a value.
			/// </summary>
			public bool HasPaintFlag(long paintFlags, long flag, IGlobalContext GlobalContext)
			{
				return (paintFlags & flag) != 0;
			}
		}
	}
}
