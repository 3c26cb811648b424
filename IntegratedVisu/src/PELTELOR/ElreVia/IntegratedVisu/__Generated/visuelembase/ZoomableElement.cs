/*
 * Keeps a 2D offset-and-scale transform for a visual element and fits it to, or unfits it from, a
 * target rectangle. FitInRect, FitInRectPadded, UnfitInRect and UnfitInRectPadded each pass a
 * padded flag to FitToRectCore or UnfitFromRectCore. Both cores normalise the rectangle corners,
 * get margins from the line width through ComputeMargins, and then rewrite ScaleX, ScaleY, OffsetX
 * and OffsetY in place. SelectChild reads the same fields to pick which child object, or the
 * element itself, stands for the current transform. These inherited fields are state shared by
 * every method, so the order of fit, unfit and Clear calls decides the result.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ZoomableElement : ElementTransform2
    {
        public override void __init(IGlobalContext GlobalContext)
        {
            // The base fields are set up first, and then each child is replaced with a new
            // instance, so any earlier child state is dropped.
            base.__init(GlobalContext);
            __GlobalContext __globals = (__GlobalContext)GlobalContext;
            PlainChild = new PlainElement(GlobalContext);
            ScaledChild = new TranslationTransform(GlobalContext);
            TransformedChild = new ScaleOffsetTransform(GlobalContext);
            UseTransformedChild = false;
        }

        public ZoomableElement(IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext __globals = (__GlobalContext)GlobalContext;
            // ResetState goes through __init, so a new element starts with fresh children and
            // UseTransformedChild false.
            this.ResetState(false, false, GlobalContext);
        }

        public PlainElement PlainChild;
        public TranslationTransform ScaledChild;
        public ScaleOffsetTransform TransformedChild;
        public Boolean UseTransformedChild;

        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globals = (__GlobalContext)GlobalContext;
            ZoomableElement retVal = new ZoomableElement(GlobalContext);
            retVal.__MOVE(this, GlobalContext);
            return retVal;
        }

        /// <summary>
        /// The inherited transform fields are copied here one by one, while the three children are
        /// deep-copied, so the source and the target never share a child object afterwards.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ZoomableElement typedObj = (ZoomableElement)obj;
            this.OffsetX = (float)typedObj.OffsetX;
            this.OffsetY = (float)typedObj.OffsetY;
            this.ScaleX = (float)typedObj.ScaleX;
            this.ScaleY = (float)typedObj.ScaleY;
            this.SecondaryX = (float)typedObj.SecondaryX;
            this.SecondaryY = (float)typedObj.SecondaryY;
            this.ExtraOffsetX = (float)typedObj.ExtraOffsetX;
            this.ExtraOffsetY = (float)typedObj.ExtraOffsetY;
            this.Mode = typedObj.Mode;
            this.GainX = (float)typedObj.GainX;
            this.GainY = (float)typedObj.GainY;
            this.PlainChild = (PlainElement)typedObj.PlainChild.__getDeepCopy(GlobalContext);
            this.ScaledChild = (TranslationTransform)typedObj.ScaledChild.__getDeepCopy(GlobalContext);
            this.TransformedChild = (ScaleOffsetTransform)typedObj.TransformedChild.__getDeepCopy(GlobalContext);
            this.UseTransformedChild = (Boolean)typedObj.UseTransformedChild;
        }

        /// <summary>
        /// Both flags are ignored and the result is always false; the reset rebuilds the children
        /// through __init.
        /// </summary>
        public override Boolean ResetState(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            Boolean __STATEMENT_RETURN_VAR = false;
            {

            }
            return __STATEMENT_RETURN_VAR;
        }

        public virtual Boolean FitInRect(cmpvisuhandler.VisuPoint size, VisuRectangle rect, Boolean keepAspect, Boolean noScaling, Int16 lineWidth, IGlobalContext GlobalContext)
        {
            // Working on copies keeps the caller's point and rectangle unchanged.
            size = (cmpvisuhandler.VisuPoint)size.__getDeepCopy(GlobalContext);
            rect = (VisuRectangle)rect.__getDeepCopy(GlobalContext);
            Boolean __STATEMENT_RETURN_VAR = false;
            __STATEMENT_RETURN_VAR = this.FitToRectCore(size, rect, keepAspect, noScaling, lineWidth, false, GlobalContext);
            return __STATEMENT_RETURN_VAR;
        }

        public virtual Boolean SetOffsetX(Single offsetX, IGlobalContext GlobalContext)
        {
            Boolean __STATEMENT_RETURN_VAR = false;
            this.OffsetX = (Single)offsetX;
            return __STATEMENT_RETURN_VAR;
        }

        public virtual Boolean SetOffsetY(Single offsetY, IGlobalContext GlobalContext)
        {
            Boolean __STATEMENT_RETURN_VAR = false;
            this.OffsetY = (Single)offsetY;
            return __STATEMENT_RETURN_VAR;
        }

        /// <summary>
        /// Only the first matching branch runs. With no transform, PlainChild is returned. With a
        /// transform whose scale differs from (1,1), TransformedChild is returned when
        /// UseTransformedChild is set, and otherwise the element itself. With an offset-only
        /// transform, ScaledChild is returned.
        /// </summary>
        public virtual IValueAccessor SelectChild(IGlobalContext GlobalContext)
        {
            IValueAccessor __STATEMENT_RETURN_VAR = null;
            Boolean __PATTERN_FLAGVAR_CASE_0 = false;
            Boolean __STATEMENT_FLAGVAR_0 = false;
            Boolean __CASE_CONTAINER_0 = this.HasTransform(GlobalContext);
            if (__CASE_CONTAINER_0 || __PATTERN_FLAGVAR_CASE_0)
            {
                if (!__PATTERN_FLAGVAR_CASE_0 && !__STATEMENT_FLAGVAR_0
                    && !(((this.ScaleX == (float)1) && ((this.ScaleY == (float)1) && !false))))
                {
                    __PATTERN_FLAGVAR_CASE_0 = true; __STATEMENT_FLAGVAR_0 = true;
                    if (this.UseTransformedChild)
                    {
                        // The current offsets and scales are pushed into TransformedChild with
                        // both divisors set to 1 each time it is selected, so it always reflects
                        // the latest fields.
                        this.TransformedChild.SetWithDivisors((float)this.OffsetX, (float)this.OffsetY, (float)this.ScaleX, (float)this.ScaleY,
											(float)1, (float)1, GlobalContext);
                        __STATEMENT_RETURN_VAR = this.TransformedChild;
                    }
                    else
                    {
                        __STATEMENT_RETURN_VAR = this;
                    }
                }
                // This is reached only when HasTransform is true and both scales equal exactly 1,
                // so the offset alone is what ScaledChild receives.
                if (!__PATTERN_FLAGVAR_CASE_0 && !__STATEMENT_FLAGVAR_0)
                {
                    __PATTERN_FLAGVAR_CASE_0 = true;
                    this.ScaledChild.SetOffset((float)this.OffsetX, (float)this.OffsetY, GlobalContext);
                    __STATEMENT_RETURN_VAR = this.ScaledChild;
                }
            }
            else
            {
                __STATEMENT_RETURN_VAR = this.PlainChild;
            }
            return __STATEMENT_RETURN_VAR;
        }

        /// <summary>
        /// Nothing changes when size.X or size.Y is 0, and the result is always false. For example,
        /// with a rect of 0..100 on X, lineWidth 0, size.X 200 and ScaleX 1, the scale becomes 1 /
        /// 100 * 200 = 2.
        /// </summary>
        public virtual Boolean FitToRectCore(cmpvisuhandler.VisuPoint size, VisuRectangle rect, Boolean keepAspect,
							Boolean noScaling, Int16 lineWidth, Boolean padded, IGlobalContext GlobalContext)
        {
            size = (cmpvisuhandler.VisuPoint)size.__getDeepCopy(GlobalContext);
            rect = (VisuRectangle)rect.__getDeepCopy(GlobalContext);
            Boolean __STATEMENT_RETURN_VAR = false;

            Int16 minX = 0;
            Int16 maxX = 0;
            Int16 minY = 0;
            Int16 maxY = 0;
            Int16 sizeX = 0;
            Int16 sizeY = 0;

            Int16 margin = 0;
            Int16 marginTotal = 0;

            // The corners may come in either order, so min and max are taken per axis before any
            // extent is used.
            minX = (Int16)Math.Min(rect.BottomRight.X, rect.TopLeft.X);
            maxX = (Int16)Math.Max(rect.BottomRight.X, rect.TopLeft.X);
            minY = (Int16)Math.Min(rect.BottomRight.Y, rect.TopLeft.Y);
            maxY = (Int16)Math.Max(rect.BottomRight.Y, rect.TopLeft.Y);
            if ((size.X != 0) && (size.Y != 0))
            {
                ShortWrapper marginRef = new ShortWrapper((Int16)0);
                ShortWrapper marginTotalRef = new ShortWrapper((Int16)0);

                this.ComputeMargins(lineWidth, padded, marginRef, marginTotalRef, GlobalContext);

                margin = (Int16)marginRef.value;
                marginTotal = (Int16)marginTotalRef.value;
                // When an extent equals marginTotal, the inner extent (extent minus marginTotal)
                // would be 0 and used as a divisor. Both max values are then widened by 1, even if
                // only one axis matched.
                if (((maxX - minX) == marginTotal) || ((maxY - minY) == marginTotal))
                {

                    maxX = (Int16)(maxX + 1);



                    maxY = (Int16)(maxY + 1);
                }
                if (!noScaling)
                {
                    // The aspect test compares full extents per unit of size, without the margin,
                    // and then scales both axes by the same factor taken from the axis with the
                    // smaller ratio.
                    if (keepAspect)
                    {
                        sizeX = (Int16)size.X;
                        sizeY = (Int16)size.Y;
                        if (((Single)(maxX - minX) / (Single)sizeX) <=
								((Single)(maxY - minY) / (Single)sizeY))
                        {
                            this.ScaleX = (Single)((this.ScaleX / (Single)(maxX - minX - marginTotal)) * (Single)sizeX);
                            this.ScaleY = (Single)((this.ScaleY / (Single)(maxX - minX - marginTotal)) * (Single)sizeX);
                        }
                        else
                        {
                            this.ScaleX = (Single)((this.ScaleX / (Single)(maxY - minY - marginTotal)) * (Single)sizeY);
                            this.ScaleY = (Single)((this.ScaleY / (Single)(maxY - minY - marginTotal)) * (Single)sizeY);
                        }
                    }
                    else
                    {
                        this.ScaleX = (Single)((this.ScaleX / (Single)(maxX - minX - marginTotal)) * (Single)size.X);
                        this.ScaleY = (Single)((this.ScaleY / (Single)(maxY - minY - marginTotal)) * (Single)size.Y);
                    }
                }

                // Snapping runs after scaling so that results within 0.00001 of ±1 become exactly
                // ±1, which lets HasTransform and SelectChild treat them as unscaled.
                FloatWrapper scaleXRef = new FloatWrapper((Single)this.ScaleX);

                this.SnapScaleToUnit(scaleXRef, GlobalContext);

                this.ScaleX = (Single)scaleXRef.value;

                FloatWrapper scaleYRef = new FloatWrapper((Single)this.ScaleY);

                this.SnapScaleToUnit(scaleYRef, GlobalContext);

                this.ScaleY = (Single)scaleYRef.value;

                // The offset is adjusted with the scale that was just updated: with minX 10,
                // ScaleX 2 and margin 1, OffsetX drops by 21.
                this.OffsetX = (Single)(this.OffsetX - ((Single)minX * this.ScaleX) - (Single)margin);
                this.OffsetY = (Single)(this.OffsetY - ((Single)minY * this.ScaleY) - (Single)margin);
            }
            return __STATEMENT_RETURN_VAR;
        }

        public virtual Boolean FitInRectPadded(cmpvisuhandler.VisuPoint size, VisuRectangle rect, Boolean keepAspect, Boolean noScaling,
							Int16 lineWidth, IGlobalContext GlobalContext)
        {
            size = (cmpvisuhandler.VisuPoint)size.__getDeepCopy(GlobalContext);
            rect = (VisuRectangle)rect.__getDeepCopy(GlobalContext);
            Boolean __STATEMENT_RETURN_VAR = false;
            __STATEMENT_RETURN_VAR = this.FitToRectCore(size, rect, keepAspect, noScaling, lineWidth, true, GlobalContext);
            return __STATEMENT_RETURN_VAR;
        }

        /// <summary>
        /// Line widths below 1 give no margin. Otherwise the margin is half the width rounded up,
        /// and the total is the width, plus 1 when padded: lineWidth 3 gives margin 2, with a total
        /// of 3, or 4 when padded.
        /// </summary>
        public virtual void ComputeMargins(Int16 lineWidth, Boolean padded, ShortWrapper margin,
										ShortWrapper marginTotal, IGlobalContext GlobalContext)
        {
            if ((Int32)lineWidth < 1)
            {
                margin.value = 0;
                marginTotal.value = 0;
            }
            else
            {
                margin.value = (Int16)(((Int32)lineWidth + (Int32)1) / (Int32)2);
                if (padded)
                {
                    marginTotal.value = (Int16)((Int32)lineWidth + (Int32)1);
                }
                else
                {
                    marginTotal.value = (Int16)lineWidth;
                }
            }
        }

        public virtual Boolean GetUseTransformedChild(IGlobalContext GlobalContext)
        {
            Boolean __STATEMENT_RETURN_VAR = false;
            Boolean __STATEMENT_VAR_0 = false;
            __STATEMENT_VAR_0 = this.UseTransformedChild;

            __STATEMENT_RETURN_VAR = __STATEMENT_VAR_0;
            return __STATEMENT_RETURN_VAR;
        }

        public virtual Single GetOffsetX(IGlobalContext GlobalContext)
        {
            Single __STATEMENT_RETURN_VAR = (Single)0;
            Single __STATEMENT_VAR_0 = (Single)0;
            __STATEMENT_VAR_0 = this.OffsetX;

            __STATEMENT_RETURN_VAR = __STATEMENT_VAR_0;
            return __STATEMENT_RETURN_VAR;
        }

        /// <summary>
        /// This reverses FitToRectCore in the opposite order. The offsets are restored first, using
        /// the still-fitted scales, and then the scales are divided back. With an inner extent of
        /// 100, size 200 and ScaleX 2, ScaleX returns to 2 * 100 / 200 = 1. No snapping to ±1 is
        /// done here.
        /// </summary>
        public virtual Boolean UnfitFromRectCore(cmpvisuhandler.VisuPoint size, VisuRectangle rect, Boolean keepAspect,
							Boolean noScaling, Int16 lineWidth, Boolean padded, IGlobalContext GlobalContext)
        {
            size = (cmpvisuhandler.VisuPoint)size.__getDeepCopy(GlobalContext);
            rect = (VisuRectangle)rect.__getDeepCopy(GlobalContext);
            Boolean __STATEMENT_RETURN_VAR = false;

            Int16 minX = 0;
            Int16 maxX = 0;
            Int16 minY = 0;
            Int16 maxY = 0;
            Int16 sizeX = 0;
            Int16 sizeY = 0;

            Int16 margin = 0;
            Int16 marginTotal = 0;

            minX = (Int16)Math.Min(rect.BottomRight.X, rect.TopLeft.X);
            maxX = (Int16)Math.Max(rect.BottomRight.X, rect.TopLeft.X);
            minY = (Int16)Math.Min(rect.BottomRight.Y, rect.TopLeft.Y);
            maxY = (Int16)Math.Max(rect.BottomRight.Y, rect.TopLeft.Y);
            if ((size.X != 0) && (size.Y != 0))
            {
                ShortWrapper marginRef = new ShortWrapper((Int16)0);
                ShortWrapper marginTotalRef = new ShortWrapper((Int16)0);

                this.ComputeMargins(lineWidth, padded, marginRef, marginTotalRef, GlobalContext);

                margin = (Int16)marginRef.value;
                marginTotal = (Int16)marginTotalRef.value;
                // The same widening as in FitToRectCore is applied, so fit and unfit use identical
                // extents for the same rectangle and line width.
                if (((maxX - minX) == marginTotal) || ((maxY - minY) == marginTotal))
                {
                    maxX = (Int16)(maxX + 1);


                    maxY = (Int16)(maxY + 1);
                }
                // This must come before the scale change so that min * scale uses the value
                // FitToRectCore multiplied by when it shifted the offset.
                this.OffsetX = (Single)(this.OffsetX + ((Single)minX * this.ScaleX) + (Single)margin);
                this.OffsetY = (Single)(this.OffsetY + ((Single)minY * this.ScaleY) + (Single)margin);
                if (!noScaling)
                {
                    if (keepAspect)
                    {
                        sizeX = (Int16)size.X;
                        sizeY = (Int16)size.Y;
                        if (((Single)(maxX - minX) / (Single)sizeX) <= ((Single)(maxY - minY) / (Single)sizeY))
                        {
                            this.ScaleX = (Single)((Single)((maxX - minX - marginTotal) * this.ScaleX) / (Single)sizeX);
                            this.ScaleY = (Single)((Single)((maxX - minX - marginTotal) * this.ScaleY) / (Single)sizeX);
                        }
                        else
                        {
                            this.ScaleX = (Single)((Single)((maxY - minY - marginTotal) * this.ScaleX) / (Single)sizeY);
                            this.ScaleY = (Single)((Single)((maxY - minY - marginTotal) * this.ScaleY) / (Single)sizeY);
                        }
                    }
                    else
                    {
                        this.ScaleX = (Single)((Single)((maxX - minX - marginTotal) * this.ScaleX) / (Single)size.X);
                        this.ScaleY = (Single)((Single)((maxY - minY - marginTotal) * this.ScaleY) / (Single)size.Y);
                    }
                }
            }
            return __STATEMENT_RETURN_VAR;
        }

        /// <summary>
        /// The transform goes back to identity with zero secondary and extra offsets; Mode, GainX,
        /// GainY, the children and UseTransformedChild are left as they are.
        /// </summary>
        public virtual Boolean Clear(IGlobalContext GlobalContext)
        {
            Boolean __STATEMENT_RETURN_VAR = false;
            this.OffsetX = (Single)0;
            this.OffsetY = (Single)0;
            this.ScaleX = (Single)1;
            this.ScaleY = (Single)1;
            this.SecondaryX = (Single)0;
            this.SecondaryY = (Single)0;
            this.ExtraOffsetX = (Single)0;
            this.ExtraOffsetY = (Single)0;
            return __STATEMENT_RETURN_VAR;
        }

        /// <summary>
        /// Only the two output wrappers are written, and the element's own fields are untouched; if
        /// size.X or size.Y is 0, the wrappers keep their incoming values. Example: a rect of
        /// 0..100, lineWidth 0 and size.X 50 give scaleX 2.
        /// </summary>
        public virtual Boolean ComputeScaleFromRect(cmpvisuhandler.VisuPoint size, VisuRectangle rect, Int16 lineWidth, Boolean padded,
										FloatWrapper scaleX, FloatWrapper scaleY, IGlobalContext GlobalContext)
        {
            size = (cmpvisuhandler.VisuPoint)size.__getDeepCopy(GlobalContext);
            rect = (VisuRectangle)rect.__getDeepCopy(GlobalContext);
            Boolean __STATEMENT_RETURN_VAR = false;

            Int16 minX = 0;
            Int16 maxX = 0;
            Int16 minY = 0;
            Int16 maxY = 0;
            Int16 margin = 0;
            Int16 marginTotal = 0;

            minX = (Int16)Math.Min(rect.BottomRight.X, rect.TopLeft.X);
            maxX = (Int16)Math.Max(rect.BottomRight.X, rect.TopLeft.X);
            minY = (Int16)Math.Min(rect.BottomRight.Y, rect.TopLeft.Y);
            maxY = (Int16)Math.Max(rect.BottomRight.Y, rect.TopLeft.Y);
            if ((size.X != 0) && (size.Y != 0))
            {
                ShortWrapper marginRef = new ShortWrapper((Int16)0);
                ShortWrapper marginTotalRef = new ShortWrapper((Int16)0);

                this.ComputeMargins(lineWidth, padded, marginRef, marginTotalRef, GlobalContext);

                margin = (Int16)marginRef.value;
                marginTotal = (Int16)marginTotalRef.value;
                if (((maxX - minX) == marginTotal) || ((maxY - minY) == marginTotal))
                {
                    maxX = (Int16)(maxX + 1);


                    maxY = (Int16)(maxY + 1);
                }
                // Each scale is the inner extent per unit of size, the reciprocal of the factor
                // FitToRectCore multiplies by.
                scaleX.value = (float)(maxX - minX - marginTotal) / (Single)size.X;
                scaleY.value = (float)(maxY - minY - marginTotal) / (Single)size.Y;
            }
            return __STATEMENT_RETURN_VAR;
        }

        /// <summary>
        /// This uses exact float comparison, so an offset of 0.0001 or a scale of 0.99999 still
        /// counts as a transform unless SnapScaleToUnit has rounded the scale.
        /// </summary>
        public virtual Boolean HasTransform(IGlobalContext GlobalContext)
        {
            Boolean __STATEMENT_RETURN_VAR = false;
            __STATEMENT_RETURN_VAR =
				!(this.OffsetX == (float)0 &&
				this.OffsetY == (float)0 &&
				this.ScaleX == (float)1 &&
				this.ScaleY == (float)1);
            return __STATEMENT_RETURN_VAR;
        }

        public virtual Boolean SetUseTransformedChild(Boolean useTransformed, IGlobalContext GlobalContext)
        {
            Boolean __STATEMENT_RETURN_VAR = false;
            this.UseTransformedChild = (Boolean)useTransformed;
            return __STATEMENT_RETURN_VAR;
        }

        public virtual Single GetScaleY(IGlobalContext GlobalContext)
        {
            Single __STATEMENT_RETURN_VAR = (Single)0;
            Single __STATEMENT_VAR_0 = (Single)0;
            __STATEMENT_VAR_0 = this.ScaleY;

            __STATEMENT_RETURN_VAR = __STATEMENT_VAR_0;
            return __STATEMENT_RETURN_VAR;
        }

        public override void Noop(IGlobalContext GlobalContext)
        {
        }

        public virtual Single GetOffsetY(IGlobalContext GlobalContext)
        {
            Single __STATEMENT_RETURN_VAR = (Single)0;
            Single __STATEMENT_VAR_0 = (Single)0;
            __STATEMENT_VAR_0 = this.OffsetY;

            __STATEMENT_RETURN_VAR = __STATEMENT_VAR_0;
            return __STATEMENT_RETURN_VAR;
        }

        public virtual Boolean UnfitInRectPadded(cmpvisuhandler.VisuPoint size, VisuRectangle rect, Boolean keepAspect, Boolean noScaling,
							Int16 lineWidth, IGlobalContext GlobalContext)
        {
            size = (cmpvisuhandler.VisuPoint)size.__getDeepCopy(GlobalContext);
            rect = (VisuRectangle)rect.__getDeepCopy(GlobalContext);
            Boolean __STATEMENT_RETURN_VAR = false;
            __STATEMENT_RETURN_VAR = this.UnfitFromRectCore(size, rect, keepAspect, noScaling, lineWidth, true, GlobalContext);
            return __STATEMENT_RETURN_VAR;
        }

        /// <summary>
        /// Values within 0.00001 of 1 or -1 become exactly 1 or -1 with their sign kept: 0.999995
        /// becomes 1 and -1.000004 becomes -1. Any other value, 0 included, is left unchanged.
        /// </summary>
        public virtual void SnapScaleToUnit(FloatWrapper scale, IGlobalContext GlobalContext)
        {
            if ((float)Math.Abs(Math.Abs(scale.value) - (float)1) < (float)0.00001f)
            {
                if (scale.value < (Single)0)
                {
                    scale.value = (float)(-1);
                }
                else
                {
                    scale.value = (float)1;
                }
            }
        }

        public virtual Boolean UnfitInRect(cmpvisuhandler.VisuPoint size, VisuRectangle rect, Boolean keepAspect, Boolean noScaling,
							Int16 lineWidth, IGlobalContext GlobalContext)
        {
            size = (cmpvisuhandler.VisuPoint)size.__getDeepCopy(GlobalContext);
            rect = (VisuRectangle)rect.__getDeepCopy(GlobalContext);
            Boolean __STATEMENT_RETURN_VAR = false;
            __STATEMENT_RETURN_VAR = this.UnfitFromRectCore(size, rect, keepAspect, noScaling, lineWidth, false, GlobalContext);
            return __STATEMENT_RETURN_VAR;
        }

        public virtual Single GetScaleX(IGlobalContext GlobalContext)
        {
            Single __STATEMENT_RETURN_VAR = (Single)0;
            Single __STATEMENT_VAR_0 = (Single)0;
            __STATEMENT_VAR_0 = this.ScaleX;

            __STATEMENT_RETURN_VAR = __STATEMENT_VAR_0;
            return __STATEMENT_RETURN_VAR;
        }
    }
}
