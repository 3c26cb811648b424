/*
 * Computes the size and place of a drag handle for a scrollable visual element, based on the
 * public layout fields. ComputeLayout takes a handle id from ClientData.Timer and, if it gets one,
 * builds the handle rectangle, its offset and its size from the element bounds, the extent, the
 * scroll values and the hidden size from ComputeSize, then creates a paint buffer of that size.
 * ApplyLayout does the reverse for a valid id: it releases the buffer and the timer slot, then
 * writes a rectangle from ComputeRect into the caller's handle rect. IgnoreX/IgnoreY,
 * FixedWidth/FixedHeight and OffsetX/OffsetY steer all three calculations; the constructor resets
 * them through ResetState and __init.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using PELTELOR.ElreVia.ConvertedIECCode;
	using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;

	public class ElementLayout2 {
		
		#region Constructors & Destructor
		
		/// <summary>
		/// The cast to __GlobalContext throws InvalidCastException for any other IGlobalContext
		/// implementation. Construction ends with every field at its __init value.
		/// </summary>
		public ElementLayout2(IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		
		#endregion
		
		#region Variables
		
		/// <summary>
		/// __init sets it to null, and __MOVE copies the reference, so a copy and its source share
		/// the same accessor.
		/// </summary>
		public IIndexedAccessor Target;
		
		/// <summary>
		/// When set, ComputeRect does not copy x into the left edge. ComputeLayout then puts the
		/// handle's left edge at 0 and sets handleOffset.X to -OffsetX instead of tracking the
		/// horizontal scroll value.
		/// </summary>
		public bool IgnoreX;
		
		public bool IgnoreY;
		
		/// <summary>
		/// ComputeRect treats a value of -1 or less as "use bounds.BottomRight.X". ComputeLayout
		/// computes the width only for exactly -1 and otherwise uses this value directly. __init
		/// sets it to 0, so a fresh instance yields zero-width rectangles from ComputeRect.
		/// </summary>
		public short FixedWidth;
		
		public short FixedHeight;
		
		/// <summary>
		/// Subtracted from handleOffset.X in ComputeLayout on both branches. For example, OffsetX 5
		/// with IgnoreX set gives handleOffset.X = -5.
		/// </summary>
		public short OffsetX;
		
		public short OffsetY;
		
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Called by ResetState, and therefore by the constructor. It restores every field,
		/// including the two zero sizes and the zero offsets.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Target = null;
			IgnoreX = false;
			IgnoreY = false;
			FixedWidth = 0;
			FixedHeight = 0;
			OffsetX = 0;
			OffsetY = 0;
		}
		
		#region "explicit Deep copy methods"
		/// <summary>
		/// The new instance first runs its own reset, then __MOVE overwrites every field. Target
		/// ends up as the same reference, not a copy of the accessor.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout2 __tmp = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout2(GlobalContext);
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		/// <summary>
		/// obj must be an ElementLayout2. Any other type throws InvalidCastException, and null
		/// throws NullReferenceException on the first field read.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout2 source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout2)obj;
			Target = source.Target;
			IgnoreX = source.IgnoreX;
			IgnoreY = source.IgnoreY;
			FixedWidth = source.FixedWidth;
			FixedHeight = source.FixedHeight;
			OffsetX = source.OffsetX;
			OffsetY = source.OffsetY;
		}
		
		#endregion
		
		#region "explicit InternalLinkage methods"
		/// <summary>
		/// Both flags are ignored: every call reinitialises all fields through __init and returns
		/// false.
		/// </summary>
		public virtual bool ResetState(bool primaryFlag, bool secondaryFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return(result);
		}
		
		#endregion
		#endregion
		
		#region Actions
		
		/// <summary>
		/// The body is empty, so calling it changes no state.
		/// </summary>
		public virtual void Prepare(IGlobalContext GlobalContext)
		{
		}
		
		#endregion
		
		#region Functions
		
		/// <summary>
		/// Runs only for a handle id other than -1. It frees that id's paint buffer and timer slot,
		/// then writes into handleRect the rectangle ComputeRect gives for point x,y within bounds.
		/// </summary>
		public virtual void ApplyLayout(short handleId, int x, int y, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle handleRect, IGlobalContext GlobalContext) {
			if ((handleId != -1)) {
				// Hide old drag handle
				ClientData.PaintBuffer.ReleaseBuffer(handleId, GlobalContext);
				// The buffer is released before the timer slot, the reverse of ComputeLayout,
				// which allocates the timer slot first and creates the buffer last.
				ClientData.Timer.Release(handleId, GlobalContext);
				
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle firstBounds = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)bounds;
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle firstRect = this.ComputeRect(x, y, firstBounds, GlobalContext);
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle secondBounds = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)bounds;
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newRect = this.ComputeRect(x, y, secondBounds, GlobalContext);
				// handleRect is updated through its own __MOVE rather than by assigning the
				// parameter, since assigning the parameter would not reach the caller.
				handleRect.__MOVE(newRect, GlobalContext);
				handleId = (short)(short)-1;
			}
		}
		
		/// <summary>
		/// For each axis that is not ignored, the top-left corner comes from x or y, narrowed from
		/// 32 to 16 bits by DINT_TO_INT. The bottom-right is the top-left plus the fixed size, or
		/// the bottom-right of bounds. Example: x 40 and FixedWidth 100 give left 40 and right 140;
		/// with FixedWidth -1 and bounds right 300, the right edge is 300.
		/// </summary>
		public virtual global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ComputeRect(int x, int y, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, IGlobalContext GlobalContext) {
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			if (!(IgnoreX)) {
				rect.TopLeft.X = (short)((short)__Predefined.__ConversionFunctions.DINT_TO_INT(x));
			}
			if (!(IgnoreY)) {
				rect.TopLeft.Y = (short)((short)__Predefined.__ConversionFunctions.DINT_TO_INT(y));
			}
			if ((FixedWidth > -1)) {
				// The sum is cast to short, so a left edge plus width above 32767 wraps to a
				// negative value.
				rect.BottomRight.X = (short)((short)(rect.TopLeft.X + FixedWidth));
			}
			else {
				rect.BottomRight.X = (short)bounds.BottomRight.X;
			}
			if ((FixedHeight > -1)) {
				rect.BottomRight.Y = (short)((short)(rect.TopLeft.Y + FixedHeight));
			}
			else {
				rect.BottomRight.Y = (short)bounds.BottomRight.Y;
			}
			return rect;
		}
		
		/// <summary>
		/// Returns a new point on every call. ComputeLayout adds its components to handleOffset as
		/// the hidden part of the element.
		/// </summary>
		public virtual global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ComputeSize(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, IGlobalContext GlobalContext) {
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle elementRect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle visibleRect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			elementRect = ClientData.GlobalData.ChartMath.CloneBounds(bounds, GlobalContext);
			// Size stays 0,0 unless DrawElementHandle succeeds. Each axis is how far the visible rect starts
			// past the element, floored at 0. Example: visible left 30, element left 10 gives 20.
			if (ClientData.GlobalData.ChartMath.DrawElementHandle(visibleRect, GlobalContext)) {
				size.X = (short)(short)System.Math.Max((short)0, (short)(visibleRect.TopLeft.X - elementRect.TopLeft.X));
				size.Y = (short)(short)System.Math.Max((short)0, (short)(visibleRect.TopLeft.Y - elementRect.TopLeft.Y));
			}
			return size;
		}
		
		/// <summary>
		/// Returns the id from ClientData.Timer.Allocate, or -1 when none is available. In that
		/// case handleOffset, size and handleRect are left untouched and no buffer is created.
		/// Otherwise the results are written into those three caller-owned objects, and the caller
		/// must later free the id through ApplyLayout.
		/// </summary>
		public virtual short ComputeLayout(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint extent, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollVariable horizontalValue, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollVariable verticalValue, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint handleOffset, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle handleRect, IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			short result = (short)0;
			short handleId = (short)0;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle elementRect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle visibleRect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint hiddenSize = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint clientSize = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint elementSize = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint handleExtent = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			// SET MOUSE/TOUCH HANDLE
			handleId = ClientData.Timer.Allocate(GlobalContext);
			if ((handleId != -1)) {
				// Get scroll bar rect
				clientSize.X = (short)(short)(ClientData.PrimaryStore.BottomRight.X - ClientData.PrimaryStore.TopLeft.X + 1);
				clientSize.Y = (short)(short)(ClientData.PrimaryStore.BottomRight.Y - ClientData.PrimaryStore.TopLeft.Y + 1);
				elementRect = ClientData.GlobalData.ChartMath.CloneBounds(bounds, GlobalContext);
				elementSize.X = (short)(short)(elementRect.BottomRight.X - elementRect.TopLeft.X + 1);
				elementSize.Y = (short)(short)(elementRect.BottomRight.Y - elementRect.TopLeft.Y + 1);
				// Calculate handle height/width
				handleExtent.X = (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)(__globalContext.Visuelembase.Commands.Gain * elementSize.X)));
				handleExtent.Y = (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)(__globalContext.Visuelembase.Commands.Gain * elementSize.Y)));
				// Substract invisible area for scroll bars with fixed handle height/width
				if (__globalContext.Visuelembase.Commands.IsEnabled) {
					visibleRect.BottomRight = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)clientSize.__getDeepCopy(GlobalContext);
				}
				else {
					visibleRect = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)elementRect.__getDeepCopy(GlobalContext);
				}
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle sizeBounds = bounds;
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 sizeClientData = ClientData;
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint computedSize = ComputeSize(sizeClientData, sizeBounds, GlobalContext);
				hiddenSize = computedSize;
				// Calculate drag handle rect
				if (!(IgnoreX)) {
					// Left edge = mapped horizontal value minus (visible right - extent + handle
					// extent), floored at 0. Example: mapped value 200, visible right 300, extent
					// 150, handle extent 25 give 300 - 150 + 25 = 175 and a left edge of 200 - 175
					// = 25.
					handleRect.TopLeft.X = (short)(short)System.Math.Max((short)0, (short)(ClientData.GlobalData.ChartMath.ForwardIndex(__Predefined.__ConversionFunctions.DINT_TO_INT(horizontalValue.GetClampedValue(GlobalContext)), GlobalContext) - (visibleRect.BottomRight.X - extent.X + handleExtent.X)));
					// The offset is the part of the mapped value the left edge did not absorb,
					// plus the hidden width, minus OffsetX. With the numbers above, hidden 20 and
					// OffsetX 5: 200 - 25 + 20 - 5 = 190.
					handleOffset.X = (short)(short)(ClientData.GlobalData.ChartMath.ForwardIndex(__Predefined.__ConversionFunctions.DINT_TO_INT(horizontalValue.GetClampedValue(GlobalContext)), GlobalContext) - handleRect.TopLeft.X + hiddenSize.X - OffsetX);
				}
				else {
					handleRect.TopLeft.X = (short)0;
					handleOffset.X = (short)(short)(0 - OffsetX);
				}
				if ((FixedWidth == -1)) {
					// The width grows from the offset by the smaller of two spans: element width
					// plus the mapped maximum scroll value, or extent - visible left + element
					// width + handle extent.
					size.X = (short)(short)(handleOffset.X + System.Math.Min(((short)(short)(elementSize.X + ClientData.GlobalData.ChartMath.ForwardIndex(__Predefined.__ConversionFunctions.DINT_TO_INT(horizontalValue.GetMaxValue(GlobalContext)), GlobalContext))), ((short)(short)(extent.X - visibleRect.TopLeft.X + elementSize.X + handleExtent.X))));
				}
				else {
					size.X = (short)FixedWidth;
				}
				if (!(IgnoreY)) {
					// Mirrors the X axis, but maps through ForwardCount instead of ForwardIndex
					// and uses verticalValue, extent.Y and OffsetY.
					handleRect.TopLeft.Y = (short)(short)System.Math.Max((short)0, (short)(ClientData.GlobalData.ChartMath.ForwardCount(__Predefined.__ConversionFunctions.DINT_TO_INT(verticalValue.GetClampedValue(GlobalContext)), GlobalContext) - (visibleRect.BottomRight.Y - extent.Y + handleExtent.Y)));
					handleOffset.Y = (short)(short)(ClientData.GlobalData.ChartMath.ForwardCount(__Predefined.__ConversionFunctions.DINT_TO_INT(verticalValue.GetClampedValue(GlobalContext)), GlobalContext) - handleRect.TopLeft.Y + hiddenSize.Y - OffsetY);
				}
				else {
					handleRect.TopLeft.Y = (short)0;
					handleOffset.Y = (short)(short)(0 - OffsetY);
				}
				if ((FixedHeight == -1)) {
					size.Y = (short)(short)(handleOffset.Y + System.Math.Min(((short)(short)(elementSize.Y + ClientData.GlobalData.ChartMath.ForwardCount(__Predefined.__ConversionFunctions.DINT_TO_INT(verticalValue.GetMaxValue(GlobalContext)), GlobalContext))), ((short)(short)(extent.Y - visibleRect.TopLeft.Y + elementSize.Y + handleExtent.Y))));
				}
				else {
					size.Y = (short)FixedHeight;
				}
				// Set handle rect
				handleRect.BottomRight.X = (short)(short)(handleRect.TopLeft.X + size.X);
				handleRect.BottomRight.Y = (short)(short)(handleRect.TopLeft.Y + size.Y);
				// Both corners go through ResolveVisuHandle after the bottom-right is built from the unconverted
				// top-left, so this order must stay: converting top-left first would shift the
				// bottom-right.
				handleRect.TopLeft = ClientData.GlobalData.ChartMath.ResolveVisuHandle(handleRect.TopLeft, GlobalContext);
				handleRect.BottomRight = ClientData.GlobalData.ChartMath.ResolveVisuHandle(handleRect.BottomRight, GlobalContext);
				// The buffer takes size.X by size.Y as computed above, not the corners after
				// ResolveVisuHandle.
				ClientData.PaintBuffer.CreateBuffer(handleId, size.X, size.Y, 1, GlobalContext);
			}
			// This line is also reached after a failed allocation, so callers must test for -1
			// before using the output parameters.
			result = handleId;
			return result;
		}
		
		#endregion
	}
}
