/*
 * Draws a data series as a staircase: each kept point joins the previous one by a horizontal leg
 * at the old Y and then a vertical leg to the new point. Visufplot.hbs gives each point a type
 * from its raw Y, with types 0, 1 and 2 handled here, and hbq gives the pen colour for a type.
 * When the type changes between points, the vertical leg is split at the Y levels gzu.gzg.ecc and
 * gzu.gzi.ecc, so each piece takes its own colour. Points closer than Poe.pof to the last kept
 * point are skipped unless they are last.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	public class Aeg : LineRendererBase, Adj
	{
		// Class variables
		public Aeg(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext _l_globalContext = ((__GlobalContext)(GlobalContext));
			this.FbInit(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext _l_globalContext = ((__GlobalContext)(GlobalContext));
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _l_globalContext = ((__GlobalContext)(GlobalContext));
			Aeg __target = new Aeg(GlobalContext);
			__target.__MOVE(this, GlobalContext);
			return __target;
		}
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Aeg _l_assign = ((Aeg)(obj));
			base.marker = _l_assign.marker;
			base.penObject = ((PlotPen)(_l_assign.penObject.__getDeepCopy(GlobalContext)));
			// Only penObject is deep-copied; marker and pen are taken over from the source, and
			// the class adds no fields of its own.
			base.pen = _l_assign.pen;
		}
		/// <summary>
		/// Reruns __init each time and always returns false; bgo and baj are not read.
		/// </summary>
		public override bool FbInit(bool bgo, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool arm = false;
			return arm;
		}
		public override void FbExit(IGlobalContext GlobalContext)
		{
		}
		public virtual void Draw(VisuInterfaceExtensions.FPlot.IDrawContext gyg, Adk gzk, Ada gzu, IGlobalContext GlobalContext)
		{
			__GlobalContext _l_globalContext = ((__GlobalContext)(GlobalContext));
			gzu = ((Ada)(gzu.__getDeepCopy(GlobalContext)));
			int l_pointlen;
			l_pointlen = 0;
			int l_i;
			l_i = 0;
			PlotVector l_point1;
			l_point1 = new PlotVector(GlobalContext);
			PlotVector l_point2;
			l_point2 = new PlotVector(GlobalContext);
			PlotVector l_tempPoint;
			l_tempPoint = new PlotVector(GlobalContext);
			PlotVector l_sidePoint;
			l_sidePoint = new PlotVector(GlobalContext);
			PlotVector l_tempPoint2;
			l_tempPoint2 = new PlotVector(GlobalContext);
			PlotVector l_startPointMid;
			l_startPointMid = new PlotVector(GlobalContext);
			PlotVector l_oldOpoint;
			l_oldOpoint = new PlotVector(GlobalContext);
			PlotVector l_minPoint;
			l_minPoint = new PlotVector(GlobalContext);
			PlotVector l_sidePointMax;
			l_sidePointMax = new PlotVector(GlobalContext);
			PlotVector l_maxPoint;
			l_maxPoint = new PlotVector(GlobalContext);
			short l_type;
			l_type = 0;
			short l_endtype;
			l_endtype = 0;
			VisuInterfaceExtensions.FPlot.IPlotData l_data;
			l_data = null;
			l_pointlen = ((int)(gzu.gza.GetCount(GlobalContext)));
			if ((0 == l_pointlen) == false)
			{
				this.pen.ApplyConfig(((VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)(gzu.gzb)), GlobalContext);
				l_point1 = ((PlotVector)(gzu.gza.GetDataPoint(0, GlobalContext)));
				l_tempPoint = _l_globalContext.Visufplot.hbk(gzk, l_point1, GlobalContext);
				// The first point's type sets the starting pen colour and the colour of the first
				// marker.
				l_type = _l_globalContext.Visufplot.hbs(((float)(l_point1.Y)), gzu, GlobalContext);
				l_data = gzu.gza;
				this.pen.SetColor(_l_globalContext.Visufplot.hbq(l_type, gzu, GlobalContext), GlobalContext);
				this.marker.gzw(gyg, l_tempPoint, this.pen.GetColor(GlobalContext), GlobalContext);
				for (l_i = 1; l_i <= l_pointlen - 1; l_i = l_i + 1)
				{
					l_point2 = ((PlotVector)(l_data.GetDataPoint(l_i, GlobalContext)));
					l_tempPoint2 = _l_globalContext.Visufplot.hbk(gzk, l_point2, GlobalContext);
					// Distance is measured between hbk results; the last point, where l_i + 1 ==
					// l_pointlen, is never skipped.
					if (_l_globalContext.Visufplot.VectorLength(_l_globalContext.Visufplot.VectorSub(l_tempPoint2, l_tempPoint, GlobalContext), GlobalContext) < _l_globalContext.Visufplot.Poe.pof && ((l_i + 1) < l_pointlen))
					{
						continue;
					}
					// Classifies the new point from its raw Y, before hbk is applied.
					l_endtype = _l_globalContext.Visufplot.hbs(((float)(l_point2.Y)), gzu, GlobalContext);
					// l_startPointMid is the step's corner, with the X of the new point and the Y
					// of the previous one; e.g. previous (10, 40) and new (30, 20) give the corner
					// (30, 40).
					l_startPointMid.X = ((float)(l_tempPoint2.X));
					l_startPointMid.Y = ((float)(l_tempPoint.Y));
					// The horizontal leg is drawn in whatever pen colour the previous step left.
					gyg.DrawLine(this.pen, l_tempPoint, l_startPointMid, GlobalContext);
					// When both points share a type, the vertical leg is a single line and the
					// colour is unchanged.
					if (l_type == l_endtype)
					{
						gyg.DrawLine(this.pen, l_startPointMid, l_tempPoint2, GlobalContext);
					}
					else
					{
						// l_oldOpoint tracks the last level crossing drawn; the final piece runs
						// from it to the new point.
						l_oldOpoint.X = ((float)(0.0F));
						l_oldOpoint.Y = ((float)(0.0F));
						// Type 0 to 1 draws up to the gzg.ecc level. Type 0 to 2 also crosses on
						// from there to the gzi.ecc level, and that middle piece uses the colour
						// for type 1.
						if (0 == l_type)
						{
							// Level points take the new point's raw X and the level as Y, then go
							// through hbk like data points.
							l_sidePoint.X = ((float)(l_point2.X));
							l_sidePoint.Y = ((float)(gzu.gzg.ecc));
							l_minPoint = _l_globalContext.Visufplot.hbk(gzk, l_sidePoint, GlobalContext);
							gyg.DrawLine(this.pen, l_startPointMid, l_minPoint, GlobalContext);
							l_oldOpoint = ((PlotVector)(l_minPoint.__getDeepCopy(GlobalContext)));
							if (2 == l_endtype)
							{
								l_sidePointMax.X = ((float)(l_point2.X));
								l_sidePointMax.Y = ((float)(gzu.gzi.ecc));
								l_maxPoint = _l_globalContext.Visufplot.hbk(gzk, l_sidePointMax, GlobalContext);
								this.pen.SetColor(_l_globalContext.Visufplot.hbq(1, gzu, GlobalContext), GlobalContext);
								gyg.DrawLine(this.pen, l_minPoint, l_maxPoint, GlobalContext);
								l_oldOpoint = ((PlotVector)(l_maxPoint.__getDeepCopy(GlobalContext)));
							}
						}
						else if (1 == l_type)
						{
							// From type 1 the leg reaches just one level: gzg.ecc when moving to
							// type 0, gzi.ecc when moving to type 2.
							if (0 == l_endtype)
							{
								l_sidePoint.X = ((float)(l_point2.X));
								l_sidePoint.Y = ((float)(gzu.gzg.ecc));
								l_minPoint = _l_globalContext.Visufplot.hbk(gzk, l_sidePoint, GlobalContext);
								gyg.DrawLine(this.pen, l_startPointMid, l_minPoint, GlobalContext);
								l_oldOpoint = ((PlotVector)(l_minPoint.__getDeepCopy(GlobalContext)));
							}
							else if (2 == l_endtype)
							{
								l_sidePointMax.X = ((float)(l_point2.X));
								l_sidePointMax.Y = ((float)(gzu.gzi.ecc));
								l_maxPoint = _l_globalContext.Visufplot.hbk(gzk, l_sidePointMax, GlobalContext);
								gyg.DrawLine(this.pen, l_startPointMid, l_maxPoint, GlobalContext);
								l_oldOpoint = ((PlotVector)(l_maxPoint.__getDeepCopy(GlobalContext)));
							}
						}
						else if (2 == l_type)
						{
							// Type 2 mirrors type 0: the leg first goes to gzi.ecc, and for a move
							// to type 0 it continues on to gzg.ecc in the type-1 colour.
							l_sidePointMax.X = ((float)(l_point2.X));
							l_sidePointMax.Y = ((float)(gzu.gzi.ecc));
							l_maxPoint = _l_globalContext.Visufplot.hbk(gzk, l_sidePointMax, GlobalContext);
							gyg.DrawLine(this.pen, l_startPointMid, l_maxPoint, GlobalContext);
							l_oldOpoint = ((PlotVector)(l_maxPoint.__getDeepCopy(GlobalContext)));
							if (0 == l_endtype)
							{
								l_sidePoint.X = ((float)(l_point2.X));
								l_sidePoint.Y = ((float)(gzu.gzg.ecc));
								l_minPoint = _l_globalContext.Visufplot.hbk(gzk, l_sidePoint, GlobalContext);
								this.pen.SetColor(_l_globalContext.Visufplot.hbq(1, gzu, GlobalContext), GlobalContext);
								gyg.DrawLine(this.pen, l_maxPoint, l_minPoint, GlobalContext);
								l_oldOpoint = ((PlotVector)(l_minPoint.__getDeepCopy(GlobalContext)));
							}
						}
						// The last piece and the marker use the new type's colour, and the pen
						// keeps that colour for the next horizontal leg.
						this.pen.SetColor(_l_globalContext.Visufplot.hbq(l_endtype, gzu, GlobalContext), GlobalContext);
						gyg.DrawLine(this.pen, l_oldOpoint, l_tempPoint2, GlobalContext);
					}
					this.marker.gzw(gyg, l_tempPoint2, this.pen.GetColor(GlobalContext), GlobalContext);
					// The new point becomes the reference for the next distance test and the next
					// step's corner.
					l_point1 = ((PlotVector)(l_point2.__getDeepCopy(GlobalContext)));
					l_tempPoint = ((PlotVector)(l_tempPoint2.__getDeepCopy(GlobalContext)));
					l_type = ((short)(l_endtype));
				}
			}
		}
	}
}
