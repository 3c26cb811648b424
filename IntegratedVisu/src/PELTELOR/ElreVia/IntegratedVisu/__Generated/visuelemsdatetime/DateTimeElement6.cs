/*
 * Holds the state of a date/time visual element as public fields: captions and strings, styles,
 * two 50-slot arrays, a formatter, an editor, a binding and layout values. The constructor passes
 * the context to the base class and calls Activate(false, false, ...). __init runs the base
 * initialisation and then gives every field of this class its default. __getDeepCopy builds a new
 * instance and fills it through __MOVE. __MOVE copies plain values, deep-copies most object fields
 * and moves string contents and array elements into the target's existing objects. A few
 * references are shared with the source rather than duplicated.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	using System;

	public partial class DateTimeElement6 : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDialogLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IModelProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IShortProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IReadyState, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{
		/// <summary>
		/// __init creates Caption with the argument 49. Caption2 and Tooltip use the parameterless
		/// constructor instead.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Caption;
		
		public ElementState Style;
		
		public short Mode;
		
		/// <summary>
		/// __init gives Cells and ChildElements 50 entries each, indices 0 to 49. __MOVE copies
		/// into the arrays this instance already holds rather than assigning new ones.
		/// </summary>
		public DateTimeText[] Cells;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[] ChildElements;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.DateTimeFormatter DataSource;
		
		public short Column;
		
		public short FormatResult;
		
		public short Depth;
		
		public bool IsEnabled4;
		
		public bool IsVisible2;
		
		public bool IsFocusable;
		
		public bool Pinned;
		
		public DateTimeEditor State;
		
		/// <summary>
		/// Starts at -1 in __init, not 0.
		/// </summary>
		public int ClientHandle;
		
		public DateTimeBinding Host;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots Geometry;
		
		public long AccentColor;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues Parameters;
		
		public bool IsReadOnly;
		
		public int Mode2;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Caption2;
		
		public int CurrentValue;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextFormatter2 Binding;
		
		public bool HasSegmentMarks;
		
		/// <summary>
		/// DotPosition, FirstPosition, CurrentIndex and Bottom all start at -1 in __init. The other
		/// short fields start at 0.
		/// </summary>
		public short DotPosition;
		
		public short FirstPosition;
		
		public short CurrentIndex;
		
		public short Bottom;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Tooltip;
		
		/// <summary>
		/// __init points Owner4 at the element itself. __MOVE copies the source's reference, so
		/// after x = a.__getDeepCopy(ctx), x.Owner4 refers to a, not to x.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC Owner4;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualDialog Handle;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint Bounds2;
		
		/// <summary>
		/// __init sizes FormatString from this value once: 50 - 1 = 49, the same argument Caption
		/// gets. A later change to MaxLength does not resize FormatString, and __MOVE only moves
		/// text into the existing FormatString.
		/// </summary>
		public sbyte MaxLength;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue Animator;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatString;
		
		public short ElementId;
		
		public ElementState HoverStyle;
		
		public short Level;
		
		public DateTimeVisu Range;
		
		public short InitPhase;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults Frame;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement Animation;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputHandler;
		
		#region Implicitly Generated
		
		/// <summary>
		/// __MOVE does not copy ErrorCode or ErrorText, so a copy keeps its own values.
		/// </summary>
		protected long ErrorCode = 0;
		
		protected string ErrorText = "???";
		
		#endregion
		
		public DateTimeElement6(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext f = ((__GlobalContext)(GlobalContext));
			this.Activate(false, false, GlobalContext);
		}
		
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The base fields are set up before this class assigns its own fields.
			base.__init(GlobalContext);
			__GlobalContext f = ((__GlobalContext)(GlobalContext));
			this.Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49);
			this.Style = new ElementState(GlobalContext);
			this.Mode = ((short)(0));
			// l is only an alias for this. j is a one-element array whose single entry, 50, is
			// passed to __CREATE_61 as the length of the Cells array.
			DateTimeElement6 l = this;
			int i;
			int[] j = new int[1];
			j[0] = 50;
			l.Cells = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_61(j, GlobalContext);
			i = 0;
			// Each of the 50 indices gets its own new DateTimeText, so no two cells share an
			// object.
			for (; (i < 50); i++)
			{
				this.Cells[i] = new DateTimeText(GlobalContext);
			}
			DateTimeElement6 m = this;
			// j is replaced with a new one-element array before it is reused for the ChildElements
			// length.
			j = new int[1];
			j[0] = 50;
			m.ChildElements = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[])(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_38(j, GlobalContext)));
			i = 0;
			// As with Cells, every index from 0 to 49 gets its own new ChildSlots.
			for (; (i < 50); i++)
			{
				this.ChildElements[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			}
			this.DataSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.DateTimeFormatter(GlobalContext);
			this.Column = ((short)(0));
			this.FormatResult = ((short)(0));
			this.Depth = ((short)(0));
			this.IsEnabled4 = false;
			// Visibility and focusability start enabled, while IsEnabled4 and Pinned start
			// disabled.
			this.IsVisible2 = true;
			this.IsFocusable = true;
			this.Pinned = false;
			this.State = new DateTimeEditor(GlobalContext);
			this.ClientHandle = ((int)(-1));
			this.Host = new DateTimeBinding(GlobalContext);
			this.Geometry = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			this.AccentColor = ((long)(0));
			this.Parameters = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues(GlobalContext);
			this.IsReadOnly = false;
			this.Mode2 = 0;
			this.Caption2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			this.CurrentValue = 0;
			this.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextFormatter2(GlobalContext);
			this.HasSegmentMarks = false;
			// -1 here is a start value that differs from the 0 used for Column, FormatResult,
			// Depth, ElementId and Level.
			this.DotPosition = ((short)(-1));
			this.FirstPosition = ((short)(-1));
			this.CurrentIndex = ((short)(-1));
			this.Bottom = ((short)(-1));
			this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			this.Owner4 = this;
			this.Handle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualDialog(GlobalContext);
			this.Bounds2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			this.MaxLength = 50;
			// Animator and Animation start as null. Because __MOVE copies these two as references,
			// a null in the source stays null in the copy.
			this.Animator = null;
			this.FormatString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(MaxLength - 1);
			this.ElementId = ((short)(0));
			this.HoverStyle = new ElementState(GlobalContext);
			this.Level = ((short)(0));
			this.Range = new DateTimeVisu(GlobalContext);
			this.InitPhase = ((short)(0));
			this.Frame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults(GlobalContext);
			this.Animation = null;
			// InputHandler is not created per element. It is read from the global context's
			// Visuinputs.ToggleInputDefinition.ToggleElement, so every element initialised with
			// the same context refers to that one object.
			this.InputHandler = f.Visuinputs.ToggleInputDefinition.ToggleElement;
		}
		
		public override System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f = ((__GlobalContext)(GlobalContext));
			// The new instance goes through the normal constructor, including its Activate call.
			// __MOVE then overwrites its fields with the source's values.
			DateTimeElement6 x = new DateTimeElement6(GlobalContext);
			x.__MOVE(this, GlobalContext);
			return x;
		}
		
		public override void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if obj is not a DateTimeElement6, and a null
			// obj fails on the first field access.
			DateTimeElement6 f = ((DateTimeElement6)(obj));
			// Data, Visualisation and Owner are shared with the source by reference. Toggle,
			// Position and Bounds, which come next, get independent deep copies.
			this.Data = f.Data;
			this.Visualisation = f.Visualisation;
			this.Owner = f.Owner;
			this.Toggle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(f.Toggle.__getDeepCopy(GlobalContext)));
			this.StaticStateSet = f.StaticStateSet;
			this.IsEnabled = f.IsEnabled;
			this.LineWidth = f.LineWidth;
			this.LastIndex = f.LastIndex;
			this.Position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(f.Position.__getDeepCopy(GlobalContext)));
			this.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(f.Bounds.__getDeepCopy(GlobalContext)));
			// Caption's content is moved into this instance's existing string object, and
			// Caption2, Tooltip and FormatString are handled the same way. These fields must
			// therefore already exist on the target.
			this.Caption.__MOVE(f.Caption);
			this.Style = ((ElementState)(f.Style.__getDeepCopy(GlobalContext)));
			this.Mode = f.Mode;
			// Elements are copied into the target's Cells and ChildElements arrays, so both arrays
			// must already be allocated on this instance.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.Cells, this.Cells, GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.ChildElements, this.ChildElements, GlobalContext);
			this.Column = f.Column;
			this.FormatResult = f.FormatResult;
			this.Depth = f.Depth;
			this.IsEnabled4 = f.IsEnabled4;
			this.IsVisible2 = f.IsVisible2;
			this.IsFocusable = f.IsFocusable;
			this.Pinned = f.Pinned;
			// State gets its own deep copy. Animator, Animation and InputHandler are copied as
			// references, so the copy uses the same animator and input handler objects as the source.
			this.State = ((DateTimeEditor)(f.State.__getDeepCopy(GlobalContext)));
			// ClientHandle is copied as a plain value, so the copy and the source hold the same
			// handle number.
			this.ClientHandle = f.ClientHandle;
			this.Host = ((DateTimeBinding)(f.Host.__getDeepCopy(GlobalContext)));
			this.Geometry = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(f.Geometry.__getDeepCopy(GlobalContext)));
			this.AccentColor = f.AccentColor;
			this.Parameters = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues)(f.Parameters.__getDeepCopy(GlobalContext)));
			this.IsReadOnly = f.IsReadOnly;
			this.Mode2 = f.Mode2;
			this.Caption2.__MOVE(f.Caption2);
			this.CurrentValue = f.CurrentValue;
			this.Binding = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextFormatter2)(f.Binding.__getDeepCopy(GlobalContext)));
			this.HasSegmentMarks = f.HasSegmentMarks;
			this.DotPosition = f.DotPosition;
			this.FirstPosition = f.FirstPosition;
			this.CurrentIndex = f.CurrentIndex;
			this.Bottom = f.Bottom;
			this.Tooltip.__MOVE(f.Tooltip);
			// The source's Owner4 reference is copied, not reset to this.
			this.Owner4 = f.Owner4;
			this.Handle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualDialog)(f.Handle.__getDeepCopy(GlobalContext)));
			this.Bounds2 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(f.Bounds2.__getDeepCopy(GlobalContext)));
			// MaxLength is copied as a number only. FormatString keeps the size it got in this
			// instance's __init.
			this.MaxLength = f.MaxLength;
			this.Animator = f.Animator;
			this.FormatString.__MOVE(f.FormatString);
			this.ElementId = f.ElementId;
			this.HoverStyle = ((ElementState)(f.HoverStyle.__getDeepCopy(GlobalContext)));
			this.Level = f.Level;
			this.Range = ((DateTimeVisu)(f.Range.__getDeepCopy(GlobalContext)));
			this.InitPhase = f.InitPhase;
			this.Frame = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults)(f.Frame.__getDeepCopy(GlobalContext)));
			this.Animation = f.Animation;
			// InputHandler stays the shared handler object taken from the global context.
			this.InputHandler = f.InputHandler;
		}
	}
}
