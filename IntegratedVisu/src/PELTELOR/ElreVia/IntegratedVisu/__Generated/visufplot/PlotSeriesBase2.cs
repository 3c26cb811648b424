/*
 * Buffers the screen points of one plot series and draws them in batches. AddVertex collects
 * points and breaks the line wherever the value is a null value. FlushVertices draws the optional
 * filled area, then the polyline, then one draw per point through Owner, and empties the buffer.
 * ApplyParameters sets the axis, line mode, fill style, colour, gradient and base line that
 * FlushVertices reads, so it should run before drawing. When the buffer is full it is flushed and
 * its last point is carried over, so consecutive batches join without a gap.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	public class PlotSeriesBase2 : PlotSeriesBase {
		/// <summary>
		/// Point buffer for the current batch. Only indices below VertexCount form the line, and
		/// FlushVertices writes the two fill corners just past them.
		/// </summary>
		public PlotVector[] Vertices;
		/// <summary>
		/// Number of buffered points, from 0 to MaxVertices. AddVertex raises it and only
		/// FlushVertices sets it back to 0.
		/// </summary>
		public short VertexCount;
		public short AxisIndex;
		public short LineMode;
		public short FillStyle;
		public long LineColor;
		public short OriginY;
		public bool UseOriginY;
		public float ScaleValue;
		public GradientColor Gradient;
		public short MaxVertices;

		/// <summary>
		/// The base constructor's Reset call already dispatched to this class's override, so this
		/// second Reset rebuilds the buffer and the defaults once more.
		/// </summary>
		public PlotSeriesBase2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.Reset(false, false, GlobalContext);
		}

		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext f = (__GlobalContext) GlobalContext;
			PlotSeriesBase2 l = this;
			int i;
			int[] j = new int[1];
			// 101 slots: up to MaxVertices (98) points plus two slots for the closing fill corners at
			// VertexCount and VertexCount+1.
			j[0] = 101;
			l.Vertices = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(j, GlobalContext);
			i = 0;
			for (; i < 101; i++) {
				this.Vertices[i] = new PlotVector(GlobalContext);
			}
			this.VertexCount = 0;
			this.AxisIndex = 1;
			this.LineMode = 0;
			this.FillStyle = 0;
			this.LineColor = 0L;
			this.OriginY = 0;
			this.UseOriginY = false;
			this.ScaleValue = 0F;
			this.Gradient = new GradientColor(GlobalContext);
			this.MaxVertices = 98;
		}

		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			PlotSeriesBase2 i = new PlotSeriesBase2(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}

		/// <summary>
		/// Copies the base fields itself instead of calling base.__MOVE, so a field added to
		/// PlotSeriesBase must also be copied here.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PlotSeriesBase2 f = (PlotSeriesBase2) obj;
			this.Owner = f.Owner;
			this.OwnedPen = (PlotPen) f.OwnedPen.__getDeepCopy(GlobalContext);
			this.Pen = f.Pen;
			this.Data = f.Data;
			this.ExtendedData = f.ExtendedData;
			this.UsesExtendedData = f.UsesExtendedData;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.Vertices, this.Vertices, GlobalContext);
			// VertexCount is copied together with the buffer, so the copy flushes the same pending
			// points.
			this.VertexCount = f.VertexCount;
			this.AxisIndex = f.AxisIndex;
			this.LineMode = f.LineMode;
			this.FillStyle = f.FillStyle;
			this.LineColor = f.LineColor;
			this.OriginY = f.OriginY;
			this.UseOriginY = f.UseOriginY;
			this.ScaleValue = f.ScaleValue;
			this.Gradient = (GradientColor) f.Gradient.__getDeepCopy(GlobalContext);
			this.MaxVertices = f.MaxVertices;
		}

		public override bool Reset(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool f = false;
			return f;
		}

		public override void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		public virtual void FlushVertices(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4 i = null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5 j = null;
			PlotBrush k = new PlotBrush(GlobalContext);
			float l = 0F;
			long m = 0L;
			short n = 0;
			// An empty buffer draws nothing; only this path resets VertexCount, so the buffer is emptied
			// only after drawing.
			if (this.VertexCount > 0) {
				// Filling needs IDrawContext5; any other context gets only the outline and the
				// per-point draws.
				if ((j = piv as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5) != null) {
					// Fill only for LineMode == 1: two extra points close the shape down to the base
					// line l.
					if (this.LineMode == 1) {
						if (this.UseOriginY) {
							// Base line is ScaleValue when UseOriginY is set, otherwise the origin y pos from
							// ApplyParameters.
							l = this.ScaleValue;
						}
						else {
							l = this.OriginY;
						}
						// Keeps the low 32 bits as an unsigned value; for example, a LineColor of
						// -1 becomes 4294967295.
						m = this.LineColor & 0xFFFFFFFF;
						// Corner points: below the last point, then below the first; the polygon
						// gets VertexCount+2 points.
						this.Vertices[this.VertexCount].X = this.Vertices[this.VertexCount - 1].X;
						this.Vertices[this.VertexCount].Y = l;
						this.Vertices[this.VertexCount + 1].X = this.Vertices[0].X;
						this.Vertices[this.VertexCount + 1].Y = l;
						if (this.FillStyle == 1) {
							k.SetColor(m, GlobalContext);
							// FillStyle 1 is a solid fill in colour LineColor; FillStyle 2 uses the Gradient.
							j.FillPolygon2(1, k, 0L, 0L, null, this.Vertices, (short) (this.VertexCount + 2), 1, true, GlobalContext);
						}
						else if (this.FillStyle == 2) {
							// Gradient fill passes the Gradient object with brush colour 0; a
							// FillStyle other than 1 or 2 draws no fill.
							k.SetColor(0L, GlobalContext);
							j.FillPolygon2(2, k, 0L, 5L, this.Gradient, this.Vertices, (short) (this.VertexCount + 2), 1, true, GlobalContext);
						}
					}
				}
				// The outline is drawn after the fill, so it lies on top; only IDrawContext4 also
				// receives AxisIndex.
				if ((i = piv as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4) != null) {
					i.DrawPolygon2(this.Pen, this.Vertices, this.VertexCount, this.AxisIndex, GlobalContext);
				}
				else {
					piv.DrawPolygon(this.Pen, this.Vertices, this.VertexCount, GlobalContext);
				}
				n = 0;
				// Every buffered point then gets a draw through Owner in the pen's colour, so
				// Owner must have been set by Initialize before the first flush.
				for (; !(n > this.VertexCount - 1); n++) {
					this.Owner.DrawSeries(piv, this.Vertices[n], this.Pen.GetColor(GlobalContext), GlobalContext);
				}
				this.VertexCount = 0;
			}
		}

		public virtual void AddVertex(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PlotVector pit, float ppj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			// Only copies of pit are stored, never the caller's object; ppj alone decides whether
			// the point is kept.
			pit = (PlotVector) pit.__getDeepCopy(GlobalContext);
			bool i = false;
			i = !f.Visufplot.PlotElements.Legend.IsNullValue(ppj, GlobalContext);
			if (i) {
				// Full buffer: flush, then copy the last flushed point, still in slot 97 because
				// flushing only resets the count, into slot 0. Example: the 99th point flushes 98
				// points, slot 0 receives old point 97, the new point lands in slot 1 and
				// VertexCount becomes 2.
				if (this.VertexCount == this.MaxVertices) {
					this.FlushVertices(piv, GlobalContext);
					this.Vertices[this.VertexCount] = (PlotVector) this.Vertices[this.MaxVertices - 1].__getDeepCopy(GlobalContext);
					this.VertexCount++;
				}
				this.Vertices[this.VertexCount] = (PlotVector) pit.__getDeepCopy(GlobalContext);
				this.VertexCount++;
			}
			else {
				// A null value ends the segment: pending points are drawn, and the next valid
				// point starts a new polyline, which leaves a gap.
				this.FlushVertices(piv, GlobalContext);
			}
		}

		public virtual void ApplyParameters(PlotConfig plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D ple, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			plf = (PlotConfig) plf.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D3 f = null;
			Plot i = new Plot(GlobalContext);
			// The config is read once here into fields that FlushVertices uses while drawing.
			this.AxisIndex = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_INT(plf.Scale);
			// A LineMode of 1 turns on filling in FlushVertices, and FillStyle 1 or 2 then picks
			// the fill; other values draw the outline only.
			this.LineMode = plf.LineWidth;
			this.FillStyle = plf.Count;
			this.LineColor = plf.Timestamp & 0xFFFFFFFF;
			this.Gradient = (GradientColor) plf.GradientColor.__getDeepCopy(GlobalContext);
			if (plf.Mode == 1) {
				// UseOriginY only changes when Mode is 1; otherwise the earlier value stays.
				this.UseOriginY = i.CompareBounds(plf, GlobalContext);
			}
			if ((f = ple as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D3) != null) {
				this.OriginY = f.GetOriginAxisY(GlobalContext);
			}
			else {
				// Without IVisuStructCSTransform2D3 the base line falls back to 1000.
				this.OriginY = 1000;
			}
		}
	}
}
