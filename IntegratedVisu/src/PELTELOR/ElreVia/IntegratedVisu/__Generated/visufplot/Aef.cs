/*
 * Draws a data series as a thinned polyline batched through a fixed 100-point buffer, then places
 * a marker on each kept point in a second pass. The constructor runs FbInit, which runs __init to
 * allocate the buffer gzm and set hbu to its capacity. __MOVE and __getDeepCopy copy a renderer,
 * buffer included. Draw reads points from gzu.gza and passes each through Visufplot.hbk with gzk.
 * It keeps a point only when it lies at least Poe.pof from the last kept point, or when it is the
 * final point.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	public class Aef : LineRendererBase, Adj
	{
		// Class variables
		public PlotVector[] gzm;
		/// <summary>
		/// Capacity of gzm. Draw flushes the buffer when it holds this many points, and passes this
		/// count to DrawPolygon for a full batch.
		/// </summary>
		public short hbu;
		public Aef(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext _l_globalContext = ((__GlobalContext)(GlobalContext));
			this.FbInit(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext _l_globalContext = ((__GlobalContext)(GlobalContext));
			Aef _l_this = this;
			int[] _l_ArrayLimits = new int[1];
			_l_ArrayLimits[0] = 100;
			_l_this.gzm = __Generated.__Predefined.__ArrayCopy.__CREATE_44(_l_ArrayLimits, GlobalContext);
			int i, l_limit;
			l_limit = 100;
			// Fills every one of the 100 slots, so the array holds no null entry before the first
			// Draw.
			for (i = 0; i < l_limit; i++)
			{
				this.gzm[i] = new PlotVector(GlobalContext);
			}
			this.hbu = 100;
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _l_globalContext = ((__GlobalContext)(GlobalContext));
			Aef __target = new Aef(GlobalContext);
			__target.__MOVE(this, GlobalContext);
			return __target;
		}
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Aef _l_assign = ((Aef)(obj));
			base.marker = _l_assign.marker;
			// Only penObject is duplicated through __getDeepCopy; marker and pen are assigned
			// directly from the source.
			base.penObject = ((PlotPen)(_l_assign.penObject.__getDeepCopy(GlobalContext)));
			base.pen = _l_assign.pen;
			__Generated.__Predefined.__ArrayCopy.__MOVE(_l_assign.gzm, this.gzm, GlobalContext);
			this.hbu = _l_assign.hbu;
		}
		/// <summary>
		/// Reruns __init on every call, which reallocates the buffer; bgo and baj are not read and
		/// the result is always false.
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
			long l_linecolor;
			l_linecolor = 0;
			PlotVector l_point1;
			l_point1 = new PlotVector(GlobalContext);
			int l_i;
			l_i = 0;
			VisuInterfaceExtensions.FPlot.IPlotData l_data;
			l_data = null;
			PlotVector l_pointi1;
			l_pointi1 = new PlotVector(GlobalContext);
			PlotVector l_point2;
			l_point2 = new PlotVector(GlobalContext);
			short l_j;
			l_j = 0;
			float l__temp0;
			l__temp0 = 0.0F;
			l_pointlen = ((int)(gzu.gza.GetCount(GlobalContext)));
			// An empty series draws nothing: no pen setup, no polygon and no marker.
			if ((0 == l_pointlen) == false)
			{
				this.pen.ApplyConfig(((VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)(gzu.gzb)), GlobalContext);
				l_linecolor = ((uint)(gzu.gzb.Color));
				l_data = gzu.gza;
				l_j = ((short)(0));
				// The first point always enters the buffer at slot 0 and becomes the reference for
				// the distance test.
				l_point1 = _l_globalContext.Visufplot.hbk(gzk, ((PlotVector)(gzu.gza.GetDataPoint(0, GlobalContext))), GlobalContext);
				this.gzm[l_j] = ((PlotVector)(l_point1.__getDeepCopy(GlobalContext)));
				l_j = ((short)(l_j + 1));
				for (l_i = 1; l_i <= l_pointlen - 1; l_i = l_i + 1)
				{
					l_pointi1 = ((PlotVector)(l_data.GetDataPoint(l_i, GlobalContext)));
					l_point2 = _l_globalContext.Visufplot.hbk(gzk, l_pointi1, GlobalContext);
					// Skips points closer than Poe.pof to the last kept point, but the final point
					// always passes; e.g. with 5 points, index 4 gets through regardless of
					// distance.
					if (_l_globalContext.Visufplot.VectorLength(_l_globalContext.Visufplot.VectorSub(l_point2, l_point1, GlobalContext), GlobalContext) >= _l_globalContext.Visufplot.Poe.pof || (l_i + 1) >= l_pointlen)
					{
						// When 100 points are buffered, they are drawn and slot 99 is copied to
						// slot 0. The next batch then starts where the previous one ended, keeping
						// the line unbroken, and l_j restarts at 1.
						if (l_j == this.hbu)
						{
							gyg.DrawPolygon(this.pen, this.gzm, this.hbu, GlobalContext);
							l_j = ((short)(0));
							this.gzm[l_j] = ((PlotVector)(this.gzm[this.hbu - 1].__getDeepCopy(GlobalContext)));
							l_j = ((short)(l_j + 1));
						}
						l__temp0 = ((float)(Math.Abs(l_point2.X - this.gzm[l_j - 1].X)));
						// A point is added to the polygon only when it lies at least 2 units from
						// the previous buffer point along X; e.g. X 10.0 then 11.5 is skipped,
						// 12.0 is added.
						if (l__temp0 >= 2.0F)
						{
							this.gzm[l_j] = ((PlotVector)(l_point2.__getDeepCopy(GlobalContext)));
							l_j = ((short)(l_j + 1));
						}
						// l_point1 moves on even when the X test rejects the point, so the
						// distance test and the X test compare against different reference points.
						l_point1 = ((PlotVector)(l_point2.__getDeepCopy(GlobalContext)));
					}
				}
				// Draws the remaining partial batch; l_j is at least 1 here because slot 0 is
				// filled before the loop.
				if (l_j > 0)
				{
					gyg.DrawPolygon(this.pen, this.gzm, l_j, GlobalContext);
				}
				// The second pass repeats the same distance thinning from the first point and
				// draws a marker at every point that passes, so points dropped only by the X test
				// still get a marker.
				l_point1 = _l_globalContext.Visufplot.hbk(gzk, ((PlotVector)(gzu.gza.GetDataPoint(0, GlobalContext))), GlobalContext);
				this.marker.gzw(gyg, l_point1, gzu.gzb.Color, GlobalContext);
				for (l_i = 1; l_i <= l_pointlen - 1; l_i = l_i + 1)
				{
					l_pointi1 = ((PlotVector)(l_data.GetDataPoint(l_i, GlobalContext)));
					l_point2 = _l_globalContext.Visufplot.hbk(gzk, l_pointi1, GlobalContext);
					if (_l_globalContext.Visufplot.VectorLength(_l_globalContext.Visufplot.VectorSub(l_point2, l_point1, GlobalContext), GlobalContext) >= _l_globalContext.Visufplot.Poe.pof || (l_i + 1) >= l_pointlen)
					{
						this.marker.gzw(gyg, l_point2, l_linecolor, GlobalContext);
						l_point1 = ((PlotVector)(l_point2.__getDeepCopy(GlobalContext)));
					}
				}
			}
		}
	}
}
