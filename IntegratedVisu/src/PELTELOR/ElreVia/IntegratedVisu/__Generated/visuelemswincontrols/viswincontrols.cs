/*
 * Defines six visualisation types that share one lifecycle pattern: WinControlElement,
 * TableCallParam, ScrollableVariableOwner, CellLayout, ElementListHolder and TableCellState. Each
 * constructor calls Activate or ResetState, which calls __init, so a new object already holds its
 * default values. Each __getDeepCopy builds a fresh instance that way and then calls __MOVE with
 * the original, which overwrites every field the method lists. __MOVE gives nested objects their
 * own copies through their __getDeepCopy but assigns arrays and interface references directly, so
 * a copy and its source share those. Every cast of GlobalContext to __GlobalContext throws
 * InvalidCastException when another IGlobalContext implementation is passed.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    using System;
    
    
    /// <summary>
    /// An ElementBase2 element with two extra fields. After base.Paint it draws one horizontal
    /// line, and only when ControlType is 8.
    /// </summary>
    public class WinControlElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase2 {
        
        /// <summary>
        /// Paint tests this for the value 8 only. __init sets it to 0, so a new or reset element
        /// draws no line until something sets it.
        /// </summary>
        public short ControlType;
        
        /// <summary>
        /// Passed to DrawHorizontalLine as the line's color. __init sets it to 0, and __MOVE copies
        /// it by value.
        /// </summary>
        public long LineColor;
        
        /// <summary>
        /// base(GlobalContext) runs first. The Activate(false, false) call then reaches __init,
        /// which resets the inherited fields through base.__init and zeroes ControlType and
        /// LineColor.
        /// </summary>
        public WinControlElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            // The cast throws if GlobalContext is not a __GlobalContext. The local is not used
            // later in the constructor.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.Activate(false, false, GlobalContext);
        }
        
        /// <summary>
        /// base.__init runs first, so the inherited fields are reset before the two fields of this
        /// type. A subclass override should keep that order.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.ControlType = 0;
            this.LineColor = 0;
        }
        
        /// <summary>
        /// The new element has already run __init through its constructor. __MOVE then overwrites
        /// every listed field with this element's values, so any field __MOVE omits keeps its
        /// __init default in the copy.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlElement _Result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlElement(GlobalContext);
            _Result.__MOVE(this, GlobalContext);
            return _Result;
        }
        
        /// <summary>
        /// Casts obj to WinControlElement, which throws InvalidCastException for another type and
        /// NullReferenceException at the first read when obj is null. Members read through
        /// __getDeepCopy must be non-null in the source, or that call throws. Those members get
        /// their own objects in the target. Every other member is assigned directly, so a
        /// reference-typed one is then shared by both elements.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlElement _obj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlElement)(obj));
            // Data, Visualisation, Owner and Parent are assigned as they are, so if they are
            // reference types the copy works on the same objects as the source.
            this.Data = _obj.Data;
            this.Visualisation = _obj.Visualisation;
            this.Owner = _obj.Owner;
            // Toggle and PreviousFlags get their own ElementFlags2 copies, so flag changes on one
            // element do not show in the other.
            this.Toggle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(_obj.Toggle.__getDeepCopy(GlobalContext)));
            this.PreviousFlags = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(_obj.PreviousFlags.__getDeepCopy(GlobalContext)));
            this.Parent = _obj.Parent;
            this.ColorScheme = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(_obj.ColorScheme.__getDeepCopy(GlobalContext)));
            this.Index = _obj.Index;
            this.Dragging = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DragHandler)(_obj.Dragging.__getDeepCopy(GlobalContext)));
            this.Motion = _obj.Motion;
            this.MotionMode = _obj.MotionMode;
            this.MotionStart = ((float)(_obj.MotionStart));
            this.MotionEnd = ((float)(_obj.MotionEnd));
            this.MotionActive = _obj.MotionActive;
            this.MotionEnabled = _obj.MotionEnabled;
            this.MotionCount = _obj.MotionCount;
            // Slots1 to Slots7 and Bounds are each copied separately, so the copy's child slot
            // data can change without touching the source.
            this.Slots1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(_obj.Slots1.__getDeepCopy(GlobalContext)));
            this.Slots2 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(_obj.Slots2.__getDeepCopy(GlobalContext)));
            this.Slots3 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(_obj.Slots3.__getDeepCopy(GlobalContext)));
            this.Slots4 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(_obj.Slots4.__getDeepCopy(GlobalContext)));
            this.Slots5 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(_obj.Slots5.__getDeepCopy(GlobalContext)));
            this.Selected = _obj.Selected;
            this.Hovered = _obj.Hovered;
            this.Slots6 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(_obj.Slots6.__getDeepCopy(GlobalContext)));
            this.IsPressed = _obj.IsPressed;
            this.IsToggled = _obj.IsToggled;
            this.IsHidden = _obj.IsHidden;
            this.IsDisabled = _obj.IsDisabled;
            this.HasFocus = _obj.HasFocus;
            this.HasFrame = _obj.HasFrame;
            this.HasShadow = _obj.HasShadow;
            this.IsDirty = _obj.IsDirty;
            this.IsMoved = _obj.IsMoved;
            this.IsResized = _obj.IsResized;
            this.IsSelectable = _obj.IsSelectable;
            this.IsTransparent = _obj.IsTransparent;
            this.IsClipped = _obj.IsClipped;
            this.Record = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2)(_obj.Record.__getDeepCopy(GlobalContext)));
            // Points is passed, together with this element's own Points array, to
            // __ArrayCopy.__MOVE instead of being assigned. this.Points is never reassigned here,
            // so the target keeps its own array object.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(_obj.Points, this.Points, GlobalContext);
            this.PointCount = _obj.PointCount;
            this.PointIndex = _obj.PointIndex;
            this.Slots7 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(_obj.Slots7.__getDeepCopy(GlobalContext)));
            this.Rotation = _obj.Rotation;
            this.Scale = _obj.Scale;
            this.Angle = _obj.Angle;
            this.Pivot = _obj.Pivot;
            this.Visible = _obj.Visible;
            this.ValueVariable = _obj.ValueVariable;
            this.MinVariable = _obj.MinVariable;
            this.MaxVariable = _obj.MaxVariable;
            this.MinValue = ((float)(_obj.MinValue));
            this.MaxValue = ((float)(_obj.MaxValue));
            this.ScaleVariable = _obj.ScaleVariable;
            this.Inverted = _obj.Inverted;
            // Position is deep-copied, so the copy's Position.Y is independent of the source, and
            // Paint reads that Y for the line.
            this.Position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(_obj.Position.__getDeepCopy(GlobalContext)));
            this.Counters = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCounters)(_obj.Counters.__getDeepCopy(GlobalContext)));
            this.Masks = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorMasks)(_obj.Masks.__getDeepCopy(GlobalContext)));
            this.Text = _obj.Text;
            this.Tooltip = _obj.Tooltip;
            this.Texts = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(_obj.Texts.__getDeepCopy(GlobalContext)));
            this.TextFormat = _obj.TextFormat;
            this.TextVariable = _obj.TextVariable;
            this.DynamicText = _obj.DynamicText;
            this.ColorSlot = _obj.ColorSlot;
            this.Highlight = _obj.Highlight;
            this.StateElement = _obj.StateElement;
            // Bounds is deep-copied, so the line ends that Paint reads from Bounds.Items belong to
            // the copy and not to the source.
            this.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(_obj.Bounds.__getDeepCopy(GlobalContext)));
            this.DefaultTextFormat = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(_obj.DefaultTextFormat.__getDeepCopy(GlobalContext)));
            this.Captions = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(_obj.Captions.__getDeepCopy(GlobalContext)));
            this.IsInitialized = _obj.IsInitialized;
            this.Times = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues)(_obj.Times.__getDeepCopy(GlobalContext)));
            this.Look = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(_obj.Look.__getDeepCopy(GlobalContext)));
            // Value is assigned directly, as Text and Tooltip are above.
            this.Value = _obj.Value;
            // ControlType and LineColor are copied last, so a copy draws the same line as its
            // source.
            this.ControlType = _obj.ControlType;
            this.LineColor = _obj.LineColor;
        }
        
        /// <summary>
        /// Ignores initRetains and inCopyCode. It only reruns __init, which resets every field to
        /// its default and so discards any live state. It returns false every time.
        /// </summary>
        public override bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool _Result = false;
            return _Result;
        }
        
        /// <summary>
        /// Does nothing and returns false every time.
        /// </summary>
        public override bool ProcessFlag(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool _Result = false;
            return _Result;
        }
        
        /// <summary>
        /// The value this returns is whatever base.Paint returned, and drawing the line does not
        /// change it. The line is drawn only after base.Paint has finished, on the same handle's
        /// data.
        /// </summary>
        public override bool Paint(long handle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool _Result = false;
            // A new LineShape is built on every call, even when ControlType is not 8 and nothing
            // else is drawn.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LineShape lineShape = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LineShape(GlobalContext);
            _Result = base.Paint(handle, GlobalContext);
            // With the __init default ControlType of 0, Paint returns base's result and draws
            // nothing more. The draw call reads Data.GlobalData.ChartMath, so Data and GlobalData
            // must be non-null here.
            if ((this.ControlType == 8)) {
                // The line runs at the element's Position.Y. It starts at the X of the
                // Bounds slot selected by apr and ends at the X of the slot selected by aps.
                // Both indexes are cast to int, and each must fall inside Bounds.Items, or
                // indexing the array throws.
                lineShape.DrawHorizontalLine(this.Data.GlobalData.ChartMath, this.Data, this.Position.Y, this.Bounds.Items[((int)(__Context.Visuelembase.Constants2.CornerTopLeft))].X, this.Bounds.Items[((int)(__Context.Visuelembase.Constants2.CornerTopRight))].X, this.LineColor, GlobalContext);
            }
            return _Result;
        }
        
        /// <summary>
        /// The override body is empty, so deactivating this element runs no code at this level.
        /// </summary>
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
    
    /// <summary>
    /// Carries the parameters of one call to a list-type element: call type and method, a cell
    /// position, the mouse point, a row range, the selection, a cell array and a result. It
    /// implements IGenericGetterProvider, so most of these fields can be read by a string key.
    /// </summary>
    public class TableCallParam : PELTELOR.ElreVia.VisuInterfaceExtensions.ComboBoxArray.IVisuStructElementCallParam, PELTELOR.ElreVia.ConvertedIECCode.IGenericGetterProvider {
        
        public short CallType;
        
        public short Method;
        
        public short Column;
        
        public short Row;
        
        /// <summary>
        /// A VisuPoint object. __init creates a new one and __MOVE takes a deep copy, so two
        /// parameter records never share it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint MouseCursor;
        
        public short StartRow;
        
        public short EndRow;
        
        public bool Unregister;
        
        public short SelectedRow;
        
        /// <summary>
        /// __init never touches this field, so it is null on a new record and keeps its value
        /// across ResetState. Only Set_pstseltext and __MOVE set it, and both store the array
        /// reference without copying it.
        /// </summary>
        public char[] SelectedText;
        
        /// <summary>
        /// Null after __init. __MOVE shares the array with the source. Nothing here checks
        /// CellCount against Cells.Length.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] Cells;
        
        public short CellCount;
        
        /// <summary>
        /// RenderHandler and Element are nulled by __init, shared by __MOVE, and have no key in
        /// GetValueGeneric.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRenderHandler RenderHandler;
        
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC Element;
        
        /// <summary>
        /// A long that GetValueGeneric returns boxed under the key "xwresult".
        /// </summary>
        public long Result;
        
        /// <summary>
        /// ResetState reaches __init, so CallType and Method start from the context's VisuConstants
        /// and not from zero.
        /// </summary>
        public TableCallParam(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.ResetState(false, false, GlobalContext);
        }
        
        /// <summary>
        /// CallType and Method come from VisuConstants, so __Context.Visuelemswincontrols must be
        /// non-null or this throws NullReferenceException. The other fields become 0, false, null
        /// or a new VisuPoint, and SelectedText is left as it is.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.CallType = __Context.Visuelemswincontrols.VisuConstants.CallType1;
            this.Method = __Context.Visuelemswincontrols.VisuConstants.Method0;
            this.Column = 0;
            this.Row = 0;
            this.MouseCursor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.StartRow = 0;
            this.EndRow = 0;
            this.Unregister = false;
            this.SelectedRow = 0;
            this.Cells = null;
            this.CellCount = 0;
            this.RenderHandler = null;
            this.Element = null;
            this.Result = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableCallParam _Result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableCallParam(GlobalContext);
            _Result.__MOVE(this, GlobalContext);
            return _Result;
        }
        
        /// <summary>
        /// Only MouseCursor is deep-copied. Value fields are copied, while SelectedText, Cells,
        /// RenderHandler and Element are shared with the source.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableCallParam _obj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableCallParam)(obj));
            this.CallType = _obj.CallType;
            this.Method = _obj.Method;
            this.Column = _obj.Column;
            this.Row = _obj.Row;
            this.MouseCursor = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(_obj.MouseCursor.__getDeepCopy(GlobalContext)));
            this.StartRow = _obj.StartRow;
            this.EndRow = _obj.EndRow;
            this.Unregister = _obj.Unregister;
            this.SelectedRow = _obj.SelectedRow;
            // Because SelectedText and Cells are shared, changing an element of either array
            // through one record also changes it in the other.
            this.SelectedText = _obj.SelectedText;
            this.Cells = _obj.Cells;
            this.CellCount = _obj.CellCount;
            this.RenderHandler = _obj.RenderHandler;
            this.Element = _obj.Element;
            this.Result = _obj.Result;
        }
        
        /// <summary>
        /// Lowercases the key and compares it with fixed names, so "iRow" and "IROW" both match
        /// "irow". A key with no match returns null, and a null key throws at ToLowerInvariant.
        /// Results are boxed: short fields as short, Unregister as bool, Result as long.
        /// SelectedText, RenderHandler and Element have no key, so asking for them returns null.
        /// </summary>
        public object GetValueGeneric(string key) {
            object Result = null;
            string StrCompareValue;
            // Invariant-culture lowercasing makes the match the same on every system culture.
            StrCompareValue = key.ToLowerInvariant();
            if (StrCompareValue.Equals("icalltype")) {
                Result = this.CallType;
            } else if (StrCompareValue.Equals("imethod")) {
                Result = this.Method;
            } else if (StrCompareValue.Equals("icolumn")) {
                Result = this.Column;
            } else if (StrCompareValue.Equals("irow")) {
                Result = this.Row;
            } else if (StrCompareValue.Equals("ptmousecursor.ix")) {
                Result = this.MouseCursor.X;
            } else if (StrCompareValue.Equals("ptmousecursor.iy")) {
                Result = this.MouseCursor.Y;
            } else if (StrCompareValue.Equals("istartrow")) {
                Result = this.StartRow;
            } else if (StrCompareValue.Equals("iendrow")) {
                Result = this.EndRow;
            } else if (StrCompareValue.Equals("bunregister")) {
                Result = this.Unregister;
            } else if (StrCompareValue.Equals("iselectedrow")) {
                Result = this.SelectedRow;
            } else if (StrCompareValue.Equals("pacells")) {
                // Returns the array reference itself, so a caller can change the cells through the
                // result. After __init it returns null.
                Result = this.Cells;
            } else if (StrCompareValue.Equals("ncells")) {
                Result = this.CellCount;
            } else if (StrCompareValue.Equals("xwresult")) {
                Result = this.Result;
            }
            return Result;
        }
        
        /// <summary>
        /// Ignores both flags, reruns __init and returns false every time. SelectedText survives
        /// it, as __init does not set it.
        /// </summary>
        public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool _Result = false;
            return _Result;
        }
        
        /// <summary>
        /// Stores the caller's array reference without copying it, so later changes to that array
        /// show here. Null is accepted.
        /// </summary>
        public void Set_pstseltext(char[] pstseltext) {
            this.SelectedText = pstseltext;
        }
    }
    

    /// <summary>
    /// An IVariableOwner that exposes two variables by name, the horizontal and the vertical scroll
    /// value, both read and written as doubles. Its boolean and string accessors store nothing and
    /// return only false or null. The other fields are reset by __init and carried over by __MOVE.
    /// </summary>
    public class ScrollableVariableOwner : PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner {
        
        public short CountA;
        
        public short CountB;
        
        public bool FlagA;
        
        public bool FlagB;
        
        public short IndexA;
        
        public short IndexB;
        
        /// <summary>
        /// An int that GetValueAsDouble returns as a double under "m_dihorizontalscrollvalue".
        /// WriteValueAsDouble sets it through an int cast.
        /// </summary>
        public int HorizontalScrollValue;
        
        /// <summary>
        /// Paired with "m_diverticalscrollvalue" and handled exactly like HorizontalScrollValue.
        /// </summary>
        public int VerticalScrollValue;
        
        public int ExtentA;
        
        public int ExtentB;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint PointA;
        
        public int ValueC;
        
        public bool FlagC;
        
        public bool FlagD;
        
        public short OffsetA;
        
        public short OffsetB;
        
        public short OffsetC;
        
        public short OffsetD;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint PointB;
        
        /// <summary>
        /// Zoom and Slots are created new by every __init and deep-copied by __MOVE, so two owners
        /// never share them.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement Zoom;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots Slots;
        
        /// <summary>
        /// A five-element array whose elements __init fills with new CellLayouts, each with Index
        /// -1.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout[] CellLayouts;
        
        /// <summary>
        /// Null after __init. __MOVE assigns the source's array, so both owners share it.
        /// </summary>
        public long[] Values;
        
        public short IndexC;
        
        public short IndexD;
        
        public short nme;
        
        public bool FlagE;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint PointC;
        
        public long DataA;
        
        public long DataB;
        
        /// <summary>
        /// ResetState reaches __init, so every object field is already non-null once construction
        /// ends, except Values.
        /// </summary>
        public ScrollableVariableOwner(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.ResetState(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Creates new PointA, PointB, PointC, Zoom, Slots and CellLayouts objects on every call. A
        /// reset therefore replaces these objects instead of clearing them, and an outside
        /// reference to an old object stops following this owner.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.CountA = 0;
            this.CountB = 0;
            this.FlagA = false;
            this.FlagB = false;
            this.IndexA = 0;
            this.IndexB = 0;
            this.HorizontalScrollValue = 0;
            this.VerticalScrollValue = 0;
            this.ExtentA = 0;
            this.ExtentB = 0;
            this.PointA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.ValueC = 0;
            this.FlagC = false;
            this.FlagD = false;
            this.OffsetA = 0;
            this.OffsetB = 0;
            this.OffsetC = 0;
            this.OffsetD = 0;
            this.PointB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.Zoom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            this.Slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            // Indexes 0 to 4 are assigned just below, so the array returned for size 5 must hold
            // at least five elements, or those assignments throw.
            this.CellLayouts = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_39(new int[] {
                        5}, GlobalContext);
            this.CellLayouts[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout(GlobalContext);
            this.CellLayouts[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout(GlobalContext);
            this.CellLayouts[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout(GlobalContext);
            this.CellLayouts[3] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout(GlobalContext);
            this.CellLayouts[4] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout(GlobalContext);
            this.Values = null;
            this.IndexC = 0;
            this.IndexD = 0;
            this.nme = 0;
            this.FlagE = false;
            this.PointC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.DataA = 0;
            this.DataB = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ScrollableVariableOwner _Result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ScrollableVariableOwner(GlobalContext);
            _Result.__MOVE(this, GlobalContext);
            return _Result;
        }
        
        /// <summary>
        /// The three points, Zoom and Slots are deep-copied, CellLayouts goes through
        /// __ArrayCopy.__MOVE, and Values is shared. Value fields are copied. A null obj throws at
        /// the first read.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ScrollableVariableOwner _obj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ScrollableVariableOwner)(obj));
            this.CountA = _obj.CountA;
            this.CountB = _obj.CountB;
            this.FlagA = _obj.FlagA;
            this.FlagB = _obj.FlagB;
            this.IndexA = _obj.IndexA;
            this.IndexB = _obj.IndexB;
            this.HorizontalScrollValue = _obj.HorizontalScrollValue;
            this.VerticalScrollValue = _obj.VerticalScrollValue;
            this.ExtentA = _obj.ExtentA;
            this.ExtentB = _obj.ExtentB;
            this.PointA = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(_obj.PointA.__getDeepCopy(GlobalContext)));
            this.ValueC = _obj.ValueC;
            this.FlagC = _obj.FlagC;
            this.FlagD = _obj.FlagD;
            this.OffsetA = _obj.OffsetA;
            this.OffsetB = _obj.OffsetB;
            this.OffsetC = _obj.OffsetC;
            this.OffsetD = _obj.OffsetD;
            this.PointB = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(_obj.PointB.__getDeepCopy(GlobalContext)));
            this.Zoom = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement)(_obj.Zoom.__getDeepCopy(GlobalContext)));
            this.Slots = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(_obj.Slots.__getDeepCopy(GlobalContext)));
            // this.CellLayouts is not reassigned, so the target keeps its own array object and the
            // source's array is only read.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(_obj.CellLayouts, this.CellLayouts, GlobalContext);
            this.Values = _obj.Values;
            this.IndexC = _obj.IndexC;
            this.IndexD = _obj.IndexD;
            this.nme = _obj.nme;
            this.FlagE = _obj.FlagE;
            this.PointC = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(_obj.PointC.__getDeepCopy(GlobalContext)));
            this.DataA = _obj.DataA;
            this.DataB = _obj.DataB;
        }
        
        /// <summary>
        /// Ignores both flags, reruns __init and returns false every time.
        /// </summary>
        public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool _Result = false;
            return _Result;
        }
        
        /// <summary>
        /// Uses case-sensitive String.Equals, unlike TableCallParam's lowercased keys, so
        /// "M_DIHORIZONTALSCROLLVALUE" returns 0. An unknown name also returns 0, which cannot be
        /// told apart from a real scroll value of 0. With HorizontalScrollValue 120, the right name
        /// returns 120.0. A null name throws NullReferenceException.
        /// </summary>
        public double GetValueAsDouble(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            double Result = 0;
            if (stVariable.Equals("m_dihorizontalscrollvalue")) {
                Result = this.HorizontalScrollValue;
            } else if (stVariable.Equals("m_diverticalscrollvalue")) {
                Result = this.VerticalScrollValue;
            }
            return Result;
        }
        
        /// <summary>
        /// No boolean variable is exposed, so this returns false for every name.
        /// </summary>
        public bool GetValueAsBoolean(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool Result = false;
            return Result;
        }
        
        /// <summary>
        /// No string variable is exposed, so this returns null for every name.
        /// </summary>
        public string GetValueAsString(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            string Result = null;
            return Result;
        }
        
        /// <summary>
        /// The int cast truncates toward zero: 12.9 becomes 12 and -3.7 becomes -3. A double
        /// outside the int range, or NaN, gives an unspecified int in an unchecked context. An
        /// unknown name changes nothing and raises no error.
        /// </summary>
        public void WriteValueAsDouble(string stVariable, double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if (stVariable.Equals("m_dihorizontalscrollvalue")) {
                this.HorizontalScrollValue = ((int)(value));
            } else if (stVariable.Equals("m_diverticalscrollvalue")) {
                this.VerticalScrollValue = ((int)(value));
            }
        }
        
        /// <summary>
        /// Empty: boolean writes are ignored for every name.
        /// </summary>
        public void WriteValueAsBoolean(string stVariable, bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Empty: string writes are ignored for every name.
        /// </summary>
        public void WriteValueAsString(string stVariable, string value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
    
    /// <summary>
    /// Holds an Index, two VisuPoints and two flags. Index starts at -1 and not at 0 after __init.
    /// </summary>
    public class CellLayout {
        
        public short Index;
        
        /// <summary>
        /// A VisuPoint that __init creates new and __MOVE deep-copies, as it does Position.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Position;
        
        public bool FlagA;
        
        public bool FlagB;
        
        /// <summary>
        /// ResetState reaches __init, so Index is -1 and both points are non-null once construction
        /// ends.
        /// </summary>
        public CellLayout(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.Index = -1;
            this.size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.Position = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.FlagA = false;
            this.FlagB = false;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout _Result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout(GlobalContext);
            _Result.__MOVE(this, GlobalContext);
            return _Result;
        }
        
        /// <summary>
        /// Both points go through __getDeepCopy, and the other three fields are value types that
        /// are copied directly.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout _obj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout)(obj));
            this.Index = _obj.Index;
            this.size = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(_obj.size.__getDeepCopy(GlobalContext)));
            this.Position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(_obj.Position.__getDeepCopy(GlobalContext)));
            this.FlagA = _obj.FlagA;
            this.FlagB = _obj.FlagB;
        }
        
        public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool _Result = false;
            return _Result;
        }
    }

    /// <summary>
    /// Holds an IsSet flag, an array of IScalarAccessor and a Count. __init builds the array with
    /// size 1, and nothing here ties Count to the array's length.
    /// </summary>
    public class ElementListHolder {
        
        public bool IsSet;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IScalarAccessor[] Accessors;
        
        public short Count;
        
        public ElementListHolder(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.IsSet = false;
            // A new array is made on every __init, so ResetState drops any accessors stored
            // before.
            this.Accessors = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_31(new int[] {
                        1}, GlobalContext);
            this.Count = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ElementListHolder _Result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ElementListHolder(GlobalContext);
            _Result.__MOVE(this, GlobalContext);
            return _Result;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ElementListHolder _obj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ElementListHolder)(obj));
            this.IsSet = _obj.IsSet;
            // The array is assigned and not copied, so a copy and its source share the same
            // accessor slots.
            this.Accessors = _obj.Accessors;
            this.Count = _obj.Count;
        }
        
        public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool _Result = false;
            return _Result;
        }
    }
    
    /// <summary>
    /// State made of shorts, flags, a long array and two offsets. Initialize sets the first three
    /// fields from the context constants, and Reinit, Deactivate and SetClientData do nothing.
    /// </summary>
    public class TableCellState {
        
        public short FirstValue;
        
        public short SecondValue;
        
        public short Method;
        
        public short Index;
        
        public short ValueA;
        
        public short ValueB;
        
        public short ValueC;
        
        public short ValueD;
        
        public short ValueE;
        
        public short ValueF;
        
        public bool FlagA;
        
        public bool FlagB;
        
        public short ValueG;
        
        public short ValueH;
        
        public long[] Data;
        
        public long DataA;
        
        public long DataB;
        
        public short ValueI;
        
        public short ValueJ;
        
        public bool FlagC;
        
        public bool FlagD;
        
        public short ValueK;
        
        /// <summary>
        /// The list's column and row offsets when its cells were last drawn (the list compares
        /// them with its current offsets and redraws the old and new focus cells).
        /// </summary>
        public short ColumnOffset;
        
        public short RowOffset;
        
        public TableCellState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.FirstValue = 0;
            this.SecondValue = 0;
            this.Method = 0;
            // Starts at -1 after __init, while the other shorts start at 0.
            this.Index = -1;
            this.ValueA = 0;
            this.ValueB = 0;
            this.ValueC = 0;
            this.ValueD = 0;
            this.ValueE = 0;
            this.ValueF = 0;
            this.FlagA = false;
            this.FlagB = false;
            this.ValueG = 0;
            this.ValueH = 0;
            // A new array is made by every __init with size 1, and __MOVE shares it with the
            // source.
            this.Data = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_13(new int[] {
                        1}, GlobalContext);
            this.DataA = 0;
            this.DataB = 0;
            this.ValueI = 0;
            this.ValueJ = 0;
            this.FlagC = false;
            this.FlagD = false;
            this.ValueK = 0;
            this.ColumnOffset = 0;
            this.RowOffset = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableCellState _Result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableCellState(GlobalContext);
            _Result.__MOVE(this, GlobalContext);
            return _Result;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableCellState _obj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableCellState)(obj));
            this.FirstValue = _obj.FirstValue;
            this.SecondValue = _obj.SecondValue;
            this.Method = _obj.Method;
            this.Index = _obj.Index;
            this.ValueA = _obj.ValueA;
            this.ValueB = _obj.ValueB;
            this.ValueC = _obj.ValueC;
            this.ValueD = _obj.ValueD;
            this.ValueE = _obj.ValueE;
            this.ValueF = _obj.ValueF;
            this.FlagA = _obj.FlagA;
            this.FlagB = _obj.FlagB;
            this.ValueG = _obj.ValueG;
            this.ValueH = _obj.ValueH;
            // Data is shared and not copied, so writes into the array through either state object
            // show in both.
            this.Data = _obj.Data;
            this.DataA = _obj.DataA;
            this.DataB = _obj.DataB;
            this.ValueI = _obj.ValueI;
            this.ValueJ = _obj.ValueJ;
            this.FlagC = _obj.FlagC;
            this.FlagD = _obj.FlagD;
            this.ValueK = _obj.ValueK;
            this.ColumnOffset = _obj.ColumnOffset;
            this.RowOffset = _obj.RowOffset;
        }
        
        public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool _Result = false;
            return _Result;
        }
        
        /// <summary>
        /// Sets FirstValue from UnsetValueB, SecondValue from UnsetValueA and Method from Method0,
        /// leaving every other field as it was. It needs __Context.Visuelemswincontrols to be
        /// non-null and returns false every time.
        /// </summary>
        public virtual bool Initialize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool _Result = false;
            this.FirstValue = __Context.Visuelemswincontrols.VisuConstants.UnsetValueB;
            this.SecondValue = __Context.Visuelemswincontrols.VisuConstants.UnsetValueA;
            this.Method = __Context.Visuelemswincontrols.VisuConstants.Method0;
            return _Result;
        }
        
        /// <summary>
        /// Ignores inCopyCode, changes nothing and returns false.
        /// </summary>
        public virtual bool Reinit(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool _Result = false;
            return _Result;
        }
        
        /// <summary>
        /// Empty: deactivating this state runs no code.
        /// </summary>
        public virtual void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Ignores clientData, stores nothing and returns false every time.
        /// </summary>
        public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool _Result = false;
            return _Result;
        }
    }
}
