/*
 * Implements a group control on top of ScrollableListElement that places, paints and forwards
 * calls to a list of child visual elements. Construction runs ResetState, which runs __init, and a
 * copy is made by building a fresh instance and then pulling every field across with __MOVE.
 * ContainsPoint, SetClientData, Initialize, GetClientRegion and the band loop of Paint read the
 * Children and ChildCount fields directly. GetBaseLength, CreateRenderFrameFor, GetChildFlags,
 * PaintCell, PaintRow and GetContentRegion reach children only through GetChildren2 and
 * GetChildCount, which return null and 0 here. PaintRow positions and updates one child per
 * visible row, and PaintCell paints it with an optional caption frame. Many hooks return fixed
 * defaults such as false, null or -1 and only take effect when overridden.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    
    
    public class WinControlGroup : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ScrollableListElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.IWinControlExtended, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.IWinControl, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.IWinControlBase
    {
        
        /// <summary>
        /// Created empty by __init and moved rather than replaced by __MOVE, so the instance made
        /// in __init is the one kept for the life of the object.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Label;
        
        /// <summary>
        /// When HasTextOverride is set, PaintRow copies this string's value into the caption of
        /// each child it places, before that child updates.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
        
        /// <summary>
        /// PaintRow attaches this transform to a child as its SlideAnimation only while that child
        /// updates. __MOVE gives each copy its own deep copy of it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform RenderState;
        
        /// <summary>
        /// Starts at -1 after __init. In this class it is only reset and copied.
        /// </summary>
        public int SelectedIndex;
        
        /// <summary>
        /// Created empty by __init with a first argument of 1, where the other short strings here
        /// use 2. __MOVE moves text into it rather than replacing it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString EmptyText;
        
        /// <summary>
        /// Starts as "%s", the same text PaintCell puts in its local Format string. Like
        /// SuffixFormat, it keeps its instance when copied.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString PrefixFormat;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString SuffixFormat;
        
        /// <summary>
        /// Created by __init with the single argument 255 and no initial text.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ValueBuffer;
        
        /// <summary>
        /// Defaults to 20. GetTabIndex returns this value unchanged, so it reports 20 after a
        /// reset.
        /// </summary>
        public short ItemHeight;
        
        /// <summary>
        /// Turns on the caption path. PaintCell then builds and draws a text frame for each child
        /// that paints, and PaintRow copies Text into the child's caption.
        /// </summary>
        public bool HasTextOverride;
        
        /// <summary>
        /// Read by PaintCell: IsOwned adds a draw flag, Kind 1 narrows and centres the text frame,
        /// and OwnerHandle is passed to the text call. __MOVE deep-copies it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.OwnershipState Ownership;
        
        /// <summary>
        /// Reset to false by __init and copied by value in __MOVE.
        /// </summary>
        public bool IsHovered2;
        
        public bool IsFocused;
        
        /// <summary>
        /// Replaced by a new VisualElement on each __init and deep-copied by __MOVE, so a copy does
        /// not share this element with its source.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement TemplateElement;
        
        /// <summary>
        /// Defaults to 0. GetAlignment returns this value unchanged.
        /// </summary>
        public short ItemCount;
        
        public short ScrollOffset;
        
        /// <summary>
        /// Read directly by ContainsPoint, SetClientData, Initialize and GetClientRegion. __init
        /// sets it to null, and __MOVE copies only the reference, so a copy and its source share
        /// one array.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] Children;
        
        /// <summary>
        /// The number of entries of Children in use. It bounds ContainsPoint and the child loops,
        /// and Paint draws one band per entry, so it must not exceed the length of Children.
        /// </summary>
        public short ChildCount;
        
        /// <summary>
        /// Returned by GetSlots when no modified tab-control state exists. PaintRow indexes it with
        /// the row token. Copies share the array by reference.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable[] Slots;
        
        /// <summary>
        /// Reset to 0 and copied. GetSlots returns the Slots array without consulting this count.
        /// </summary>
        public short SlotCount;
        
        /// <summary>
        /// The constructor runs ResetState, which calls __init, so all fields hold their defaults
        /// once construction ends.
        /// </summary>
        public WinControlGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            // The cast requires the passed context to be a __GlobalContext. Any other
            // IGlobalContext implementation makes construction throw InvalidCastException.
            __GlobalContext __GlobalContextCopy = ((__GlobalContext)(GlobalContext));
            // ResetState ignores both flags and only runs __init. Its false result is discarded.
            this.ResetState(false, false, GlobalContext);
        }
        
        /// <summary>
        /// The defaults are SelectedIndex -1, ItemHeight 20, no children and no slots. The base
        /// class is initialised first.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Base fields are reset before this class's own fields, so the base initialisation
            // cannot overwrite the assignments below.
            base.__init(GlobalContext);
            __GlobalContext __GlobalContextCopy = ((__GlobalContext)(GlobalContext));
            // Every string field gets a new instance here. __MOVE later writes text into these
            // instances instead of replacing them, so they must exist before a copy is filled.
            this.Label = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(2, "");
            this.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(2, "");
            this.RenderState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
            this.SelectedIndex = -1;
            this.EmptyText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "");
            this.PrefixFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(2, "%s");
            this.SuffixFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(2, "%s");
            this.ValueBuffer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            this.ItemHeight = 20;
            this.HasTextOverride = false;
            this.Ownership = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.OwnershipState(GlobalContext);
            this.IsHovered2 = false;
            this.IsFocused = false;
            this.TemplateElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement(GlobalContext);
            this.ItemCount = 0;
            this.ScrollOffset = 0;
            // Children and Slots start as null, not as empty arrays. Code that walks them must
            // check for null first, as SetClientData and Initialize do for Children.
            this.Children = null;
            this.ChildCount = 0;
            this.Slots = null;
            this.SlotCount = 0;
        }
        
        /// <summary>
        /// The copy is built by constructing a fresh instance, which runs __init, and then moving
        /// every field over from this one.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContextCopy = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlGroup __Result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlGroup(GlobalContext);
            __Result.__MOVE(this, GlobalContext);
            // The result is typed object, so callers cast it back, as __MOVE does for each
            // composite member.
            return __Result;
        }
        
        /// <summary>
        /// Most composite members are deep-copied. Children, Slots, ClientData and Visualisation
        /// are assigned by reference, so a copy shares those arrays and objects with its source.
        /// The string fields are moved into the instances that already exist, which __init creates.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when obj is not a WinControlGroup. A subclass
            // instance passes, but only the fields listed here are copied.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlGroup __Obj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlGroup)(obj));
            // Inherited fields are copied here too, and base.__MOVE is never called. A field added
            // to the base class therefore keeps its __init value in copies unless it is added to
            // this list.
            this.StepSize = __Obj.StepSize;
            // Each composite member gets its own deep copy. Later changes to the copy's
            // DisplayRect, Layout, Style or similar members leave the source untouched.
            this.DisplayRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__Obj.DisplayRect.__getDeepCopy(GlobalContext)));
            this.ScrollEnabled = __Obj.ScrollEnabled;
            this.ClipFlag = __Obj.ClipFlag;
            this.MaxY = __Obj.MaxY;
            this.Layout = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(__Obj.Layout.__getDeepCopy(GlobalContext)));
            this.ListPanel = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement)(__Obj.ListPanel.__getDeepCopy(GlobalContext)));
            this.Style = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform)(__Obj.Style.__getDeepCopy(GlobalContext)));
            this.Visualisation = __Obj.Visualisation;
            this.ClientData = __Obj.ClientData;
            this.Visible = __Obj.Visible;
            this.Binding = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(__Obj.Binding.__getDeepCopy(GlobalContext)));
            this.Handler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(__Obj.Handler.__getDeepCopy(GlobalContext)));
            this.ElementLayout = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(__Obj.ElementLayout.__getDeepCopy(GlobalContext)));
            this.FirstRow = __Obj.FirstRow;
            this.RowCount = __Obj.RowCount;
            this.TextBuffer = __Obj.TextBuffer;
            this.ShowFlag = __Obj.ShowFlag;
            this.Selection = __Obj.Selection;
            this.ColumnIndex = __Obj.ColumnIndex;
            this.ExtentX = __Obj.ExtentX;
            this.ExtentY = __Obj.ExtentY;
            this.ExtentZ = __Obj.ExtentZ;
            this.ForceRedraw = __Obj.ForceRedraw;
            this.ActionHandler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(__Obj.ActionHandler.__getDeepCopy(GlobalContext)));
            this.Offset = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(__Obj.Offset.__getDeepCopy(GlobalContext)));
            this.SecondOffset = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(__Obj.SecondOffset.__getDeepCopy(GlobalContext)));
            this.OriginalRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__Obj.OriginalRect.__getDeepCopy(GlobalContext)));
            this.Tick = __Obj.Tick;
            // Label must not be null at this point. The __init run by the receiving instance's
            // constructor provides that.
            this.Label.__MOVE(__Obj.Label);
            this.Text.__MOVE(__Obj.Text);
            // RenderState is replaced by a deep copy, whereas the strings keep their existing
            // instances.
            this.RenderState = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform)(__Obj.RenderState.__getDeepCopy(GlobalContext)));
            this.SelectedIndex = __Obj.SelectedIndex;
            this.EmptyText.__MOVE(__Obj.EmptyText);
            this.PrefixFormat.__MOVE(__Obj.PrefixFormat);
            this.SuffixFormat.__MOVE(__Obj.SuffixFormat);
            this.ValueBuffer.__MOVE(__Obj.ValueBuffer);
            this.ItemHeight = __Obj.ItemHeight;
            this.HasTextOverride = __Obj.HasTextOverride;
            this.Ownership = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.OwnershipState)(__Obj.Ownership.__getDeepCopy(GlobalContext)));
            this.IsHovered2 = __Obj.IsHovered2;
            this.IsFocused = __Obj.IsFocused;
            this.TemplateElement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement)(__Obj.TemplateElement.__getDeepCopy(GlobalContext)));
            this.ItemCount = __Obj.ItemCount;
            this.ScrollOffset = __Obj.ScrollOffset;
            // Only the reference is copied. Setting Children[0] on the copy therefore also changes
            // what the source sees at index 0.
            this.Children = __Obj.Children;
            // ChildCount is copied together with Children, so the shared array and its count stay
            // in step.
            this.ChildCount = __Obj.ChildCount;
            this.Slots = __Obj.Slots;
            this.SlotCount = __Obj.SlotCount;
        }
        
        /// <summary>
        /// Both flags are ignored. Every call reinitialises every field and returns false.
        /// </summary>
        public override bool ResetState(bool flag1, bool flag2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // __init also resets every inherited field through base.__init, so a reset returns the
            // whole object to its defaults, not only this class's fields.
            this.__init(GlobalContext);
            bool ResetState = false;
            return ResetState;
        }
        
        /// <summary>
        /// This combines the child's handler checksum, if it has a handler, with its update
        /// counter, keeping 32 bits at each step. An index out of range gives 0. In this class
        /// GetChildCount returns 0, so every index counts as out of range unless that method is
        /// overridden.
        /// </summary>
        public override long GetBaseLength(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContextCopy = ((__GlobalContext)(GlobalContext));
            long GetBaseLength = 0L;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] Elements = null;
            // The children come from GetChildren2, not from the Children field, so this method
            // follows whatever array an override of GetChildren2 supplies.
            Elements = this.GetChildren2(GlobalContext);
            // The non-short-circuit & evaluates both bounds every time, so GetChildCount is always
            // called.
            if (((0 <= index) 
                        & (index < this.GetChildCount(GlobalContext))))
            {
                if ((Elements != __GlobalContextCopy.Visuelembase.Constants2.NullObject) 
                            && (Elements[index].EventHandler != __GlobalContextCopy.Visuelembase.Constants2.NullObject))
                {
                    // The 32-bit mask keeps the running value within the unsigned 32-bit range.
                    // For example, a sum of 4294967301 becomes 5.
                    GetBaseLength = (__GlobalContextCopy.Visuelembase.VisuFctAddChecksum(GetBaseLength, Elements[index].EventHandler.GetChecksum(GlobalContext), GlobalContext) & 4294967295L);
                }
                // The update counter is folded in for every in-range child, with or without a
                // handler, so a child without a handler still changes the result.
                GetBaseLength = (__GlobalContextCopy.Visuelembase.VisuFctAddChecksum(GetBaseLength, Elements[index].GetUpdateCounter(GlobalContext), GlobalContext) & 4294967295L);
            }
            return GetBaseLength;
        }
        
        /// <summary>
        /// Only the upper bound is checked, against ChildCount. The point is deep-copied so the
        /// child cannot change the caller's point.
        /// </summary>
        public virtual bool ContainsPoint(short index, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            point = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext)));
            bool ContainsPoint = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] Elements = null;
            short Count = 0;
            // This method reads Children and ChildCount directly, not GetChildren2, so it sees the
            // group's own children even though GetChildren2 returns null here.
            Elements = this.Children;
            Count = this.ChildCount;
            // With index 3 and ChildCount 3 the test fails, and false is returned without touching
            // the array.
            if ((index < Count))
            {
                // The child receives the local copy of the point, not the caller's instance.
                ContainsPoint = Elements[index].ContainsPoint(point, GlobalContext);
            }
            return ContainsPoint;
        }
        
        /// <summary>
        /// Returns null in this class. Every method that reaches children through GetChildren2
        /// therefore finds none until it is overridden.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] GetChildren2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] GetChildren2 = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] NoChildren = null;
            GetChildren2 = NoChildren;
            return GetChildren2;
        }
        
        /// <summary>
        /// Returns the chosen child's surrounding rectangle. When the index is outside 0 to
        /// GetChildCount minus 1, it returns the freshly constructed VisuRectangle instead.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle CreateRenderFrameFor(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle CreateRenderFrameFor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] Elements = null;
            Elements = this.GetChildren2(GlobalContext);
            // As in GetBaseLength, & evaluates both comparisons. With GetChildCount returning 0,
            // no index passes here.
            if (((0 <= index) 
                        & (index < this.GetChildCount(GlobalContext))))
            {
                CreateRenderFrameFor = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(Elements[index].GetSurroundingRect(GlobalContext)));
            }
            return CreateRenderFrameFor;
        }
        
        /// <summary>
        /// This and the other CanAcceptChild checks always return false in this class.
        /// </summary>
        public virtual bool CanAcceptChildA(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildA = false;
            return CanAcceptChildA;
        }
        
        public virtual bool CanAcceptChildB(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildB = false;
            return CanAcceptChildB;
        }
        
        /// <summary>
        /// PaintRow calls this when IsOverflowing is true and ignores the result. An override can
        /// only take effect through what it does to the element.
        /// </summary>
        public virtual bool TryAttachChild(short row, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool TryAttachChild = false;
            return TryAttachChild;
        }
        
        /// <summary>
        /// Uses the Children field and ChildCount. GetContentRegion uses GetChildren2 and
        /// GetChildCount, so the two regions can differ whenever Children is set.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetClientRegion(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The rectangle built here is replaced at once by the ComputeUnionRect result.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetClientRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            GetClientRegion = this.ComputeUnionRect(this.Children, this.ChildCount, GlobalContext);
            return GetClientRegion;
        }
        
        public virtual bool CanAcceptChildC(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildC = false;
            return CanAcceptChildC;
        }
        
        public virtual bool CanAcceptChildD(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildD = false;
            return CanAcceptChildD;
        }
        
        public virtual bool CanAcceptChildE(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildE = false;
            return CanAcceptChildE;
        }
        
        public virtual bool CanAcceptChildF(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildF = false;
            return CanAcceptChildF;
        }
        
        public virtual bool CanAcceptChildG(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildG = false;
            return CanAcceptChildG;
        }
        
        public virtual bool CanAcceptChildH(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildH = false;
            return CanAcceptChildH;
        }
        
        /// <summary>
        /// The flag is ignored, and the result is false for every input.
        /// </summary>
        public override bool ValidateFlag(bool flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool ValidateFlag = false;
            return ValidateFlag;
        }
        
        /// <summary>
        /// Overrides the base hook with an empty body. Calling it on this type runs nothing, and no
        /// base code runs either.
        /// </summary>
        public override void OnEmptyHook(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual bool CanAcceptChildI(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildI = false;
            return CanAcceptChildI;
        }
        
        /// <summary>
        /// The base class runs first, then the children, then the tab control items. A count
        /// override is used only if it is above 0. The -1 default falls back to ChildCount, and a
        /// count of 0 skips the loop.
        /// </summary>
        public override bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContextCopy = ((__GlobalContext)(GlobalContext));
            bool SetClientData = false;
            short Idx = 0;
            short CountEl = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlState Tabcontrol = null;
            // The base receives the client data before any child does. Its result is discarded,
            // and this method returns false.
            base.SetClientData(clientData, GlobalContext);
            if ((this.Children != __GlobalContextCopy.Visuelembase.Constants2.NullObject))
            {
                CountEl = this.ChildCount;
                // In this class the override is -1, so CountEl stays at ChildCount. With
                // ChildCount 3, the loop visits indexes 0, 1 and 2.
                if ((this.GetChildCountOverride(GlobalContext) > 0))
                {
                    // The override is read a second time rather than stored, so an override must
                    // return the same value on both calls.
                    CountEl = this.GetChildCountOverride(GlobalContext);
                }
                Idx = 0;
                for (; (Idx <= (CountEl - 1)); Idx = ((short)((Idx + 1))))
                {
                    this.Children[Idx].SetClientData(clientData, GlobalContext);
                }
            }
            // GetBounds returns null in this class, so the tab-control loop below is skipped
            // unless GetBounds is overridden.
            Tabcontrol = this.GetBounds(GlobalContext);
            // Items are passed the client data only when the state exists, is marked modified and
            // has items. Its Index is the number of items handled.
            if (((Tabcontrol != __GlobalContextCopy.Visuelembase.Constants2.NullObject) 
                        && (Tabcontrol.IsModified && (Tabcontrol.Items != __GlobalContextCopy.Visuelembase.Constants2.NullObject))))
            {
                Idx = 0;
                // An Index of 0 gives a bound of -1 and no iterations. An Index of 2 visits items
                // 0 and 1.
                for (; (Idx <= (Tabcontrol.Index - 1)); Idx = ((short)((Idx + 1))))
                {
                    Tabcontrol.Items[Idx].SetClientData(clientData, GlobalContext);
                }
            }
            // SetClientData is never assigned, so the result is false whatever the base or the
            // children did.
            return SetClientData;
        }
        
        /// <summary>
        /// -1 means that no override is set.
        /// </summary>
        public virtual short GetChildCountOverride(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short GetChildCountOverride = 0;
            short NotSet = 0;
            // Callers treat only values above 0 as an override, so -1 and 0 both leave ChildCount
            // in force.
            NotSet = -1;
            GetChildCountOverride = NotSet;
            return GetChildCountOverride;
        }
        
        public virtual bool CanAcceptChildJ(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildJ = false;
            return CanAcceptChildJ;
        }
        
        public virtual bool CanAcceptChildK(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildK = false;
            return CanAcceptChildK;
        }
        
        public virtual bool CanAcceptChildL(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildL = false;
            return CanAcceptChildL;
        }
        
        /// <summary>
        /// This returns ItemHeight.
        /// </summary>
        public override short GetTabIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short GetTabIndex = 0;
            GetTabIndex = this.ItemHeight;
            return GetTabIndex;
        }
        
        /// <summary>
        /// Returns the child's surface flags masked to 32 bits, or 0 when the index is out of
        /// range. With GetChildCount at 0 here, every index gives 0.
        /// </summary>
        public virtual long GetChildFlags(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long GetChildFlags = 0L;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] Elements = null;
            Elements = this.GetChildren2(GlobalContext);
            // & evaluates both comparisons, so GetChildCount runs even for a negative index.
            if (((0 <= index) 
                        & (index < this.GetChildCount(GlobalContext))))
            {
                GetChildFlags = (Elements[index].GetSurfaceFlags(GlobalContext) & 4294967295L);
            }
            return GetChildFlags;
        }
        
        /// <summary>
        /// Returns false here, so PaintRow hands each child to CanAcceptSlotChild together with its
        /// slot, not to TryAttachChild.
        /// </summary>
        public virtual bool IsOverflowing(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool IsOverflowing = false;
            bool NotOverflowing = false;
            IsOverflowing = NotOverflowing;
            return IsOverflowing;
        }
        
        /// <summary>
        /// When ShowFlag is set, painting is left entirely to the base class. Otherwise, and only
        /// while Visible, one background band is drawn per child and the ListPanel is painted on
        /// top. The return value is always false.
        /// </summary>
        public override bool Paint(long paintHandle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContextCopy = ((__GlobalContext)(GlobalContext));
            bool Paint = false;
            short Idx = 0;
            // Look is never changed in this method, so every band is drawn with a default
            // ElementLook.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook Look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme Colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            // This rectangle is replaced by a copy of DisplayRect before it is used.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots RowRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            if (this.ShowFlag)
            {
                // The base result is discarded. Only the drawing the base does matters here.
                base.Paint(paintHandle, GlobalContext);
            }
            else
            {
                // When ShowFlag is clear and the group is not Visible, nothing is drawn, not even
                // the ListPanel.
                if (this.Visible)
                {
                    // The row rectangle is a deep copy, so moving it row by row never changes
                    // DisplayRect itself.
                    RowRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(this.DisplayRect.__getDeepCopy(GlobalContext)));
                    // With scrolling on, the first band starts one StepSize lower than the top of
                    // DisplayRect.
                    if (this.ScrollEnabled)
                    {
                        RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].Y = ((short)((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].Y + this.StepSize)));
                        // The sum is cast back to short, so in an unchecked context a top
                        // coordinate pushed past 32767 wraps to a negative value.
                        RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].Y = ((short)((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].Y + this.StepSize)));
                    }
                    // Idx counts from 1 to ChildCount, so the first band is odd and takes ExtentX,
                    // the second takes ExtentY, and so on. With ChildCount 0 no band is drawn.
                    Idx = 1;
                    for (; (Idx <= this.ChildCount); Idx = ((short)((Idx + 1))))
                    {
                        // Each band is StepSize high, measured from its current top. Example: top
                        // 20 and StepSize 20 give a band from 20 to 40.
                        RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].Y = ((short)((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].Y + this.StepSize)));
                        // Each bottom corner is set from the top corner on the same side, so the
                        // left and right edges each get StepSize of height separately.
                        RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomRight].Y = ((short)((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].Y + this.StepSize)));
                        // A band that would reach past the bottom of DisplayRect is cut off at
                        // that bottom, so the last band can be shorter than StepSize.
                        if ((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].Y > this.DisplayRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].Y))
                        {
                            // Example: DisplayRect from Y 0 to 50, StepSize 20, scrolling on. The
                            // first band runs from 20 to 40; the second would end at 60, so its
                            // bottom is set to 50.
                            RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].Y = this.DisplayRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].Y;
                            // The right bottom is also clipped to DisplayRect's bottom-left Y, so
                            // after a clip both bottom corners share one Y value.
                            RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomRight].Y = this.DisplayRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].Y;
                        }
                        // The colours are set only while ForceRedraw is true. Otherwise Colors
                        // keeps the values it had, which are the freshly constructed defaults or
                        // whatever an earlier band set.
                        if (this.ForceRedraw)
                        {
                            if (((Idx % 2) 
                                        == 0))
                            {
                                // The mask keeps only the low 32 bits of the extent value before
                                // it is used as a colour.
                                Colors.SecondaryColor = (this.ExtentY & 4294967295L);
                            }
                            else
                            {
                                Colors.SecondaryColor = (this.ExtentX & 4294967295L);
                            }
                            // ExtentZ is used for every band. Only the secondary colour alternates
                            // between bands.
                            Colors.PrimaryColor = (this.ExtentZ & 4294967295L);
                        }
                        // Every band uses the same Look and the current Colors. The call reads
                        // GlobalData and PaintBuffer from ClientData, so ClientData must be set
                        // before painting.
                        this.ClientData.GlobalData.ChartMath.DrawRegionEdges(RowRect, 0, Look, Colors, true, this.ClientData, this.ClientData.PaintBuffer, GlobalContext);
                        // The top moves down by StepSize for the next band. It is stepped from the
                        // previous top, not from the clipped bottom.
                        RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].Y = ((short)((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].Y + this.StepSize)));
                        RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].Y = ((short)((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].Y + this.StepSize)));
                    }
                    if (this.ScrollEnabled)
                    {
                        // The list panel is painted after all bands so that it lies over them.
                        // This only happens when scrolling is enabled.
                        this.PaintChild(this.ListPanel, paintHandle, GlobalContext);
                    }
                }
            }
            return Paint;
        }
        
        public virtual bool CanAcceptNode(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlState state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptNode = false;
            return CanAcceptNode;
        }
        
        public virtual bool CanAcceptSlotChild(short row, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable slot, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptSlotChild = false;
            return CanAcceptSlotChild;
        }
        
        public virtual bool CanAcceptChildN(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildN = false;
            return CanAcceptChildN;
        }
        
        /// <summary>
        /// This repeats the banding loop of Paint step for step but never paints the ListPanel. A
        /// change to the band geometry or colours in one method needs the same change in the other.
        /// </summary>
        public override bool TrySetWidth(long paintHandle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContextCopy = ((__GlobalContext)(GlobalContext));
            bool TrySetWidth = false;
            short Idx = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook Look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme Colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots RowRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            if (this.ShowFlag)
            {
                // As in Paint, the base call does the work when ShowFlag is set, and its result is
                // dropped.
                base.TrySetWidth(paintHandle, GlobalContext);
            }
            else
            {
                if (this.Visible)
                {
                    // RowRect is copied from DisplayRect on every call, so the banding always
                    // starts from the same top.
                    RowRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(this.DisplayRect.__getDeepCopy(GlobalContext)));
                    if (this.ScrollEnabled)
                    {
                        // As in Paint, the short cast means a top coordinate above 32767 wraps in
                        // an unchecked context.
                        RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].Y = ((short)((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].Y + this.StepSize)));
                        RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].Y = ((short)((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].Y + this.StepSize)));
                    }
                    Idx = 1;
                    // With ChildCount 2 the loop runs for Idx 1 and 2. When ForceRedraw is set,
                    // this gives one band with ExtentX and one with ExtentY as the secondary
                    // colour.
                    for (; (Idx <= this.ChildCount); Idx = ((short)((Idx + 1))))
                    {
                        RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].Y = ((short)((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].Y + this.StepSize)));
                        RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomRight].Y = ((short)((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].Y + this.StepSize)));
                        if ((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].Y > this.DisplayRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].Y))
                        {
                            RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].Y = this.DisplayRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].Y;
                            RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomRight].Y = this.DisplayRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].Y;
                        }
                        if (this.ForceRedraw)
                        {
                            if (((Idx % 2) 
                                        == 0))
                            {
                                Colors.SecondaryColor = (this.ExtentY & 4294967295L);
                            }
                            else
                            {
                                Colors.SecondaryColor = (this.ExtentX & 4294967295L);
                            }
                            Colors.PrimaryColor = (this.ExtentZ & 4294967295L);
                        }
                        // This is the same DrawRegionEdges call as in Paint, so ClientData and its
                        // PaintBuffer must be available here as well.
                        this.ClientData.GlobalData.ChartMath.DrawRegionEdges(RowRect, 0, Look, Colors, true, this.ClientData, this.ClientData.PaintBuffer, GlobalContext);
                        RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].Y = ((short)((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].Y + this.StepSize)));
                        RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].Y = ((short)((RowRect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].Y + this.StepSize)));
                    }
                }
            }
            // TrySetWidth is never assigned, so the result is false on every path, whatever the
            // base returned.
            return TrySetWidth;
        }
        
        public virtual bool HasPendingChildren(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool HasPendingChildren = false;
            return HasPendingChildren;
        }
        
        /// <summary>
        /// This returns ItemCount.
        /// </summary>
        public override short GetAlignment(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short GetAlignment = 0;
            GetAlignment = this.ItemCount;
            return GetAlignment;
        }
        
        /// <summary>
        /// Returns null here. SetClientData and GetSlots treat null as having no tab-control state.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlState GetBounds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlState GetBounds = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlState NoState = null;
            GetBounds = NoState;
            return GetBounds;
        }
        
        /// <summary>
        /// The modified tab-control state takes precedence over this group's own Slots.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable[] GetSlots(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContextCopy = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable[] CountStyle = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable[] Selected = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlState Tabcontrol = null;
            // The state is fetched on each call, so a change to IsModified takes effect on the
            // next lookup.
            Tabcontrol = this.GetBounds(GlobalContext);
            if (((Tabcontrol != __GlobalContextCopy.Visuelembase.Constants2.NullObject) 
                        && Tabcontrol.IsModified))
            {
                // With a modified state, its PrimaryElements array is returned as it is, without a
                // copy, so changes made by the caller reach that state.
                Selected = Tabcontrol.PrimaryElements;
            }
            else
            {
                // Otherwise the group's own Slots array is returned, which is null after __init.
                Selected = this.Slots;
            }
            CountStyle = Selected;
            return CountStyle;
        }
        
        public virtual bool CanAcceptChildM(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildM = false;
            return CanAcceptChildM;
        }
        
        /// <summary>
        /// This draws the child for the given cell and then, if HasTextOverride is set, draws a
        /// text frame over it. Token is row minus firstRow. Only its upper bound is checked against
        /// GetChildCount. The return value is always false.
        /// </summary>
        public override bool PaintCell(short row, short firstRow, long paintHandle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContextCopy = ((__GlobalContext)(GlobalContext));
            bool PaintCell = false;
            short Token = 0;
            // The draw flags start from TwoLong. Below, bits are ORed in for ownership and for the
            // Kind of the text frame.
            long visFunction = __GlobalContextCopy.Visuelembase.Constants2.TwoLong;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer TextLayer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots RectGiven = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            short Center = 0;
            short Clamped = 0;
            // OldParam and Oldmask are filled only when HasTextOverride is true. They are read
            // only inside the later block that also requires it, so they are always set before
            // use.
            char[] OldParam = null;
            long Oldmask = 0L;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts Texts = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            // Format holds "%s" and becomes the caption handed to the child's handler before
            // Commit.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Format = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(2, "%s");
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Converted = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString WideText = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] Elements = null;
            bool Painted = false;
            // Children come from GetChildren2, which returns null here, so nothing is painted
            // unless it is overridden.
            Elements = this.GetChildren2(GlobalContext);
            // Example: row 7 with firstRow 5 gives Token 2, which is the third child.
            Token = ((short)((row - firstRow)));
            if (this.HasTextOverride)
            {
                // The saved characters and mask are passed to the child's event handler further
                // down. The handler's values are then read back.
                OldParam = __GlobalContextCopy.Visuelembase.Commands.SourceBuffer;
                Oldmask = (__GlobalContextCopy.Visuelembase.Constants2.DefaultTimeout & 4294967295L);
                // The Offset of 5 matters only for the caption frame, which is the only place
                // TextLayer is passed on.
                TextLayer.Offset = 5L;
                if (this.Ownership.IsOwned)
                {
                    // When the ownership state is owned, the E.yc bit is added to the draw flags.
                    // The result is masked to 32 bits like every flag combination here.
                    visFunction = ((visFunction 
                                | __GlobalContextCopy.Visuelembase.Constants2.FourLong) 
                                & 4294967295L);
                }
            }
            // Both operands of & are evaluated, so GetChildCount runs even when Elements is null.
            // A null array still skips the body, so it is never indexed.
            if (((Token < this.GetChildCount(GlobalContext)) 
                        & (Elements != __GlobalContextCopy.Visuelembase.Constants2.NullObject)))
            {
                // A child without an event handler is skipped entirely. It is neither painted nor
                // framed.
                if ((Elements[Token].EventHandler != __GlobalContextCopy.Visuelembase.Constants2.NullObject))
                {
                    // The child stays locked only while it paints, and it is unlocked right after.
                    Elements[Token].SetLocked(true, GlobalContext);
                    // PaintChild's result decides whether the text frame follows.
                    Painted = this.PaintChild(Elements[Token], paintHandle, GlobalContext);
                    Elements[Token].SetLocked(false, GlobalContext);
                    // The text frame is drawn only when the child reports that it painted.
                    // Otherwise the cell shows just the child.
                    if ((this.HasTextOverride && Painted))
                    {
                        // CurrentRect is deep-copied, so deflating and narrowing the frame never
                        // changes the child's own rectangle.
                        RectGiven = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Elements[Token].CurrentRect.__getDeepCopy(GlobalContext)));
                        __GlobalContextCopy.Visuelembase.DeflateRegion(RectGiven, 1, 1, 0, 0, GlobalContext);
                        if ((this.Ownership.Kind == 1))
                        {
                            // For Kind 1 the frame is narrowed to StepSize wide and centred in the
                            // cell. Example: cell X from 10 to 110 with StepSize 20 gives a centre
                            // of 60 and a frame from 50 to 70.
                            Center = ((short)((RectGiven.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].X + ((RectGiven.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].X - RectGiven.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].X) 
                                            / 2))));
                            // The clamp keeps the narrowed frame inside the cell. If StepSize is
                            // wider than the cell, the frame stays at the cell edges.
                            Clamped = ((short)(System.Math.Max(((short)((Center - (this.StepSize / 2)))), RectGiven.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].X)));
                            RectGiven.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].X = ((short)(Clamped));
                            RectGiven.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].X = ((short)(Clamped));
                            Clamped = ((short)(System.Math.Min(((short)((Center + (this.StepSize / 2)))), RectGiven.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].X)));
                            RectGiven.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].X = ((short)(Clamped));
                            RectGiven.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomRight].X = ((short)(Clamped));
                            // Kind 1 frames add Mask4096 to the draw flags and every other Kind
                            // adds Mask8192, so exactly one of the two is added on this path.
                            visFunction = ((visFunction 
                                        | __GlobalContextCopy.Visuelembase.Constants2.Mask4096) 
                                        & 4294967295L);
                        }
                        else
                        {
                            visFunction = ((visFunction 
                                        | __GlobalContextCopy.Visuelembase.Constants2.Mask8192) 
                                        & 4294967295L);
                        }
                        // The caption goes into the handler, Commit is run, and the caption is
                        // read back from a deep copy of the handler buffer. The round trip leaves
                        // the committed text in Texts.
                        Texts.Caption = Format.value;
                        Elements[Token].EventHandler.Buffer = Texts;
                        Elements[Token].EventHandler.Characters = OldParam;
                        Elements[Token].EventHandler.Length = Oldmask;
                        Elements[Token].EventHandler.Commit(GlobalContext);
                        OldParam = Elements[Token].EventHandler.Characters;
                        Oldmask = Elements[Token].EventHandler.Length;
                        Texts = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(Elements[Token].EventHandler.Buffer.__getDeepCopy(GlobalContext)));
                        OldParam = Elements[Token].EventHandler.Characters;
                        Oldmask = Elements[Token].EventHandler.Length;
                        // The committed caption is turned into a wide string and converted to a
                        // plain string of up to 255 characters before it is drawn.
                        WideText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(Texts.Caption);
                        Converted.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WSTRING_TO_STRING(WideText));
                        Texts.Caption = Converted.value;
                        // ChartMath.ry receives the visualisation's namespace, the committed
                        // caption, the frame, the combined flags, TextLayer, 0 and
                        // Ownership.OwnerHandle. A new string object is built for each of the two
                        // text arguments.
                        this.ClientData.GlobalData.ChartMath.ry(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.Visualisation.GetNamespace(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(Texts.Caption), RectGiven, visFunction, TextLayer, 0L, this.Ownership.OwnerHandle, true, this.ClientData, this.ClientData.PaintBuffer, GlobalContext);
                    }
                }
            }
            // PaintCell is never assigned, so the result is false even after a successful paint.
            return PaintCell;
        }
        
        /// <summary>
        /// Returns null in this class, whatever state the group is in.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellBlock GetActiveItem(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellBlock GetActiveItem = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellBlock NoItem = null;
            GetActiveItem = NoItem;
            return GetActiveItem;
        }
        
        /// <summary>
        /// Returns null in this class.
        /// </summary>
        public virtual object GetUserData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object GetUserData = null;
            object NoData = null;
            GetUserData = NoData;
            return GetUserData;
        }
        
        /// <summary>
        /// The index is ignored, so no child counts as hidden here.
        /// </summary>
        public virtual bool IsChildHidden(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool IsChildHidden = false;
            return IsChildHidden;
        }
        
        /// <summary>
        /// Only X is shifted by Offset.X. Y is taken unchanged from DisplayRect.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetRegion(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContextCopy = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            GetRegion = __GlobalContextCopy.Visuelembase.RegionToRect(this.DisplayRect, GlobalContext);
            // Example: DisplayRect X from 100 to 200 with Offset.X 30 gives X from 70 to 170. The
            // short cast can wrap for extreme values.
            GetRegion.TopLeft.X = ((short)((GetRegion.TopLeft.X - this.Offset.X)));
            GetRegion.BottomRight.X = ((short)((GetRegion.BottomRight.X - this.Offset.X)));
            return GetRegion;
        }
        
        public virtual bool CanAcceptChildO(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildO = false;
            return CanAcceptChildO;
        }
        
        /// <summary>
        /// The link is ignored, and false is returned.
        /// </summary>
        public virtual bool TrySetParentLink(short link, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool TrySetParentLink = false;
            TrySetParentLink = false;
            return TrySetParentLink;
        }
        
        /// <summary>
        /// The children are initialised with the same count rule as in SetClientData, after the
        /// base class.
        /// </summary>
        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, long value1, long value2, long value3, long value4, bool flag1, bool flag2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContextCopy = ((__GlobalContext)(GlobalContext));
            bool Initialize = false;
            short Idx = 0;
            short CountEl = 0;
            // The base is initialised before any child. Its result is discarded, and this override
            // returns false.
            base.Initialize(visualisation, value1, value2, value3, value4, flag1, flag2, GlobalContext);
            if ((this.Children != __GlobalContextCopy.Visuelembase.Constants2.NullObject))
            {
                CountEl = this.ChildCount;
                // The same rule as in SetClientData applies: only an override above 0 replaces
                // ChildCount, and the -1 returned here never does.
                if ((this.GetChildCountOverride(GlobalContext) > 0))
                {
                    CountEl = this.GetChildCountOverride(GlobalContext);
                }
                Idx = 0;
                for (; (Idx <= (CountEl - 1)); Idx = ((short)((Idx + 1))))
                {
                    // Each child receives only the visualisation. value1 to value4 and both flags
                    // go to the base call alone.
                    this.Children[Idx].Initialize(visualisation, GlobalContext);
                }
            }
            return Initialize;
        }
        
        public virtual bool CanAcceptChildP(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildP = false;
            return CanAcceptChildP;
        }
        
        /// <summary>
        /// Passes GetChildren2 and GetChildCount, which give null and 0 here, so ComputeUnionRect
        /// takes its no-elements path and inflates by 1.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetContentRegion(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetContentRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            GetContentRegion = this.ComputeUnionRect(this.GetChildren2(GlobalContext), this.GetChildCount(GlobalContext), GlobalContext);
            return GetContentRegion;
        }
        
        /// <summary>
        /// This places and updates the child for one row. The rectangle is deep-copied, so the
        /// caller's value is never changed. As in PaintCell, Token is row minus firstRow and only
        /// its upper bound is checked.
        /// </summary>
        public override bool PaintRow(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, short row, short firstRow, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContextCopy = ((__GlobalContext)(GlobalContext));
            rect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(rect.__getDeepCopy(GlobalContext)));
            bool PaintRow = false;
            short Token = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement BorderDispStAdded = null;
            bool Adjusting = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] Elements = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable[] styles = null;
            // Both lookups run before the visibility test, so GetSlots is called even for an
            // invisible group.
            Elements = this.GetChildren2(GlobalContext);
            styles = this.GetSlots(GlobalContext);
            // & evaluates both sides. An invisible group or a null child array leaves every child
            // untouched.
            if ((this.Visible & (Elements != __GlobalContextCopy.Visuelembase.Constants2.NullObject)))
            {
                // Example: row 12 with firstRow 10 picks index 2, the third child.
                Token = ((short)((row - firstRow)));
                if ((Token < this.GetChildCount(GlobalContext)))
                {
                    // The X and Y of the rectangle's E.apr corner become the child's position. The
                    // width is the X span between the E.apr and E.aps corners. The height is the Y
                    // span between the E.apr and E.apu corners.
                    Elements[Token].GeometryData.X = rect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].X;
                    Elements[Token].GeometryData.Y = rect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].Y;
                    // Example: top-left corner at (10, 20), top-right X 110 and bottom-left Y 45
                    // give X 10, Y 20, Extra1 100 and Extra2 25.
                    Elements[Token].GeometryData.Extra1 = ((short)((rect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopRight].X - rect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].X)));
                    Elements[Token].GeometryData.Extra2 = ((short)((rect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[__GlobalContextCopy.Visuelembase.Constants2.CornerTopLeft].Y)));
                    // RenderState is attached only for the updates below and removed again at the
                    // end.
                    Elements[Token].SlideAnimation = this.RenderState;
                    Adjusting = this.IsChildSelectable(row, GlobalContext);
                    // IsOverflowing picks which hook sees the child. The slot hook indexes the
                    // slots array with Token, so that array must have at least as many entries as
                    // there are visible rows.
                    if (this.IsOverflowing(GlobalContext))
                    {
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement Current = Elements[Token];
                        this.TryAttachChild(row, Current, GlobalContext);
                    }
                    else
                    {
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement Current = Elements[Token];
                        // The slot hook receives row itself but the slot at Token. The two use
                        // different numbering whenever firstRow is not 0.
                        this.CanAcceptSlotChild(row, styles[Token], Current, GlobalContext);
                    }
                    if (this.HasTextOverride)
                    {
                        // The caption is set before the update, so the child renders the group's
                        // Text instead of its own caption.
                        Elements[Token].TextData.Caption = this.Text.value;
                    }
                    // This first update runs with RenderState attached and the caption already
                    // set.
                    Elements[Token].Update(GlobalContext);
                    // When the toggle flag is set, the child is updated a second time with
                    // ChoiceState removed and the flag cleared. Both are restored afterwards, so
                    // the child ends in the state it started in.
                    if (Elements[Token].Toggle.IsEnabled)
                    {
                        BorderDispStAdded = Elements[Token].ChoiceState;
                        Elements[Token].ChoiceState = null;
                        Elements[Token].Toggle.IsEnabled = false;
                        Elements[Token].Update(GlobalContext);
                        Elements[Token].ChoiceState = BorderDispStAdded;
                        Elements[Token].Toggle.IsEnabled = true;
                    }
                    // SlideAnimation is cleared after the updates, so RenderState is attached to
                    // at most one child at a time.
                    Elements[Token].SlideAnimation = null;
                }
            }
            // PaintRow is never assigned, so the result is false even when a child was placed and
            // updated.
            return PaintRow;
        }
        
        public virtual bool CanAcceptChildQ(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildQ = false;
            return CanAcceptChildQ;
        }
        
        public override bool SetVisible(bool visible, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool SetVisible = false;
            // The base does the work. Its result is dropped, and false is returned.
            base.SetVisible(visible, GlobalContext);
            return SetVisible;
        }
        
        public virtual bool CanAcceptChildR(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildR = false;
            return CanAcceptChildR;
        }
        
        public virtual bool CanAcceptChildS(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildS = false;
            return CanAcceptChildS;
        }
        
        public virtual bool CanAcceptChildT(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildT = false;
            return CanAcceptChildT;
        }
        
        /// <summary>
        /// PaintRow calls this with the row number, not the token. In this class it returns false
        /// for every row.
        /// </summary>
        public virtual bool IsChildSelectable(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool IsChildSelectable = false;
            return IsChildSelectable;
        }
        
        /// <summary>
        /// With 0 here, no index passes the range checks in GetBaseLength, CreateRenderFrameFor and
        /// GetChildFlags, and no non-negative token passes in PaintCell or PaintRow.
        /// </summary>
        public virtual short GetChildCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short GetChildCount = 0;
            short NoChildren = 0;
            GetChildCount = NoChildren;
            return GetChildCount;
        }
        
        public virtual bool CanAcceptChildU(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildU = false;
            return CanAcceptChildU;
        }
        
        /// <summary>
        /// The area starts from DisplayRect moved left by Offset.X. The first child's placement
        /// value is applied to it, or 1 when there are no children. If ChartMath.rt supplies a
        /// border, that border is combined in through Cd.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ComputeUnionRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] elements, short count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContextCopy = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ComputeUnionRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots RectNext = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle wgrect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Border = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            bool HasBorder = false;
            // TabIdx is the inflate amount used when the array is null or count is not above 0.
            short TabIdx = 1;
            // DrawElementHandle is given Border. Only a true result makes Border take part below.
            if (this.ClientData.GlobalData.ChartMath.DrawElementHandle(Border, GlobalContext))
            {
                HasBorder = true;
            }
            // Br receives this copy, never DisplayRect itself, together with the negated Offset.X
            // and 0.
            RectNext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(this.DisplayRect.__getDeepCopy(GlobalContext)));
            __GlobalContextCopy.Visuelembase.Br(RectNext, ((short)((-this.Offset.X))), 0, GlobalContext);
            // The shifted copy is passed through ChartMath.GetRegionOffset and then RegionToRect
            // to give the working rectangle.
            wgrect = __GlobalContextCopy.Visuelembase.RegionToRect(this.ClientData.GlobalData.ChartMath.GetRegionOffset(RectNext, GlobalContext), GlobalContext);
            // & evaluates both sides. With a null array the count test still runs, but elements[0]
            // is never read.
            if (((elements != __GlobalContextCopy.Visuelembase.Constants2.NullObject) 
                        & (count > 0)))
            {
                // The first element's PlacementInfo.Version is the inflate amount, so only element
                // 0 affects the result, whatever count is.
                __GlobalContextCopy.Visuelembase.InflateRect(wgrect, elements[0].PlacementInfo.Version, GlobalContext);
            }
            else
            {
                __GlobalContextCopy.Visuelembase.InflateRect(wgrect, TabIdx, GlobalContext);
            }
            if (HasBorder)
            {
                // IntersectRects combines the working rectangle with Border, and its result
                // replaces the working rectangle.
                wgrect = __GlobalContextCopy.Visuelembase.IntersectRects(wgrect, Border, GlobalContext);
            }
            // The returned value is a deep copy of the working rectangle.
            ComputeUnionRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(wgrect.__getDeepCopy(GlobalContext)));
            return ComputeUnionRect;
        }
        
        public virtual bool CanAcceptChildV(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildV = false;
            return CanAcceptChildV;
        }
        
        public virtual bool CanAcceptChildW(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildW = false;
            return CanAcceptChildW;
        }
        
        /// <summary>
        /// This marks the state from GetBounds as modified and always returns false.
        /// </summary>
        public virtual bool IsHovered(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool IsHovered = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlState Tabcontrol = null;
            Tabcontrol = this.GetBounds(GlobalContext);
            Tabcontrol.IsModified = true;
            return IsHovered;
        }
        
        public virtual bool CanAcceptChildX(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CanAcceptChildX = false;
            return CanAcceptChildX;
        }
    }
}
