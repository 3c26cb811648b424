namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// The client's invalid region (GlobalData.Canvas):
    /// the rectangles that the elements invalidate until the cycle resets it, kept up
    /// to the capacity that the client manager hands to Initialize; Addinfinite, or a rectangle beyond the capacity, makes
    /// the whole client invalid.
    /// </summary>
    public partial class ElementText
    {
        public VisuRectangle[] Rectangles;
        public short Count;
        public bool IsInfinite;

        public ElementText(IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            this.Rectangles = new VisuRectangle[0];
            this.Count = 0;
            this.IsInfinite = false;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            ElementText copy = new ElementText(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ElementText source = (ElementText)obj;
            this.Rectangles = new VisuRectangle[source.Rectangles.Length];
            for (int i = 0; i < source.Count; i++)
            {
                this.Rectangles[i] = (VisuRectangle)source.Rectangles[i].__getDeepCopy(GlobalContext);
            }
            this.Count = source.Count;
            this.IsInfinite = source.IsInfinite;
            this.RedrawSuppressed = source.RedrawSuppressed;
        }

        /// <summary>The client manager gives each client room for size rectangles.</summary>
        public virtual void Initialize(int size, VisuRectangle[] rectangles, IGlobalContext GlobalContext)
        {
            this.Rectangles = rectangles;
            this.Count = 0;
            this.IsInfinite = false;
        }

        public virtual void Invalidate(VisuRectangle rect, IGlobalContext GlobalContext)
        {
            if (this.IsInfinite)
            {
                return;
            }
            if (this.Count >= this.Rectangles.Length)
            {
                this.Addinfinite(GlobalContext);
                return;
            }
            this.Rectangles[this.Count] = (VisuRectangle)rect.__getDeepCopy(GlobalContext);
            this.Count++;
        }

        /// <summary>
        /// Invalidates a rectangle with its surface flags: VisualElement hands its update rectangle with
        /// GetSurfaceFlags (the opaque flag of a plain element), the list's pieces (ScrollListElement.Visuals, .Painting, .ColumnLayout, .Update)
        /// a cell's rectangle and flags, where the other elements call Invalidate on the same lines. The invalid area
        /// keeps rectangles only, and an opaque rectangle must be drawn again as any other: the rectangle is invalidated.
        /// </summary>
        public virtual void cdu(VisuRectangle rect, long flags, IGlobalContext GlobalContext)
        {
            this.Invalidate(rect, GlobalContext);
        }

        /// <summary>
        /// Invalidates a rectangle with flags and a bool: the element
        /// handler hands it the animated focus frame's stored rectangles, grown by the frame's margin, with 0 and true,
        /// where the other callers call Invalidate and cdu. The invalid area keeps rectangles only: the rectangle is invalidated.
        /// </summary>
        public virtual void cvx(VisuRectangle rect, long flags, bool force, IGlobalContext GlobalContext)
        {
            this.Invalidate(rect, GlobalContext);
        }

        /// <summary>Whether the client's redraw is suppressed: SetClipping sets it.</summary>
        public bool RedrawSuppressed;

        /// <summary>
        /// Whether the client's redraw is suppressed (the element handler and the dialog manager skip the
        /// visualisation's GetUpdateRects and Update while it is). It reports what SetClipping set.
        /// </summary>
        public virtual bool IsRedrawSuppressed(IGlobalContext GlobalContext)
        {
            return this.RedrawSuppressed;
        }

        /// <summary>
        /// Sets whether the client's redraw is suppressed (the element handler's RefreshClientState and the dialog
        /// manager call it with false): the flag that IsRedrawSuppressed reports.
        /// </summary>
        public virtual void SetClipping(bool suppressed, IGlobalContext GlobalContext)
        {
            this.RedrawSuppressed = suppressed;
        }

        public virtual void Addinfinite(IGlobalContext GlobalContext)
        {
            this.IsInfinite = true;
            this.Count = 0;
        }

        /// <summary>
        /// Begins a paint of the whole element: the list
        /// (ScrollListElement.Painting, ComboBoxIntegerElement, Len) and the alarm table (AlarmElement.Painting) bracket a paint with them
        /// while they add the paint flag All (16) and drop it after. Inside the bracket the whole client counts as invalid,
        /// so every piece tested against this area is drawn; EndFullPaint gives back the area that stood before. Brackets nest (Fyi
        /// opens two and closes both): the outermost BeginFullPaint saves the area, the outermost EndFullPaint gives it back.
        /// </summary>
        public virtual void BeginFullPaint(IGlobalContext GlobalContext)
        {
            if (this.savedDepth++ == 0)
            {
                this.savedCount = this.Count;
                this.savedInfinite = this.IsInfinite;
            }
            this.IsInfinite = true;
        }

        public virtual void EndFullPaint(IGlobalContext GlobalContext)
        {
            if (this.savedDepth > 0 && --this.savedDepth == 0)
            {
                this.Count = this.savedCount;
                this.IsInfinite = this.savedInfinite;
            }
        }

        private short savedCount;
        private bool savedInfinite;
        private int savedDepth;

        public virtual void Reset(IGlobalContext GlobalContext)
        {
            this.Count = 0;
            this.IsInfinite = false;
        }

        /// <summary>The number of regions to repaint: the whole client counts as one.</summary>
        public virtual short GetCount(IGlobalContext GlobalContext)
        {
            return this.IsInfinite ? (short)1 : this.Count;
        }

        /// <summary>Whether the region (its corners' bounding box) meets the invalid area, so that it must be drawn.</summary>
        public virtual bool tj(ChildSlots region, IGlobalContext GlobalContext)
        {
            if (this.IsInfinite)
            {
                return true;
            }
            VisuRectangle bounds = ((__GlobalContext)GlobalContext).Visuelembase.RegionToRect(region, GlobalContext);
            for (int i = 0; i < this.Count; i++)
            {
                VisuRectangle r = this.Rectangles[i];
                if (bounds.TopLeft.X <= r.BottomRight.X && r.TopLeft.X <= bounds.BottomRight.X && bounds.TopLeft.Y <= r.BottomRight.Y && r.TopLeft.Y <= bounds.BottomRight.Y)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Whether the rectangle meets the invalid area, so that what lies in it must be sent again: tj for a rectangle
        /// (the tooltip handlers test the tooltip's area with it before they write the text).
        /// </summary>
        public virtual bool tk(VisuRectangle rect, IGlobalContext GlobalContext)
        {
            if (this.IsInfinite)
            {
                return true;
            }
            for (int i = 0; i < this.Count; i++)
            {
                VisuRectangle r = this.Rectangles[i];
                if (rect.TopLeft.X <= r.BottomRight.X && r.TopLeft.X <= rect.BottomRight.X && rect.TopLeft.Y <= r.BottomRight.Y && r.TopLeft.Y <= rect.BottomRight.Y)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Whether the invalid area, within an element's surrounding rectangle, meets either of two rectangles of the
        /// element, its part where it is now and where it was at the last paint: the hands of
        /// AnalogClock are tested one pair after the other inside the clock's surrounding rectangle, the meters
        /// (MeterElement2, MeterElement6, MeterElement11) and the mnvisuelem element (Cii.Bars's cgw, which Cii.Paint
        /// joins to its DrawRegion test) hand one rectangle twice. A part to be drawn again is one that an
        /// invalid rectangle reaches inside the surrounding; the whole client invalid reaches every part.
        /// </summary>
        public virtual bool PartNeedsRepaint(VisuRectangle surrounding, VisuRectangle current, VisuRectangle previous, IGlobalContext GlobalContext)
        {
            if (this.IsInfinite)
            {
                return true;
            }
            for (int i = 0; i < this.Count; i++)
            {
                VisuRectangle r = this.Rectangles[i];
                int left = System.Math.Max(r.TopLeft.X, surrounding.TopLeft.X);
                int top = System.Math.Max(r.TopLeft.Y, surrounding.TopLeft.Y);
                int right = System.Math.Min(r.BottomRight.X, surrounding.BottomRight.X);
                int bottom = System.Math.Min(r.BottomRight.Y, surrounding.BottomRight.Y);
                if (left > right || top > bottom)
                {
                    continue;
                }
                foreach (VisuRectangle part in new VisuRectangle[] { current, previous })
                {
                    if (left <= part.BottomRight.X && part.TopLeft.X <= right && top <= part.BottomRight.Y && part.TopLeft.Y <= bottom)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
