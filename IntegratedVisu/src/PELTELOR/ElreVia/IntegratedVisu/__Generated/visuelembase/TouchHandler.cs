/*
 * Gives a visual element a scrollable client area. It keeps two scroll bars, a scroll state shared
 * by reference whose iog axis feeds the horizontal bar and whose ipa axis feeds the vertical bar,
 * and a five-entry segment table in which each segment has its own scroll flags, start offsets,
 * origin and optional cell grid. Initialize must run before SetClientData: only then does
 * SetClientData set up the scroll state once and connect each axis to its bar. ijv sets the scroll
 * extents and calls UpdateScrollBarVisibility to lay out the bar and corner rectangles. Painting
 * and input hooks shift the drawing origin with ApplyTranslation, which saves the previous offsets
 * and clip state in fields, and undo it with RestoreTransform, so the two calls must come in
 * pairs.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using System;
	
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	
	/// <summary>
	/// Besides VisuElementBase, implements the element interfaces and global::IVisuScrollable; the
	/// scroll methods below work on the fields declared here.
	/// </summary>
	public class TouchHandler : VisuElementBase, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IExtendedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisualElement, global::IVisuScrollable
	{
		/// <summary>
		/// Element bounds, stored by reference in Initialize; Level is the frame level used by
		/// GetClientRect and HasBoundsChanged.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerItem elementRect;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint elementOrigin;
		/// <summary>
		/// Snapshot of elementRect from the last HasBoundsChanged call. It starts as a fresh item
		/// from __init, so the first comparison is against default values.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerItem lastElementRect;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData;
		public global::ScrollState scrollState;
		/// <summary>
		/// -1 means no client data slot is held. Initialize sets it to 0, arn releases it through
		/// Pump.Release and sets it back to -1, and SetClientData connects the bars only while it
		/// is not -1.
		/// </summary>
		public int clientDataIndex;
		public global::ClientData2 extraClientData;
		public global::ScrollBar horizontalScrollBar;
		/// <summary>
		/// Compared against 0 and 2 in UpdateScrollBarVisibility; 2 places the horizontal bar as a
		/// strip along the bottom edge.
		/// </summary>
		public short horizontalBarPosition;
		public global::ScrollBar verticalScrollBar;
		/// <summary>
		/// Compared against 0 and 1 in UpdateScrollBarVisibility; 1 places the vertical bar as a
		/// strip along the right edge.
		/// </summary>
		public short verticalBarPosition;
		/// <summary>
		/// Bar thickness in pixels. It is cut from the bar rectangles and added to both extents in
		/// ijv when both bars show.
		/// </summary>
		public short scrollBarWidth;
		/// <summary>
		/// Five entries created up front in __init; ijp writes into the entry at index segmentCount
		/// and never allocates a new one.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIyt[] segments;
		public short segmentCount;
		/// <summary>
		/// Set by UpdateScrollBarVisibility. PaintScrollBars fills it and iiz hit-tests it when
		/// both bars are shown.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle cornerRect;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCleaner cleaner;
		/// <summary>
		/// savedTranslateX, savedTranslateY and savedClipState are written by ApplyTranslation and
		/// put back by RestoreTransform; until the first ApplyTranslation they hold the zero values
		/// from __init.
		/// </summary>
		public float savedTranslateX;
		public float savedTranslateY;
		public bool savedClipState;
		public global::LayoutInfo layoutInfo;
		public global::TimerHandler timerHandler;
		/// <summary>
		/// One-entry array that ija hands to the render queue; entry 0 is filled from
		/// timerHandler.__getDeepCopy in __init.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRegisterAccess[] timerHandlers;
		public global::OriginPoint origin;
		public global::OwnerElement owner;
		/// <summary>
		/// Three slots filled by cqc: the origin point and the iym result of each scroll bar.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCrf[] children;
		/// <summary>
		/// The constructor calls arm, which runs __init, so every new instance starts with fresh
		/// members and armed bars.
		/// </summary>
		public TouchHandler(IGlobalContext GlobalContext) : 
				base()
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			this.arm(false, false, GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;

			this.elementRect = null;
			this.elementOrigin = null;
			// lastElementRect, the scroll bars, cornerRect, layoutInfo, timerHandler and origin
			// get their own instances here; the reference fields start as null.
			this.lastElementRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerItem(GlobalContext);
			this.clientData = null;
			this.scrollState = new  global::ScrollState(GlobalContext);
			// -1 marks that no client data slot is held until Initialize runs.
			this.clientDataIndex = -1;
			this.extraClientData = null;
			this.horizontalScrollBar = new  global::ScrollBar(GlobalContext);
			this.horizontalBarPosition = 0;
			this.verticalScrollBar = new  global::ScrollBar(GlobalContext);
			this.verticalBarPosition = 0;
			this.scrollBarWidth = 0;
			// The array is created with 5 entries, and each entry is filled right away so ijp and
			// ijs can index into it without null checks on the entry itself.
			this.segments = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIyt[])PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(new int[] {5}, GlobalContext);
			this.segments[0] = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIyt(GlobalContext);
			this.segments[1] = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIyt(GlobalContext);
			this.segments[2] = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIyt(GlobalContext);
			this.segments[3] = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIyt(GlobalContext);
			this.segments[4] = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIyt(GlobalContext);
			this.segmentCount = 0;
			this.cornerRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			this.cleaner = null;
			this.savedTranslateX = 0.0f;
			this.savedTranslateY = 0.0f;
			this.savedClipState = false;
			this.layoutInfo = new  global::LayoutInfo(GlobalContext);
			this.timerHandler = new  global::TimerHandler(GlobalContext);
			this.timerHandlers = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRegisterAccess[])PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_28(new int[] {1}, GlobalContext);
			this.timerHandlers[0] = (global::TimerHandler)this.timerHandler.__getDeepCopy(GlobalContext);
			this.origin = new  global::OriginPoint(GlobalContext);
			this.owner = null;
			// The children slots stay empty until cqc fills them.
			this.children = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCrf[])PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_30(new int[] {3}, GlobalContext);
		}
		
		/// <summary>
		/// Builds a new instance, which runs arm and __init through the constructor, and then
		/// copies this object's state into it with __MOVE.
		/// </summary>
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TouchHandler tmp = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TouchHandler(GlobalContext);
			tmp.__MOVE(this, GlobalContext);
			return tmp;
		}
		
		/// <summary>
		/// Splits fields into two groups. elementRect, elementOrigin, clientData, scrollState,
		/// extraClientData, cleaner and owner are assigned by reference, so the copy and the source
		/// share them; for example, scrolling one scrolls the other. The bars, lastElementRect,
		/// cornerRect, layoutInfo, timerHandler and origin go through __getDeepCopy.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TouchHandler __tmp = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TouchHandler)obj;
			this.elementRect = __tmp.elementRect;
			this.elementOrigin = __tmp.elementOrigin;
			this.lastElementRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerItem)__tmp.lastElementRect.__getDeepCopy(GlobalContext);
			this.clientData = __tmp.clientData;
			this.scrollState = __tmp.scrollState;
			this.clientDataIndex = __tmp.clientDataIndex;
			this.extraClientData = __tmp.extraClientData;
			this.horizontalScrollBar = (global::ScrollBar)__tmp.horizontalScrollBar.__getDeepCopy(GlobalContext);
			this.horizontalBarPosition = __tmp.horizontalBarPosition;
			this.verticalScrollBar = (global::ScrollBar)__tmp.verticalScrollBar.__getDeepCopy(GlobalContext);
			this.verticalBarPosition = __tmp.verticalBarPosition;
			this.scrollBarWidth = __tmp.scrollBarWidth;
			// The arrays are not replaced; __ArrayCopy.__MOVE writes the source entries into this
			// instance's existing arrays, so their sizes from __init stay in place.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__tmp.segments, this.segments, GlobalContext);
			this.segmentCount = __tmp.segmentCount;
			this.cornerRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__tmp.cornerRect.__getDeepCopy(GlobalContext);
			this.cleaner = __tmp.cleaner;
			this.savedTranslateX = (float)__tmp.savedTranslateX;
			this.savedTranslateY = (float)__tmp.savedTranslateY;
			this.savedClipState = __tmp.savedClipState;
			this.layoutInfo = (global::LayoutInfo)__tmp.layoutInfo.__getDeepCopy(GlobalContext);
			this.timerHandler = (global::TimerHandler)__tmp.timerHandler.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__tmp.timerHandlers, this.timerHandlers, GlobalContext);
			this.origin = (global::OriginPoint)__tmp.origin.__getDeepCopy(GlobalContext);
			this.owner = __tmp.owner;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__tmp.children, this.children, GlobalContext);
		}
		
		/// <summary>
		/// Runs __init first, so arming discards all current state, including segments and
		/// clientDataIndex. It then arms both bars with the same flags and returns false.
		/// </summary>
		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);

			bool result = false;
			
			if (true)
			{
				this.horizontalScrollBar.arm(initRetains, inCopyCode, GlobalContext);
			}
			if (true)
			{
				this.verticalScrollBar.arm(initRetains, inCopyCode, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Starts at 0 and folds each bar's cs value in with VisuFctAddChecksum. The mask after
		/// each step keeps the long within the unsigned 32-bit range.
		/// </summary>
		public virtual long cs(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			long result = 0;
			if (true)
			{
				result = (__global.Visuelembase.VisuFctAddChecksum(result, this.horizontalScrollBar.cs(GlobalContext), GlobalContext)) & 0xffffffff;
			}
			if (true)
			{
				result = (__global.Visuelembase.VisuFctAddChecksum(result, this.verticalScrollBar.cs(GlobalContext), GlobalContext)) & 0xffffffff;
			}
			return result;
		}
		
		public virtual bool ijk(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementGroup group, IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// Starts at true and ANDs in each bar's Update result. The non-short-circuit &amp;= calls
		/// both bars even after one returns false. If scrollState equals NullObject, the method
		/// returns true without touching the bars.
		/// </summary>
		public virtual bool Update(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			bool result = false;
			result = true;
			if (!((object)this.scrollState == __global.Visuelembase.Constants2.NullObject))
			{
				result &= this.horizontalScrollBar.Update(GlobalContext);
				result &= this.verticalScrollBar.Update(GlobalContext);
			}
			return result;
		}
		
		public virtual short GetScrollBarWidth(IGlobalContext GlobalContext)
		{
			short result = 0;
			short temp_0001 = (short)0;
			temp_0001 = this.scrollBarWidth;
			result = temp_0001;
			return result;
		}
		
		/// <summary>
		/// Empty virtual hook; arn calls it before it releases the client data slot.
		/// </summary>
		public virtual void ReleaseResources(bool inCopyCode, IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Finds which grid rows and columns of a segment fall inside its scrolled rectangle and
		/// writes the indices into the four wrappers. It returns false and leaves them untouched
		/// for an index outside 0..segmentCount-1 or when ijs fails. The segment's grid (iyu) must
		/// be set, as AddGridSegment does.
		/// </summary>
		public virtual bool GetVisibleCellRange(short segmentIndex, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper firstRow, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper firstColumn, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lastRow, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lastColumn, IGlobalContext GlobalContext)
		{
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle segmentRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			int index = 0;
			int sum = 0;
			global::CellGrid grid = null;
			if (0 <= segmentIndex && segmentIndex < this.segmentCount)
			{
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle temp_0001 = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
				// temp_0001 refers to the same object as segmentRect, so the __MOVE inside ijs
				// fills segmentRect.
				temp_0001 = segmentRect;

				bool temp_0023 = false;
				temp_0023 = this.ijs(segmentIndex, temp_0001, GlobalContext);
				if (temp_0023)
				{
					grid = this.segments[(int)segmentIndex].iyu;
					sum = 0;
					index = 0;
					// Adds row heights (cin, row count cip) until the running sum passes the
					// rectangle's top. For example, with 20-pixel rows and a top of 30, the sum
					// reaches 40 at index 1, so firstRow is 1.
					while (!(index > grid.cip(GlobalContext) - 1))
					{
						sum += grid.cin(index, GlobalContext);
						if (sum > segmentRect.TopLeft.Y)
						{
							break;
						}
						
						index++;
					}
					firstRow.value = index;
					// The sum carries on from the first visible row. Continuing the example with a
					// bottom of 75: index 2 gives 60, still below 75; index 3 gives 80, so lastRow
					// is 3. If no row passes the top, firstRow equals the row count and lastRow is
					// one more.
					index++;
					while (!(index > grid.cip(GlobalContext) - 1))
					{
						sum += grid.cin(index, GlobalContext);
						if (!(sum < segmentRect.BottomRight.Y))
						{
							break;
						}
						
						index++;
					}
					lastRow.value = index;
					// The same two passes run for columns, using widths from cil, the count from
					// cio, and the X edges.
					sum = 0;
					index = 0;
					while (!(index > grid.cio(GlobalContext) - 1))
					{
						sum += grid.cil(index, GlobalContext);
						if (sum > segmentRect.TopLeft.X)
						{
							break;
						}
						
						index++;
					}
					firstColumn.value = index;
					index++;
					while (!(index > grid.cio(GlobalContext) - 1))
					{
						sum += grid.cil(index, GlobalContext);
						if (!(sum < segmentRect.BottomRight.X))
						{
							break;
						}
						
						index++;
					}
					lastColumn.value = index;
					result = true;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Reads iou from the ipa axis, which SetClientData gives to the vertical bar; ijh does the
		/// same for iog.
		/// </summary>
		public virtual int ijo(IGlobalContext GlobalContext)
		{
			int result = 0;
			int position = 0;
			position = this.scrollState.ipa.iou(GlobalContext);
			result = position;
			return result;
		}
		
		/// <summary>
		/// Passes the transform to ChartMath.CloneSummary, the call this class also uses to put
		/// back a saved transform, and ignores its return value.
		/// </summary>
		public virtual void iyk(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement transform, IGlobalContext GlobalContext)
		{
			this.clientData.GlobalData.ChartMath.CloneSummary(transform, GlobalContext);
		}
		
		public virtual void ihy(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCleaner newCleaner, IGlobalContext GlobalContext)
		{
			this.cleaner = newCleaner;
		}
		
		/// <summary>
		/// Compares elementRect with the snapshot by rectangle and by Level, then retakes the
		/// snapshot whatever the outcome. Two calls in a row therefore return false the second time
		/// unless elementRect changed in between. UpdateScrollBarVisibility depends on this side
		/// effect.
		/// </summary>
		public virtual bool HasBoundsChanged(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle temp_0002 = this.elementRect;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle temp_0003 = this.lastElementRect;

			bool temp_0001 = false;
			temp_0001 = !__global.Visuelembase.RectsEqual(temp_0002, temp_0003, GlobalContext) || this.elementRect.Level != this.lastElementRect.Level;
			this.lastElementRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerItem)this.elementRect.__getDeepCopy(GlobalContext);
			result = temp_0001;
			return result;
		}
		
		/// <summary>
		/// Stores both data references. Once Initialize has set clientDataIndex, it builds the
		/// scroll state on first use (crg is set by InitScrollState) and hands iog to the
		/// horizontal bar and ipa to the vertical bar.
		/// </summary>
		public virtual void SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 newClientData, global::ClientData2 extraData, IGlobalContext GlobalContext)
		{
			this.clientData = newClientData;
			this.extraClientData = extraData;
			if (!(this.clientDataIndex == -1))
			{
				if (!this.scrollState.crg)
				{
					this.InitScrollState(GlobalContext);
				}
				this.horizontalScrollBar.SetClientData(this.clientData, this.scrollState.iog, extraData, GlobalContext);
				this.verticalScrollBar.SetClientData(this.clientData, this.scrollState.ipa, extraData, GlobalContext);
			}
		}
		
		/// <summary>
		/// Builds a transform whose offset is the negated forward-mapped origin (dxp, dxq), keeps
		/// the current matrix scale with divisors 1.0, installs it with CloneSummary, and writes
		/// the value CloneSummary returns into the caller's previousTransform object.
		/// </summary>
		public virtual void iyl(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement previousTransform, IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement transform = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			transform.SetWithDivisors(-1 * this.clientData.GlobalData.ChartMath.ForwardIndex(this.origin.dxp(GlobalContext), GlobalContext), -1 * this.clientData.GlobalData.ChartMath.ForwardCount(this.origin.dxq(GlobalContext), GlobalContext), (float)this.clientData.GlobalData.ChartMath.Matrix.ScaleX, (float)this.clientData.GlobalData.ChartMath.Matrix.ScaleY, 1.0f, 1.0f, GlobalContext);
			previousTransform.__MOVE(this.clientData.GlobalData.ChartMath.CloneSummary(transform, GlobalContext), GlobalContext);
		}
		
		/// <summary>
		/// Empty virtual hook; ijv calls it after setting new extents.
		/// </summary>
		public virtual void OnScrollRangeChanged(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Moves drawing into the segment's scrolled coordinates, anchored at the client
		/// rectangle's top-left, using the relative mode of ApplyTranslation.
		/// </summary>
		public virtual void iic(short segmentIndex, IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clientRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			clientRect = this.GetClientRect(GlobalContext);
			this.ApplyTranslation(segmentIndex, clientRect.TopLeft, false, GlobalContext);
		}
		
		/// <summary>
		/// Undoes the translation from ApplyTranslation and the clip state; the event and handled
		/// arguments are not used.
		/// </summary>
		public virtual bool ijm(short segmentIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, bool handled, IGlobalContext GlobalContext)
		{
			bool result = false;
			this.RestoreTransform(false, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Installs a transform anchored at the client rectangle's top-left. The client size and
		/// the element size are passed as the scale pair and its divisors. The method returns the
		/// value from CloneSummary, which PaintScrollBars and iiz later pass back to CloneSummary.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement PushClientArea(IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement result = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clientRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement transform = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			clientRect = this.GetClientRect(GlobalContext);
			transform.SetWithDivisors(clientRect.TopLeft.X, clientRect.TopLeft.Y, clientRect.BottomRight.X - clientRect.TopLeft.X, clientRect.BottomRight.Y - clientRect.TopLeft.Y, this.elementRect.BottomRight.X - this.elementRect.TopLeft.X, this.elementRect.BottomRight.Y - this.elementRect.TopLeft.Y, GlobalContext);
			result = this.clientData.GlobalData.ChartMath.CloneSummary(transform, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Adds a segment in the next free slot while segmentCount is below ShortFiveAlt, returning
		/// its index, or -1 when full. The flags are stored negated: a true bym or byn means that
		/// axis does not scroll, which ApplyTranslation reads. iyu is cleared here; AddGridSegment
		/// sets it afterwards.
		/// </summary>
		public virtual short ijp(bool scrollHorizontally, bool scrollVertically, short startX, short startY, short originX, short originY, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			short result = 0;
			result = -1;
			if (this.segmentCount < __global.Visuelembase.Constants2.ShortFiveAlt)
			{
				this.segments[(int)this.segmentCount].iyu = null;
				this.segments[(int)this.segmentCount].bym = !scrollHorizontally;
				this.segments[(int)this.segmentCount].byn = !scrollVertically;
				this.segments[(int)this.segmentCount].bye = startX;
				this.segments[(int)this.segmentCount].ahb = startY;
				this.segments[(int)this.segmentCount].cfb = originX;
				this.segments[(int)this.segmentCount].cfc = originY;
				result = this.segmentCount;
				this.segmentCount++;
			}
			return result;
		}
		
		/// <summary>
		/// Stores the owner and fills the three children slots in a fixed order: origin, then the
		/// horizontal bar's iym, then the vertical bar's iym.
		/// </summary>
		public virtual void cqc(global::OwnerElement newOwner, IGlobalContext GlobalContext)
		{
			this.owner = newOwner;
			this.children[0] = this.origin;
			this.children[1] = this.horizontalScrollBar.iym(GlobalContext);
			this.children[2] = this.verticalScrollBar.iym(GlobalContext);
		}
		
		/// <summary>
		/// Writes the new position to the iog axis through iow only when horizontalScrollBar.iyj
		/// returns false; it returns false in both cases.
		/// </summary>
		public virtual bool ijj(int scrollPositionX, IGlobalContext GlobalContext)
		{
			bool result = false;
			bool temp_0001 = false;
			temp_0001 = this.horizontalScrollBar.iyj(GlobalContext);
			if (!temp_0001)
			{
				this.scrollState.iog.iow(scrollPositionX, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Takes the current draw context and resets its offset to the values saved by
		/// ApplyTranslation, keeping its scale. It installs the result, restores the clip state
		/// with cgb, and calls bzh unless skipReset is set. Called without an earlier
		/// ApplyTranslation, it puts the offset to 0,0.
		/// </summary>
		public virtual void RestoreTransform(bool skipReset, IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement transform = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);

			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement temp_0001 = null;
			temp_0001 = this.clientData.GlobalData.ChartMath.GetDrawContext(GlobalContext);
			transform = temp_0001;
			transform.SetWithDivisors(this.savedTranslateX, this.savedTranslateY, (float)transform.ScaleX, (float)transform.ScaleY, 1.0f, 1.0f, GlobalContext);

			this.clientData.GlobalData.ChartMath.CloneSummary(transform, GlobalContext);
			this.clientData.GlobalData.ChartMath.cgb(this.savedClipState, GlobalContext);
			if (!skipReset)
			{
				this.clientData.GlobalData.ChartMath.bzh(GlobalContext);
			}
		}
		
		public virtual int ijh(IGlobalContext GlobalContext)
		{
			int result = 0;
			int position = 0;
			position = this.scrollState.iog.iou(GlobalContext);
			result = position;
			return result;
		}
		
		/// <summary>
		/// Vertical counterpart of ijj: writes to ipa only when verticalScrollBar.iyj returns
		/// false.
		/// </summary>
		public virtual bool iir(int scrollPositionY, IGlobalContext GlobalContext)
		{
			bool result = false;
			bool temp_0001 = false;
			temp_0001 = this.verticalScrollBar.iyj(GlobalContext);
			if (!temp_0001)
			{
				this.scrollState.ipa.iow(scrollPositionY, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// For a valid index with a scroll state present, gets the segment's rectangle from iyw,
		/// using both axes' ioz values and elementRect. It copies the result into the caller's rect
		/// and returns true; otherwise rect is left as it was and the method returns false.
		/// </summary>
		public virtual bool ijs(short segmentIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			bool result = false;
			if (0 <= segmentIndex && segmentIndex < this.segmentCount)
			{
				if (!((object)this.scrollState == __global.Visuelembase.Constants2.NullObject))
				{
					if (!result)
					{
						PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle firstBounds = this.elementRect;
						PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle temp_0002 = this.segments[(int)segmentIndex].iyw(this.scrollState.iog.ioz(GlobalContext), this.scrollState.ipa.ioz(GlobalContext), firstBounds, GlobalContext);
						PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle secondBounds = this.elementRect;
						PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle temp_0003 = this.segments[(int)segmentIndex].iyw(this.scrollState.iog.ioz(GlobalContext), this.scrollState.ipa.ioz(GlobalContext), secondBounds, GlobalContext);
						rect.__MOVE(temp_0003, GlobalContext);
						result = true;
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Turns a start row and column into pixel offsets, adds the segment with ijp, and attaches
		/// the grid. It returns the segment index, or -1 when the table is full.
		/// </summary>
		public virtual short AddGridSegment(global::CellGrid grid, bool scrollHorizontally, bool scrollVertically, short startRow, short startColumn, short originX, short originY, IGlobalContext GlobalContext)
		{
			short result = 0;
			short segment = 0;
			short startX = 0;
			short startY = 0;
			short index = 0;
			// -1 passes through unchanged. Any other value becomes the summed heights of the rows
			// before startRow: with heights 20, 25 and 30, startRow 2 gives startY 45, and
			// startRow 0 gives 0.
			if (startRow == -1)
			{
				startY = -1;
			}
			else
			{
				index = 0;
				while (!(index > startRow - 1))
				{
					startY += grid.cin(index, GlobalContext);
					index++;
				}
			}
			// Columns work the same way with cil widths; for example, widths 40 and 60 with
			// startColumn 2 give startX 100.
			if (startColumn == -1)
			{
				startX = -1;
			}
			else
			{
				index = 0;
				while (!(index > startColumn - 1))
				{
					startX += grid.cil(index, GlobalContext);
					index++;
				}
			}
			segment = this.ijp(scrollHorizontally, scrollVertically, startX, startY, originX, originY, GlobalContext);
			// The grid is attached only when a slot was obtained, so a full table leaves every
			// segment unchanged.
			if (!(segment == -1))
			{
				this.segments[(int)segment].iyu = grid;
			}
			result = segment;
			return result;
		}
		
		/// <summary>
		/// Does nothing when inCopyCode is set. Otherwise it runs ReleaseResources and gives back
		/// the client data slot; resetting the index to -1 makes a second call release nothing.
		/// </summary>
		public virtual bool arn(bool inCopyCode, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			bool result = false;
			if (!inCopyCode)
			{
				this.ReleaseResources(inCopyCode, GlobalContext);
				if (!(this.clientDataIndex == -1))
				{
					__global.Visuelembase.Commands.Pump.Release(this.clientDataIndex, GlobalContext);
					this.clientDataIndex = -1;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Sets the scrollable width and height on the two axes, with negative values stored as 0,
		/// and then lays out the bars unless ioa is set.
		/// </summary>
		public virtual void ijv(int width, int height, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			if (!((object)this.scrollState == __global.Visuelembase.Constants2.NullObject))
			{
				// The extents are set from the arguments on every call, so the bar-width growth
				// below does not add up over repeated calls.
				this.scrollState.iog.ios(Math.Max(0, width), GlobalContext);
				this.scrollState.ipa.ios(Math.Max(0, height), GlobalContext);
				this.OnScrollRangeChanged(GlobalContext);
				if (!this.scrollState.ioa)
				{
					// Each bar is requested exactly when its extent is positive. The four branches
					// amount to UpdateScrollBarVisibility(width > 0, height > 0).
					if (width > 0 && height > 0)
					{
						this.UpdateScrollBarVisibility(true, true, GlobalContext);
					}
					else
					{
						if (width > 0)
						{
							this.UpdateScrollBarVisibility(true, false, GlobalContext);
						}
						else
						{
							if (height > 0)
							{
								this.UpdateScrollBarVisibility(false, true, GlobalContext);
							}
							else
							{
								this.UpdateScrollBarVisibility(false, false, GlobalContext);
							}
						}
					}
					// When ior reports both axes, each extent grows by scrollBarWidth + 1. For
					// example, a width of 300 with a 12-pixel bar becomes 313.
					if (this.scrollState.iog.ior(GlobalContext) && this.scrollState.ipa.ior(GlobalContext))
					{
						this.scrollState.iog.ios(this.scrollState.iog.iox(GlobalContext) + this.scrollBarWidth + 1, GlobalContext);
						this.scrollState.ipa.ios(this.scrollState.ipa.iox(GlobalContext) + this.scrollBarWidth + 1, GlobalContext);
					}
					// Each bar then receives its axis through iyi.
					this.horizontalScrollBar.iyi(this.scrollState.iog, GlobalContext);
					this.verticalScrollBar.iyi(this.scrollState.ipa, GlobalContext);
				}
			}
		}
		
		/// <summary>
		/// Computes the pixel rectangle of one grid cell in segment coordinates. It returns false
		/// when the index is out of range or row or column is not below the grid's row or column
		/// count.
		/// </summary>
		public virtual bool GetCellRect(short segmentIndex, int row, int column, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle cellRect, IGlobalContext GlobalContext)
		{
			bool result = false;
			global::CellGrid grid = null;
			int sum = 0;
			int index = 0;
			if (0 <= segmentIndex && segmentIndex < this.segmentCount)
			{
				grid = this.segments[(int)segmentIndex].iyu;
				if (row < grid.cip(GlobalContext) && column < grid.cio(GlobalContext))
				{
					// X is the sum of the widths of earlier columns, and the right edge adds the
					// cell's own width. With widths 40, 60 and 50, column 2 spans 100 to 150.
					// DINT_TO_INT narrows the int sum to the 16-bit coordinate.
					index = 0;
					while (!(index > column - 1))
					{
						sum += grid.cil(index, GlobalContext);
						index++;
					}
					cellRect.TopLeft.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(sum);
					cellRect.BottomRight.X = (short)(cellRect.TopLeft.X + grid.cil(column, GlobalContext));
					// The sum is reset so the row pass starts from 0; Y and the bottom edge come
					// from row heights the same way.
					sum = 0;
					index = 0;
					while (!(index > row - 1))
					{
						sum += grid.cin(index, GlobalContext);
						index++;
					}
					cellRect.TopLeft.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(sum);
					cellRect.BottomRight.Y = (short)(cellRect.TopLeft.Y + grid.cin(row, GlobalContext));
					result = true;
				}
			}
			return result;
		}
		
		public virtual global::ILayoutInfo iie(IGlobalContext GlobalContext)
		{
			global::ILayoutInfo result = null;
			result = this.layoutInfo;
			return result;
		}
		
		/// <summary>
		/// Paints the corner and both bars inside the client-area transform, then puts the previous
		/// transform back. This happens only with a scroll state present and ioa not set. It
		/// returns false.
		/// </summary>
		public virtual bool PaintScrollBars(long paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook drawStyle = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colorParams = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement previousTransform = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			bool fillFlag = false;
			bool paintCorner = true;
			if (!((object)this.scrollState == __global.Visuelembase.Constants2.NullObject) && !this.scrollState.ioa)
			{
				previousTransform = this.PushClientArea(GlobalContext);
				// The corner is filled only when both axes report ior. The horizontal bar's iyg
				// colour, masked to 32 bits, is used as both primary and secondary colour.
				if (this.scrollState.iog.ior(GlobalContext) && this.scrollState.ipa.ior(GlobalContext) && paintCorner)
				{
					colorParams.SecondaryColor = this.horizontalScrollBar.iyg(GlobalContext) & 0xffffffffL;
					colorParams.PrimaryColor = this.horizontalScrollBar.iyg(GlobalContext) & 0xffffffffL;
					this.clientData.GlobalData.ChartMath.DrawRegionEdges(__global.Visuelembase.RectToRegion(this.cornerRect, GlobalContext), 0, drawStyle, colorParams, fillFlag, this.clientData, this.clientData.PaintBuffer, GlobalContext);
				}
				this.horizontalScrollBar.Paint(paintFlags, GlobalContext);
				this.verticalScrollBar.Paint(paintFlags, GlobalContext);
				this.clientData.GlobalData.ChartMath.CloneSummary(previousTransform, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Stores the bounds and origin by reference, along with bar width and positions. It
		/// initializes the bars with axis arguments 0 and 1, and claims slot 0 only when no slot is
		/// held, so an index that is already set is kept.
		/// </summary>
		public virtual void Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerItem bounds, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint boundsOrigin, short horizontalPosition, short verticalPosition, short barWidth, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;

			this.elementRect = bounds;
			this.elementOrigin = boundsOrigin;
			this.scrollBarWidth = barWidth;
			this.horizontalBarPosition = horizontalPosition;
			this.verticalBarPosition = verticalPosition;
			this.horizontalScrollBar.Initialize(visualisation, 0, GlobalContext);
			this.verticalScrollBar.Initialize(visualisation, 1, GlobalContext);
			if (this.clientDataIndex == -1)
			{
				this.clientDataIndex = 0;
			}
		}
		
		/// <summary>
		/// The single | queries both bars even when the first returns true.
		/// </summary>
		public virtual bool ilb(IGlobalContext GlobalContext)
		{
			bool result = false;
			bool temp_0001 = false;
			temp_0001 = this.horizontalScrollBar.ilb(GlobalContext) | this.verticalScrollBar.ilb(GlobalContext);
			result = temp_0001;
			return result;
		}
		
		/// <summary>
		/// Calls fhl(1) on timerHandler, then passes the one-entry timerHandlers array with count 1
		/// to the queue's ijd.
		/// </summary>
		public virtual void ija(global::IRenderQueue renderQueue, IGlobalContext GlobalContext)
		{
			this.timerHandler.fhl(1, GlobalContext);
			renderQueue.ijd(this.timerHandlers, 1, GlobalContext);
		}
		
		/// <summary>
		/// Stores the show flags on the axes and rebuilds the horizontal, vertical and corner
		/// rectangles in local coordinates from elementRect and the bar positions, then hands them
		/// to the axes with iot.
		/// </summary>
		public virtual void UpdateScrollBarVisibility(bool showHorizontal, bool showVertical, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			short horizontalPosition = 0;
			short verticalPosition = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle horizontalRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle verticalRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			if (!((object)this.scrollState == __global.Visuelembase.Constants2.NullObject))
			{
				// HasBoundsChanged is evaluated first on every call, so the snapshot is refreshed
				// even when the method returns early. Nothing changes when the bounds and both
				// flags are the same as before.
				if (!this.HasBoundsChanged(GlobalContext) && showHorizontal == this.scrollState.iog.ior(GlobalContext) && showVertical == this.scrollState.ipa.ior(GlobalContext))
				{
					return;
				}
				this.scrollState.iog.ioy(showHorizontal, GlobalContext);
				this.scrollState.ipa.ioy(showVertical, GlobalContext);
				// A hidden bar counts as position 0, so only visible bars take part in the layout
				// cases below.
				if (showHorizontal)
				{
					horizontalPosition = this.horizontalBarPosition;
				}
				else
				{
					horizontalPosition = 0;
				}
				if (showVertical)
				{
					verticalPosition = this.verticalBarPosition;
				}
				else
				{
					verticalPosition = 0;
				}
				// All three rectangles start as the full element size placed at 0,0.
				horizontalRect.TopLeft.X = 0;
				verticalRect.TopLeft.X = 0;
				this.cornerRect.TopLeft.X = 0;
				horizontalRect.TopLeft.Y = 0;
				verticalRect.TopLeft.Y = 0;
				this.cornerRect.TopLeft.Y = 0;

				short temp_0002 = (short)0;
				temp_0002 = (short)this.elementRect.BottomRight.X;
				short temp_0003 = (short)0;
				temp_0003 = (short)this.elementRect.TopLeft.X;

				horizontalRect.BottomRight.X = (short)(temp_0002 - temp_0003);

				short temp_0004 = (short)0;
				temp_0004 = (short)this.elementRect.BottomRight.X;
				short temp_0005 = (short)0;
				temp_0005 = (short)this.elementRect.TopLeft.X;

				verticalRect.BottomRight.X = (short)(temp_0004 - temp_0005);

				short temp_0006 = (short)0;
				temp_0006 = (short)this.elementRect.BottomRight.X;
				short temp_0007 = (short)0;
				temp_0007 = (short)this.elementRect.TopLeft.X;

				this.cornerRect.BottomRight.X = (short)(temp_0006 - temp_0007);

				short temp_0008 = (short)0;
				temp_0008 = (short)this.elementRect.BottomRight.Y;
				short temp_0009 = (short)0;
				temp_0009 = (short)this.elementRect.TopLeft.Y;

				horizontalRect.BottomRight.Y = (short)(temp_0008 - temp_0009);

				short temp_0010 = (short)0;
				temp_0010 = (short)this.elementRect.BottomRight.Y;
				short temp_0011 = (short)0;
				temp_0011 = (short)this.elementRect.TopLeft.Y;

				verticalRect.BottomRight.Y = (short)(temp_0010 - temp_0011);

				short temp_0012 = (short)0;
				temp_0012 = (short)this.elementRect.BottomRight.Y;
				short temp_0013 = (short)0;
				temp_0013 = (short)this.elementRect.TopLeft.Y;

				this.cornerRect.BottomRight.Y = (short)(temp_0012 - temp_0013);
				// Only the vertical bar: it becomes a scrollBarWidth-wide strip at the right edge,
				// and the other two rectangles keep full size.
				if (horizontalPosition == 0 && verticalPosition == 1)
				{
					short temp_0014 = (short)0;
					temp_0014 = (short)verticalRect.BottomRight.X;

					verticalRect.TopLeft.X = (short)(temp_0014 - this.scrollBarWidth);
				}
				else
				{
					// Only the horizontal bar: it becomes a strip along the bottom edge.
					if (horizontalPosition == 2 && verticalPosition == 0)
					{
						short temp_0015 = (short)0;
						temp_0015 = (short)verticalRect.BottomRight.Y;

						horizontalRect.TopLeft.Y = (short)(temp_0015 - this.scrollBarWidth);
					}
					else
					{
						// Both bars: each strip is shortened so they do not overlap, and the
						// corner becomes the square between them. For a 200x100 element and a
						// width of 12, horizontal is (0,88)-(188,100), vertical is
						// (188,0)-(200,88), and corner is (188,88)-(200,100). Other position pairs
						// leave all three rectangles at full size.
						if (horizontalPosition == 2 && verticalPosition == 1)
						{

							short temp_0016 = (short)0;
							temp_0016 = (short)horizontalRect.BottomRight.X;

							horizontalRect.BottomRight.X = (short)(temp_0016 - this.scrollBarWidth);

							short temp_0017 = (short)0;
							temp_0017 = (short)horizontalRect.BottomRight.Y;

							horizontalRect.TopLeft.Y = (short)(temp_0017 - this.scrollBarWidth);

							short temp_0018 = (short)0;
							temp_0018 = (short)verticalRect.BottomRight.X;

							verticalRect.TopLeft.X = (short)(temp_0018 - this.scrollBarWidth);

							short temp_0019 = (short)0;
							temp_0019 = (short)verticalRect.BottomRight.Y;

							verticalRect.BottomRight.Y = (short)(temp_0019 - this.scrollBarWidth);

							short temp_0020 = (short)0;
							temp_0020 = (short)this.cornerRect.BottomRight.X;

							this.cornerRect.TopLeft.X = (short)(temp_0020 - this.scrollBarWidth);

							short temp_0021 = (short)0;
							temp_0021 = (short)this.cornerRect.BottomRight.Y;

							this.cornerRect.TopLeft.Y = (short)(temp_0021 - this.scrollBarWidth);
						}
					}
				}
				this.scrollState.iog.iot(horizontalRect, GlobalContext);
				this.scrollState.ipa.iot(verticalRect, GlobalContext);
			}
		}
		
		/// <summary>
		/// Offers an input event to the corner and the scroll bars inside the client-area
		/// transform, then applies the segment translation in every case. The caller ends in
		/// scrolled coordinates that ijm or ijg undo with RestoreTransform.
		/// </summary>
		public virtual bool iiz(short segmentIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle cornerArea = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clientRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement previousTransform = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			if (!((object)this.scrollState == __global.Visuelembase.Constants2.NullObject))
			{
				if (!this.scrollState.ioa)
				{
					previousTransform = this.PushClientArea(GlobalContext);
					// A mouse point inside the mapped cornerRect, checked only when both axes
					// report ior, counts as handled, so neither bar sees it.
					if (__global.Visuelembase.IsMouseEvent(elementEvent, GlobalContext) && this.scrollState.iog.ior(GlobalContext) && this.scrollState.ipa.ior(GlobalContext))
					{
						cornerArea = this.clientData.GlobalData.ChartMath.CloneBounds(this.cornerRect, GlobalContext);
						result = __global.Visuelembase.IsPointInRect(__global.Visuelembase.ext(elementEvent.Flags, GlobalContext), cornerArea, GlobalContext);
					}
					// The horizontal bar gets the event first; the vertical bar gets it only if
					// the horizontal bar did not handle it.
					if (!result)
					{
						result = this.horizontalScrollBar.HandleInput(elementEvent, GlobalContext);
					}
					if (!result)
					{
						result = this.verticalScrollBar.HandleInput(elementEvent, GlobalContext);
					}
					this.clientData.GlobalData.ChartMath.CloneSummary(previousTransform, GlobalContext);
				}
			}
			clientRect = this.GetClientRect(GlobalContext);
			this.ApplyTranslation(segmentIndex, clientRect.TopLeft, false, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Saves the current draw offsets, then installs a new offset with the same scale and turns
		/// clipping on. The clip state that cgb returns is kept for RestoreTransform.
		/// </summary>
		public virtual void ApplyTranslation(short segmentIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, bool absolute, IGlobalContext GlobalContext)
		{
			// The point is copied with __getDeepCopy before use, and only the local variable is
			// reassigned.
			position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)position.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement transform = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			float offsetX = 0.0f;
			float offsetY = 0.0f;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clientRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement temp_0001 = null;
			temp_0001 = this.clientData.GlobalData.ChartMath.GetDrawContext(GlobalContext);
			transform = temp_0001;
			this.savedTranslateX = (float)transform.OffsetX;
			this.savedTranslateY = (float)transform.OffsetY;
			// Absolute mode uses the negated position and opens no clip rectangle.
			if (absolute)
			{
				offsetX = -1 * position.X;
				offsetY = -1 * position.Y;
			}
			else
			{
				// Relative mode subtracts the forward-mapped scroll positions (ioz) from the
				// position. For example, x 10 with a scroll of 50 that maps to 50 gives offsetX
				// -40.
				offsetX = position.X - transform.ForwardIndex(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(this.scrollState.iog.ioz(GlobalContext)), GlobalContext);
				offsetY = position.Y - transform.ForwardCount(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(this.scrollState.ipa.ioz(GlobalContext)), GlobalContext);
				if (0 <= segmentIndex && segmentIndex < this.segmentCount)
				{
					// A segment that does not scroll on an axis drops the scroll term, so x stays
					// 10. The forward-mapped segment origin (cfb, cfc) is then subtracted in both
					// cases.
					if (this.segments[(int)segmentIndex].bym)
					{
						offsetX = position.X;
					}
					if (this.segments[(int)segmentIndex].byn)
					{
						offsetY = position.Y;
					}
					offsetX -= transform.ForwardIndex(this.segments[(int)segmentIndex].cfb, GlobalContext);
					offsetY -= transform.ForwardCount(this.segments[(int)segmentIndex].cfc, GlobalContext);
				}
				// Relative mode clips drawing to the client rectangle.
				clientRect = this.GetClientRect(GlobalContext);
				this.clientData.GlobalData.ChartMath.OpenRendererClip(clientRect, GlobalContext);
			}
			transform.SetWithDivisors(offsetX, offsetY, (float)transform.ScaleX, (float)transform.ScaleY, 1.0f, 1.0f, GlobalContext);
			this.clientData.GlobalData.ChartMath.CloneSummary(transform, GlobalContext);
			this.savedClipState = this.clientData.GlobalData.ChartMath.cgb(true, GlobalContext);
		}
		
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Undoes the segment translation and hands the client rectangle to PaintBuffer.ps; it
		/// returns true when a scroll state is present.
		/// </summary>
		public virtual bool iiy(short segmentIndex, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clientRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			if (!((object)this.scrollState == __global.Visuelembase.Constants2.NullObject))
			{
				this.RestoreTransform(false, GlobalContext);
				clientRect = this.GetClientRect(GlobalContext);
				this.clientData.PaintBuffer.ps(clientRect, GlobalContext);
				// The bars are painted once per pass: only for the last added segment, and only
				// when paintFlags shares a bit with 19.
				if (!((paintFlags.value & 19L) == 0L) && segmentIndex == this.segmentCount - 1)
				{
					this.PaintScrollBars(paintFlags.value, GlobalContext);
				}
				result = true;
			}
			return result;
		}
		
		/// <summary>
		/// Computes the client rectangle in draw coordinates from elementRect and elementOrigin,
		/// taking the frame level into account.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetClientRect(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			short halfFrame = 0;
			short frameEnd = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clientRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle frameRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			clientRect = __global.Visuelembase.GetClientRectAtOrigin(this.elementRect, this.elementOrigin, GlobalContext);
			if (this.elementRect.Level != 0)
			{
				// Integer division splits the frame: Level 3 gives halfFrame 2 and frameEnd 2;
				// Level 4 gives halfFrame 2 and frameEnd 3.
				halfFrame = (short)((this.elementRect.Level + 1) / 2);
				frameEnd = (short)(this.elementRect.Level / 2 + 1);
				frameRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)this.elementRect.__getDeepCopy(GlobalContext);
				// IsActive decides whether jcp and fjh run before TransformRect, in element
				// coordinates, or after it, in transformed coordinates.
				if (this.elementRect.IsActive)
				{
					__global.Visuelembase.jcp(halfFrame, halfFrame, clientRect, GlobalContext);
					this.clientData.GlobalData.ChartMath.TransformRect(clientRect, GlobalContext);
					__global.Visuelembase.fjh(frameRect, halfFrame, halfFrame, frameEnd, frameEnd, GlobalContext);
					this.clientData.GlobalData.ChartMath.TransformRect(frameRect, GlobalContext);
				}
				else
				{
					this.clientData.GlobalData.ChartMath.TransformRect(clientRect, GlobalContext);
					__global.Visuelembase.jcp(halfFrame, halfFrame, clientRect, GlobalContext);
					this.clientData.GlobalData.ChartMath.TransformRect(frameRect, GlobalContext);
					__global.Visuelembase.fjh(frameRect, halfFrame, halfFrame, frameEnd, frameEnd, GlobalContext);
				}

				short temp_0003 = (short)0;
				temp_0003 = (short)clientRect.BottomRight.X;

				short temp_0004 = (short)0;
				temp_0004 = (short)frameRect.BottomRight.X;

				// The bottom-right corner is clamped to the smaller of the client and frame values
				// on each axis.
				clientRect.BottomRight.X = Math.Min(temp_0003, temp_0004);

				short temp_0005 = (short)0;
				temp_0005 = (short)clientRect.BottomRight.Y;

				short temp_0006 = (short)0;
				temp_0006 = (short)frameRect.BottomRight.Y;

				clientRect.BottomRight.Y = Math.Min(temp_0005, temp_0006);
			}
			else
			{
				// Level 0 means no frame, so only the transform is applied.
				this.clientData.GlobalData.ChartMath.TransformRect(clientRect, GlobalContext);
			}
			result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)clientRect.__getDeepCopy(GlobalContext);
			return result;
		}
		
		public virtual void ijl(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementGroup group, IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Sets ioa from jcq, sets byd to -1 in each iob entry below ShortFiveAlt, re-arms both
		/// axes with extent and position 0, and sets crg so SetClientData does not run this again.
		/// </summary>
		public virtual void InitScrollState(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			short index = 0;
			this.scrollState.ioa = __global.Visuelembase.jcq(this.clientData, GlobalContext);
			index = 0;
			while (!(index > __global.Visuelembase.Constants2.ShortFiveAlt - 1))
			{
				this.scrollState.iob[(int)index].byd = -1;
				// The index is masked to 0..255 after each step.
				index = (short)((short)(index + 1) & 255);
			}
			this.scrollState.iog.arm(false, false, GlobalContext);
			this.scrollState.iog.ios(0, GlobalContext);
			this.scrollState.iog.iow(0, GlobalContext);
			this.scrollState.ipa.arm(false, false, GlobalContext);
			this.scrollState.ipa.ios(0, GlobalContext);
			this.scrollState.ipa.iow(0, GlobalContext);
			this.scrollState.crg = true;
		}
		
		/// <summary>
		/// Undoes the segment translation; the segment index is not used.
		/// </summary>
		public virtual void ijg(short segmentIndex, IGlobalContext GlobalContext)
		{
			this.RestoreTransform(false, GlobalContext);
		}
		
		/// <summary>
		/// Hands the client rectangle to PaintBuffer.of, then translates into the segment's
		/// scrolled coordinates, which iiy later undoes. It returns true only with a scroll state
		/// present.
		/// </summary>
		public virtual bool iiq(short segmentIndex, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clientRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			if (!((object)this.scrollState == __global.Visuelembase.Constants2.NullObject))
			{
				clientRect = this.GetClientRect(GlobalContext);
				this.clientData.PaintBuffer.of(clientRect, GlobalContext);
				this.ApplyTranslation(segmentIndex, clientRect.TopLeft, false, GlobalContext);
				result = true;
			}
			return result;
		}
	}
}
