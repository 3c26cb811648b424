/*
 * Draws a single text into an element's rectangle and picks which of its strings to show from a
 * boolean frame binding and focus state. PaintContent takes the paint buffer and the ChartMath
 * helper from Data. It gets a rectangle from the stored Bounds when an offset is set, or otherwise
 * fresh from Position through ComputeBounds. It then picks ActiveText, builds flags and a name,
 * and hands everything to DrawTextWithRange. SetPosition2 stores the offsets and, when one is
 * non-zero, rebuilds Bounds through UpdateBounds. Data must be set through SetClientData before
 * PaintContent runs.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using __IecString = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString;
	public class SpecialControlElement2 : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPositionHandler
	{
		/// <summary>
		/// The string actually drawn; PaintContent overwrites it only when a frame is present,
		/// otherwise it keeps whatever it last held.
		/// </summary>
		public __IecString ActiveText;
		public __IecString TextWhenTrue;
		public __IecString TextWhenFalse;
		public __IecString AltText;
		/// <summary>
		/// When either offset is non-zero, PaintContent draws into a copy of the Bounds built by
		/// UpdateBounds instead of computing a rectangle from Position.
		/// </summary>
		public short OffsetX;
		public short OffsetY;
		public cmpvisuhandler.VisuPoint ViewState;
		public SpecialControlElement2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			// Activate runs __init, which first runs the base __init, so every field is set once
			// the constructor returns; the two flags are ignored.
			Activate(false, false, GlobalContext);
		} //constructor;
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			ActiveText = new __IecString();
			TextWhenTrue = new __IecString();
			TextWhenFalse = new __IecString();
			AltText = new __IecString();
			OffsetX = 0;
			OffsetY = 0;
			ViewState = new cmpvisuhandler.VisuPoint(GlobalContext);
		} //__init;
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			SpecialControlElement2 __result = new SpecialControlElement2(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		} //__getDeepCopy;
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			SpecialControlElement2 __local = (SpecialControlElement2)obj;
			// Data, Visualisation, Owner, StaticStateSet and the scalar fields are assigned
			// directly; Toggle, Position, Bounds and ViewState take what their own __getDeepCopy
			// returns, and the four strings are filled in place through __IecString.__MOVE.
			Data = __local.Data;
			Visualisation = __local.Visualisation;
			Owner = __local.Owner;
			Toggle = (ElementFlags2)__local.Toggle.__getDeepCopy(GlobalContext);
			StaticStateSet = __local.StaticStateSet;
			IsEnabled = __local.IsEnabled;
			LineWidth = __local.LineWidth;
			LastIndex = __local.LastIndex;
			Position = (ShapePoint)__local.Position.__getDeepCopy(GlobalContext);
			Bounds = (ChildSlots)__local.Bounds.__getDeepCopy(GlobalContext);
			ActiveText.__MOVE(__local.ActiveText);
			TextWhenTrue.__MOVE(__local.TextWhenTrue);
			TextWhenFalse.__MOVE(__local.TextWhenFalse);
			AltText.__MOVE(__local.AltText);
			OffsetX = __local.OffsetX;
			OffsetY = __local.OffsetY;
			ViewState = (cmpvisuhandler.VisuPoint)__local.ViewState.__getDeepCopy(GlobalContext);
		} //__MOVE;
		public override bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} //Activate;
		public virtual bool Cancel(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Does nothing and always returns false.
			return false;
		} //Cancel;
		public override bool PaintContent(long state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			bool result = false;
			visuelembase.VisualElement chartMath = null;
			ChildSlots bounds = new ChildSlots(GlobalContext);
			RenderTarget target = null;
			ElementLayer layer = new ElementLayer(GlobalContext);
			long flags = 0;
			__IecString name = null;
			target = Data.PaintBuffer;
			// Non-zero offsets mean UpdateBounds has already stored an offset rectangle, so a copy
			// of Bounds is passed on rather than the stored object; with both offsets 0 the
			// rectangle is rebuilt from Position without offsets.
			if (OffsetX != 0 || OffsetY != 0)
			{
				bounds = (ChildSlots)Bounds.__getDeepCopy(GlobalContext);
			}
			else
			{
				ComputeBounds(Position, bounds, GlobalContext);
			}
			chartMath = Data.GlobalData.ChartMath;
			// Text is always drawn on layer 1 with offset 0.
			layer.Layer = 1;
			layer.Offset = 0;
			// Text is chosen only when the frame differs from Constants2.NullObject;
			// GetCurrentFrame is called twice, so an override must return the same binding each
			// time, and its GetValue picks TextWhenTrue or TextWhenFalse.
			if (GetCurrentFrame(GlobalContext) != __FileScope.Visuelembase.Constants2.NullObject)
			{
				if (GetCurrentFrame(GlobalContext).GetValue(GlobalContext))
				{
					ActiveText.__MOVE(TextWhenTrue);
				}
				else
				{
					ActiveText.__MOVE(TextWhenFalse);
				}
				// AltText overrides that choice only at level 0 with focus, and only when
				// Stringutils.eba gives a positive result for it; for example a true frame, level
				// 0, focus and a zero result from eba leaves TextWhenTrue.
				if (GetLevel(GlobalContext) == 0 && IsFocused(GlobalContext))
				{
					if (__FileScope.Stringutils.eba(AltText.value, GlobalContext) > 0)
					{
						ActiveText.__MOVE(AltText);
					}
				}
			}
			// GetBaseFlags is passed through ApplyFlags and masked again, keeping only the low 32
			// bits.
			flags = ApplyFlags(GetBaseFlags(GlobalContext), GlobalContext) & 4294967295L;
			// The name defaults to the shared EmptyName and is replaced by the visualisation's
			// namespace unless IsReadOnlyMode is true, which in this class it never is, so
			// Visualisation must be set before painting.
			name = __FileScope.Visuelemsspecialcontrols.SpecialControlDefaults.EmptyName;
			if (!IsReadOnlyMode(GlobalContext))
			{
				name = new __IecString(Visualisation.GetNamespace(GlobalContext));
			}
			chartMath.DrawTextWithRange(name, ActiveText, bounds, flags, layer, 0L, GetDefaultFlags(GlobalContext), true, Data, target, GlobalContext);
			return result;
		} //PaintContent;
		public virtual void SetPosition2(short offsetX, short offsetY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Stores the offsets first; Bounds is rebuilt only when at least one is non-zero, and
			// with both 0 PaintContent ignores Bounds anyway.
			OffsetX = offsetX;
			OffsetY = offsetY;
			if (OffsetX != 0 || OffsetY != 0)
			{
				UpdateBounds(GlobalContext);
			}
		} //SetPosition2;
		public virtual void UpdateBounds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
			cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
			topLeft.X = Position.X;
			topLeft.Y = Position.Y;
			// Protocol versions below ExactSizeVersion use an inclusive corner and ignore the
			// offsets; later ones add the offsets instead of subtracting 1. Example: X = 10,
			// Extra1 = 20, OffsetX = 5 gives 29 on older versions and 35 on newer ones.
			if (Data.GlobalData.ProtocolVersion < __FileScope.Cmpvisuhandler.EventKind.ExactSizeVersion)
			{
				bottomRight.X = (short)(Position.X + Position.Extra1 - 1);
				bottomRight.Y = (short)(Position.Y + Position.Extra2 - 1);
			}
			else
			{
				bottomRight.X = (short)(Position.X + Position.Extra1 + OffsetX);
				bottomRight.Y = (short)(Position.Y + Position.Extra2 + OffsetY);
			}
			// Corners are written into Bounds first and then rotated by Position.Extra3 using
			// ViewState, so the rotation acts on the finished rectangle.
			__FileScope.Visuelembase.SetRectangleCorners(topLeft, bottomRight, Bounds, GlobalContext);
			__FileScope.Visuelembase.RotateRegion(Bounds, Position.Extra3, ViewState, GlobalContext);
		} //UpdateBounds;
		public virtual long ApplyFlags(long baseFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			// Adds Constants2.FourLong to the given flags and keeps the low 32 bits of the result.
			return (baseFlags | __FileScope.Visuelembase.Constants2.FourLong) & 4294967295L;
		} //ApplyFlags;
		/// <summary>
		/// Not focused by default, so the AltText branch in PaintContent is reached only through an
		/// override.
		/// </summary>
		public virtual bool IsFocused(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return false;
		} //IsFocused;
		public virtual void SetRectangle(IRectangleHandler rectangle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		} //SetRectangle;
		/// <summary>
		/// False by default, so PaintContent uses the visualisation's namespace as the name.
		/// </summary>
		public virtual bool IsReadOnlyMode(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return false;
		} //IsReadOnlyMode;
		public virtual short GetLevel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return 0;
		} //GetLevel;
		public virtual __IecString CreateEmptyText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return new __IecString();
		} //CreateEmptyText;
		/// <summary>
		/// Builds a flag word from three properties: index 2 gives NoneLong, 1 gives Mask8192 and
		/// anything else Mask4096; offset 1 or 2 adds bba or bbb, length 4 or 8 adds bbd or bbe,
		/// and other values add nothing. For example index 1, offset 2, length 8 gives Mask8192 |
		/// bbb | bbe.
		/// </summary>
		public virtual long ComputeFlags(ElementProperties properties, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			long flags = 0;
			if (properties.index == 2)
			{
				flags = __FileScope.Visuelembase.Constants2.NoneLong & 4294967295L;
			}
			else if (properties.index == 1)
			{
				flags = __FileScope.Visuelembase.Constants2.Mask8192 & 4294967295L;
			}
			else
			{
				flags = __FileScope.Visuelembase.Constants2.Mask4096 & 4294967295L;
			}
			if (properties.offset == 1)
			{
				flags = (flags | __FileScope.Visuelembase.Constants2.bba) & 4294967295L;
			}
			else if (properties.offset == 2)
			{
				flags = (flags | __FileScope.Visuelembase.Constants2.bbb) & 4294967295L;
			}
			if (properties.length == 4)
			{
				flags = (flags | __FileScope.Visuelembase.Constants2.bbd) & 4294967295L;
			}
			else if (properties.length == 8)
			{
				flags = (flags | __FileScope.Visuelembase.Constants2.bbe) & 4294967295L;
			}
			return flags;
		} //ComputeFlags;
		public override bool SetClientData(IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool __return__SetClientData__;
			// Stores the client data as ClientData2, so any other implementation throws
			// InvalidCastException; always returns false.
			Data = (ClientData2)clientData;
			__return__SetClientData__ = false;
			return __return__SetClientData__;
		} //SetClientData;
		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		} //Deactivate;
		public virtual long GetDefaultFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return 0L;
		} //GetDefaultFlags;
		/// <summary>
		/// No frame by default; PaintContent's text choice depends on what overrides return here.
		/// </summary>
		public virtual ValueBinding GetCurrentFrame(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return null;
		} //GetCurrentFrame;
		public virtual long GetBaseFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return 0L;
		} //GetBaseFlags;
		public override bool AttachVisualisation(IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool __return__loaddata__;
			__return__loaddata__ = false;
			return __return__loaddata__;
		} //AttachVisualisation;
		public virtual bool ComputeBounds(ShapePoint shape, ChildSlots bounds, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			shape = (ShapePoint)shape.__getDeepCopy(GlobalContext);
			bool result = false;
			cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
			cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
			topLeft.X = shape.X;
			topLeft.Y = shape.Y;
			// Corners are inclusive and ignore offsets and rotation: X = 10 with Extra1 = 20 spans
			// 10 to 29. The result goes into bounds and the method returns false.
			bottomRight.X = (short)(shape.X + shape.Extra1 - 1);
			bottomRight.Y = (short)(shape.Y + shape.Extra2 - 1);
			__FileScope.Visuelembase.SetRectangleCorners(topLeft, bottomRight, bounds, GlobalContext);
			return result;
		} //ComputeBounds;
	} //SpecialControlElement2;
} //Namespace;
