/*
 * Draws a data series as steps built from three-point polygons, one per kept segment, with a
 * marker at each kept point. __init allocates gzm with three PlotVectors and sets hbu to 3. Draw
 * refills those three slots for each segment and passes hbu as the point count. Points come from
 * gzu.gza through Visufplot.hbk, and a point closer than Poe.pof to the last kept point is skipped
 * unless it is last.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	public class Aeh : LineRendererBase, Adj
	{
		// Class variables
		public PlotVector[] gzm;
		/// <summary>
		/// Point count handed to DrawPolygon; it matches the three slots Draw writes.
		/// </summary>
		public short hbu;
		public Aeh(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext _l_globalContext = ((__GlobalContext)(GlobalContext));
			this.FbInit(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext _l_globalContext = ((__GlobalContext)(GlobalContext));
			Aeh _l_this = this;
			int[] _l_ArrayLimits = new int[1];
			_l_ArrayLimits[0] = 3;
			_l_this.gzm = __Generated.__Predefined.__ArrayCopy.__CREATE_44(_l_ArrayLimits, GlobalContext);
			this.gzm[0] = new PlotVector(GlobalContext);
			this.gzm[1] = new PlotVector(GlobalContext);
			this.gzm[2] = new PlotVector(GlobalContext);
			this.hbu = 3;
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _l_globalContext = ((__GlobalContext)(GlobalContext));
			Aeh __target = new Aeh(GlobalContext);
			__target.__MOVE(this, GlobalContext);
			return __target;
		}
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Aeh _l_assign = ((Aeh)(obj));
			base.marker = _l_assign.marker;
			base.penObject = ((PlotPen)(_l_assign.penObject.__getDeepCopy(GlobalContext)));
			base.pen = _l_assign.pen;
			// Copies the three-slot buffer and hbu along with the base fields; penObject is the
			// only base field deep-copied.
			__Generated.__Predefined.__ArrayCopy.__MOVE(_l_assign.gzm, this.gzm, GlobalContext);
			this.hbu = _l_assign.hbu;
		}
		/// <summary>
		/// Reruns __init and always returns false; bgo and baj are not read.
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
			long l_linecolor;
			l_linecolor = 0;
			VisuInterfaceExtensions.FPlot.IPlotData l_data;
			l_data = null;
			PlotVector l_point1;
			l_point1 = new PlotVector(GlobalContext);
			PlotVector l_point2;
			l_point2 = new PlotVector(GlobalContext);
			PlotVector l_drawpointOffset;
			l_drawpointOffset = new PlotVector(GlobalContext);
			l_pointlen = ((int)(gzu.gza.GetCount(GlobalContext)));
			if ((0 == l_pointlen) == false)
			{
				this.pen.ApplyConfig(((VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)(gzu.gzb)), GlobalContext);
				l_linecolor = ((uint)(gzu.gzb.Color));
				l_data = gzu.gza;
				l_point1 = _l_globalContext.Visufplot.hbk(gzk, ((PlotVector)(l_data.GetDataPoint(0, GlobalContext))), GlobalContext);
				// The first point gets a marker even when the series has only one point and no
				// segment is drawn.
				this.marker.gzw(gyg, l_point1, l_linecolor, GlobalContext);
				for (l_i = 1; l_i <= l_pointlen - 1; l_i = l_i + 1)
				{
					l_point2 = _l_globalContext.Visufplot.hbk(gzk, ((PlotVector)(l_data.GetDataPoint(l_i, GlobalContext))), GlobalContext);
					if (_l_globalContext.Visufplot.VectorLength(_l_globalContext.Visufplot.VectorSub(l_point2, l_point1, GlobalContext), GlobalContext) >= _l_globalContext.Visufplot.Poe.pof || (l_i + 1) >= l_pointlen)
					{
						// The corner takes X from the new point and Y from the kept one; e.g.
						// going from (10, 40) to (30, 20) gives the three points (10, 40), (30,
						// 40), (30, 20).
						l_drawpointOffset.X = ((float)(l_point2.X));
						l_drawpointOffset.Y = ((float)(l_point1.Y));
						this.gzm[0] = ((PlotVector)(l_point1.__getDeepCopy(GlobalContext)));
						this.gzm[1] = ((PlotVector)(l_drawpointOffset.__getDeepCopy(GlobalContext)));
						this.gzm[2] = ((PlotVector)(l_point2.__getDeepCopy(GlobalContext)));
						gyg.DrawPolygon(this.pen, this.gzm, this.hbu, GlobalContext);
						this.marker.gzw(gyg, l_point2, l_linecolor, GlobalContext);
						// Only kept points move the reference, so skipped points add up until one
						// lies far enough away.
						l_point1 = ((PlotVector)(l_point2.__getDeepCopy(GlobalContext)));
					}
				}
			}
		}
	}
}
