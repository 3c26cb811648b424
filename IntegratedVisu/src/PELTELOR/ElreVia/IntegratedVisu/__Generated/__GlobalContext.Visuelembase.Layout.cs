/*
 * Computes element rectangles and handles input for visual elements inside the nested
 * __Visuelembase class. ComputeAspectFit and ComputeAspectFill scale a source size into an element
 * rectangle and write the centered result back into that rectangle. ApplyLayoutCore and
 * ApplyLayoutAltCore use them: they query the element info to choose fit or fill, hand the
 * adjusted rectangle to ChartMath as a push or pop, and then run a LayoutState2 pass when
 * IsTransformed reports an offset or scale. The remaining methods classify VisuEvent objects and
 * route key events, mostly to ItemHolder page changes.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.VisuInterfaceExtensions;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
    using System.Windows.Forms;


    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    public partial class __GlobalContext : IGlobalContext3
    {
        public partial class __Visuelembase
        {
            /// <summary>Fits the given size into the element rectangle while keeping its aspect ratio and centers it</summary>
            /// <param name="clientData">The client data of the element; nothing is done unless its aspect flag is set</param>
            /// <param name="size">The size whose aspect ratio is kept</param>
            /// <param name="rect">The rectangle of the element; receives the fitted rectangle</param>
            /// <param name="fitHeight">Set if the size was fitted to the height (otherwise to the width)</param>
            /// <param name="correction">Set to -1 if the fitted rectangle had to be moved by one pixel</param>
            /// <param name="GlobalContext">Handle to global context</param>
            /// <returns>Always false</returns>
            public   bool ComputeAspectFit(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper fitHeight, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper correction, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                // The method works on a deep copy of size, so the caller's point is never changed;
                // only rect, fitHeight and correction carry results back.
                size = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)size.__getDeepCopy(GlobalContext));
                bool result=default(bool);
                float rectRatio=default(float);
                float sizeRatio=default(float);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D center=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D scaled=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fitted=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
                short width=default(short);
                short height=default(short);
                short minX=default(short);
                short maxX=default(short);
                short minY=default(short);
                short maxY=default(short);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint originalSize=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
                
                // If IsReady is false nothing is written: rect, fitHeight and correction keep the
                // caller's values.
                if ((!clientData.IsReady)) {
                    return result;
                }
                
                // Returns without changes when rect.BottomRight.Y or size.Y is zero; size.Y is the
                // divisor of sizeRatio below.
                if (((rect.BottomRight.Y == 0) 
                            | (size.Y == 0))) {
                    return result;
                }
                // This second copy keeps the source size for the one-pixel rounding checks further
                // down, which compare scale factors against it.
                originalSize = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(size.__getDeepCopy(GlobalContext)));
                // Width and height count pixels inclusively: a rectangle from (0,0) to (199,99)
                // gives width 200 and height 100, so rectRatio is 2.0.
                width = ((short)(((rect.BottomRight.X - rect.TopLeft.X) + 1)));
                height = ((short)(((rect.BottomRight.Y - rect.TopLeft.Y) + 1)));
                rectRatio = (((float)width) * 1.0f / ((float)height));
                sizeRatio = (((float)size.X) * 1.0f / ((float)size.Y));
                // A size that is relatively taller than the rectangle takes the full height, and
                // its width is derived from the aspect ratio. Otherwise, including equal ratios,
                // it takes the full width. Example: size 100x100 (ratio 1.0) in the 200x100
                // rectangle gives scaled 100x100 with fitHeight true.
                if ((sizeRatio < rectRatio)) {
                    scaled.Y = height;
                    scaled.X = (((float)scaled.Y) * ((float)size.X)) / ((float)size.Y);
                    fitHeight.value = true;
                }
                else {
                    scaled.X = width;
                    scaled.Y = (((float)scaled.X) * ((float)size.Y)) / ((float)size.X);
                    fitHeight.value = false;
                }
                // The center is half of width and height by integer division, in element-local
                // coordinates; rect.TopLeft is never added. For width 200 and height 100 the
                // center is (100,50).
                center.X = (width / 2);
                center.Y = (height / 2);
                // The left edge is the center minus half the scaled width, converted with
                // REAL_TO_INT; in the example 100 - 50 gives 50.
                fitted.TopLeft.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)center.X) - (((float)scaled.X) * 0.5f)));
                // When fitted to the width, the scaled width equals the full width, so the left
                // edge must be 0. A nonzero value left by rounding, such as an odd width of 201
                // giving 100 - 100.5, is forced back to 0.
                if ((!fitHeight.value
                            & !(fitted.TopLeft.X == 0))) {
                    fitted.TopLeft.X = 0;
                }
                // The same rule applies vertically: the top edge is center.Y minus half the scaled
                // height and is forced to 0 when fitted to the height. In the example 50 - 50
                // gives 0.
                fitted.TopLeft.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)center.Y) - (((float)scaled.Y) * 0.5f)));
                if ((fitHeight.value
                            & !(fitted.TopLeft.Y == 0))) {
                    fitted.TopLeft.Y = 0;
                }
                // The right and bottom edges are the top-left corner plus the scaled extent, so
                // the example becomes (50,0)-(150,100).
                fitted.BottomRight.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)fitted.TopLeft.X) + ((float)scaled.X)));
                fitted.BottomRight.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)fitted.TopLeft.Y) + ((float)scaled.Y)));
                // Min and max give the covered extent whatever the edge order, for the scale
                // comparisons below.
                minX = System.Math.Min(fitted.BottomRight.X, fitted.TopLeft.X);
                maxX = System.Math.Max(fitted.BottomRight.X, fitted.TopLeft.X);
                minY = System.Math.Min(fitted.BottomRight.Y, fitted.TopLeft.Y);
                maxY = System.Math.Max(fitted.BottomRight.Y, fitted.TopLeft.Y);
                // When fitted to the width, a horizontal scale (X extent over the source width)
                // larger than the vertical one means rounding made the height too small, so one
                // pixel is added vertically. The top moves up and correction becomes -1 when
                // TopLeft.Y is above 0. Otherwise the bottom moves down and correction keeps its
                // incoming value.
                if ((!fitHeight.value
                            & ((((float)maxX) - ((float)minX)) / ((float)originalSize.X)) > ((((float)maxY) - ((float)minY)) / ((float)originalSize.Y)))) {
                    if ((fitted.TopLeft.Y > 0)) {
                        fitted.TopLeft.Y = ((short)((fitted.TopLeft.Y - 1)));
                        correction.value = -1;
                    }
                    else {
                        fitted.BottomRight.Y = ((short)((fitted.BottomRight.Y + 1)));
                    }
                }
                // When fitted to the height the test is <=, so equal scales also add one pixel
                // horizontally. Example: (50,0)-(150,100) from a 100x100 source gives 1.0 on both
                // axes, so TopLeft.X becomes 49 and correction -1.
                if ((fitHeight.value
                            & ((((float)maxX) - ((float)minX)) / ((float)originalSize.X)) <= ((((float)maxY) - ((float)minY)) / ((float)originalSize.Y)))) {
                    if ((fitted.TopLeft.X > 0)) {
                        fitted.TopLeft.X = ((short)((fitted.TopLeft.X - 1)));
                        correction.value = -1;
                    }
                    else {
                        fitted.BottomRight.X = ((short)((fitted.BottomRight.X + 1)));
                    }
                }
                // rect is the caller's object and is not copied here, so moving fitted into it is
                // how the result reaches the caller.
                rect.__MOVE(fitted, GlobalContext);
                return result;
            }
            
            /// <summary>Gets the layout handler of a visual element. Nothing is returned if the
            /// element or its client data is not set
            /// </summary>
            /// <param name="element">The visual element to check</param>
            /// <param name="handler">Receives the layout handler</param>
            /// <param name="GlobalContext">Handle to global context</param>
            /// <returns>True if the element has a layout handler</returns>
            public   bool TryGetElement(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper handler, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                // The cast requires the passed context to be a __GlobalContext; any other
                // IGlobalContext implementation makes it throw InvalidCastException.
                __GlobalContext context=(__GlobalContext)GlobalContext;
                bool result=default(bool);
                
                // Both checks compare references against Constants2.NullObject through object
                // casts. On either early return handler.value is left untouched and false is
                // returned.
                if (((object)element == context.Visuelembase.Constants2.NullObject)) {
                    return result;
                }
                
                if (((object)element.GetClientData(GlobalContext) == context.Visuelembase.Constants2.NullObject)) {
                    return result;
                }
                // The as cast yields null for elements that do not implement IElementLayoutHandler;
                // handler.value is then set to null and false is returned.
                handler.value = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler)((element as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler));
                result = !(handler.value == null);
                return result;
            }
            /// <summary>
            /// Passes the element at clientData.InputData.afe.PrimarySlots[0] to its layout handler through acc.
            /// Always returns 0.
            /// </summary>
            public   long RefreshElementAt(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visu, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                __GlobalContext context=(__GlobalContext)GlobalContext;
                long result=default(long);
                short count=default(short);
                PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements=null;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler handler=null;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState index=default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState);
                
                // Nothing happens unless the ItemHolder flags differ from PhaseZero; the method
                // then just returns 0.
                if ((context.Visuelembase.Commands.ItemHolder.GetFlags(GlobalContext) != context.Visuelembase.Constants.PhaseZero)) {
                    {
                        // GetElementArray reports the element count through a ShortWrapper; the
                        // count is copied back and bounds the slot index below.
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper countWrapper=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(count);
                        PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elementArray=visu.GetElementArray(countWrapper, GlobalContext);
                        count = countWrapper.value;
                        elements=elementArray;
                    }
                    index = clientData.InputData.Animation;
                    // The slot index must lie in 0..count-1. With count 5, a slot of 5 or -1 is
                    // skipped, so the array is never indexed outside its range.
                    if (((index.PrimarySlots[0] >= 0) 
                                & (index.PrimarySlots[0] < count))) {
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper wrapper=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();
                        // TryGetElement yields a handler only for elements that have client data
                        // and implement IElementLayoutHandler; ProcessText is called only when it
                        // reports success.
                        bool found=context.Visuelembase.TryGetElement(elements[((int)index.PrimarySlots[0])], wrapper, GlobalContext);
                        handler=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler)wrapper.value;
                        if (found) {
                            // The handler receives the animation state, copies of the ItemHolder's
                            // style and configuration, its priority, and zero for both trailing
                            // arguments.
                            handler.ProcessText(index, context.Visuelembase.Commands.ItemHolder.GetStyleCopy(GlobalContext), context.Visuelembase.Commands.ItemHolder.GetConfigCopy(GlobalContext), context.Visuelembase.Commands.ItemHolder.GetPriority(GlobalContext), PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(0), 0L, GlobalContext);
                        }
                    }
                }
                return result;
            }
            
            /// <summary>Scales the given size to fill the element rectangle while keeping its aspect ratio and centers it</summary>
            /// <param name="clientData">The client data of the element; nothing is done unless its aspect flag is set</param>
            /// <param name="size">The size whose aspect ratio is kept</param>
            /// <param name="rect">The rectangle of the element; receives the scaled rectangle</param>
            /// <param name="fitHeight">Set if the size was fitted to the height (otherwise to the width)</param>
            /// <param name="GlobalContext">Handle to global context</param>
            /// <returns>Always false</returns>
            public   bool ComputeAspectFill(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper fitHeight, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                // This method also works on a deep copy of size and overwrites that copy with the
                // scaled extent; the caller's point is unchanged.
                size = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)size.__getDeepCopy(GlobalContext));
                bool result=default(bool);
                float rectRatio=default(float);
                float sizeRatio=default(float);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fitted=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
                
                // The preconditions match ComputeAspectFit. If the data is not ready, or
                // BottomRight.Y or size.Y is zero, the method returns with rect and fitHeight
                // unchanged.
                if ((!clientData.IsReady)) {
                    return result;
                }
                
                if (((rect.BottomRight.Y == 0) 
                            | (size.Y == 0))) {
                    return result;
                }
                // Unlike ComputeAspectFit, the rectangle ratio uses BottomRight alone, treating
                // rect as if it started at the origin.
                rectRatio = (((float)rect.BottomRight.X) * 1.0f / ((float)rect.BottomRight.Y));
                sizeRatio = (((float)size.X) * 1.0f / ((float)size.Y));
                // Wider sizes take the rectangle width and derive the height; all others take the
                // height. Example: BottomRight (200,100) and size 400x100 give sizeRatio 4 > 2, so
                // the size becomes 200 by REAL_TO_INT(200/4) = 50 and fitHeight is false.
                if ((sizeRatio > rectRatio)) {
                    size.X = rect.BottomRight.X;
                    size.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)size.X) / sizeRatio));
                    fitHeight.value = false;
                }
                else {
                    size.Y = rect.BottomRight.Y;
                    size.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((((float)size.Y) * sizeRatio));
                    fitHeight.value = true;
                }
                // Centering uses integer halves of BottomRight and of the scaled size. In the
                // example the center is (100,50), TopLeft is (0,25) and BottomRight is (200,75),
                // with no one-pixel correction afterwards.
                center.X = ((short)((rect.BottomRight.X / 2)));
                center.Y = ((short)((rect.BottomRight.Y / 2)));
                fitted.TopLeft.X = ((short)((center.X - (size.X / 2))));
                fitted.TopLeft.Y = ((short)((center.Y - (size.Y / 2))));
                fitted.BottomRight.X = ((short)((fitted.TopLeft.X + size.X)));
                fitted.BottomRight.Y = ((short)((fitted.TopLeft.Y + size.Y)));
                // Moving fitted into the caller's rect is the only output besides fitHeight.
                rect.__MOVE(fitted, GlobalContext);
                return result;
            }
            
            /// <summary>Checks whether the view box is moved or scaled</summary>
            /// <param name="viewBox">The view box</param>
            /// <param name="GlobalContext">Handle to global context</param>
            /// <returns>True if the view box has an offset or a scale other than 1</returns>
            public   bool IsTransformed(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueState viewBox, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                // Only fields of the copy are read, so the caller's view box is left as it is.
                viewBox = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueState)viewBox.__getDeepCopy(GlobalContext));
                bool result=default(bool);
                // Returns false only for an offset of (0,0) with a scale of exactly 1 after
                // conversion to double. Any other scale, such as 0.999, or any nonzero offset
                // counts as transformed.
                if (((viewBox.Point.X == 0)
                            & ((viewBox.Point.Y == 0)
                            & ((Convert.ToDouble(viewBox.Scale) == 1)))))  {
                    result = false;
                }
                else {
                    result = true;
                }
                return result;
            }
            public   bool ApplyLayoutCore(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visu, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, bool resize, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                __GlobalContext context=(__GlobalContext)GlobalContext;
                // rect is deep-copied, so the rectangle passed in is not changed here; the
                // adjusted copy is only handed on to ChartMath and LayoutState2.
                rect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext));
                bool result=default(bool);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LayoutState2 layoutState=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LayoutState2(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
                long infoValue=default(long);
                
                // The resize step runs only when the element has focus and resize is true;
                // otherwise only the view-box step below runs.
                if ((clientData.HasFocus
                            & resize)) {
                    // The element info is requested with TypeReference through visu cast to
                    // IVisualElementIEC. infoValue stays 0 unless the reply equals AccessRead;
                    // then Param1 is taken as an unsigned 32-bit value.
                    info.Prepare(false, false, GlobalContext);
                    info.RequestedInfo = context.Visuelembase.InfoCodeSet.TypeReference;
                    if ((((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)visu).ElementInfo(info, GlobalContext) == context.Visuelembase.InfoCodeSet.AccessRead)) {
                        infoValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DWORD(info.Param1) & 4294967295L;
                    }
                    // An infoValue of 1 or more selects ComputeAspectFit with the visualisation
                    // size; 0 selects ComputeAspectFill. Their fitHeight and correction outputs
                    // are discarded, and only the adjusted rect is used.
                    if (clientData.IsReady) {
                        if (!(infoValue < 1)) {
                    PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper fitHeight=new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper correction=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
                            context.Visuelembase.ComputeAspectFit(clientData, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)visu.GetSize(GlobalContext), rect, fitHeight, correction, GlobalContext);
                        }
                        else {
                    PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper filledHeight=new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                            context.Visuelembase.ComputeAspectFill(clientData, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)visu.GetSize(GlobalContext), rect, filledHeight, GlobalContext);
                        }
                    }
                    else {
                        // When the data is not ready and infoValue is at least 1, the rectangle
                        // instead grows by one pixel in X and in Y.
                        if (!(infoValue < 1)) {
                            rect.BottomRight.X = ((short)((rect.BottomRight.X + 1)));
                            rect.BottomRight.Y = ((short)((rect.BottomRight.Y + 1)));
                        }
                    }
                    // The same infoValue test chooses between PushScaledDialog and PushDialog.
                    // Both receive the visualisation size, the adjusted rect and the IsReady flag.
                    if (!(infoValue < 1)) {
                        clientData.GlobalData.ChartMath.PushScaledDialog((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)visu.GetSize(GlobalContext), rect, clientData.IsReady, false, false, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(0), null, GlobalContext);
                    }
                    else {
                        clientData.GlobalData.ChartMath.PushDialog((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)visu.GetSize(GlobalContext), rect, clientData.IsReady, false, false, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(0), null, GlobalContext);
                    }
                }
                // An untransformed position-tracker view box, as judged by IsTransformed, ends the
                // method here with false.
                if (!context.Visuelembase.IsTransformed(clientData.GlobalData.PositionTracker.State, GlobalContext)) {
                    return result;
                }
                // layoutState is loaded with the tracker state and the rectangle, then alb runs on
                // it. The resulting state is deep-copied back, so the tracker does not share
                // layoutState's object.
                layoutState.ght = clientData.GlobalData.PositionTracker.State;
                layoutState.ghu = rect;
                layoutState.alb(GlobalContext);
                clientData.GlobalData.PositionTracker.State = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueState)layoutState.ght.__getDeepCopy(GlobalContext));
                rect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)layoutState.ghu.__getDeepCopy(GlobalContext));
                // A second PushDialog is made from layoutState.size and layoutState.rd, with true
                // passed where IsReady was used above.
                clientData.GlobalData.ChartMath.PushDialog(layoutState.size, layoutState.rd, true, false, false, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(0), null, GlobalContext);
                return result;
            }
            public   bool ApplyLayout(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visu, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, bool resize, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                __GlobalContext context=(__GlobalContext)GlobalContext;
                bool result=default(bool);
                // Passes clientData.PrimaryStore as the rectangle. ApplyLayoutCore deep-copies it,
                // so its rectangle computations act on a copy, and its result (always false) is
                // returned.
                result = context.Visuelembase.ApplyLayoutCore(visu, clientData, resize, clientData.PrimaryStore, GlobalContext);
                return result;
            }
            /// <summary>
            /// Follows the same steps and conditions as ApplyLayoutCore, but calls PopScaledDialog
            /// and PopDialog on ChartMath wherever that method uses the push calls.
            /// </summary>
            public   bool ApplyLayoutAltCore(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visu, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, bool resize, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                __GlobalContext context=(__GlobalContext)GlobalContext;
                rect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext));
                bool result=default(bool);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LayoutState2 layoutState=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LayoutState2(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
                long infoValue=default(long);
                
                if ((clientData.HasFocus
                            & resize)) {
                    info.Prepare(false, false, GlobalContext);
                    info.RequestedInfo = context.Visuelembase.InfoCodeSet.TypeReference;
                    if ((((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)visu).ElementInfo(info, GlobalContext) == context.Visuelembase.InfoCodeSet.AccessRead)) {
                        // As in ApplyLayoutCore, infoValue stays 0 unless the element info reply
                        // equals AccessRead, and 0 selects the fill and plain-dialog paths.
                        infoValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DWORD(info.Param1) & 4294967295L;
                    }
                    if (clientData.IsReady) {
                        if (!(infoValue < 1)) {
                    PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper fitHeight=new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper correction=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
                            context.Visuelembase.ComputeAspectFit(clientData, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)visu.GetSize(GlobalContext), rect, fitHeight, correction, GlobalContext);
                        }
                        else {
                    PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper filledHeight=new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                            context.Visuelembase.ComputeAspectFill(clientData, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)visu.GetSize(GlobalContext), rect, filledHeight, GlobalContext);
                        }
                    }
                    else {
                        if (!(infoValue < 1)) {
                            rect.BottomRight.X = ((short)((rect.BottomRight.X + 1)));
                            rect.BottomRight.Y = ((short)((rect.BottomRight.Y + 1)));
                        }
                    }
                    if (!(infoValue < 1)) {
                        clientData.GlobalData.ChartMath.PopScaledDialog((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)visu.GetSize(GlobalContext), rect, clientData.IsReady, false, false, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(0), null, GlobalContext);
                    }
                    else {
                        clientData.GlobalData.ChartMath.PopDialog((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)visu.GetSize(GlobalContext), rect, clientData.IsReady, false, false, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(0), null, GlobalContext);
                    }
                }
                if (!context.Visuelembase.IsTransformed(clientData.GlobalData.PositionTracker.State, GlobalContext)) {
                    return result;
                }
                layoutState.ght = clientData.GlobalData.PositionTracker.State;
                layoutState.ghu = rect;
                layoutState.alb(GlobalContext);
                clientData.GlobalData.PositionTracker.State = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueState)layoutState.ght.__getDeepCopy(GlobalContext));
                rect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)layoutState.ghu.__getDeepCopy(GlobalContext));
                clientData.GlobalData.ChartMath.PopDialog(layoutState.size, layoutState.rd, true, false, false, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(0), null, GlobalContext);
                return result;
            }
            public   bool ApplyLayoutAlt(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visu, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, bool resize, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                __GlobalContext context=(__GlobalContext)GlobalContext;
                bool result=default(bool);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LayoutState2 layoutState=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LayoutState2(GlobalContext);
                // Delegates to ApplyLayoutAltCore with clientData.PrimaryStore as the rectangle
                // and returns its result, which is always false.
                result = context.Visuelembase.ApplyLayoutAltCore(visu, clientData, resize, clientData.PrimaryStore, GlobalContext);
                return result;
            }
            public   bool RequestLayout(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visu, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                __GlobalContext context=(__GlobalContext)GlobalContext;
                bool result=default(bool);
                // Forces resize to true, so the focus-dependent resize step of ApplyLayoutCore can
                // run; its result is ignored and false is returned.
                context.Visuelembase.ApplyLayout(visu, clientData, true, GlobalContext);
                return result;
            }
            public   long PackSizeToDword(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                size = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)size.__getDeepCopy(GlobalContext));
                long result=default(long);
                
                // X goes into the high 16 bits and Y into the low 16, and each step is masked to
                // 32 bits. Example: size (3,2) gives 3 << 16 = 196608, then OR 2 gives 196610.
                result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(size.X) & 4294967295L;
                result = ((result << 16) & 4294967295L);
                result = ((long)(((long)(result | PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD(size.Y))))) & 4294967295L;
                return result;
            }
            public   bool IsSimpleKind(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                __GlobalContext context=(__GlobalContext)GlobalContext;
                bool result=default(bool);
                
                // Mouse move, mouse up and mouse down events always count.
                if (((elementEvent.Source == context.Cmpvisuhandler.EventKind.MouseMove) 
                            | ((elementEvent.Source == context.Cmpvisuhandler.EventKind.MouseUp) 
                            | (elementEvent.Source == context.Cmpvisuhandler.EventKind.MouseDown)))) {
                    result = true;
                    return result;
                }
                
                // For akn and akm events, only those with Sequence 0 and Flags outside 112..141
                // inclusive count; Flags 120 with Sequence 0, for example, gives false. Any other
                // source falls through to false.
                if (((elementEvent.Source == context.Cmpvisuhandler.EventKind.akn) 
                            | (elementEvent.Source == context.Cmpvisuhandler.EventKind.akm))) {
                    result = ((elementEvent.Sequence == 0)
                                & !((elementEvent.Flags >= 112)
                                & (elementEvent.Flags <= 141)));
                    return result;
                }
                return result;
            }
            public   bool HasAllFlags(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                __GlobalContext context=(__GlobalContext)GlobalContext;
                bool result=default(bool);
                // True only when every bit of EventKind.bkr is set in Source; extra bits in Source
                // do not matter.
                result = ((elementEvent.Source & context.Cmpvisuhandler.EventKind.bkr) == context.Cmpvisuhandler.EventKind.bkr);
                return result;
            }
            public   long GetEmptyValue(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                // Always returns 0 and ignores the event.
                long result=default(long);
                return result;
            }
            /// <summary>
            /// When changeArgs.IsBusy is set, bhy runs between NotifyActiveIds and NotifyIdsReverse, in that order.
            /// Returns what fmq reports.
            /// </summary>
            public   bool RefreshAndRoute(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StepCommand changeArgs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                __GlobalContext context=(__GlobalContext)GlobalContext;
                bool result=default(bool);
                if (changeArgs.IsBusy) {
                    context.Visuelembase.EventFlags.ColorPalette.NotifyActiveIds(clientData, GlobalContext);
                    clientData.PaintBuffer.bhy(GlobalContext);
                    context.Visuelembase.EventFlags.ColorPalette.NotifyIdsReverse(clientData, GlobalContext);
                }
                // Routing to HandleDataEvent happens on every call, whether or not the IsBusy
                // refresh ran. routedEvent and routedData refer to the same objects as the
                // parameters.
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent routedEvent=elementEvent;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 routedData=clientData;
                bool handled=context.Visuelembase.EventFlags.RenderSettings.HandleDataEvent(routedEvent, routedData, GlobalContext);
                if (handled) {
                    result = true;
                    return result;
                }
                return result;
            }
            public   bool MatchesDintValue(System.Int32 value, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                __GlobalContext context=(__GlobalContext)GlobalContext;
                bool result=default(bool);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent checkedEvent=elementEvent;
                // Without all bkr bits in Source the result is false whatever value is passed.
                // Otherwise Flags is converted with DWORD_TO_DINT and compared with value.
                bool flagsSet=context.Visuelembase.HasAllFlags(checkedEvent, GlobalContext);
                if (flagsSet) {
                    result = (value == PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DINT(elementEvent.Flags));
                }
                return result;
            }
            
            public   bool HandleKeyInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent keyEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
                __GlobalContext context=(__GlobalContext)GlobalContext;
                bool result=default(bool);
                bool handled=default(bool);
                bool tabPressed=default(bool);
                bool modifierRemoved=default(bool);
                
                // Only akm and akn events are processed; any other source returns false at once.
                if (((keyEvent.Source != context.Cmpvisuhandler.EventKind.akm) 
                            & (keyEvent.Source != context.Cmpvisuhandler.EventKind.akn))) {
                    return result;
                }
                // RenderSettings.HandleCommand gets the first chance; if it handles the event,
                // nothing else runs.
                if (context.Visuelembase.EventFlags.RenderSettings.HandleCommand(keyEvent.Source, keyEvent.Flags, keyEvent.Sequence, clientData, GlobalContext)) {
                    result = true;
                    return result;
                }
                // ParentBounds, when set, also sees the event, but its outcome is ignored and
                // processing continues.
                if (((object)context.Visuelembase.EventFlags.ParentBounds != context.Visuelembase.Constants2.NullObject)) {
                    context.Visuelembase.EventFlags.ParentBounds.TryHandleEvent(keyEvent, clientData, GlobalContext);
                }
                // Returns false when afe.Element differs from Constants.yd and afe.IsLocked is set; no keys
                // are processed then.
                if ((((object)clientData.InputData.Animation.Element != context.Visuelembase.Constants2.NullObject) 
                            & clientData.InputData.Animation.IsLocked)) {
                    return result;
                }
                
                // In any ItemHolder phase other than PhaseTwo or PhaseThree, the key only
                // activates the ItemHolder for this client, and false is returned.
                if (((context.Visuelembase.Commands.ItemHolder.GetFlags(GlobalContext) != context.Visuelembase.Constants.PhaseTwo) 
                            & (context.Visuelembase.Commands.ItemHolder.GetFlags(GlobalContext) != context.Visuelembase.Constants.PhaseThree))) {
                    context.Visuelembase.Commands.ItemHolder.Activate(clientData, GlobalContext);
                    return result;
                }
                // For Flags 9 with a DefaultFour bit in Sequence, that bit is stripped so the
                // checks below see the plain sequence. modifierRemoved records this, selects
                // ModeThree for the page changes, and triggers the restore at the end. No return
                // lies between here and that restore.
                if ((((keyEvent.Sequence & context.Visuelembase.Constants2.DefaultFour) != 0) 
                            & (keyEvent.Flags == 9))) {
                    modifierRemoved = true;
                    keyEvent.Sequence = (keyEvent.Sequence & ~context.Visuelembase.Constants2.DefaultFour);
                }
                // An akm event with Sequence 0 and Flags 9 sets IsVisible, and tabPressed
                // snapshots it. Trace: an akm followed by an akn, both with Flags 9 and Sequence
                // 0, gives a StatusOne page change on the akn event, which then clears IsVisible.
                // An akn without IsVisible set only clears it.
                if (((keyEvent.Source == context.Cmpvisuhandler.EventKind.akm)
                            && ((keyEvent.Sequence == 0)) && ((keyEvent.Flags == 9))))  {
                    clientData.InputData.IsVisible = true;
                }
                tabPressed = clientData.InputData.IsVisible;
                if ((keyEvent.Source == context.Cmpvisuhandler.EventKind.akn)) {
                    // For akn with Sequence 0, Flags 9, 13 and 35 to 40 are handled. Each of 35 to
                    // 40 maps to its own status with ModeOne, and any other Flags value leaves
                    // handled false.
                    if ((keyEvent.Sequence == 0)) {
                        handled = true;
                        if ((keyEvent.Flags == 9)) {
                            if (tabPressed) {
                                context.Visuelembase.Commands.ItemHolder.ReplacePage(clientData, context.Visuelembase.Constants.StatusOne, (modifierRemoved ? context.Visuelembase.Constants.ModeThree : context.Visuelembase.Constants.ModeOne), GlobalContext);
                            }
                            clientData.InputData.IsVisible = false;
                        }
                        else if ((keyEvent.Flags == 37)) {
                            context.Visuelembase.Commands.ItemHolder.ReplacePage(clientData, context.Visuelembase.Constants.StatusFive, context.Visuelembase.Constants.ModeOne, GlobalContext);
                        }
                        else if ((keyEvent.Flags == 38)) {
                            context.Visuelembase.Commands.ItemHolder.ReplacePage(clientData, context.Visuelembase.Constants.StatusSix, context.Visuelembase.Constants.ModeOne, GlobalContext);
                        }
                        else if ((keyEvent.Flags == 39)) {
                            context.Visuelembase.Commands.ItemHolder.ReplacePage(clientData, context.Visuelembase.Constants.StatusSeven, context.Visuelembase.Constants.ModeOne, GlobalContext);
                        }
                        else if ((keyEvent.Flags == 40)) {
                            context.Visuelembase.Commands.ItemHolder.ReplacePage(clientData, context.Visuelembase.Constants.StatusEight, context.Visuelembase.Constants.ModeOne, GlobalContext);
                        }
                        else if ((keyEvent.Flags == 36)) {
                            context.Visuelembase.Commands.ItemHolder.ReplacePage(clientData, context.Visuelembase.Constants.StatusThree, context.Visuelembase.Constants.ModeOne, GlobalContext);
                        }
                        else if ((keyEvent.Flags == 35)) {
                            context.Visuelembase.Commands.ItemHolder.ReplacePage(clientData, context.Visuelembase.Constants.StatusFour, context.Visuelembase.Constants.ModeOne, GlobalContext);
                        }
                        else if ((keyEvent.Flags == 13)) {
                            // Flags 13 asks the ItemHolder for a mode for this event, then runs
                            // gas when the edit box input reports IsPending2.
                            context.Visuelembase.Commands.ItemHolder.RequestMode(clientData, keyEvent, GlobalContext);
                            if (clientData.InputData.EditboxInput.IsPending2(GlobalContext)) {
                                context.Visuelembase.gas(clientData, GlobalContext);
                            }
                        }
                        else {
                            handled = false;
                        }
                    }
                    else {
                        // With a nonzero Sequence, only DefaultOne together with Flags 9 is
                        // handled, giving a StatusTwo page change.
                        if ((keyEvent.Sequence == context.Visuelembase.Constants2.DefaultOne)
                                    && ((keyEvent.Flags == 9)))  {
                            context.Visuelembase.Commands.ItemHolder.ReplacePage(clientData, context.Visuelembase.Constants.StatusTwo, (modifierRemoved ? context.Visuelembase.Constants.ModeThree : context.Visuelembase.Constants.ModeOne), GlobalContext);
                            handled = true;
                        }
                    }
                }
                else {
                    // For akm events only Flags 13 with Sequence 0 is handled. Flags 9 there only
                    // set IsVisible above and is reported as not handled.
                    if (((keyEvent.Flags == 13)
                                && ((keyEvent.Sequence) == 0))) {
                        context.Visuelembase.Commands.ItemHolder.RequestMode(clientData, keyEvent, GlobalContext);
                        if (clientData.InputData.EditboxInput.IsPending2(GlobalContext)) {
                            context.Visuelembase.gas(clientData, GlobalContext);
                        }
                        handled = true;
                    }
                }
                // Restores the stripped DefaultFour bit, so keyEvent leaves with its original
                // Sequence.
                if (modifierRemoved) {
                    keyEvent.Sequence = (keyEvent.Sequence | context.Visuelembase.Constants2.DefaultFour);
                }
                // Returns whether one of the branches above consumed the key; the earlier exits
                // return true only for HandleCommand.
                result = handled;
                return result;
            }
        }
    }
}
