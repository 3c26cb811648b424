/*
 * Draws a wheel of text rows inside a clipped rectangle and lets the user drag it up and down to
 * pick one row index. SetValuesGeneric and CreateAnimationInstances fill the element from a
 * Hashtable keyed by long ids, and CreateAnimationInstances creates the data source cda, the
 * online value cdz, the row-count source cjq and bxl only when those ids are present.
 * AttachVisualisation then hands cda the visualisation. HandleInput changes the pixel offset cuc
 * while a drag is active. PaintContent reads cuc, snaps it to the nearest row once the drag has
 * ended, writes the chosen index cty back to cdz, and draws ctz+1 rows followed by a background
 * image. GetUpdateCounter folds the scroll and data state into a checksum, and GetUpdateRects
 * compares that checksum with the stored one to decide when to invalidate the element's area.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
    /// <summary>
    /// The fields below hold two kinds of state: configuration applied by SetValuesGeneric, and
    /// scroll state shared by HandleInput, PaintContent and GetUpdateCounter. __init, __MOVE and
    /// __getDeepCopy each list these fields one by one, so a new field has to be added in all
    /// three.
    /// </summary>
    public class SelectionWheelElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Error state stored by SetErrorState. It is the last term added to the GetUpdateCounter
        /// checksum, so a changed error value makes GetUpdateRects invalidate the element.
        /// </summary>
        public long bxp;
        /// <summary>
        /// Error text stored by SetErrorText; the constructor starts it at "???".
        /// </summary>
        public string bxq;
        /// <summary>
        /// Drag flag. HandleInput sets it on a MouseDown inside the element and clears it on any
        /// MouseUp. While it is true, PaintContent leaves cuc where the mouse put it instead of
        /// snapping it to a row. It is also part of the checksum.
        /// </summary>
        public bool bwc;
        /// <summary>
        /// Created by CreateAnimationInstances when any of three ids is present. SetValuesGeneric
        /// writes its Source.IsEnabled, Source.IsFocused and ChangeMask.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement bxl;
        /// <summary>
        /// Recreated by __init. While IsEnabled is true, PaintContent draws nothing; HandleInput
        /// ignores events when either IsEnabled or IsFocused is true.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 bxm;
        /// <summary>
        /// Row data source. It is null after __init until CreateAnimationInstances creates it.
        /// Every use casts it to ArrayAnalyzer: PaintContent takes the last index from GetIndexTo
        /// and reads row strings through GetValueAsString with the row index as the second
        /// argument.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayDataSource cda;
        /// <summary>
        /// Two-way link to an outside value. PaintContent reads it to jump to a changed index, and
        /// writes the snapped index back on each paint while the visualisation is running.
        /// SetValuesGeneric gives it a variable name and this element.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue cdz;
        /// <summary>
        /// When present and the visualisation is running, its CurrentValue replaces GetIndexTo as
        /// the last row index. Its checksum is added to the update counter.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState cjq;
        public short ctw;
        public short ctx;
        /// <summary>
        /// Selected row index; __init starts it at -2. PaintContent sets it from cdz, from
        /// snapping, or to 0 when not running. After a snap, the item shown in row 2 of the wheel
        /// is the one at this index.
        /// </summary>
        public short cty;
        /// <summary>
        /// Number of full rows in the element's height: rowHeight is Extra2 divided by this value.
        /// The row loop runs from 0 to ctz inclusive, so the default 5 draws six rows, and the
        /// sixth fills the gap at the bottom when cua moves the rows up.
        /// </summary>
        public short ctz;
        /// <summary>
        /// Sub-row pixel shift, computed as cuc % rowHeight and added to each row's Y. C# keeps the
        /// sign of cuc, so cuc -70 with rowHeight 30 gives -10 and moves every row up by 10 pixels.
        /// After a snap it is 0.
        /// </summary>
        public short cua;
        /// <summary>
        /// Last cdz value that PaintContent adopted. A cdz value that differs from it is treated as
        /// an outside change and moves the wheel to that index.
        /// </summary>
        public short cub;
        /// <summary>
        /// Scroll offset in pixels. At 0, index 0 sits in the middle row; each further index moves
        /// it rowHeight more negative. HandleInput adds mouse Y movement to it, PaintContent snaps
        /// it to -cty*rowHeight, and it is the first term of the checksum.
        /// </summary>
        public short cuc;
        /// <summary>
        /// Number of rows in the list (the last index plus one), set on each running paint.
        /// </summary>
        public short cud;
        /// <summary>
        /// Total list height in pixels, cud*rowHeight; an offset at or below -cue snaps to the last
        /// row.
        /// </summary>
        public short cue;
        public short cuf;
        /// <summary>
        /// Point of the last MouseDown inside the element, in the coordinates returned by
        /// ResolveVisuHandle.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cug;
        /// <summary>
        /// Last mouse point seen during a drag. Each MouseMove adds the Y distance from this point
        /// to cuc and then replaces it, so each pixel of movement is counted once.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cuh;
        /// <summary>
        /// When true, each row goes through the ChartMath ry call with Mask8192 flags and the row
        /// text, on a rectangle moved by ctc, instead of through DrawCharText.
        /// </summary>
        public bool cui;
        /// <summary>
        /// Font passed to DrawCharText for each row; SetValuesGeneric sets its face name, height,
        /// style, weight and colour.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings cuj;
        /// <summary>
        /// The base constructor runs first, then the error fields are set and Activate runs __init.
        /// A new element therefore has the __init defaults and none of the on-demand objects. The
        /// cast below throws InvalidCastException if the context is not the generated
        /// __GlobalContext.
        /// </summary>
        public SelectionWheelElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
        {
        
            //Element variables
            bxp = 0;
            bxq = "???";
        
        
        
            //override init methods
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            
            Activate(false, false, GlobalContext);
        

        }

        /// <summary>
        /// Resets the element fields after the base reset, except bxp and bxq: scroll state goes to
        /// 0, cty to -2, ctz to 5, and fresh VisuPoint, FontSettings and ElementFlags2 objects are
        /// created. cda, cdz, cjq and bxl are set back to null. Because Activate calls this,
        /// activating again drops what CreateAnimationInstances built, and
        /// CreateAnimationInstances, SetValuesGeneric and AttachVisualisation have to run again.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            //Element fields
            ctw = (short)0;
            ctx = (short)100;
            cty = (short)-2;
            ctz = (short)5;
            cua = (short)0;
            cub = (short)0;
            cuc = (short)0;
            cud = (short)0;
            cue = (short)0;
            cuf = (short)0;
            bwc = (bool)false;
            cug = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            cuh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            cda = null;
            cui = (bool)false;
            cdz = null;
            cjq = null;
            bxl = null;
            
        
            cuj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            bxm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext);
        }

        /// <summary>
        /// Builds a new element, whose constructor has already run __init, and overwrites it from
        /// this one with __MOVE. The copy shares every object that __MOVE assigns by reference.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.SelectionWheelElement __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.SelectionWheelElement(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
    
        /// <summary>
        /// obj must be a SelectionWheelElement, or the cast throws. Position, Bounds, cug, cuh, cuj
        /// and bxm are deep-copied. cda, cdz, cjq and bxl are plain reference assignments, so
        /// source and copy share those objects. bxp and bxq are not copied, so the copy keeps the
        /// constructor's 0 and "???".
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.SelectionWheelElement source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.SelectionWheelElement)obj;
            
            Data = source.Data;
            StaticStateSet = source.StaticStateSet;
            IsEnabled = source.IsEnabled;
            LineWidth = source.LineWidth;
            Visualisation = source.Visualisation;
            LastIndex = source.LastIndex;
            Owner = source.Owner;
            Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)source.Position.__getDeepCopy(GlobalContext);
            Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.Bounds.__getDeepCopy(GlobalContext);
            ctw = source.ctw;
            ctx = source.ctx;
            cty = source.cty;
            ctz = source.ctz;
            cua = source.cua;
            cub = source.cub;
            cuc = source.cuc;
            cud = source.cud;
            cue = source.cue;
            cuf = source.cuf;
            bwc = source.bwc;
            cug = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)source.cug.__getDeepCopy(GlobalContext);
            cuh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)source.cuh.__getDeepCopy(GlobalContext);
            cda = source.cda;
            cui = source.cui;
            cdz = source.cdz;
            cjq = source.cjq;
            bxl = source.bxl;
            
            cuj = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)source.cuj.__getDeepCopy(GlobalContext);
            bxm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)source.bxm.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Applies configuration from a table keyed by boxed long ids. A key must be boxed as long:
        /// an int key with the same number is not equal to it, so ContainsKey misses it. Each
        /// present key writes one target; absent keys leave their targets unchanged. cda, cdz, cjq
        /// and bxl must already exist, which CreateAnimationInstances ensures when it is given the
        /// same table.
        /// </summary>
        public virtual void SetValuesGeneric (System.Collections.Hashtable values)
        {
            object currentId = null;
            object currentObject = null;
            
            // All keys share one try block. The first failing cast, conversion or null target is
            // logged with its id and value, and every key after it in this order is skipped.
            try
            {
            
                // The cast to ArrayAnalyzer requires cda to be an object of that type. The ArrayDataSource created in
                // CreateAnimationInstances is cast the same way here and in the drawing code.
                currentId = (long)1084731937L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).ComplexElementCall = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)currentObject;
                }
            
                currentId = (long)2857322171L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                }
            
                currentId = (long)3207741662L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).LabelColumn = Convert.ToInt32 (currentObject);
                }
            
                currentId = (long)3628928316L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).bfc = Convert.ToInt32 (currentObject);
                }
            
                currentId = (long)3358945352L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).IndexFrom = Convert.ToInt32 (currentObject);
                }
            
                currentId = (long)2940878250L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).IndexTo = Convert.ToInt32 (currentObject);
                }
            
                // The (bool) unboxing works only for a boxed bool; an integer 1 throws
                // InvalidCastException and stops the remaining assignments.
                currentId = (long)1721351633L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    cui = (bool)currentObject;
                }
            
                currentId = (long)4214583724L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    // Sets the variable name and attaches this element to the online value in the
                    // same step.
                    cdz.VariableName = (string)currentObject;
                    cdz.Element = this;
                }
            
                currentId = (long)1230003520L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    // Convert.ToInt16 accepts numbers and numeric strings, but throws
                    // OverflowException outside -32768..32767, for example for 40000.
                    cjq.CurrentValue = Convert.ToInt16 (currentObject);
                }
            
                currentId = (long)2880254039L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    bxl.Source.IsEnabled = (bool)currentObject;
                }
            
                currentId = (long)2496894244L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    bxl.Source.IsFocused = (bool)currentObject;
                }
            
                currentId = (long)1992176533L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    bxl.ChangeMask = Convert.ToInt32 (currentObject);
                }
            
                currentId = (long)4127561890L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    // The (string) cast throws InvalidCastException for any value of another type.
                    cuj.FaceName = new __Predefined.__IecString((string)currentObject);
                }
            
                currentId = (long)1984918409L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    cuj.Height = Convert.ToInt16 (currentObject);
                }
            
                currentId = (long)3658875053L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    cuj.Style = Convert.ToInt64 (currentObject);
                }
            
                currentId = (long)2209459318L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    cuj.Weight = Convert.ToInt64 (currentObject);
                }
            
                currentId = (long)3074755070L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    cuj.Color = Convert.ToInt64 (currentObject);
                }
            
                currentId = (long)1649127785L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    // Position takes 16-bit values. X and Y place the element; Extra1 and Extra2
                    // are the width and height used by byk, the hit test in HandleInput and
                    // rowHeight.
                    Position.X = Convert.ToInt16 (currentObject);
                }
            
                currentId = (long)357335551L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    Position.Y = Convert.ToInt16 (currentObject);
                }
            
                currentId = (long)2422045748L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    Position.Extra1 = Convert.ToInt16 (currentObject);
                }
            
                currentId = (long)2134141914L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    Position.Extra2 = Convert.ToInt16 (currentObject);
                }
            
                currentId = (long)3719097617L;
                if (values.ContainsKey(currentId)) {
                    currentObject = values[currentId];
                    Position.Extra3 = Convert.ToInt16 (currentObject);
                }
            
            } catch (Exception e) {
                // currentId holds the last id tried, so the message names the key whose value
                // failed.
                Console.WriteLine("Invalid assignment: id = " + currentId + ", value = " + currentObject);
                Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Makes sure the objects that SetValuesGeneric writes into exist: for each id present, it
        /// creates cda, cdz, cjq or bxl if that field is still null. Several ids map to the same
        /// object, so the first present id creates it and later ones find it set. Existing objects
        /// are kept, so a second call loses no state. The ids for cui, the font and the position
        /// need no object and are not checked here.
        /// </summary>
        public virtual void CreateAnimationInstances (System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object currentId = null;
        
            try
            {
            
            
            currentId = (long)1084731937L;
            if (values.ContainsKey (currentId)) {
                    if (null == cda) {
                        cda = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayDataSource (GlobalContext);
                    }
                }
                
            
            
            currentId = (long)2857322171L;
            if (values.ContainsKey (currentId)) {
                    if (null == cda) {
                        cda = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayDataSource (GlobalContext);
                    }
                }
                
            
            
            currentId = (long)3207741662L;
            if (values.ContainsKey (currentId)) {
                    if (null == cda) {
                        cda = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayDataSource (GlobalContext);
                    }
                }
                
            
            
            currentId = (long)3628928316L;
            if (values.ContainsKey (currentId)) {
                    if (null == cda) {
                        cda = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayDataSource (GlobalContext);
                    }
                }
                
            
            
            currentId = (long)3358945352L;
            if (values.ContainsKey (currentId)) {
                    if (null == cda) {
                        cda = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayDataSource (GlobalContext);
                    }
                }
                
            
            
            currentId = (long)2940878250L;
            if (values.ContainsKey (currentId)) {
                    if (null == cda) {
                        cda = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayDataSource (GlobalContext);
                    }
                }
                
            
            
            currentId = (long)4214583724L;
            if (values.ContainsKey (currentId)) {
                    if (null == cdz) {
                        cdz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue (GlobalContext);
                    }
                }
                
            
            
            // This id also creates cdz, although SetValuesGeneric writes nothing for it.
            currentId = (long)3287425119L;
            if (values.ContainsKey (currentId)) {
                    if (null == cdz) {
                        cdz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue (GlobalContext);
                    }
                }
                
            
            
            currentId = (long)1230003520L;
            if (values.ContainsKey (currentId)) {
                    if (null == cjq) {
                        cjq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState (GlobalContext);
                    }
                }
                
            
            
            currentId = (long)2880254039L;
            if (values.ContainsKey (currentId)) {
                    if (null == bxl) {
                        bxl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement (GlobalContext);
                    }
                }
                
            
            
            currentId = (long)2496894244L;
            if (values.ContainsKey (currentId)) {
                    if (null == bxl) {
                        bxl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement (GlobalContext);
                    }
                }
                
            
            
            currentId = (long)1992176533L;
            if (values.ContainsKey (currentId)) {
                    if (null == bxl) {
                        bxl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement (GlobalContext);
                    }
                }
                
            } catch (Exception e) {
                // Only the stack trace is printed here; the failing id is not.
                Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Its try block is empty, so it changes nothing.
        /// </summary>
        public virtual void CreateMultipleUsageInstances (System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object currentId = null;
            try
            {
            } catch (Exception e) {
                Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Only stores the code; GetUpdateCounter picks it up on the next update check.
        /// </summary>
        public void SetErrorState (long dwError)
        {
            bxp = dwError;
        }

        public void SetErrorText (string stError)
        {
            bxq = stError;
        }

        /// <summary>
        /// Ignores both flags, reruns __init (resetting the element as described there) and returns
        /// false.
        /// </summary>
        public override bool Activate(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            
            bool ReturnValue = false;
            
            return ReturnValue;
        }

        /// <summary>
        /// Combines cuc, bwc, the checksums of cjq, cda and cdz, and bxp into one value through
        /// VisuFctAddChecksum. Objects equal to Constants2.NullObject are skipped, so an element
        /// without data still gets a counter. GetUpdateRects compares the result with the stored
        /// value to decide whether to invalidate.
        /// </summary>
        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            
            
            long ReturnValue = 0;
            
            
            
            // Masking with 4294967295 keeps the low 32 bits, so each intermediate sum stays within
            // UDINT range inside the 64-bit long.
            ReturnValue = __Predefined.__ConversionFunctions.INT_TO_UDINT(cuc)&4294967295L;
            ReturnValue = __GlobalContext.Visuelembase.VisuFctAddChecksum(ReturnValue,__Predefined.__ConversionFunctions.BOOL_TO_UDINT(bwc),GlobalContext)&4294967295L;
            if (cjq != __GlobalContext.Visuelembase.Constants2.NullObject) {
                ReturnValue = __GlobalContext.Visuelembase.VisuFctAddChecksum(ReturnValue,cjq.GetChecksum(GlobalContext),GlobalContext)&4294967295L;
            }
            if (cda != __GlobalContext.Visuelembase.Constants2.NullObject) {
                ReturnValue = __GlobalContext.Visuelembase.VisuFctAddChecksum(ReturnValue,((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).cs(GlobalContext),GlobalContext)&4294967295L;
            }
            if (cdz != __GlobalContext.Visuelembase.Constants2.NullObject) {
                ReturnValue = __GlobalContext.Visuelembase.VisuFctAddChecksum(ReturnValue,((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)cdz).GetChecksum(GlobalContext),GlobalContext)&4294967295L;
            }
            
            // This final sum is returned without the 32-bit mask; GetUpdateRects masks the result
            // before storing it.
            ReturnValue = __GlobalContext.Visuelembase.VisuFctAddChecksum(ReturnValue,bxp,GlobalContext);
            return ReturnValue;
        }

        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Draws the wheel when bxm.IsEnabled is false, and returns false in every case. The steps
        /// run in this order: push a clip for the element bounds, sync cty from cdz, work out the
        /// row count, snap cuc when not dragging, fill and draw ctz+1 rows, draw the background
        /// image, then pop the clip. The scroll fields it updates are shared with HandleInput and
        /// GetUpdateCounter.
        /// </summary>
        public override bool PaintContent(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            
            bool ReturnValue = false;
            
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colorInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots drawRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points = __Predefined.__ArrayCopyMnVisuElements.__CREATE_0(new int[] {41}, GlobalContext);
            for ( int index = 0; index < 41; index++) {
                points[index] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            }
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList shapeInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            long tempValue = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tempText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings fontInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            // Image name passed to the ChartMath ry call for the whole element after the rows are
            // drawn.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString backgroundImage = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("WheelBackground");
            long imageFlags = 0;
            long imageParameter = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer imageInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
            // Ten fixed texts shown in place of rows 0..9 when the visualisation is not running;
            // valueCount is set to 9 to match.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] defaultTexts = __Predefined.__ArrayCopyMnVisuElements.__CREATE_2(new int[] {10}, GlobalContext);
            for ( int index = 0; index < 10; index++) {
                defaultTexts[index] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            }
            defaultTexts[0].__MOVE(__GlobalContextMnVisuElements.__lit15);
            defaultTexts[1].__MOVE(__GlobalContextMnVisuElements.__lit16);
            defaultTexts[2].__MOVE(__GlobalContextMnVisuElements.__lit17);
            defaultTexts[3].__MOVE(__GlobalContextMnVisuElements.__lit18);
            defaultTexts[4].__MOVE(__GlobalContextMnVisuElements.__lit19);
            defaultTexts[5].__MOVE(__GlobalContextMnVisuElements.__lit20);
            defaultTexts[6].__MOVE(__GlobalContextMnVisuElements.__lit21);
            defaultTexts[7].__MOVE(__GlobalContextMnVisuElements.__lit22);
            defaultTexts[8].__MOVE(__GlobalContextMnVisuElements.__lit23);
            defaultTexts[9].__MOVE(__GlobalContextMnVisuElements.__lit24);
            short rowHeight = (short)0;
            short rowIndex = (short)0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString wideText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            bool useWideText = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint rowRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint clipSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short clipOffset = (short)0;
            short clipMode = (short)2;
            bool clipEnabled = (bool)true;
            short valueCount = (short)99;
            short rowOffset = (short)0;
            short remainder = (short)0;
            short halfRow = (short)0;
            short errorCode = (short)0;
            bool valueFlag = (bool)false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString enumText = null;
            
            // Returns before the clip is pushed, so this path needs no PopDialog.
            if (bxm.IsEnabled) {
                return ReturnValue;
            }
            
            //Build clipping region
            byk(Position, drawRect, GlobalContext);
            // Bounds is replaced by a copy of the element's corners on every paint, and the clip
            // region is built from it.
            Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)drawRect.__getDeepCopy(GlobalContext);
            clipRegion = __GlobalContext.Visuelembase.RegionToRect(Bounds,GlobalContext);
            // clipSize is the difference between the two corners byk stored in drawRect.
            clipSize.X = (short)(drawRect.Items[1].X-drawRect.Items[0].X);
            clipSize.Y = (short)(drawRect.Items[1].Y-drawRect.Items[0].Y);
            // Must be matched by the PopDialog with the same arguments at the end; no return
            // statement lies between the two.
            Data.GlobalData.ChartMath.PushDialog(clipSize,clipRegion,clipMode==0,clipMode==2,clipEnabled,clipOffset,Data.PaintBuffer,GlobalContext);
            
            // Integer division: a height of 150 or 152 with ctz 5 gives 30. Extra2 must be at
            // least ctz, because a rowHeight of 0 would make the divisions by rowHeight below
            // throw DivideByZeroException.
            rowHeight = (short)(Position.Extra2/ctz);
            // An outside change of cdz overrides the current scroll. The value is rounded by
            // REAL_TO_INT, and when it differs from cub it becomes cty and cuc jumps to that row.
            // For example, a value of 3.0 with rowHeight 30 gives cty 3 and cuc -90.
            if (cdz != __GlobalContext.Visuelembase.Constants2.NullObject) {
                if (cub != __Predefined.__ConversionFunctions.REAL_TO_INT((float)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)cdz).GetValue(GlobalContext))) {
                    cty = __Predefined.__ConversionFunctions.REAL_TO_INT((float)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)cdz).GetValue(GlobalContext));
                    cuc = (short)(rowHeight*cty*-1);
                    cub = cty;
                }
            }
            lineInfo.ValueA = 1;
            lineInfo.ValueB = 5;
            lineInfo.Version = 1;
            
            colorInfo.SecondaryColor = __GlobalContext.Visuelembase.Constants2.ColorWhite&4294967295L;
            colorInfo.PrimaryColor = __GlobalContext.Visuelembase.Constants2.ColorArgbRed&4294967295L;
            
            // Takes the last index from the data source; without a data source the list has only
            // row 0.
            if (cda != __GlobalContext.Visuelembase.Constants2.NullObject) {
                valueCount =  __Predefined.__ConversionFunctions.DINT_TO_INT(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).GetIndexTo(GlobalContext));
            } else {
                valueCount =  0;
            }
            // Row counting, snapping and writing cty back to cdz happen only while running;
            // otherwise the default texts are shown from index 0.
            if (__GlobalContext.Visuelembase.Commands.IsRunning == true) {
                if (cjq != __GlobalContext.Visuelembase.Constants2.NullObject) {
                    valueCount = (short)(cjq.CurrentValue);
                }
                // cud is a count and cue its height: last index 9 with rowHeight 30 gives 10 rows
                // and 300 pixels.
                cud = (short)(valueCount+1);
                cue = (short)(cud*rowHeight);
                cuf = Position.Extra2;
                
                // While dragging, cuc stays where HandleInput put it; once bwc is false, it is
                // rounded to the nearest row boundary.
                if (bwc == false) {
                    // Offsets at or above 0 clamp to the first row; offsets at or below -cue clamp
                    // to the last row, cud-1.
                    if (cuc >= 0) {
                        cty =  0;
                    } else if (cuc <= cue*-1) {
                        cty = (short)(cud-1);
                    } else {
                        // Rounds positions between the limits to the nearest row. With rowHeight
                        // 30, cuc -70 leaves remainder 10, which is not above the half row 15, so
                        // cty is 2. cuc -80 leaves 20, so cty is 3. C# division truncates toward
                        // zero, so -70/30 is -2 before Math.Abs.
                        remainder = (short)(Math.Abs(cuc)%rowHeight);
                        halfRow = (short)(rowHeight/2);
                        if (remainder > halfRow) {
                            cty = (short)(Math.Abs(cuc/rowHeight)+1);
                        } else {
                            cty = (short)(Math.Abs(cuc/rowHeight));
                        }
                    }
                    // Aligns cuc exactly to the chosen row: cty 3 with rowHeight 30 gives -90,
                    // which makes cua 0 on the next line.
                    cuc = (short)(cty*rowHeight*-1);
                }
                cua = (short)(cuc%rowHeight);
                
                // Writes the index back as a float on every running paint: the snapped index, or
                // the unchanged one while dragging.
                if (cdz != __GlobalContext.Visuelembase.Constants2.NullObject) {
                    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase)cdz).SetValue((float)cty, GlobalContext);
                }
            } else {
                // When not running, the wheel shows index 0 and the ten default rows.
                cty = 0;
                valueCount = 9;
            }
            
            // rowIndex runs from 0 to ctz inclusive. Row 2 is the middle of the five full rows and
            // shows the item at index rowOffset.
            for ( rowIndex = (short)0; rowIndex <= ctz; rowIndex++) {
                // Number of whole rows scrolled: cuc/rowHeight truncated toward zero, then
                // negated. It does not depend on rowIndex. With rowHeight 30, cuc -70 gives 2 and
                // cuc 40 gives -1.
                rowOffset = (short)(cuc/rowHeight*-1);
                // The branches run from the list pulled furthest down past its top to the normal
                // case; the further it is pulled down, the more top rows stay blank. At -5 or
                // below, every row's text is empty.
                if (rowOffset <= -5) {
                    text.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                } else if (rowOffset <= -2) {
                    // For offsets -4 to -2, rows 0 to 3 are blank and the remaining rows 4 and 5
                    // both show index 0.
                    if ((rowIndex == 0 || rowIndex == 1 || rowIndex == 2 || rowIndex == 3)) {
                        text.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                        wideText.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                    } else if (__GlobalContext.Visuelembase.Commands.IsRunning == false) {
                        text.__MOVE(defaultTexts[0]);
                        wideText.__MOVE(__Predefined.__ConversionFunctions.STRING_TO_WSTRING(defaultTexts[0]));
                    } else if (cda != __GlobalContext.Visuelembase.Constants2.NullObject) {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper errorWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                        PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper flagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                        // Reads the item at index 0, passed as the second argument with the first
                        // fixed at 0; the error code and flag come back through the wrapper
                        // objects.
                        __Predefined.__IecString valueText = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).GetValueAsString(0, 0, errorWrapper, flagWrapper, GlobalContext);
                        errorCode = errorWrapper.value;
                        valueFlag = flagWrapper.value;
                        text.__MOVE(valueText);
                        // With error code 17, the row is fetched again with GetValue, and the
                        // result, cast to __IecString, becomes the wide text; useWideText later
                        // selects it for drawing. Any other code uses the string result converted
                        // by STRING_TO_WSTRING.
                        if (errorCode == 17) {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper enumErrorWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper enumFlagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                            object enumValue = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).GetValue(0, 0, enumErrorWrapper, enumFlagWrapper, GlobalContext);
                            errorCode = enumErrorWrapper.value;
                            valueFlag = enumFlagWrapper.value;
                            enumText = (__Predefined.__IecString)enumValue;
                            wideText.__MOVE(enumText);
                        } else {
                            wideText.__MOVE(__Predefined.__ConversionFunctions.STRING_TO_WSTRING(text));
                        }
                    } else {
                        text.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                        wideText.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                    }
                } else if (rowOffset <= -1) {
                    // For offset -1, rows 0 to 2 are blank and row r shows index r-3, so row 3
                    // shows index 0.
                    if ((rowIndex == 0 || rowIndex == 1 || rowIndex == 2)) {
                        text.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                        wideText.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                    } else if (__GlobalContext.Visuelembase.Commands.IsRunning == false) {
                        text.__MOVE(defaultTexts[rowIndex-3]);
                        wideText.__MOVE(__Predefined.__ConversionFunctions.STRING_TO_WSTRING(defaultTexts[rowIndex-3]));
                    } else if (cda != __GlobalContext.Visuelembase.Constants2.NullObject) {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper errorWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                        PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper flagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                        __Predefined.__IecString valueText = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).GetValueAsString(0, rowIndex-3, errorWrapper, flagWrapper, GlobalContext);
                        errorCode = errorWrapper.value;
                        valueFlag = flagWrapper.value;
                        text.__MOVE(valueText);
                        if (errorCode == 17) {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper enumErrorWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper enumFlagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                            object enumValue = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).GetValue(0, rowIndex-3, enumErrorWrapper, enumFlagWrapper, GlobalContext);
                            errorCode = enumErrorWrapper.value;
                            valueFlag = enumFlagWrapper.value;
                            enumText = (__Predefined.__IecString)enumValue;
                            wideText.__MOVE(enumText);
                        } else {
                            wideText.__MOVE(__Predefined.__ConversionFunctions.STRING_TO_WSTRING(text));
                        }
                    } else {
                        text.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                        wideText.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                    }
                } else if (rowOffset <= 0) {
                    // For offset 0 (cuc from -29 to 29 with rowHeight 30), rows 0 and 1 are blank
                    // and row r shows index r-2, which puts index 0 in the middle row 2.
                    if ((rowIndex == 0 || rowIndex == 1)) {
                        text.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                        wideText.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                    } else if (__GlobalContext.Visuelembase.Commands.IsRunning == false) {
                        text.__MOVE(defaultTexts[rowIndex-2]);
                        wideText.__MOVE(__Predefined.__ConversionFunctions.STRING_TO_WSTRING(defaultTexts[rowIndex-2]));
                    } else if (cda != __GlobalContext.Visuelembase.Constants2.NullObject) {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper errorWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                        PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper flagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                        __Predefined.__IecString valueText = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).GetValueAsString(0, rowIndex-2, errorWrapper, flagWrapper, GlobalContext);
                        errorCode = errorWrapper.value;
                        valueFlag = flagWrapper.value;
                        text.__MOVE(valueText);
                        if (errorCode == 17) {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper enumErrorWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper enumFlagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                            object enumValue = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).GetValue(0, rowIndex-2, enumErrorWrapper, enumFlagWrapper, GlobalContext);
                            errorCode = enumErrorWrapper.value;
                            valueFlag = enumFlagWrapper.value;
                            enumText = (__Predefined.__IecString)enumValue;
                            wideText.__MOVE(enumText);
                        } else {
                            wideText.__MOVE(__Predefined.__ConversionFunctions.STRING_TO_WSTRING(text));
                        }
                    } else {
                        text.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                        wideText.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                    }
                } else if (rowOffset <= 1) {
                    // For offset 1, row 0 is blank and row r shows index r-1, so row 2 shows index
                    // 1.
                    if ((rowIndex == 0)) {
                        text.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                        wideText.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                    } else if (__GlobalContext.Visuelembase.Commands.IsRunning == false) {
                        text.__MOVE(defaultTexts[rowIndex-1]);
                        wideText.__MOVE(__Predefined.__ConversionFunctions.STRING_TO_WSTRING(defaultTexts[rowIndex-1]));
                    } else if (cda != __GlobalContext.Visuelembase.Constants2.NullObject) {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper errorWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                        PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper flagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                        __Predefined.__IecString valueText = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).GetValueAsString(0, rowIndex-1, errorWrapper, flagWrapper, GlobalContext);
                        errorCode = errorWrapper.value;
                        valueFlag = flagWrapper.value;
                        text.__MOVE(valueText);
                        if (errorCode == 17) {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper enumErrorWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper enumFlagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                            object enumValue = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).GetValue(0, rowIndex-1, enumErrorWrapper, enumFlagWrapper, GlobalContext);
                            errorCode = enumErrorWrapper.value;
                            valueFlag = enumFlagWrapper.value;
                            enumText = (__Predefined.__IecString)enumValue;
                            wideText.__MOVE(enumText);
                        } else {
                            wideText.__MOVE(__Predefined.__ConversionFunctions.STRING_TO_WSTRING(text));
                        }
                    } else {
                        text.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                        wideText.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                    }
                } else {
                    // For offset 2 or more, no row is blank and row r shows index r+rowOffset-2:
                    // with offset 4, rows 0..5 show indices 2..7.
                    if (__GlobalContext.Visuelembase.Commands.IsRunning == false) {
                        text.__MOVE(defaultTexts[rowIndex+rowOffset-2]);
                        wideText.__MOVE(__Predefined.__ConversionFunctions.STRING_TO_WSTRING(defaultTexts[rowIndex+rowOffset-2]));
                    } else if (cda != __GlobalContext.Visuelembase.Constants2.NullObject) {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper errorWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                        PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper flagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                        __Predefined.__IecString valueText = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).GetValueAsString(0, rowIndex+rowOffset-2, errorWrapper, flagWrapper, GlobalContext);
                        errorCode = errorWrapper.value;
                        valueFlag = flagWrapper.value;
                        text.__MOVE(valueText);
                        if (errorCode == 17) {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper enumErrorWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper enumFlagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                            object enumValue = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).GetValue(0, rowIndex+rowOffset-2, enumErrorWrapper, enumFlagWrapper, GlobalContext);
                            errorCode = enumErrorWrapper.value;
                            valueFlag = enumFlagWrapper.value;
                            enumText = (__Predefined.__IecString)enumValue;
                            wideText.__MOVE(enumText);
                        } else {
                            wideText.__MOVE(__Predefined.__ConversionFunctions.STRING_TO_WSTRING(text));
                        }
                    } else {
                        text.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                        wideText.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                    }
                }
                
                // The row rectangle has the element's X and width and one row's height. All four
                // of its fields are set again on each pass, so the ctc shift below does not build
                // up across rows.
                rowRect.X = Position.X;
                rowRect.Extra2 = rowHeight;
                rowRect.Extra1 = Position.Extra1;
                // Rows stack down from the element's top, shifted by cua: top 20, rowHeight 30 and
                // cua -10 put row 3 at 100.
                rowRect.Y = (short)(Position.Y+rowIndex*rowHeight+cua);
                if (cui == true) {
                    // Moves the rectangle 1 right and 12 down and shrinks its width and height by
                    // 1 before byk turns it into corners.
                    ctc(rowRect, 1, 12, -1, -1, GlobalContext);
                    byk(rowRect, drawRect, GlobalContext);
                    imageFlags = __GlobalContext.Visuelembase.Constants2.Mask8192&4294967295L;
                    Data.GlobalData.ChartMath.ry(new __Predefined.__IecString(Visualisation.GetNamespace(GlobalContext)),text,drawRect,imageFlags,imageInfo,0,imageParameter,(bool)(true),Data, Data.PaintBuffer, GlobalContext);
                } else {
                    // errorCode is left over from the most recent fetch, because blank rows and
                    // default-text rows do not change it.
                    byk(rowRect, drawRect, GlobalContext);
                    useWideText = false;
                    if (cda != __GlobalContext.Visuelembase.Constants2.NullObject) {
                        useWideText = errorCode == 17;
                    }
                    // Wide text is drawn while the visualisation is paused or when the row used
                    // the GetValue path; otherwise the plain text is drawn. Both calls use the
                    // font cuj and the flag value 1|4 = 5.
                    if (__GlobalContext.Visuelembase.Commands.IsPaused || useWideText) {
                        Data.GlobalData.ChartMath.DrawCharText(drawRect,cuj,wideText.value,true,__Predefined.__ConversionFunctions.INT_TO_DWORD((short)1)|__Predefined.__ConversionFunctions.INT_TO_DWORD((short)4),(bool)(true),Data, Data.PaintBuffer, GlobalContext);
                    } else {
                        Data.GlobalData.ChartMath.DrawCharText(drawRect,cuj,text.value,false,__Predefined.__ConversionFunctions.INT_TO_DWORD((short)1)|__Predefined.__ConversionFunctions.INT_TO_DWORD((short)4),(bool)(true),Data, Data.PaintBuffer, GlobalContext);
                    }
                }
            }
            
            // Recomputes drawRect for the whole element, because the row loop left it holding the
            // last row's corners. The background image is drawn there with Mask8192 flags, and the
            // clip is popped after it.
            byk(Position, drawRect, GlobalContext);
            imageFlags = __GlobalContext.Visuelembase.Constants2.Mask8192&4294967295L;
            Data.GlobalData.ChartMath.ry(new __Predefined.__IecString(Visualisation.GetNamespace(GlobalContext)),backgroundImage,drawRect,imageFlags,imageInfo,0,imageParameter,(bool)(true),Data, Data.PaintBuffer, GlobalContext);
            //Clear clipping region
            Data.GlobalData.ChartMath.PopDialog(clipSize,clipRegion,clipMode==0,clipMode==2,clipEnabled,clipOffset,Data.PaintBuffer,GlobalContext);
            return ReturnValue;
        }

        /// <summary>
        /// Invalidates the element's screen area when its checksum differs from the one stored for
        /// entry acb of Data.Info.Items. It returns false in every case and does nothing when
        /// IsUpdateRequired reports no update due for the current Commands.Counter.
        /// </summary>
        public override bool GetUpdateRects(short acb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            
            bool ReturnValue = false;
            
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 updateEntry = null;
            long checksum = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tempText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle previousRect = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newRect = null;
            bool isCovered = (bool)false;
            
            if (__GlobalContext.Visuelembase.IsUpdateRequired(acb, __GlobalContext.Visuelembase.Commands.Counter, GlobalContext) == false) {
                return ReturnValue;
            }
            // The masked checksum from GetUpdateCounter is compared with the value stored in the
            // entry's Flags.
            checksum = (GetUpdateCounter(GlobalContext))&4294967295L;
            updateEntry = Data.Info.Items[acb];
            if (checksum != updateEntry.Flags) {
                //Update the element area
                updateRect.TopLeft.Y = Position.Y;
                // The update rectangle spans X..X+Extra1 and Y..Y+Extra2, one pixel more on each
                // axis than the inclusive corners byk computes.
                updateRect.TopLeft.X = Position.X;
                updateRect.BottomRight.Y = (short)(Position.Y+Position.Extra2);
                updateRect.BottomRight.X = (short)(Position.X+Position.Extra1);
                // The CloneBounds result, not the rectangle built above, is used both for the
                // invalidation and for the stored bounds.
                updateRect = Data.GlobalData.ChartMath.CloneBounds(updateRect,GlobalContext);
                Data.GlobalData.Canvas.Invalidate(updateRect,GlobalContext);
                // Storing the checksum means the next call invalidates again only after a further
                // change.
                updateEntry.Flags = checksum&4294967295L;
                // When the entry already has bounds that differ from the new ones, the old area is
                // invalidated too, so the place the element left is redrawn. The new bounds are
                // then saved. An entry whose Bounds is still NullObject gets no bounds stored by
                // this method.
                if (updateEntry.Bounds != __GlobalContext.Visuelembase.Constants2.NullObject) {
                    previousRect = updateEntry.Bounds;
                    newRect = updateRect;
                    isCovered = __GlobalContext.Visuelembase.RectsEqual(previousRect, newRect, GlobalContext);
                    if (!isCovered) {
                        Data.GlobalData.Canvas.Invalidate(updateEntry.Bounds,GlobalContext);
                    }
                    updateEntry.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)updateRect.__getDeepCopy(GlobalContext);
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Returns false and changes nothing.
        /// </summary>
        public override bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool ReturnValue = false;
            
            return ReturnValue;
        }

        /// <summary>
        /// Turns mouse events into drag scrolling and returns false; events are ignored while
        /// bxm.IsEnabled or bxm.IsFocused is true. The event point is resolved by ResolveVisuHandle
        /// and made relative to Position for the hit test. cug, cuh and the cuc delta use the
        /// resolved point without that offset.
        /// </summary>
        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            
            bool ReturnValue = false;
            
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint transformedPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint relativePoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            
            if ((bxm.IsEnabled || bxm.IsFocused)) {
                return ReturnValue;
            }
            relativePoint = __GlobalContext.Visuelembase.GetEventPoint((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk, GlobalContext);
            transformedPoint = Data.GlobalData.ChartMath.ResolveVisuHandle(relativePoint,GlobalContext);
            relativePoint.X = (short)(transformedPoint.X-Position.X);
            relativePoint.Y = (short)(transformedPoint.Y-Position.Y);
            // MouseUp ends the drag wherever the pointer is, before the hit test, so releasing
            // outside the element still lets the next PaintContent snap cuc.
            if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk).Source == __GlobalContext.Cmpvisuhandler.EventKind.MouseUp) {
                bwc = false;
            }
            if (!bxm.IsEnabled || !bxm.IsFocused) {
                // The hit test includes both edges: a 100-wide element accepts relative X from 0
                // through 100. The & operator evaluates all four comparisons and gives the same
                // result as &&.
                if (relativePoint.X >= 0 & relativePoint.X <= Position.Extra1 & relativePoint.Y >= 0 & relativePoint.Y <= Position.Extra2) {
                    // A MouseDown inside starts a drag and sets cug and cuh to separate copies of
                    // the press point.
                    if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk).Source == __GlobalContext.Cmpvisuhandler.EventKind.MouseDown) {
                        cug = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)transformedPoint.__getDeepCopy(GlobalContext);
                        cuh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)transformedPoint.__getDeepCopy(GlobalContext);
                        bwc = true;
                    } else if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)vk).Source == __GlobalContext.Cmpvisuhandler.EventKind.MouseMove) {
                        // MouseMove scrolls only during a drag and only inside the element. Moving
                        // from cuh.Y 100 to 112 adds 12 to cuc, pulling the list down, and cuh
                        // becomes the new point. Moves outside leave cuc alone without ending the
                        // drag.
                        if (bwc) {
                            cuc = (short)(cuc+(transformedPoint.Y-cuh.Y));
                            cuh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)transformedPoint.__getDeepCopy(GlobalContext);
                        }
                    }
                }
            }
            
            return ReturnValue;
        }

        /// <summary>
        /// Passes this element and the visualisation to cda through ArrayAnalyzer.Initialize, and
        /// does nothing when there is no cda. Since __init clears cda, this only takes effect after
        /// CreateAnimationInstances has created it. Returns false.
        /// </summary>
        public override bool AttachVisualisation(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            
            bool ReturnValue = false;
            
            if (cda != __GlobalContext.Visuelembase.Constants2.NullObject) {
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)cda).Initialize((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this, (PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)adv, GlobalContext);
            }
            return ReturnValue;
        }

        /// <summary>
        /// Adds cts, chd, ctt and ahb to og's X, Y, Extra1 and Extra2, and returns false.
        /// PaintContent uses it to shift rowRect by (1, 12) and shrink it by 1 on each axis.
        /// </summary>
        public virtual bool ctc(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint og, short cts, short chd, short ctt, short ahb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool ReturnValue = false;
            
            og.X = (short)(og.X+cts);
            og.Y = (short)(og.Y+chd);
            og.Extra1 = (short)(og.Extra1+ctt);
            og.Extra2 = (short)(og.Extra2+ahb);
            return ReturnValue;
        }

        /// <summary>
        /// Turns a position and size into corner points and passes them to SetRectangleCorners to
        /// fill bdu; returns false. qk is replaced by a deep copy before its fields are read.
        /// </summary>
        public virtual bool byk(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint qk, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bdu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            
            qk = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)qk.__getDeepCopy(GlobalContext);
            bool ReturnValue = false;
            
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            topLeft.X = qk.X;
            topLeft.Y = qk.Y;
            // The bottom-right corner is inclusive: X 10 with width 100 gives a right edge of 109,
            // and Y 20 with height 150 gives a bottom of 169.
            bottomRight.X = (short)(qk.X+qk.Extra1-1);
            bottomRight.Y = (short)(qk.Y+qk.Extra2-1);
            __GlobalContext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, bdu, GlobalContext);
            return ReturnValue;
        }

    }
}
