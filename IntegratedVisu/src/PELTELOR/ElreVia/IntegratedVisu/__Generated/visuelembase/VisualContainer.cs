/*
 * Draws a visualisation in one frame pass and tracks which screen regions must be redrawn.
 * RenderFrame attaches a RenderTarget and a clipping element, then sets PhaseFlags to 256, 512 or
 * 1024 while command hooks, element rendering and the closing hooks run, and finally detaches.
 * Elements are given bounds by RenderElements. Each region to redraw goes through
 * ComputeDrawResult, which clips it against the top of the Dragger stack and sends it to Host with
 * a rising sequence number. ApplyDraw and EndDrag push and pop that stack, so they must be called
 * in matching pairs.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public class VisualContainer : IResizableHandler, IRenderHandler, IDrawingHandler, IElementBatch
    {
        /// <summary>
        /// Set by MarkDirty, cleared by Detach and reported by IsDirty.
        /// </summary>
        public bool Dirty;
        /// <summary>
        /// Paint target between Attach and Detach; while it is null, ComputeDrawResult sends
        /// nothing and returns -1.
        /// </summary>
        public RenderTarget Host;
        /// <summary>
        /// Element that transforms rectangles and maps sizes. DrawZoomed, Resize, ApplyDraw and
        /// ComputeDrawResult dereference it, so Attach must have set it before they run.
        /// </summary>
        public VisualElement Clipper;
        /// <summary>
        /// Last sequence number handed out by NextSequence; it stays within 0 to 32767.
        /// </summary>
        public short Sequence;
        /// <summary>
        /// Stack of clip rectangles: ApplyDraw pushes one, EndDrag pops one, and ComputeDrawResult
        /// intersects each region with the top entry.
        /// </summary>
        public HistoryBuffer Dragger;
        /// <summary>
        /// Phase bits that ComputeDrawResult ORs into every region it submits; RenderFrame switches
        /// them between 256, 512 and 1024.
        /// </summary>
        public long PhaseFlags;

        public VisualContainer(IGlobalContext GlobalContext)
        {
            // Reset runs __init, so a new instance starts clean and owns its own HistoryBuffer.
            Reset((bool)false, (bool)false, GlobalContext);
            return;
        }

        /* initializes this instance */
        public virtual void __init(IGlobalContext GlobalContext)
        {
            this.Dirty = (bool)(false);
            this.Host = null;
            this.Clipper = null;
            this.Sequence = (short)(0);
            this.Dragger = new HistoryBuffer(GlobalContext);
            this.PhaseFlags = (long)(0L);
        }

        /// <summary>
        /// The constructor first builds a fresh instance, then __MOVE overwrites its fields from
        /// this one.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            VisualContainer __tmp = new VisualContainer(GlobalContext);
            __tmp.__MOVE((object)this, GlobalContext);
            return __tmp;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // Throws InvalidCastException if obj is not a VisualContainer. Host and Clipper end up
            // as shared references, while Dragger is replaced by the result of its own
            // __getDeepCopy.
            VisualContainer __tmpStruct = (VisualContainer)obj;
            this.Dirty = (bool)(__tmpStruct.Dirty);
            this.Host = __tmpStruct.Host;
            this.Clipper = __tmpStruct.Clipper;
            this.Sequence = (short)(__tmpStruct.Sequence);
            this.Dragger = (HistoryBuffer)(__tmpStruct.Dragger.__getDeepCopy(GlobalContext));
            this.PhaseFlags = (long)(__tmpStruct.PhaseFlags);
        }

        /// <summary>
        /// Ignores retain and cold: every call reinitialises all fields through __init and returns
        /// false.
        /// </summary>
        public virtual bool Reset(bool retain, bool cold, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __res = (bool)(false);
            return __res;
        }

        public virtual bool IsDirty(IGlobalContext GlobalContext)
        {
            bool result = false;
            bool dirty = false;
            dirty = this.Dirty;
            result = dirty;
            return result;
        }

        /// <summary>
        /// Base version does nothing and returns false. DrawZoomed and Resize send their computed
        /// bounds here, so an override decides what clipping actually happens.
        /// </summary>
        public virtual bool SetClipRect(int left, int top, int right, int bottom, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        public virtual bool CheckDrawState(short x, short y, bool pressed, bool released, short width, short height, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Passes no change mask, so RenderElements only applies bounds here and submits no redraw
        /// regions.
        /// </summary>
        public virtual void RenderChildren(IVisualElementIEC[] elements, short Count, IVisualisationIEC visualisation, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalCtx = (__GlobalContext)GlobalContext;
            short[] changedMask = null;
            if (!((object)elements == __globalCtx.Visuelembase.Constants2.NullObject) && Count > 0)
            {
                RenderElements(elements, Count, changedMask, GlobalContext);
            }
        }

        public virtual bool HandleRender(VisuRectangle rect, bool applyToInner, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Fits a zoomed view into the bounds. It sets a clip rectangle from the zoom offset and
        /// computes a fit scale plus a maximum scale for SetScale. Nothing happens when either size
        /// has a zero dimension.
        /// </summary>
        public virtual void DrawZoomed(VisuRectangle bounds, cmpvisuhandler.VisuPoint viewSize, ValueState zoom, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalCtx = (__GlobalContext)GlobalContext;
            bounds = (VisuRectangle)(bounds.__getDeepCopy(GlobalContext));
            viewSize = (cmpvisuhandler.VisuPoint)(viewSize.__getDeepCopy(GlobalContext));
            zoom = (ValueState)(zoom.__getDeepCopy(GlobalContext));
            cmpvisuhandler.VisuPoint scaledSize = new cmpvisuhandler.VisuPoint(GlobalContext);
            bool widthLimited = false;
            float scale = 0f;
            float maxScale = 0f;
            int left = 0;
            int top = 0;
            int right = 0;
            int bottom = 0;
            cmpvisuhandler.VisuPoint boundsSize = __globalCtx.Visuelembase.GetRectSize(bounds, GlobalContext);
            // This guard keeps the width and height ratios below from dividing by zero.
            if (viewSize.X != 0 && viewSize.Y != 0 && boundsSize.X != 0 && boundsSize.Y != 0)
            {
                scaledSize.X = __ConversionFunctions.REAL_TO_INT((float)(viewSize.X * zoom.Scale));
                scaledSize.Y = __ConversionFunctions.REAL_TO_INT((float)(viewSize.Y * zoom.Scale));
                // Left and top are capped at 0, while right and bottom are kept at 0 or above,
                // before they go to SetClipRect.
                left = System.Math.Min((short)0, this.Clipper.ForwardIndex((short)(boundsSize.X - scaledSize.X - zoom.Point.X), GlobalContext));
                top = System.Math.Min((short)0, this.Clipper.ForwardCount((short)(boundsSize.Y - scaledSize.Y - zoom.Point.Y), GlobalContext));
                right = System.Math.Max((short)0, this.Clipper.ForwardIndex((short)(-zoom.Point.X), GlobalContext));
                bottom = System.Math.Max((short)0, this.Clipper.ForwardCount((short)(-zoom.Point.Y), GlobalContext));
                SetClipRect(left, top, right, bottom, GlobalContext);
                // Example: viewSize 800x600, boundsSize 400x300, zoom.Scale 2. The ratios are 2
                // and 2, which are not strictly greater, so the height branch runs and scale =
                // 300/600 = 0.5.
                widthLimited = (bool)((float)viewSize.X / (float)boundsSize.X > (float)viewSize.Y / (float)boundsSize.Y);
                if (widthLimited)
                {
                    scale = (float)((float)boundsSize.X / (float)viewSize.X);
                }
                else
                {
                    scale = (float)((float)boundsSize.Y / (float)viewSize.Y);
                }
                // Continuing the example: 0.5 / 2 = 0.25, and the result is capped at 1. maxScale
                // = 4 / 2 = 2.
                scale = (float)System.Math.Min(1d, (double)(scale / zoom.Scale));
                maxScale = (float)(4d / zoom.Scale);
                SetScale(scale, maxScale, GlobalContext);
            }
        }

        /// <summary>
        /// Returns -1 when no region is sent: either Host is null or the clipped rectangle has zero
        /// width or height. Otherwise it returns the new sequence number passed to
        /// Host.SubmitRegion.
        /// </summary>
        public virtual int ComputeDrawResult(long flags, VisuRectangle rect, bool applyToInner, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalCtx = (__GlobalContext)GlobalContext;
            // Works on the object returned by __getDeepCopy rather than on the caller's rectangle.
            rect = (VisuRectangle)(rect.__getDeepCopy(GlobalContext));
            int sequence = 0;
            VisuRectangle dragRect = new VisuRectangle(GlobalContext);
            sequence = (int)(-1);
            if (!((object)this.Host == __globalCtx.Visuelembase.Constants2.NullObject))
            {
                if (applyToInner)
                {
                    this.Clipper.TransformRect(rect, GlobalContext);
                }
                // While ApplyDraw pushes are still open, each region is limited to the most recent
                // pushed rectangle.
                if (this.Dragger.HasEntries(GlobalContext))
                {
                    this.Dragger.CopyTop(dragRect, GlobalContext);
                    rect = __globalCtx.Visuelembase.IntersectRects(rect, dragRect, GlobalContext);
                }
                if (rect.TopLeft.X != rect.BottomRight.X && rect.TopLeft.Y != rect.BottomRight.Y)
                {
                    // A sequence number is used up only when a region is actually submitted.
                    sequence = (int)(NextSequence(GlobalContext));
                    // Example: RenderElements passes 128 during phase 512, so the flags sent are
                    // 640.
                    this.Host.SubmitRegion(flags | this.PhaseFlags, sequence, rect, GlobalContext);
                }
            }
            return sequence;
        }

        public virtual void EndDrag(VisuRectangle rect, IGlobalContext GlobalContext)
        {
            // Pops the entry pushed by the matching ApplyDraw; rect is not used.
            this.Dragger.Pop(GlobalContext);
        }

        /// <summary>
        /// Same as ComputeDrawResult with applyToInner set, so the rectangle is first transformed
        /// through Clipper.
        /// </summary>
        public virtual int RouteEventWithFocus(long flags, VisuRectangle rect, IGlobalContext GlobalContext)
        {
            rect = (VisuRectangle)(rect.__getDeepCopy(GlobalContext));
            int result = 0;
            result = (int)(ComputeDrawResult(flags, rect, true, GlobalContext));
            return result;
        }

        /// <summary>
        /// Count must not exceed the length of elements. changedMask marks which elements get a
        /// redraw region: a set bit at an index routes that element's surrounding rectangle with
        /// flag 128.
        /// </summary>
        public virtual void RenderElements(IVisualElementIEC[] elements, short Count, short[] changedMask, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalCtx = (__GlobalContext)GlobalContext;
            IItemHandler handler = null;
            IElementArrayProvider provider = null;
            BitField changedBits = new BitField(GlobalContext);
            if (!((object)elements == __globalCtx.Visuelembase.Constants2.NullObject) && Count > 0)
            {
                changedBits.SetData(changedMask, Count, GlobalContext);
                for (short index = 0; index <= Count - 1; index++)
                {
                    IVisualElementIEC element = elements[index];
                    handler = element as IItemHandler;
                    if (handler != null)
                    {
                        // Bounds are applied before the visibility check, so hidden or disabled
                        // elements still receive them.
                        handler.ApplyBounds(this, GlobalContext);
                    }
                    BoolWrapper isVisible = new BoolWrapper(false);
                    BoolWrapper isEnabled = new BoolWrapper(false);
                    __globalCtx.Visuelembase.QueryElementState(element, isVisible, isEnabled, GlobalContext);
                    if (isVisible.value && isEnabled.value)
                    {
                        // A null mask skips all redraw routing; elements only get bounds.
                        if (!((object)changedMask == __globalCtx.Visuelembase.Constants2.NullObject))
                        {
                            BoolWrapper bitValue = new BoolWrapper(false);
                            if (changedBits.TestBit(index, bitValue, GlobalContext))
                            {
                                RouteEventWithFocus(128L, (VisuRectangle)(object)element.GetSurroundingRect(GlobalContext), GlobalContext);
                            }
                        }
                        // Only the direct children of an array provider get bounds. Their own
                        // visibility is not checked, and the loop does not recurse into them.
                        provider = element as IElementArrayProvider;
                        if (provider != null)
                        {
                            ShortWrapper childCountWrapper = new ShortWrapper((short)0);
                            IVisualElementIEC[] children = provider.GetChildElements(childCountWrapper, GlobalContext);
                            short childCount = childCountWrapper.value;
                            for (short childIndex = 0; childIndex <= childCount - 1; childIndex++)
                            {
                                handler = children[childIndex] as IItemHandler;
                                if (handler != null)
                                {
                                    handler.ApplyBounds(this, GlobalContext);
                                }
                            }
                        }
                    }
                }
            }
        }

        public virtual bool SetScale(float scale, float maxScale, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        public virtual bool Detach(IGlobalContext GlobalContext)
        {
            bool result = false;
            // Host must be set by Attach first. The EndPaint result becomes the return value, and
            // Clipper keeps its reference.
            result = (bool)(this.Host.EndPaint(GlobalContext));
            this.Dirty = (bool)(false);
            this.Host = null;
            return result;
        }

        public virtual void NotifyInput(VisuRectangle rect, IGlobalContext GlobalContext)
        {
            rect = (VisuRectangle)(rect.__getDeepCopy(GlobalContext));
            // Pushes the rectangle, transformed by Clipper, onto Dragger. A later EndDrag must pop
            // it, or every following region stays clipped to it.
            ApplyDraw(rect, true, GlobalContext);
        }

        public virtual void ApplyDraw(VisuRectangle rect, bool applyToInner, IGlobalContext GlobalContext)
        {
            rect = (VisuRectangle)(rect.__getDeepCopy(GlobalContext));
            if (applyToInner)
            {
                this.Clipper.TransformRect(rect, GlobalContext);
            }
            this.Dragger.Push(rect, GlobalContext);
        }

        /// <summary>
        /// Increments Sequence and returns it. Overflow of the short wraps it negative, and it is
        /// then reset to 0: 32767 is followed by 0. After __init, the first value returned is 1.
        /// </summary>
        public virtual int NextSequence(IGlobalContext GlobalContext)
        {
            int result = 0;
            this.Sequence++;
            if (this.Sequence < 0)
            {
                this.Sequence = (short)(0);
            }
            result = (int)(this.Sequence);
            return result;
        }

        public virtual void MarkDirty(IGlobalContext GlobalContext)
        {
            this.Dirty = (bool)(true);
        }

        /// <summary>
        /// Pairs with Detach: BeginPaint here, EndPaint there. Host is assigned before BeginPaint
        /// is called on it.
        /// </summary>
        public virtual void Attach(RenderTarget target, VisualElement element, IGlobalContext GlobalContext)
        {
            this.Host = target;
            this.Host.BeginPaint(GlobalContext);
            this.Clipper = element;
        }

        /// <summary>
        /// Attach and Detach always run, even when visualisation is null. The result is the value
        /// EndPaint returns.
        /// </summary>
        public virtual bool RenderFrame(ClientData2 clientData, IVisualisationIEC visualisation, IDialogHost dialogHost, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalCtx = (__GlobalContext)GlobalContext;
            bool result = false;
            IVisualElementIEC[] elements = null;
            short count = 0;
            ElementOwner owner = null;
            Attach(clientData.PaintBuffer, clientData.GlobalData.ChartMath, GlobalContext);
            if (!((object)visualisation == __globalCtx.Visuelembase.Constants2.NullObject))
            {
                if (!((object)__globalCtx.Visuelembase.Commands.Source == __globalCtx.Visuelembase.Constants2.NullObject))
                {
                    // With phase 256, regions submitted while Source connects with false carry
                    // that bit.
                    this.PhaseFlags = (long)(256L);
                    __globalCtx.Visuelembase.Commands.Source.Connect(visualisation, clientData, false, this, GlobalContext);
                }
                // Regions submitted while PrepareFrame runs and elements render carry phase 512.
                this.PhaseFlags = (long)(512L);
                PrepareFrame(clientData, visualisation, GlobalContext);
                // A visualisation that is an ElementOwner updates its group element itself. Any
                // other visualisation has its element array passed to RenderChildren.
                owner = visualisation as ElementOwner;
                if (owner != null)
                {
                    owner.UpdateGroupElement(GlobalContext);
                }
                else
                {
                    ShortWrapper countWrapper = new ShortWrapper((short)0);
                    IVisualElementIEC[] elementArray = visualisation.GetElementArray(countWrapper, GlobalContext);
                    count = countWrapper.value;
                    elements = elementArray;
                    RenderChildren(elements, count, visualisation, GlobalContext);
                }
                if (!((object)dialogHost == __globalCtx.Visuelembase.Constants2.NullObject))
                {
                    dialogHost.NotifyAllElements(GlobalContext);
                }
                if (!((object)__globalCtx.Visuelembase.Commands.Source == __globalCtx.Visuelembase.Constants2.NullObject))
                {
                    // The second Connect call passes true and runs in phase 1024, after the
                    // elements and dialog host have been handled.
                    this.PhaseFlags = (long)(1024L);
                    __globalCtx.Visuelembase.Commands.Source.Connect(visualisation, clientData, true, this, GlobalContext);
                }
            }
            // Restores phase 512 before detaching, so that is the phase an instance keeps between
            // frames.
            this.PhaseFlags = (long)(512L);
            result = (bool)(Detach(GlobalContext));
            return result;
        }

        public virtual bool HandleDraw(VisuRectangle rect, IGlobalContext GlobalContext)
        {
            rect = (VisuRectangle)(rect.__getDeepCopy(GlobalContext));
            bool result = false;
            // The HandleRender result is discarded, and HandleDraw itself always returns false.
            HandleRender(rect, false, GlobalContext);
            return result;
        }

        public virtual void Resize(int left, int top, int right, int bottom, IGlobalContext GlobalContext)
        {
            int clipLeft = 0;
            int clipTop = 0;
            int clipRight = 0;
            int clipBottom = 0;
            // The width (right minus left) and the height are narrowed with DINT_TO_INT before
            // Clipper maps them. Left and top are capped at 0, and right and bottom are kept at 0
            // or above.
            clipLeft = System.Math.Min((short)0, this.Clipper.ForwardIndex(__ConversionFunctions.DINT_TO_INT(right - left), GlobalContext));
            clipTop = System.Math.Min((short)0, this.Clipper.ForwardCount(__ConversionFunctions.DINT_TO_INT(bottom - top), GlobalContext));
            clipRight = System.Math.Max((short)0, this.Clipper.ForwardIndex(__ConversionFunctions.DINT_TO_INT(right), GlobalContext));
            clipBottom = System.Math.Max((short)0, this.Clipper.ForwardCount(__ConversionFunctions.DINT_TO_INT(bottom), GlobalContext));
            SetClipRect(clipLeft, clipTop, clipRight, clipBottom, GlobalContext);
            // A resize resets both the scale and the maximum scale to 1, unlike DrawZoomed.
            SetScale(1f, 1f, GlobalContext);
        }

        public virtual void Finish(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Empty hook that RenderFrame calls in phase 512, before elements render.
        /// </summary>
        public virtual void PrepareFrame(ClientData2 clientData, IVisualisationIEC visualisation, IGlobalContext GlobalContext)
        {
        }
    }
}
