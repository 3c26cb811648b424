/*
 * Tracks when a positioned visual element needs a redraw, draws one of its range arcs, and
 * refreshes its text settings; warning 219 (a variable assigned but never read) is switched off
 * for the whole file. GetUpdateRects calls GetUpdateCounter to fold the style objects' checksums
 * into one 32-bit value and compares it with the value stored in the element's slot in
 * Data.Info.Items. When the value changes, it invalidates both the new bounds and the old ones and
 * saves the new value. DrawArc reads the shared point array cir, and in one mode also writes extra
 * points into it. SetStaticState sets a flag that stops Update from re-committing the text
 * configuration.
 */
#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    
    /// <summary>
    /// Automatically generated from ElreVia.
    ///  
    ///  VisuElements.Cii
    ///  
    /// </summary>
    public partial class Cii : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {

        /// <summary>
        /// Automatically generated from ElreVia.
        ///  
        ///  VisualElemBase.VisualElement.GetUpdateRects
        ///  
        /// </summary>
        public override bool GetUpdateRects(short acb, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The context must be a __GlobalContext. A C# reference cast to any other
            // implementation throws InvalidCastException before anything is checked or
            // invalidated.
            __GlobalContext __global = (__GlobalContext) GlobalContext;
            // Res is never set to true on any path, so callers always get false. Any effect of
            // this method reaches the canvas through Invalidate and through the slot's Flags and
            // Bounds fields.
            bool Res = false;
            // VisuElem is the bookkeeping slot for instance acb. It holds the last checksum in
            // Flags and the last drawn rectangle in Bounds between calls.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 VisuElem = null;
            // Holds the freshly computed checksum, masked to its low 32 bits so that it compares
            // like for like with the masked value stored in Flags.
            long ChecksumOld = default(long);
            // tempVar_4 and tempVar_5 carry the old and new rectangles into RectsEqual, and
            // tempVar_6 keeps its answer for the test that decides whether the old area must also
            // be repainted.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tempVar_4;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tempVar_5;
            bool tempVar_6;
            
            // Returns before any checksum work when the base layer reports that instance acb needs
            // no update for the current command counter. Then neither Flags nor Bounds changes on
            // this call.
            if(!(__global.Visuelembase.IsUpdateRequired(acb, __global.Visuelembase.Commands.Counter, GlobalContext))) {
                // RETURN;
                return Res;
            }
            
            // ChecksumOld := CheckSumEx() AND 16#FFFFFFFF;
            ChecksumOld = ((GetUpdateCounter(GlobalContext)) & (4294967295L));
            
            // VisuElem := BaseElem[hdVisElemInstance];
            VisuElem = Data.Info.Items[acb];
            
            // IF ChecksumOld <> VisuElem.ChecksumBase THEN
            if((ChecksumOld != VisuElem.Flags)) {
                
                // Bounds.TopLeft := cii.Position;
                ccr.TopLeft.Y = Position.Y;
                // ccr is an instance field rebuilt here on every change, so after this method it
                // holds the latest pixel bounds. Its top-left corner is simply the element
                // position.
                ccr.TopLeft.X = Position.X;
                
                // Bounds.BottomRight := cii.Position + cii.Size;
                ccr.BottomRight.Y = ((short)((int)(Position.Y) + (int)(Position.Extra2)));
                // The bottom-right corner is position plus Extra2 for Y and Extra1 for X, summed
                // in int and narrowed to short. For example, X = 10 and Extra1 = 50 give 60, while
                // a sum above 32767 wraps negative in the default unchecked context.
                ccr.BottomRight.X = ((short)((int)(Position.X) + (int)(Position.Extra1)));
                
                // Bounds := DefaultBounds2Pixel(Bounds);
                ccr = Data.GlobalData.ChartMath.CloneBounds(ccr, GlobalContext);
                
                // VisuHandler.AddToUpdateRangeMax(Bounds);
                Data.GlobalData.Canvas.Invalidate(ccr, GlobalContext);
                
                // VisuElem.ChecksumBase := ChecksumOld;
                VisuElem.Flags = ((ChecksumOld) & (4294967295L));
                
                // IF VisuElem.OldBounds <> NULL THEN
                if(((object)VisuElem.Bounds != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // Compares the stored rectangle with the new one only when a stored rectangle
                    // exists. Slots whose Bounds is the null object skip this whole block, so this
                    // method never creates stored bounds, it only refreshes them.
                    tempVar_4 = VisuElem.Bounds;
                    // The current bounds are passed as the second rectangle, after CloneBounds has
                    // converted them, so both sides of the comparison are in the same units.
                    tempVar_5 = ccr;
                    // RectsEqual gives the answer that decides whether the area the element used
                    // to occupy must be repainted as well as the new one.
                    tempVar_6 = __global.Visuelembase.RectsEqual(tempVar_4, tempVar_5, GlobalContext);
                    
                    // IF VisuElem.OldBounds differs from Bounds THEN VisuHandler.AddToUpdateRangeMax(VisuElem.OldBounds);
                    if((!tempVar_6)) {
                        // When the element moved or changed size, the old rectangle is invalidated
                        // too, so whatever was drawn there is cleared. Afterwards the slot
                        // receives a deep copy of ccr, so later edits to ccr do not alter the
                        // stored rectangle.
                        Data.GlobalData.Canvas.Invalidate(VisuElem.Bounds, GlobalContext);
                    }
                    
                    // VisuElem.OldBounds := Bounds;
                    VisuElem.Bounds = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)ccr.__getDeepCopy(GlobalContext);
                    
                }
                
            }
            
            // RETURN;
            return Res;
        }
        
        /// <summary>
        /// Automatically generated from ElreVia.
        ///  
        ///  VisualElemBase.VisualElement.CheckSumEx
        ///  
        /// </summary>
        public override long GetUpdateCounter(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Builds the change signature that GetUpdateRects compares against the stored Flags.
            // The cast throws if the context is not a __GlobalContext. Each non-null style object
            // adds its checksum through VisuFctAddChecksum, and a null object leaves the running
            // value unchanged. Whether cki is set decides which group contributes: only cda when
            // it is true, and the ten ckj entries when it is false.
            __GlobalContext __global = (__GlobalContext) GlobalContext;
            // Starts at 0, so an element with every optional style null still yields a value built
            // only from the range-text loop and bxp. Each intermediate step is masked to 32 bits;
            // for example, a raw result of 0x100000005 is kept as 5.
            long _cs = default(long);
            // Loop counter for the per-range text configs. It runs from 0 to ckw.cky.cem - 1, so a
            // count of 0 or less adds nothing. The final fold of bxp is not masked here, but
            // GetUpdateRects masks the returned value before comparing.
            short i = default(short);
            
            // _cs := 0;
            _cs = (0L);
            
            // IF cii.StyleBackColor <> NULL THEN
            if(((object)ckb.ckd != (object)__global.Visuelembase.Constants2.NullObject)) {
                
                // _cs := VisuFctAddChecksum( _cs, cii.StyleBackColor.CheckSumEx());
                _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ckb.ckd.GetChecksum(GlobalContext), GlobalContext)) & (4294967295L));
                
            }
            
            // IF cii.StyleBorderColor <> NULL	THEN
            if(((object)ckb.cke != (object)__global.Visuelembase.Constants2.NullObject)) {
                
                // _cs := VisuFctAddChecksum( _cs, cii.StyleBorderColor.CheckSumEx());
                _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ckb.cke.GetChecksum(GlobalContext), GlobalContext)) & (4294967295L));
                
            }
            
            // IF cii.StyleGradient <> NULL THEN
            if(((object)cjn.cjp != (object)__global.Visuelembase.Constants2.NullObject)) {
                
                // _cs := VisuFctAddChecksum( _cs, cii.StyleGradient.CheckSumEx());
                _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, cjn.cjp.GetChecksum(GlobalContext), GlobalContext)) & (4294967295L));
                
            }
            
            // IF cii.StyleIndicator <> NULL THEN
            if(((object)cjn.cjq != (object)__global.Visuelembase.Constants2.NullObject)) {
                
                // _cs := VisuFctAddChecksum( _cs, cii.StyleIndicator.CheckSumEx) ;
                _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, cjn.cjq.GetChecksum(GlobalContext), GlobalContext)) & (4294967295L));
                
            }
            
            // IF cii.TextConfig <> NULL THEN
            if(((object)bxl != (object)__global.Visuelembase.Constants2.NullObject)) {
                
                // _cs := VisuFctAddChecksum( _cs, cii.TextConfig.CheckSumEx );
                _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, bxl.GetChecksum(GlobalContext), GlobalContext)) & (4294967295L));
                
            }
            
            // IF cii.PointerStyle.enable THEN
            if((cki)) {
                
                // IF cii.PointerStyle.BackColor <> NULL THEN
                if(((object)cda != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // _cs := VisuFctAddChecksum( _cs, cii.PointerStyle.BackColor.CheckSumEx());
                    _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(cda)).cs(GlobalContext), GlobalContext)) & (4294967295L));
                    
                }
                
            }
            else
            {
                
                // IF cii.RangeRenderData.StyleGradient <> NULL THEN
                if(((object)ckj.ckl != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // _cs := VisuFctAddChecksum( _cs, cii.RangeRenderData.StyleGradient.CheckSumEx());
                    _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(ckj.ckl)).cs(GlobalContext), GlobalContext)) & (4294967295L));
                    
                }
                
                // IF cii.RangeRenderData.StyleIndicator <> NULL THEN
                if(((object)ckj.ckm != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // _cs := VisuFctAddChecksum( _cs, cii.RangeRenderData.StyleIndicator.CheckSumEx());
                    _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(ckj.ckm)).cs(GlobalContext), GlobalContext)) & (4294967295L));
                    
                }
                
                // IF cii.RangeRenderData.ArcStyleFill <> NULL THEN
                if(((object)ckj.ckn != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // _cs := VisuFctAddChecksum( _cs, cii.RangeRenderData.ArcStyleFill.CheckSumEx() );
                    _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(ckj.ckn)).cs(GlobalContext), GlobalContext)) & (4294967295L));
                    
                }
                
                // IF cii.RangeRenderData.ArcStyleIndicator <> NULL THEN
                if(((object)ckj.cko != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // _cs := VisuFctAddChecksum( _cs, cii.RangeRenderData.ArcStyleIndicator.CheckSumEx() );
                    _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(ckj.cko)).cs(GlobalContext), GlobalContext)) & (4294967295L));
                    
                }
                
                // IF cii.RangeRenderData.ArcStyleTick <> NULL THEN
                if(((object)ckj.ckp != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // _cs := VisuFctAddChecksum( _cs, cii.RangeRenderData.ArcStyleTick.CheckSumEx() );
                    _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(ckj.ckp)).cs(GlobalContext), GlobalContext)) & (4294967295L));
                    
                }
                
                // IF cii.RangeRenderData.AlarmStyleFill <> NULL THEN
                if(((object)ckj.ckq != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // _cs := VisuFctAddChecksum( _cs, cii.RangeRenderData.AlarmStyleFill.CheckSumEx() );
                    _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(ckj.ckq)).cs(GlobalContext), GlobalContext)) & (4294967295L));
                    
                }
                
                // IF cii.RangeRenderData.AlarmStyleIndicator <> NULL THEN
                if(((object)ckj.ckr != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // _cs := VisuFctAddChecksum( _cs, cii.RangeRenderData.AlarmStyleIndicator.CheckSumEx() );
                    _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(ckj.ckr)).cs(GlobalContext), GlobalContext)) & (4294967295L));
                    
                }
                
                // IF cii.RangeRenderData.WarningStyleFill <> NULL THEN
                if(((object)ckj.cks != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // _cs := VisuFctAddChecksum( _cs, cii.RangeRenderData.WarningStyleFill.CheckSumEx() );
                    _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(ckj.cks)).cs(GlobalContext), GlobalContext)) & (4294967295L));
                    
                }
                
                // IF cii.RangeRenderData.WarningStyleIndicator <> NULL THEN
                if(((object)ckj.ckt != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // _cs := VisuFctAddChecksum( _cs, cii.RangeRenderData.WarningStyleIndicator.CheckSumEx() );
                    _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(ckj.ckt)).cs(GlobalContext), GlobalContext)) & (4294967295L));
                    
                }
                
                // IF cii.RangeRenderData.InUseStyleFill <> NULL THEN
                if(((object)ckj.cku != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // _cs := VisuFctAddChecksum( _cs, cii.RangeRenderData.InUseStyleFill.CheckSumEx() );
                    _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(ckj.cku)).cs(GlobalContext), GlobalContext)) & (4294967295L));
                    
                }
                
                // IF cii.RangeRenderData.InUseStyleIndicator <> NULL THEN
                if(((object)ckj.ckv != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // _cs := VisuFctAddChecksum( _cs, cii.RangeRenderData.InUseStyleIndicator.CheckSumEx() );
                    _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer)(ckj.ckv)).cs(GlobalContext), GlobalContext)) & (4294967295L));
                    
                }
                
            }
            
            // FOR i := 0 TO cii.RangeRenderData.NodeCount - 1 DO
            for(i = ((short)(0)); i <= (ckw.cky.cem - 1); i++) {
                
                // IF cii.RangeRenderData.RangeArc[ i ].TextConfig <> NULL THEN
                if(((object)ckw.cky.cel[i].bxl != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // _cs := VisuFctAddChecksum( _cs, cii.RangeRenderData.RangeArc[ i ].TextConfig.CheckSumEx() );
                    _cs = ((__global.Visuelembase.VisuFctAddChecksum(_cs, ckw.cky.cel[i].bxl.GetChecksum(GlobalContext), GlobalContext)) & (4294967295L));
                    
                }
                
            }
            
            // _cs := VisuFctAddChecksum( _cs, cii.VisualElementBase );
            _cs = __global.Visuelembase.VisuFctAddChecksum(_cs, bxp, GlobalContext);
            
            // RETURN;
            return _cs;
        }
        
        /// <summary>
        /// Automatically generated from ElreVia.
        ///  
        ///  VisuElements.Cii.DrawArc
        ///  
        /// </summary>
        public virtual bool DrawArc(short byr, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Draws range number byr of the element onto qp, choosing the geometry by the range's
            // cld type byte. Types 0x00 to 0x03 draw one rectangle per point around cir[i]. Type
            // 0x04 draws a polygon through the points, 0x05 draws a closed polygon down to a
            // baseline, and 0x06 draws a square box around each point. Any other type draws
            // nothing.
            __GlobalContext __global = (__GlobalContext) GlobalContext;
            // Never set to true, so the method returns false whether it drew, skipped or hit no
            // matching type.
            bool Res = false;
            // ArcOffset is rebuilt from scratch on every loop pass. X spans cir[i].X plus or minus
            // half a width, and Y depends on the type group.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ArcOffset = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            // Bounds2 is used only by type 0x03. It is a rectangle one unit wide at the left edge
            // of the current rectangle, reaching from its top down to the previous point's height,
            // adjusted the same way.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Bounds2 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            // Bounds3 mirrors Bounds2 at the right edge, reaching toward the next point's height.
            // It is filled only while i is below iArcSegments.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Bounds3 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            // Bounds1 is the single scratch rectangle handed to every drawing call. Each drawing
            // call must come straight after the SetRectangleCorners that fills it, or it would
            // draw the previous shape.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots Bounds1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            // Borders starts with this range's ane and qv values. When ceo is set, its
            // SecondaryColor is replaced by the outline style's Color1 and stays that way for the
            // rest of the call, because it is never reset.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme Borders = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            // The horizontal room available per point: (cip - 2) / cnv as a float. For example,
            // cip = 202 and cnv = 10 give 20.0.
            System.Single rArcLength = 0f;
            // iSpan has two roles. For types 0x00 and 0x01 it holds the old Y2 during a swap, and
            // for types 0x02 and 0x03 it is the height of the thin band before that band is
            // centred.
            System.Int16 iSpan = default(System.Int16);
            // Width of each drawn rectangle: rArcLength × ArcWidth / 100. ArcWidth therefore works
            // as a percentage, so 20.0 × 50 / 100 gives 10.0.
            System.Single rDeltaArcAngle = 0f;
            System.Single rArcAngleBalance = 0f;
            // Point index. It is short, and loops run while i <= iArcSegments, which is cnt - 1.
            System.Int16 i = default(System.Int16);
            // RenderArray is used only by types 0x04 and 0x05. It gets a count and cir as its
            // points, so the drawn polygon follows the shared point array.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList RenderArray = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            // RenderOptions takes Version from rq and ValueB from cjk. ValueB is forced to 5
            // whenever DrawFrameInBack is false, and ValueA is set to 0 only for type 0x05.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook RenderOptions = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            // Filled with a deep copy of cep only when ceo is set. It supplies the centre, the
            // colours, the gradient type and the brightness values for the outlined drawing calls.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData PivotProperties = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            // Takes CenterX and CenterY from PivotProperties. It is passed to atz and aur only on
            // the ceo paths, and keeps its zero defaults otherwise.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint PivotOffset = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            // For types 0x00 to 0x02 this is clm as a percentage, and for 0x03 it is fixed at 100.
            // For type 0x06 it is clm read as a size in units, split evenly on both sides of each
            // point.
            long ArcWidth = default(long);
            // Index of the last point to draw, cnt - 1. For example, cnt = 5 gives passes for i =
            // 0 to 4.
            System.Int16 iArcSegments = default(System.Int16);
            // Computed by cmh from ciq, cje and cjd. It sets how far above ciq + cis the lower
            // edge or baseline sits for types 0x00, 0x01 and 0x05.
            System.Int16 iTickLength = default(System.Int16);
            // Temporary value for swapping the Y corners of Bounds2 and Bounds3 so that TopLeft.Y
            // ends up no greater than BottomRight.Y.
            System.Int16 iSwap = default(System.Int16);
            
            // IF cii.RangeRenderData.RangeArc[byRangeIndex].TextConfig <> NULL AND cii.RangeRenderData.RangeArc[byRangeIndex].TextConfig.GetHideTextState() THEN
            if(((object)ckw.cky.cel[byr].bxl != (object)__global.Visuelembase.Constants2.NullObject) && (ckw.cky.cel[byr].bxl.Source.IsEnabled)) {
                
                // RETURN;
                return Res;
            }
            
            // Returns when either count is zero or negative. This keeps the division by cnv in
            // rArcLength from dividing by zero and stops any loop running with a negative bound.
            // The single | evaluates both cnt and cnv every time.
            if(((cnt(byr, GlobalContext) <= 0) | (cnv(byr, GlobalContext) <= 0))) {
                
                // RETURN;
                return Res;
            }
            
            // Range-wide settings are copied once before any branch, so every segment of this
            // range uses the same values. The 32-bit masks keep only the low 32 bits of each
            // copied value.
            RenderOptions.Version = ckw.cky.cel[byr].rq;
            
            // RenderOptions.Style := cii.RangeRenderData.RangeArc[byRangeIndex].Style;
            RenderOptions.ValueB = ((ckw.cky.cel[byr].cjk) & (4294967295L));
            
            // RenderOptions.Origin := cii.RangeRenderData.RangeArc[byRangeIndex].Pivot;
            Borders.SecondaryColor = ((ckw.cky.cel[byr].ane) & (4294967295L));
            
            // RenderOptions.Shading := cii.RangeRenderData.RangeArc[byRangeIndex].Shading;
            Borders.PrimaryColor = ((ckw.cky.cel[byr].qv) & (4294967295L));
            
            // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Normal) OR cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_FoldingLimited) OR cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_FoldingEntire) OR cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Segmented) THEN
            if(((ckw.cky.cel[byr].cld == 0x00) || (ckw.cky.cel[byr].cld == 0x01) || (ckw.cky.cel[byr].cld == 0x02) || (ckw.cky.cel[byr].cld == 0x03))) {
                
                // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Segmented) THEN
                if((ckw.cky.cel[byr].cld == 0x03)) {
                    
                    //ArcWidth := 100;
                    ArcWidth = 100L;
                    
                }
                else
                {
                    // Types 0x00, 0x01 and 0x02 use the range's own clm as the width percentage,
                    // while segmented arcs use the full 100 so that neighbouring rectangles meet.
                    ArcWidth = ((ckw.cky.cel[byr].clm) & (4294967295L));
                }
                
                // The two is subtracted from cip before spreading it over cnv points. The
                // resulting width is then raised to 1 when it falls below 1 while rArcLength
                // exceeds 1; for example, 20.0 × 3 / 100 = 0.6 becomes 1.
                rArcLength = ((System.Single)(((System.Single)(((int)(cip) - (int)(2))) / (System.Single)(cnv(byr, GlobalContext)))));
                
                //rDeltaArcAngle := rArcLength * ArcWidth / 100;
                rDeltaArcAngle = ((System.Single)(rArcLength * ArcWidth / 100.0));
                
                //IF rDeltaArcAngle < 1 AND rArcLength > 1 THEN
                if(((rDeltaArcAngle < 1.0) && (rArcLength > 1.0))) {
                    
                    // rDeltaArcAngle := 1;
                    rDeltaArcAngle = ((System.Single)(1.0));
                    
                }
                
                //rArcAngleBalance := rArcLength - rDeltaArcAngle;
                rArcAngleBalance = ((System.Single)(rArcLength - rDeltaArcAngle));
                
                rArcAngleBalance = ((System.Single)(rArcAngleBalance + rArcAngleBalance / cnt(byr, GlobalContext)));
                
                // The loop below draws one rectangle per point, from cir[0] to cir[cnt - 1]. cir
                // must hold at least cnt entries.
                iArcSegments = ((short)(cnt(byr, GlobalContext) - 1));
                
                iArcSegments = ((short)(cnt(byr, GlobalContext) - 1));
                
                // FOR i := 0 TO iArcSegments DO
                for(i = ((short)(0)); i <= iArcSegments; i++) {
                    
                    // ArcOffset.x := aoArcOffset[i].x - REAL_TO_INT(rDeltaArcAngle / 2);
                    ArcOffset.TopLeft.X = ((short)((int)(cir[i].X) - (int)(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((System.Single)(rDeltaArcAngle / 2.0))))));
                    
                    // ArcOffset.x2 := aoArcOffset[i].x + REAL_TO_INT(rDeltaArcAngle / 2);
                    ArcOffset.BottomRight.X = ((short)((int)(cir[i].X) + (int)(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((System.Single)(rDeltaArcAngle / 2.0))))));
                    
                    // ArcOffset.y := aoArcOffset[i].y;
                    ArcOffset.TopLeft.Y = cir[i].Y;
                    
                    // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Normal) OR cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_FoldingLimited) THEN
                    if(((ckw.cky.cel[byr].cld == 0x00) || (ckw.cky.cel[byr].cld == 0x01))) {
                        
                        // iTickLength := cmh(cii.RenderDataInternal.TickLength, cii.StyleTick.TickLongSize, cii.StyleTick.TickLongSize, cii.StyleTick.TickShortSize);
                        iTickLength = cmh(ciq, (float)(cje), (float)(cjd), (float)(0.0), GlobalContext);
                        
                        // ArcOffset.y2 := cii.RenderDataInternal.ArcOffset + cii.RenderDataInternal.ArcSizeOffset - iTickLength;
                        ArcOffset.BottomRight.Y = ((short)((int)(((int)(ciq) + (int)(cis))) - (int)(iTickLength)));
                        
                        // IF ArcOffset.y2 < ArcOffset.y THEN
                        if((ArcOffset.BottomRight.Y < ArcOffset.TopLeft.Y)) {
                            
                            // Types 0x00 and 0x01 set the lower edge to ciq + cis - iTickLength.
                            // When that lies above the point's Y, the two values are swapped so
                            // the rectangle still has its top above its bottom; iSpan keeps the
                            // old Y2.
                            iSpan = ArcOffset.BottomRight.Y;
                            
                            //ArcOffset.y2 := ArcOffset.y;
                            ArcOffset.BottomRight.Y = ArcOffset.TopLeft.Y;
                            
                            // Completes the swap: after it, TopLeft.Y is the smaller value and
                            // BottomRight.Y the larger.
                            ArcOffset.TopLeft.Y = iSpan;
                            
                        }
                        
                    }
                    else
                    {
                        
                        // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_FoldingEntire) OR cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Segmented) THEN
                        if(((ckw.cky.cel[byr].cld == 0x02) || (ckw.cky.cel[byr].cld == 0x03))) {
                            
                            // ArcOffset.y2 := __REAL_TO_INT(ArcOffset.y + (0.016666666666666666 * (cii.RenderDataInternal.ArcOffset - cii.RenderDataInternal.ArcSizeOffset) + 0.5));
                            ArcOffset.BottomRight.Y = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((System.Single)(ArcOffset.TopLeft.Y + ((0.016666666666666666 * ((int)(ciq) - (int)(cis))) + 0.5))));
                            
                            // For types 0x02 and 0x03, Y2 has just been set to Y + (ciq - cis) /
                            // 60 + 0.5. iSpan is the absolute distance between the two. For
                            // example, Y = 100, ciq = 100 and cis = 10 give Y2 =
                            // REAL_TO_INT(102.0) = 102 and iSpan = 2.
                            iSpan = ((short)(global::System.Math.Abs(ArcOffset.BottomRight.Y - ArcOffset.TopLeft.Y)));
                            
                            // Moves the lower edge up by half the span plus one, using integer
                            // division. Continuing the example, 102 - 1 - 1 = 100.
                            ArcOffset.BottomRight.Y = ((short)(ArcOffset.BottomRight.Y - iSpan / 2 - 1));
                            
                            // Moves the top edge up by half the span, so the band straddles the
                            // point's height. In the example Y becomes 99, giving a band from 99
                            // to 100.
                            ArcOffset.TopLeft.Y = ((short)(ArcOffset.TopLeft.Y - iSpan / 2));
                            
                            // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Segmented) THEN
                            if((ckw.cky.cel[byr].cld == 0x03)) {
                                
                                // IF i > 0 THEN
                                if((i > 0)) {
                                    
                                    // Bounds2.x := ArcOffset.x;
                                    Bounds2.TopLeft.X = ArcOffset.TopLeft.X;
                                    
                                    //Bounds2.x2 := ArcOffset.x + 1;
                                    Bounds2.BottomRight.X = ((short)(ArcOffset.TopLeft.X + 1));
                                    
                                    // Bounds2.y := ArcOffset.y;
                                    Bounds2.TopLeft.Y = ArcOffset.TopLeft.Y;
                                    
                                    // Bounds2.y2 := aoArcOffset[i-1].y;
                                    Bounds2.BottomRight.Y = cir[i - 1].Y;
                                    
                                    // Gives the previous point's height the same downward offset
                                    // of (ciq - cis) / 60 + 0.5 that was applied to this point.
                                    // That way the left rectangle ends where the neighbouring band
                                    // sits.
                                    Bounds2.BottomRight.Y = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((System.Single)(Bounds2.BottomRight.Y + ((0.016666666666666666 * ((int)(ciq) - (int)(cis))) + 0.5))));
                                    
                                    // Applies the same iSpan / 2 + 1 lift that moved this point's
                                    // lower edge, so both ends of the left rectangle are measured
                                    // alike.
                                    Bounds2.BottomRight.Y = ((short)(Bounds2.BottomRight.Y - iSpan / 2 - 1));
                                    
                                    // IF Bounds2.y > Bounds2.y2 THEN
                                    if((Bounds2.TopLeft.Y > Bounds2.BottomRight.Y)) {
                                        
                                        // The previous point may sit higher than this one. The Y
                                        // corners are swapped so that TopLeft.Y is never below
                                        // BottomRight.Y; iSwap holds the old Y2.
                                        iSwap = Bounds2.BottomRight.Y;
                                        
                                        // Bounds2.y2 := Bounds2.y;
                                        Bounds2.BottomRight.Y = Bounds2.TopLeft.Y;
                                        
                                        // Completes the swap for Bounds2.
                                        Bounds2.TopLeft.Y = iSwap;
                                        
                                    }
                                    
                                }
                                
                                // IF i < iArcSegments THEN
                                if((i < iArcSegments)) {
                                    
                                    // Bounds3.x := ArcOffset.x2;
                                    Bounds3.TopLeft.X = ArcOffset.BottomRight.X;
                                    
                                    // Bounds3.x2 := ArcOffset.x2 + 1;
                                    Bounds3.BottomRight.X = ((short)(ArcOffset.BottomRight.X + 1));
                                    
                                    //Bounds3.y := ArcOffset.y;
                                    Bounds3.TopLeft.Y = ArcOffset.TopLeft.Y;
                                    
                                    // Bounds3.y2 := aoArcOffset[i+1].y;
                                    Bounds3.BottomRight.Y = cir[i + 1].Y;
                                    
                                    // Gives the next point's height the same (ciq - cis) / 60 +
                                    // 0.5 offset, for the rectangle at the right edge.
                                    Bounds3.BottomRight.Y = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((System.Single)(Bounds3.BottomRight.Y + ((0.016666666666666666 * ((int)(ciq) - (int)(cis))) + 0.5))));
                                    
                                    // Applies the same iSpan / 2 + 1 lift as at the left edge, so
                                    // the right rectangle lines up with the next band.
                                    Bounds3.BottomRight.Y = ((short)(Bounds3.BottomRight.Y - iSpan / 2 - 1));
                                    
                                    // IF Bounds3.y > Bounds3.y2 THEN
                                    if((Bounds3.TopLeft.Y > Bounds3.BottomRight.Y)) {
                                        
                                        // Swaps when the next point lies above the current top;
                                        // iSwap holds the old Y2 of Bounds3.
                                        iSwap = Bounds3.BottomRight.Y;
                                        
                                        // Bounds3.y2 := Bounds3.y;
                                        Bounds3.BottomRight.Y = Bounds3.TopLeft.Y;
                                        
                                        // Completes the swap for Bounds3.
                                        Bounds3.TopLeft.Y = iSwap;
                                        
                                    }
                                    
                                }
                                
                            }
                            
                        }
                        
                    }
                    
                    // When half the width rounds to zero, both X corners are equal. Only
                    // even-indexed rectangles are then widened one unit to the left, so odd ones
                    // keep zero width. After this, a rectangle is drawn only if its Y2 is still
                    // below its Y.
                    if((((short)(global::System.Math.Abs(ArcOffset.TopLeft.X - ArcOffset.BottomRight.X))) < 1)) {
                        
                        // IF i MOD 2 = 0 THEN
                        if(((int)(i) % (int)(2) == 0)) {
                            
                            // ArcOffset.x := ArcOffset.x - 1;
                            ArcOffset.TopLeft.X = ((short)(ArcOffset.TopLeft.X - 1));
                            
                        }
                        
                    }
                    
                    // IF ArcOffset.y2 > ArcOffset.y THEN
                    if((ArcOffset.BottomRight.Y > ArcOffset.TopLeft.Y)) {
                        
                        // VisuHandler.SortOfBoundaries( TempBounds1, ArcOffset );
                        __global.Visuelembase.SetRectangleCorners(ArcOffset.TopLeft, ArcOffset.BottomRight, Bounds1, GlobalContext);
                        
                        // IF NOT cii.RangeRenderData.EnableAutoOutline THEN
                        if((!ckw.cky.cel[byr].DrawFrameInBack)) {
                            
                            // RenderOptions.Style.LineWidth := 5;
                            RenderOptions.ValueB = 5L;
                            
                        }
                        
                        // IF cii.RangeRenderData.CustomAutoOutline THEN
                        if((ckw.cky.cel[byr].ceo)) {
                            
                            // PivotProperties := cii.RangeRenderData.AutoOutlineStyle;
                            PivotProperties = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)ckw.cky.cel[byr].cep.__getDeepCopy(GlobalContext);
                            
                            // PivotOffset.x := PivotProperties.Pivot.x;
                            PivotOffset.X = PivotProperties.CenterX;
                            
                            // PivotOffset.y := PivotProperties.Pivot.y;
                            PivotOffset.Y = PivotProperties.CenterY;
                            
                            // With the custom outline, the outline style's Color1 replaces the
                            // range's own secondary colour. Because Borders is shared, later
                            // passes and later drawing calls in this call use it too.
                            Borders.SecondaryColor = ((PivotProperties.Color1) & (4294967295L));
                            
                            // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Normal) THEN
                            if((ckw.cky.cel[byr].cld == 0x00)) {
                                
                                // VisuHandler.WedgeToVerticies(eRot, RenderOptions, Borders, PivotProperties.RenderingRect, PivotOffset, PivotProperties.RenderingOffset, 0, TRUE, TRUE, PivotProperties.StartingAngle, PivotProperties.EndingAngle, PivotProperties.GroundingOffset);
                                Data.GlobalData.ChartMath.atz(Bounds1, 0, RenderOptions, Borders, PivotProperties.Color2, PivotProperties.ahw, PivotOffset, PivotProperties.GradientType, true, true, PivotProperties.UseTwoColors, PivotProperties.Brightness, PivotProperties.BrightColor, Data, qp, GlobalContext);
                                
                            }
                            else
                            {
                                
                                // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Segmented) THEN
                                if((ckw.cky.cel[byr].cld == 0x03)) {
                                    
                                    // VisuHandler.SortOfBoundaries( TempBounds1, Bounds2 );
                                    __global.Visuelembase.SetRectangleCorners(Bounds2.TopLeft, Bounds2.BottomRight, Bounds1, GlobalContext);
                                    
                                    // Type 0x03 draws the left rectangle first, then the main
                                    // rectangle, then the right one. The second argument to atz is
                                    // 1 on every non-Normal path and 0 only for type 0x00.
                                    Data.GlobalData.ChartMath.atz(Bounds1, 1, RenderOptions, Borders, PivotProperties.Color2, PivotProperties.ahw, PivotOffset, PivotProperties.GradientType, true, true, PivotProperties.UseTwoColors, PivotProperties.Brightness, PivotProperties.BrightColor, Data, qp, GlobalContext);
                                    
                                }
                                
                                // VisuHandler.SortOfBoundaries( TempBounds1, ArcOffset );
                                __global.Visuelembase.SetRectangleCorners(ArcOffset.TopLeft, ArcOffset.BottomRight, Bounds1, GlobalContext);
                                
                                // The main rectangle for types 0x01, 0x02 and 0x03 with the custom
                                // outline. Bounds1 was refilled from ArcOffset just before, after
                                // the left rectangle overwrote it.
                                Data.GlobalData.ChartMath.atz(Bounds1, 1, RenderOptions, Borders, PivotProperties.Color2, PivotProperties.ahw, PivotOffset, PivotProperties.GradientType, true, true, PivotProperties.UseTwoColors, PivotProperties.Brightness, PivotProperties.BrightColor, Data, qp, GlobalContext);
                                
                                // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Segmented) THEN
                                if((ckw.cky.cel[byr].cld == 0x03)) {
                                    
                                    // VisuHandler.SortOfBoundaries( TempBounds1, Bounds3 );
                                    __global.Visuelembase.SetRectangleCorners(Bounds3.TopLeft, Bounds3.BottomRight, Bounds1, GlobalContext);
                                    
                                    // The right-hand rectangle for type 0x03. Bounds1 is refilled
                                    // from Bounds3 first, because the previous call left it
                                    // holding the main rectangle.
                                    Data.GlobalData.ChartMath.atz(Bounds1, 1, RenderOptions, Borders, PivotProperties.Color2, PivotProperties.ahw, PivotOffset, PivotProperties.GradientType, true, true, PivotProperties.UseTwoColors, PivotProperties.Brightness, PivotProperties.BrightColor, Data, qp, GlobalContext);
                                    
                                }
                                
                            }
                            
                        }
                        else
                        {
                            
                            // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_FoldingLimited) THEN
                            if((ckw.cky.cel[byr].cld == 0x01)) {
                                
                                // Without the custom outline, type 0x01 draws only its main
                                // rectangle, using mode 1. Bounds1 still holds ArcOffset from the
                                // SetRectangleCorners done on entering this block.
                                Data.GlobalData.ChartMath.DrawRegionEdges(Bounds1, 1, RenderOptions, Borders, true, Data, qp, GlobalContext);
                                
                            }
                            else
                            {
                                
                                // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Segmented) THEN
                                if((ckw.cky.cel[byr].cld == 0x03)) {
                                    
                                    // VisuHandler.SortOfBoundaries( TempBounds1, Bounds2 );
                                    __global.Visuelembase.SetRectangleCorners(Bounds2.TopLeft, Bounds2.BottomRight, Bounds1, GlobalContext);
                                    
                                    // Left rectangle for type 0x03 without the custom outline.
                                    // Types 0x00 and 0x02 skip it and go straight to the main
                                    // rectangle.
                                    Data.GlobalData.ChartMath.DrawRegionEdges(Bounds1, 0, RenderOptions, Borders, true, Data, qp, GlobalContext);
                                    
                                }
                                
                                // VisuHandler.SortOfBoundaries( TempBounds1, ArcOffset );
                                __global.Visuelembase.SetRectangleCorners(ArcOffset.TopLeft, ArcOffset.BottomRight, Bounds1, GlobalContext);
                                
                                // Main rectangle for types 0x00, 0x02 and 0x03 without the custom
                                // outline, drawn with mode 0. Bounds1 is refilled first so that it
                                // no longer holds Bounds2.
                                Data.GlobalData.ChartMath.DrawRegionEdges(Bounds1, 0, RenderOptions, Borders, true, Data, qp, GlobalContext);
                                
                                // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Segmented) THEN
                                if((ckw.cky.cel[byr].cld == 0x03)) {
                                    
                                    // VisuHandler.SortOfBoundaries( TempBounds1, Bounds3 );
                                    __global.Visuelembase.SetRectangleCorners(Bounds3.TopLeft, Bounds3.BottomRight, Bounds1, GlobalContext);
                                    
                                    // Right rectangle for type 0x03 without the custom outline. It
                                    // is drawn last, so it is painted over the main rectangle
                                    // where the two overlap.
                                    Data.GlobalData.ChartMath.DrawRegionEdges(Bounds1, 0, RenderOptions, Borders, true, Data, qp, GlobalContext);
                                    
                                }
                                
                            }
                            
                        }
                        
                    }
                    
                }
                
            }
            else
            {
                
                // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Array) OR cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Pointer) THEN
                if(((ckw.cky.cel[byr].cld == 0x04) || (ckw.cky.cel[byr].cld == 0x05))) {
                    
                    // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Array) THEN
                    if((ckw.cky.cel[byr].cld == 0x04)) {
                        
                        // Type 0x04 draws one open polygon through the first cnt points of cir
                        // with mode 1. Unlike the other types, it ignores ceo and DrawFrameInBack.
                        RenderArray.Count = cnt(byr, GlobalContext);
                        
                        // RenderArray.apoVerticies := cii.RenderDataInternal.ArcOffset;
                        RenderArray.Points = cir;
                        
                        // VisuHandler.WedgeToArray(eLine, RenderOptions, Borders, TRUE, FALSE, TRUE);
                        Data.GlobalData.ChartMath.DrawPolygonEdges(RenderArray, 1, RenderOptions, Borders, true, false, Data, qp, GlobalContext);
                        
                    }
                    else
                    {
                        
                        // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Pointer) THEN
                        if((ckw.cky.cel[byr].cld == 0x05)) {
                            
                            // RenderOptions.Style.LineWidth := 0;
                            RenderOptions.ValueA = 0L;
                            
                            // Type 0x05 draws two extra vertices to close the shape, so cir must
                            // have room for cnt + 2 entries. Those two entries are written into
                            // the shared array and remain there after the call.
                            RenderArray.Count = ((short)((int)(cnt(byr, GlobalContext)) + (int)(2)));
                            
                            // The first extra vertex sits straight below the last point, keeping
                            // its X.
                            cir[cnt(byr, GlobalContext)].X = cir[cnt(byr, GlobalContext) - 1].X;
                            
                            // iTickLength := cmh(cii.RenderDataInternal.ArcSize, cii.StyleTick.TickLongSize, cii.StyleTick.TickLongSize, cii.StyleTick.TickShortSize);
                            iTickLength = cmh(ciq, (float)(cje), (float)(cjd), (float)(0.0), GlobalContext);
                            
                            // The baseline height is ciq + cis - iTickLength, the same formula
                            // types 0x00 and 0x01 use for their lower edge. For example, ciq = 40,
                            // cis = 10 and iTickLength = 5 give 45.
                            cir[cnt(byr, GlobalContext)].Y = ((short)((int)(((int)(ciq) + (int)(cis))) - (int)(iTickLength)));
                            
                            // The second extra vertex returns to the first point's X, so with cnt
                            // = 3 the path runs from point 0 to 1, 2, (x2, baseline), (x0,
                            // baseline) and closes back at point 0.
                            cir[cnt(byr, GlobalContext) + 1].X = cir[0].X;
                            
                            // It shares the baseline height with the first extra vertex, making
                            // the closing edge horizontal.
                            cir[cnt(byr, GlobalContext) + 1].Y = cir[cnt(byr, GlobalContext)].Y;
                            
                            // RenderArray.apoVerticies := cii.RenderDataInternal.ArcOffset;
                            RenderArray.Points = cir;
                            
                            // IF NOT cii.RangeRenderData.EnableAutoOutline THEN
                            if((!ckw.cky.cel[byr].DrawFrameInBack)) {
                                
                                // RenderOptions.Style.LineWidth := 5;
                                RenderOptions.ValueB = 5L;
                                
                            }
                            
                            // IF cii.RangeRenderData.CustomAutoOutline THEN
                            if((ckw.cky.cel[byr].ceo)) {
                                
                                // PivotProperties := cii.RangeRenderData.AutoOutlineStyle;
                                PivotProperties = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)ckw.cky.cel[byr].cep.__getDeepCopy(GlobalContext);
                                
                                // PivotOffset.x := PivotProperties.Pivot.x;
                                PivotOffset.X = PivotProperties.CenterX;
                                
                                // PivotOffset.y := PivotProperties.Pivot.y;
                                PivotOffset.Y = PivotProperties.CenterY;
                                
                                // The custom outline colour replaces the secondary colour before
                                // the closed shape is drawn.
                                Borders.SecondaryColor = ((PivotProperties.Color1) & (4294967295L));
                                
                                // The closed shape from cnt + 2 points is drawn with the outline
                                // style's gradient, centre and brightness settings. Without ceo,
                                // DrawPolygonEdges draws it with mode 0 instead.
                                Data.GlobalData.ChartMath.aur(RenderArray, 0, RenderOptions, Borders, PivotProperties.Color2, PivotProperties.ahw, PivotOffset, PivotProperties.GradientType, true, PivotProperties.UseTwoColors, PivotProperties.Brightness, PivotProperties.BrightColor, true, false, Data, qp, GlobalContext);
                                
                            }
                            else
                            {
                                
                                // VisuHandler.WedgeToArray(eLine, RenderOptions, Borders, TRUE, FALSE, TRUE);
                                Data.GlobalData.ChartMath.DrawPolygonEdges(RenderArray, 0, RenderOptions, Borders, true, false, Data, qp, GlobalContext);
                                
                            }
                            
                        }
                        
                    }
                    
                }
                else
                {
                    
                    // IF cii.RangeRenderData.RangeArc[byRangeIndex].ArcType = TO_BYTE(vecat.VECAT_Bar) THEN
                    if((ckw.cky.cel[byr].cld == 0x06)) {
                        
                        // Type 0x06 draws one square box per point, cnt boxes in all. This type
                        // has no check that the box is taller than zero before drawing.
                        iArcSegments = ((short)(cnt(byr, GlobalContext) - 1));
                        
                        iArcSegments = ((short)(cnt(byr, GlobalContext) - 1));
                        
                        // FOR i := 0 TO iArcSegments DO
                        for(i = ((short)(0)); i <= iArcSegments; i++) {
                            
                            // clm is used here as a plain size: each box spans cir[i] plus or
                            // minus ArcWidth / 2 with integer division on both axes. For example,
                            // clm = 9 gives ±4, a box 8 units wide centred on the point.
                            ArcWidth = ((ckw.cky.cel[byr].clm) & (4294967295L));
                            
                            // ArcOffset.x := aoArcOffset[i].x - DWORD_TO_INT (ArcWidth / 2);
                            ArcOffset.TopLeft.X = ((short)((int)(cir[i].X) - (int)(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(ArcWidth / 2L))));
                            
                            // ArcOffset.x2 := aoArcOffset[i].x + DWORD_TO_INT(ArcWidth /2);
                            ArcOffset.BottomRight.X = ((short)((int)(cir[i].X) + (int)(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(ArcWidth / 2L))));
                            
                            // ArcOffset.y := aoArcOffset[i].y - DWORD_TO_INT (ArcWidth /2);
                            ArcOffset.TopLeft.Y = ((short)((int)(cir[i].Y) - (int)(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(ArcWidth / 2L))));
                            
                            // ArcOffset.y2 := aoArcOffset[i].y + DWORD_TO_INT (ArcWidth /2);
                            ArcOffset.BottomRight.Y = ((short)((int)(cir[i].Y) + (int)(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(ArcWidth / 2L))));
                            
                            // VisuHandler.SortOfBoundaries( TempBounds1, ArcOffset );
                            __global.Visuelembase.SetRectangleCorners(ArcOffset.TopLeft, ArcOffset.BottomRight, Bounds1, GlobalContext);
                            
                            // IF NOT cii.RangeRenderData.EnableAutoOutline THEN
                            if((!ckw.cky.cel[byr].DrawFrameInBack)) {
                                
                                // RenderOptions.Style.LineWidth := 5;
                                RenderOptions.ValueB = 5L;
                                
                            }
                            
                            // IF cii.RangeRenderData.CustomAutoOutline THEN
                            if((ckw.cky.cel[byr].ceo)) {
                                
                                // PivotProperties := cii.RangeRenderData.AutoOutlineStyle;
                                PivotProperties = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)ckw.cky.cel[byr].cep.__getDeepCopy(GlobalContext);
                                
                                // PivotOffset.x := PivotProperties.Pivot.x;
                                PivotOffset.X = PivotProperties.CenterX;
                                
                                // PivotOffset.y := PivotProperties.Pivot.y;
                                PivotOffset.Y = PivotProperties.CenterY;
                                
                                // The custom outline colour replaces the secondary colour for each
                                // box. Since it is the same every pass, re-setting it changes
                                // nothing after the first box.
                                Borders.SecondaryColor = ((PivotProperties.Color1) & (4294967295L));
                                
                                // Draws the box with mode 2 and the outline style's gradient
                                // settings when ceo is set.
                                Data.GlobalData.ChartMath.atz(Bounds1, 2, RenderOptions, Borders, PivotProperties.Color2, PivotProperties.ahw, PivotOffset, PivotProperties.GradientType, true, true, PivotProperties.UseTwoColors, PivotProperties.Brightness, PivotProperties.BrightColor, Data, qp, GlobalContext);
                                
                            }
                            else
                            {
                                
                                // Without the custom outline, the box is drawn with
                                // DrawRegionEdges in mode 2, the same mode as the outlined path.
                                Data.GlobalData.ChartMath.DrawRegionEdges(Bounds1, 2, RenderOptions, Borders, true, Data, qp, GlobalContext);
                                
                            }
                            
                        }
                        
                    }
                    
                }
                
            }
            
            // RETURN;
            return Res;
        }
        
        /// <summary>
        /// Automatically generated from ElreVia.
        ///  
        ///  VisuElements.Cii.MapValueToDegree
        ///  
        /// </summary>
        public virtual short cmh(short ey, System.Single coh, System.Single coi, System.Single coj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Scales ey by (coj - coh) / (coi - coh) and returns ey unchanged when coi is not
            // above coh. For example, ey = 40, coh = 0, coi = 100 and coj = 25 give 10. Both calls
            // in this class pass 0 as coj, so ey = 40, coh = 10 and coi = 30 give -10 × 40 / 20 =
            // -20.
            short Res = default(short);
            
            // Res := ey;
            Res = ((short)(ey));
            
            // IF ( iMax - iMin > 0 ) THEN
            if(((coi - coh) > 0)) {
                
                // Res := REAL_TO_INT( INT_TO_REAL( ( iCurr - iMin ) * ey / ( iMax - iMin ) ) );
                Res = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((System.Single)(((System.Single)(((System.Single)(coj - coh)) * ey)) / (System.Single)(coi - coh))));
                
            }
            
            // RETURN;
            return Res;
        }
        
        /// <summary>
        /// Automatically generated from ElreVia.
        ///  
        ///  VisualElemBase.VisualElement.SetStaticState
        ///  
        /// </summary>
        public override bool SetStaticState(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Only sets the flag and returns false. Once it is true, Update stops re-committing
            // the text configuration, while the caption copies in Update still run on every call.
            bool Res = false;
            
            // bStateSet := TRUE;
            StaticStateSet = true;
            
            // RETURN;
            return Res;
        }
        
        /// <summary>
        /// Automatically generated from ElreVia.
        ///  
        ///  VisualElemBase.VisualElement.Update
        ///  
        /// </summary>
        public override bool Update(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws if the context is not a __GlobalContext. Res stays false, so Update
            // reports false whether or not the text configuration was committed.
            __GlobalContext __global = (__GlobalContext) GlobalContext;
            // Never set to true, so every call returns false.
            bool Res = false;
            // The captions are copied on every call, before the StaticStateSet check, so they keep
            // following their sources even after SetStaticState has been called.
            ccj.Caption = cdf.cdn.cdp;
            // While StaticStateSet is false and bxl is present, bxl.Target is set from the saved
            // bxm, committed, and then saved back into bxm as a deep copy. Each Update therefore
            // starts from the properties produced by the previous commit.
            cck.Caption = ckb.cdr.cdt;
            
            // IF NOT bStateSet THEN
            if((!StaticStateSet)) {
                
                // IF cii.TextConfig <> NULL THEN
                if(((object)bxl != (object)__global.Visuelembase.Constants2.NullObject)) {
                    
                    // cii.TextConfig.TextProperties := typTextPropsOld;
                    bxl.Target = bxm;
                    
                    // cii.TextConfig.Update();
                    bxl.Commit(GlobalContext);
                    
                    // typTextPropsOld := cii.TextConfig.TextProperties;
                    bxm = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)bxl.Target.__getDeepCopy(GlobalContext);
                    
                }
                
            }
            
            // RETURN;
            return Res;
        }
    }
}
#pragma warning restore 219
