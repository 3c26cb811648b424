/*
 * Keeps the per-instance state of an alarm list control: header point, handle, drag, hover, resize
 * and press flags, size and alignment, a scrollbar slot, four cell layouts, a tooltip element and
 * hover position. The constructor runs Reset, which runs __init to allocate fresh nested objects
 * and zero every scalar. __getDeepCopy makes a new instance and fills it with __MOVE. __MOVE
 * copies scalars by value, takes the header, scrollbar and tooltip from the source's own
 * __getDeepCopy, and passes the cell arrays to __ArrayCopy.__MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
	public class AlarmListControl {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Header;
		public int Handle;
		public bool IsDragging;
		public bool IsHovered;
		public bool IsResizing;
		public int ResizeDelta;
		public short Width;
		public short Height;
		public short Alignment;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots Scrollbar;
		public   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout[] Cells;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement Tooltip;
		public bool HasTooltip;
		public int HoverIndex;
		public short HoverColumn;
		public bool IsPressed;
		public bool IsSelected;
		public int Tag;
		public AlarmListControl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			Reset( false, false,		GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			this.Header =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint( GlobalContext);
			this.Handle = (int)(((int)(0)));
			this.IsDragging = (bool)((bool)(false));
			this.IsHovered = (bool)((bool)(false));
			this.IsResizing = (bool)((bool)(false));
			this.ResizeDelta = (int)(((int)(0)));
			this.Width = (short)(((short)(0)));
			this.Height = (short)(((short)(0)));
			this.Alignment = (short)(((short)(0)));
			this.Scrollbar =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots( GlobalContext);
			// Creates the cell array from the dimension list { 4 } and then fills indices 0 to 3
			// with new CellLayout objects one by one. Every slot therefore holds its own layout
			// before __MOVE or any caller reads it.
			this.Cells =  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_39(new int[] { 4 },  GlobalContext);
			this.Cells[0] =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout( GlobalContext);
			this.Cells[1] =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout( GlobalContext);
			this.Cells[2] =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout( GlobalContext);
			this.Cells[3] =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout( GlobalContext);
			this.Tooltip =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement( GlobalContext);
			this.HasTooltip = (bool)((bool)(false));
			this.HoverIndex = (int)(((int)(0)));
			this.HoverColumn = (short)(((short)(0)));
			this.IsPressed = (bool)((bool)(false));
			this.IsSelected = (bool)((bool)(false));
			this.Tag = (int)(((int)(0)));
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			AlarmListControl	_temp_value			=  new AlarmListControl( GlobalContext);
			_temp_value.__MOVE( this,  GlobalContext);
			return _temp_value;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			AlarmListControl	_temp_value			= (AlarmListControl)obj;
			// Header, Scrollbar and Tooltip are replaced by the objects the source's __getDeepCopy
			// returns, not by the source references themselves. This dereferences each source
			// object, which __init allocates on every construction and Reset.
			this.Header = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)_temp_value.Header.__getDeepCopy(GlobalContext);
			this.Handle = (int)(_temp_value.Handle);
			this.IsDragging = (bool)(_temp_value.IsDragging);
			this.IsHovered = (bool)(_temp_value.IsHovered);
			this.IsResizing = (bool)(_temp_value.IsResizing);
			this.ResizeDelta = (int)(_temp_value.ResizeDelta);
			this.Width = (short)(_temp_value.Width);
			this.Height = (short)(_temp_value.Height);
			this.Alignment = (short)(_temp_value.Alignment);
			this.Scrollbar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)_temp_value.Scrollbar.__getDeepCopy(GlobalContext);
			// Unlike the other nested fields, Cells is not reassigned. The source array and this
			// instance's existing array, created by __init during construction, are both handed to
			// __ArrayCopy.__MOVE, so this.Cells must already be allocated.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( _temp_value.Cells,  this.Cells,  GlobalContext);
			this.Tooltip = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement)_temp_value.Tooltip.__getDeepCopy(GlobalContext);
			this.HasTooltip = (bool)(_temp_value.HasTooltip);
			this.HoverIndex = (int)(_temp_value.HoverIndex);
			this.HoverColumn = (short)(_temp_value.HoverColumn);
			this.IsPressed = (bool)(_temp_value.IsPressed);
			this.IsSelected = (bool)(_temp_value.IsSelected);
			this.Tag = (int)(_temp_value.Tag);
		}
		/// <summary>
		/// Re-runs __init, which replaces every nested object with a new one, and returns false.
		/// </summary>
		public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool	__arm__			= (bool)((bool)(false));
			return __arm__;
		}
	}
}
