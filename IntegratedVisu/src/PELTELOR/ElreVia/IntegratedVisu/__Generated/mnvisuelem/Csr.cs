/*
 * Draws straight lines into a visual element through a two-point polygon that is kept in fields
 * and reused by every call. csv takes a column x and a y range, and csw takes a row y and an x
 * range. Both build a four-corner outline one unit wide, and the css flag chooses the route: draw
 * the whole outline with DrawElementFrame, or offset it with ChartMath.GetRegionOffset and draw a
 * single edge of it with DrawPolygonEdges. DrawLine draws a line between two given points through
 * the same aph and api. Because csv, csw and DrawLine all overwrite api[0], api[1] and aph, the
 * points from one call last only until the next call.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
    public partial class Csr
    {
        /// <summary>
        /// css picks the drawing route in csv and csw: true draws the outline as an element frame,
        /// false draws one offset edge as a polygon line; __init sets it to false.
        /// </summary>
        public bool css;
        /// <summary>
        /// aph is the two-point list handed to DrawPolygonEdges; its Points is set to the api array
        /// itself, so later writes to api change the list's points.
        /// </summary>
        public visuelembase.PointList aph;
        /// <summary>
        /// api has two slots, created in __init; the draw methods replace both slots with copies of
        /// the current end points.
        /// </summary>
        public cmpvisuhandler.VisuPoint[] api;
        
        /// <summary>
        /// Constructing runs arm, which runs __init, so a new instance has a fresh aph, two new
        /// points in api and css false.
        /// </summary>
        public Csr(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Also acts as a reset: a later arm call drops the current aph and api objects and clears
        /// css.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            this.aph = new visuelembase.PointList(GlobalContext);
            this.api = __Predefined.__ArrayCopyMnVisuElements.__CREATE_0(new int[] {
                        2}, GlobalContext);
            api[0] = new cmpvisuhandler.VisuPoint(GlobalContext);
            api[1] = new cmpvisuhandler.VisuPoint(GlobalContext);
            this.css = false;
        }
        
        /// <summary>
        /// Builds a fresh instance and copies this one's state into it with __MOVE.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            Csr result = new Csr(GlobalContext);
            result.__MOVE(this, GlobalContext);
            return result;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Csr source = (Csr)(obj);
            // aph is replaced with its deep copy, so the copy does not hold the source's point
            // list object.
            this.aph = (visuelembase.PointList)(source.aph.__getDeepCopy(GlobalContext));
            __Predefined.__ArrayCopyMnVisuElements.__MOVE(source.api, api, GlobalContext);
            this.css = source.css;
        }
        
        /// <summary>
        /// Resets all state through __init and returns false.
        /// </summary>
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
        
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        
        public virtual void csv(visuelembase.VisualElement apg, visuelembase.ClientData2 qo, short vf, short csx, short csy, long ane, IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            // Corner example: vf=10, csx=20, csy=80 gives top-left (10,20), bottom-left (10,80),
            // top-right (11,20) and bottom-right (11,80).
            visuelembase.ChildSlots outline = new visuelembase.ChildSlots(GlobalContext);
            visuelembase.ElementLook drawstyle = new visuelembase.ElementLook(GlobalContext);
            visuelembase.FilledColorScheme setstyle = new visuelembase.FilledColorScheme(GlobalContext);
            // ane is cast to uint and used as the secondary colour on both routes, and also as the
            // primary colour on the line route.
            setstyle.SecondaryColor = ((uint)(ane));
            drawstyle.ValueB = ((byte)(5u));
            outline.Items[__context.Visuelembase.Constants2.CornerTopLeft].X = ((short)(vf));
            outline.Items[__context.Visuelembase.Constants2.CornerTopLeft].Y = ((short)(csx));
            outline.Items[__context.Visuelembase.Constants2.CornerBottomLeft].X = ((short)(vf));
            outline.Items[__context.Visuelembase.Constants2.CornerBottomLeft].Y = ((short)(csy));
            outline.Items[__context.Visuelembase.Constants2.CornerTopRight].X = ((short)((vf + 1)));
            outline.Items[__context.Visuelembase.Constants2.CornerTopRight].Y = ((short)(csx));
            outline.Items[__context.Visuelembase.Constants2.CornerBottomRight].X = ((short)((vf + 1)));
            outline.Items[__context.Visuelembase.Constants2.CornerBottomRight].Y = ((short)(csy));
            // With css set, the outline is drawn as a frame with ValueB 5 and no region offset
            // applied.
            if (this.css)
            {
                apg.DrawElementFrame(outline, ((short)(0)), drawstyle, setstyle, qo, qo.PaintBuffer, GlobalContext);
            }
            else
            {
                // The region offset is applied only on this route, and then only the left edge is
                // drawn; with the example above that is the line from (10,20) to (10,80) before
                // the offset. ValueB is set to 0 for this route.
                outline = qo.GlobalData.ChartMath.GetRegionOffset(outline, GlobalContext);
                drawstyle.ValueB = ((byte)(0u));
                // The corners are deep-copied into api, so api does not hold the outline's own
                // corner objects.
                api[0] = (cmpvisuhandler.VisuPoint)(outline.Items[__context.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext));
                api[1] = (cmpvisuhandler.VisuPoint)(outline.Items[__context.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext));
                aph.Count = 2;
                aph.Points = api;
                setstyle.PrimaryColor = ((uint)(ane));
                apg.DrawPolygonEdges(aph, ((short)(0)), drawstyle, setstyle, true, true, qo, qo.PaintBuffer, GlobalContext);
            }
        }
        
        /// <summary>
        /// Draws a line from ape to apf with the given colour scheme and look through aph and api,
        /// overwriting the points left there by csv or csw; it works on copies of on and qm and
        /// always returns false.
        /// </summary>
        public virtual bool DrawLine(cmpvisuhandler.VisuPoint ape, cmpvisuhandler.VisuPoint apf, visuelembase.FilledColorScheme on, visuelembase.ElementLook qm, visuelembase.VisualElement apg, visuelembase.ClientData2 qo, IGlobalContext GlobalContext)
        {
            on = (visuelembase.FilledColorScheme)(on.__getDeepCopy(GlobalContext));
            qm = (visuelembase.ElementLook)(qm.__getDeepCopy(GlobalContext));
            bool result = default(bool);
            api[0] = (cmpvisuhandler.VisuPoint)(ape.__getDeepCopy(GlobalContext));
            api[1] = (cmpvisuhandler.VisuPoint)(apf.__getDeepCopy(GlobalContext));
            aph.Count = 2;
            aph.Points = api;
            apg.DrawPolygonEdges(aph, ((short)(0)), qm, on, true, true, qo, qo.PaintBuffer, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Horizontal counterpart of csv: the outline covers rows vg to vg+1 and columns csz to
        /// cta, and on the line route the top edge is drawn. Example: vg=50, csz=0, cta=200 gives a
        /// line from (0,50) to (200,50) before the offset.
        /// </summary>
        public virtual void csw(visuelembase.VisualElement apg, visuelembase.ClientData2 qo, short vg, short csz, short cta, long ane, IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            visuelembase.ChildSlots outline = new visuelembase.ChildSlots(GlobalContext);
            visuelembase.ElementLook drawstyle = new visuelembase.ElementLook(GlobalContext);
            visuelembase.FilledColorScheme setstyle = new visuelembase.FilledColorScheme(GlobalContext);
            setstyle.SecondaryColor = ((uint)(ane));
            drawstyle.ValueB = ((byte)(5u));
            outline.Items[__context.Visuelembase.Constants2.CornerTopLeft].X = ((short)(csz));
            outline.Items[__context.Visuelembase.Constants2.CornerTopLeft].Y = ((short)(vg));
            outline.Items[__context.Visuelembase.Constants2.CornerBottomLeft].X = ((short)(csz));
            outline.Items[__context.Visuelembase.Constants2.CornerBottomLeft].Y = ((short)((vg + 1)));
            outline.Items[__context.Visuelembase.Constants2.CornerTopRight].X = ((short)(cta));
            outline.Items[__context.Visuelembase.Constants2.CornerTopRight].Y = ((short)(vg));
            outline.Items[__context.Visuelembase.Constants2.CornerBottomRight].X = ((short)(cta));
            outline.Items[__context.Visuelembase.Constants2.CornerBottomRight].Y = ((short)((vg + 1)));
            if (this.css)
            {
                apg.DrawElementFrame(outline, ((short)(0)), drawstyle, setstyle, qo, qo.PaintBuffer, GlobalContext);
            }
            else
            {
                outline = qo.GlobalData.ChartMath.GetRegionOffset(outline, GlobalContext);
                drawstyle.ValueB = ((byte)(0u));
                api[0] = (cmpvisuhandler.VisuPoint)(outline.Items[__context.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext));
                api[1] = (cmpvisuhandler.VisuPoint)(outline.Items[__context.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext));
                aph.Count = 2;
                aph.Points = api;
                setstyle.PrimaryColor = ((uint)(ane));
                apg.DrawPolygonEdges(aph, ((short)(0)), drawstyle, setstyle, true, true, qo, qo.PaintBuffer, GlobalContext);
            }
        }
    }
    
}
