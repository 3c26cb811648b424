using System;
using PELTELOR.ElreVia.Utilities;
using System.Diagnostics;
using PELTELOR.ElreVia.FPlot;
using System.Drawing;

namespace PELTELOR.ElreVia.Trace
{
	/// <summary>
	/// Eine FCursor markiert einen Zeitpunkt innerhalb einer PlotPane, die FCursor darstellt.
	/// </summary>
	/// <remarks>WORKING IMC_SOF EQ 008987 full interfaces on methods</remarks>
	public class FCursor
	{

		 private PlotAxis m_aX;
		 private int m_iXCoordinate;
		 private Proc0 m_redraw;
		 private bool m_bInDrag;
		 private bool m_bSelected;
		/// <remarks>OPTIMIZED FDR 5135603 </remarks>
		 IFCursorSnapHandling _fCursorSnapHandling;



		 /// <summary>
		 /// Represents the size of the arrow in pixels.
		 /// </summary>
		 internal const int ARROW_SIZE = 8;

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="iXCoordinate">Der Bildschirm-Koordinatenwert (normalerweise horizontal), an dem Cursor gezeichnet werden soll.</param>
		/// <param name="aX">Die PlotAxis, in dem der Cursor gezeichnet wird.</param>
		/// <param name="redraw">Delegat, der die PlotPane in den Zustand "bitte, bitte, zeichne du mich neu!" versetzt, wenn der Cursor verändert wurde.</param>
		/// <remarks>WORKING IMC_SOF EQ 008987 full interfaces on methods</remarks>
		public FCursor(int iXCoordinate, PlotAxis aX, Proc0 redraw)
		 {
			Debug.Assert( aX != null && redraw != null);
			m_aX = aX;
			SetCursor( iXCoordinate );
			m_redraw = redraw;
			m_bInDrag = false;
			m_bSelected = false;
			//FDR 5135603
			_fCursorSnapHandling = CursorSnapHandlingFactory.Instance.CreateFCursorSnapHandling();
		}

		/// <summary>
		/// Updates the snapping behaviour of this instance.
		/// </summary>
		internal void CursorSnapBehaviourChanged()
		{
			_fCursorSnapHandling = CursorSnapHandlingFactory.Instance.CreateFCursorSnapHandling();
		}

		/// <summary>
		/// Versetzt die PlotPane, die FCursor darstellt, in den Zustand "bitte, bitte, zeichne du mich neu!".
		/// </summary>
		/// <remarks>WORKING GTO_GT_10096 IMC_SOF EQ 008987 full interfaces on methods</remarks>
		internal void Redraw()
		{
			m_redraw();
		}



		/// <summary>
		/// Der Wert, an dem sich der Cursor befindet.
		/// </summary>
		/// <remarks>WORKING IMC_SOF EQ 008987 full interfaces on methods</remarks>
		public double GetXValue()
		 {
			return m_aX.GlobalToAxis(new Vector2( (double)m_iXCoordinate,0f ) );
		}

		/// <summary>
		/// Bewegt den Cursor.
		/// </summary>
		/// <param name="iXCoordinate">Der Bildschirm-Koordinatenwert (normalerweise horizontal), an dem der Cursor gezeichnet werden soll.</param>
		/// <remarks>WORKING IMC_SOF EQ 008987 full interfaces on methods</remarks>
		public void MoveCursor(int iXCoordinate){
			SetCursor( iXCoordinate );
			m_redraw();
		}


		/// <summary>
		/// Testet, ob der Cursor sich an einem bestimmten 2D-Bildschirmkoordinatenpaar befindet.
		/// </summary>
		/// <param name="iTopPosition">int, die obere Position des Cursors innerhalb des Plots</param>
		/// <param name="iX">int, mit der x Position innerhalb des Plots der Pointer steht </param>
		/// <param name="iY">int, mit der y Position innerhalb des Plots der Pointer steht</param>
		/// <returns>true, wenn der Cursor sich dort befindet, false, wenn nicht.</returns>
		/// <remarks>WORKING IMC_SOF EQ 008987 full interfaces on methods</remarks>
		public bool Contains(int iTopPosition, int iX, int iY)
		 {
			return iTopPosition <= iY
				&& iY <= ( iTopPosition + FCursor.ARROW_SIZE )
				&& (m_iXCoordinate-FCursor.ARROW_SIZE) <= iX
				&& iX <= (m_iXCoordinate+FCursor.ARROW_SIZE);
		}

		/// <summary>
		/// Setzt den Cursor an eine bestimmte Stelle.
		/// </summary>
		/// <param name="iXCoordinate">Die Absolutkoordinate innerhlb der PlotPane, an der der Cursor gezeichnet werden soll.</param>
		/// <remarks>WORKING IMC_SOF EQ 008987 full interfaces on methods</remarks>
		private void SetCursor(int iXCoordinate)
		{
			int iMin = (int)Math.Ceiling( m_aX.Pos.x );
			int iMax = (int)Math.Floor( m_aX.Pos.x + m_aX.Length );

			m_iXCoordinate = Math.Min(Math.Max(iXCoordinate,iMin),iMax);
		}


		/// <summary>
		/// Der Absolutwert im 2D-Koordinatensystem der PlotPane, an dem der Cursor gezeichnet wird.
		/// </summary>
		/// <remarks>WORKING IMC_SOF EQ 008987 full interfaces on methods</remarks>
		public int GetXCoord()
		 {
			return m_iXCoordinate;
		}

		/// <summary>
		/// Gibt zurück, ob der Cursor "aktiviert" ist.
		/// </summary>
		/// <remarks>WORKING IMC_SOF EQ 008987 full interfaces on methods</remarks>
		public bool Selected
		{
			get
			{
				return m_bSelected;
			}
		}

		/// <summary>
		/// Setzt, ob der Cursor "aktiviert" ist.
		/// </summary>
		/// <remarks>WORKING IMC_SOF EQ 008987 full interfaces on methods</remarks>
		public void SetSelected(bool bSelected)
		{
			m_bSelected = bSelected;
		}

		/// <summary>
		/// Liefert, ob der Cursor gerade gezogen wird oder nicht.
		/// </summary>
		/// <remarks>WORKING IMC_SOF EQ 008987 full interfaces on methods</remarks>
		public bool InDrag
		{
			get { return m_bInDrag; }
		}

		/// <summary>
		/// Methode, die am Anfang eines Ziehprozesses aufzurufen ist.
		/// </summary>
		/// <remarks>WORKING GTO_GT_10096 IMC_SOF EQ 008987 full interfaces on methods</remarks>
		public void StartDrag()
		{
			m_bInDrag = true;
			m_redraw();
		}

		/// <summary>
		/// Methode, die am Ende eines Ziehprozesses aufzurufen ist.
		/// </summary>
		/// <remarks>WORKING GTO_GT_10096 IMC_SOF EQ 008987 full interfaces on methods</remarks>
		public void StopDrag()
		{
			m_bInDrag = false;
			m_redraw();
		}

		/// <summary>
		/// Methode, die den Cursor zeichnet.
		/// </summary>
		/// <remarks>WORKING IMC_SOF EQ 008987 full interfaces on methods</remarks>
		public void Draw(Graphics g, Pen pen, int iTopPosition, int iHeight)
		{
			pen.DashStyle = (InDrag)? System.Drawing.Drawing2D.DashStyle.Dot : System.Drawing.Drawing2D.DashStyle.Solid;
			g.DrawLine(pen, new Point(GetXCoord(), iTopPosition + FCursor.ARROW_SIZE), new Point(GetXCoord(), iTopPosition + iHeight-FCursor.ARROW_SIZE));

			Color colOriginal = pen.Color;
			pen.Color = (Selected)? Color.Black : Color.DarkGray;
			DrawTriangle(g, pen.Brush, new Point(GetXCoord() + FCursor.ARROW_SIZE, iTopPosition), new Point(GetXCoord() - FCursor.ARROW_SIZE, iTopPosition), new Point(GetXCoord(), iTopPosition + FCursor.ARROW_SIZE));
			pen.Color = colOriginal;
		}

		private static void DrawTriangle(Graphics g, Brush brush, Point v1, Point v2, Point v3)
		{
			Point[] points= { v1, v2, v3 };
			g.FillPolygon(brush, points);
		}

		//FDR 5135603
		#region FCursorManager members

		/// <summary>
		/// Returns the PlotAxis this cursor is drawn in.
		/// </summary>
		internal PlotAxis PlotAxis
		{
			get
			{
				return m_aX;
			}
		}

		/// <summary>
		/// Returns or sets the signal this cursor is bound to.
		/// </summary>
		internal TraceSignal SelectedSignal
		{
			get
			{
				return _fCursorSnapHandling.SelectedSignal;
			}
			set
			{
				_fCursorSnapHandling.SelectedSignal = value;
			}
		}

		/// <summary>
		/// Returns true if it has been moved to the next sample; otherwise, it has already reached the end of signal and it returns false.
		/// </summary>
		internal bool MoveToNextSample()
		{
			return _fCursorSnapHandling.MoveToNextSample(this);
		}

		/// <summary>
		/// Returns true if it has been moved to the previous sample; otherwise, it has already reached the start of signal and it returns false.
		/// </summary>
		internal bool MoveToPrevSample()
		{
			return _fCursorSnapHandling.MoveToPrevSample(this);
		}

		/// <summary>
		/// Returns the previous recorded sample of the given signal having sensive of the cursor position.
		/// </summary>
		internal TraceSample? CalculatePrevSample(TraceSignal signal)
		{
			return _fCursorSnapHandling.CalculatePrevSample(signal, this);
		}

		/// <summary>
		/// Returns the nearest sample having sensive of the cursor position.
		/// </summary>
		internal TraceSample? CalculateNearestSample()
		{
			return _fCursorSnapHandling.CalculateNearestSample(this);
		}

		/// <summary>
		/// Snaps to the nearest sample on this signal. Returns true if this cursor sucessfully snap to the signal; otherwise, it returns false.
		/// </summary>
		internal bool SnapToNearestSample()
		{
			return _fCursorSnapHandling.SnapToNearestSample(this);
		}

		/// <summary>
		/// Snaps to the new position this cursor has been moved to.
		/// </summary>
		internal void Snap()
		{
			_fCursorSnapHandling.Snap(this);
		}

		/// <summary>
		/// Returns true, if this cursor is sensive of the sample time, which has been recorded in microseconds.
		/// </summary>
		internal bool SampleTimeInMicroseconds
		{
			get
			{
				return _fCursorSnapHandling.SampleTimeInMicroseconds;
			}
		}

		#endregion
	}
}
