/*
 * Keeps a cursor's x position, held to the extent of the axis hxc, and draws it as a vertical stem
 * toward the axis with a filled triangle tip whose color follows the selection flag hxe.
 * Initialize stores the axis and routes x through SetPosition, which MoveCursor also uses, so hxd
 * is clamped whenever it is set through these methods. Draw, Contains and GetXValue all read hxd
 * and the tip size hxf. Initialize must run before SetPosition, Draw or GetXValue, because __init
 * leaves hxc null.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	//
	// FUNCTION_BLOCK DisplayCursor
	//
	public class Afb : IFCursor {

		/// <summary>
		/// Axis the cursor belongs to; held by reference, so a copy made by __MOVE shares it.
		/// </summary>
		public IPlotAxis hxc;
		/// <summary>
		/// Cursor x coordinate; SetPosition clamps it between the rounded ends of the axis.
		/// </summary>
		public int hxd;
		public bool hxe;
		/// <summary>
		/// Half-width and height of the triangle tip; __init sets it to 8.
		/// </summary>
		public short hxf;

		public Afb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			// arm resets every field through __init, so a new cursor has no axis, x 0, is
			// unselected and has tip size 8.
			arm(false, false, GlobalContext);
		}

		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			this.hxc = null; 
			this.hxd = (int) 0; 
			this.hxe = (bool) false; 
			this.hxf = (short) ((short) 8.0); 
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			Afb __getDeepCopy = new Afb(GlobalContext);
			__getDeepCopy.__MOVE(this, GlobalContext);
			return (object) __getDeepCopy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Afb afb = (Afb) obj;
			this.hxc = afb.hxc;
			this.hxd = (int) afb.hxd;
			this.hxe = (bool) afb.hxe;
			this.hxf = (short) afb.hxf;
		}

		//
		// Action arm
		// 
		public virtual bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		}

		//
		// Method Initialize
		//
		public virtual void Initialize(int x, IPlotAxis axis, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

			this.hxc = axis;
			// x goes through SetPosition so it is clamped against the axis just stored; the
			// selection flag is cleared afterwards.
			SetPosition(x, GlobalContext);
			this.hxe = (bool) false;

		}

		//
		// Method SetPosition
		//
		public virtual void SetPosition(int x, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Afc axisPos = new Afc(GlobalContext);
			
			int minX = 0;
			int maxX = 0;
			float value = 0.0f;

			axisPos = (Afc) this.hxc.GetPos(GlobalContext);
			value = (float) axisPos.hxh;
			// Example: an axis start hxh of 10.3 and length 200 give minX ceil(10.3) = 11 and maxX
			// floor(210.3) = 210, so x 5 becomes 11 and x 300 becomes 210.
			value = (float) System.Math.Ceiling((double) value);
			minX = __ConversionFunctions.REAL_TO_DINT((float) value);
			value = (float) (axisPos.hxh + this.hxc.GetLength(GlobalContext));
			value = (float) System.Math.Floor((double) value);
			maxX = __ConversionFunctions.REAL_TO_DINT((float) value);
			// Max is taken before Min, so when minX exceeds maxX, as with start 10.3 and length
			// 0.5 giving 11 and 10, the result is maxX.
			this.hxd = (int) System.Math.Min(System.Math.Max(x, minX), maxX);

		}

		//
		// Method Draw
		//
		public virtual void Draw(IDrawContext drawContext, IPen pen, short yOffset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			
			long previousColor = 0L;
			Afc axisPos = new Afc(GlobalContext);
			Afc lineStart = new Afc(GlobalContext);
			Afc lineEnd = new Afc(GlobalContext);
			Afc tipRight = new Afc(GlobalContext);
			Afc tipLeft = new Afc(GlobalContext);
			Afc tipBottom = new Afc(GlobalContext);
			// The stem is drawn undashed and in the pen's incoming color, because the color is
			// changed only after it.
			pen.SetDashing((short) 0, GlobalContext);
			lineStart.hxh = (float) (float) this.hxd;
			// The stem starts hxf below yOffset, at the triangle's bottom vertex, and ends at the
			// y of the axis position.
			lineStart.hxi = (float) (this.hxf + yOffset);
			axisPos = (Afc) this.hxc.GetPos(GlobalContext);
			lineEnd.hxh = (float) (float) this.hxd;
			lineEnd.hxi = (float) (float) axisPos.hxi;
			drawContext.DrawLine(pen, (IVisuStructVector) lineStart, (IVisuStructVector) lineEnd, GlobalContext);
			// The saved color keeps only the low 32 bits and is put back after the tip is filled,
			// so the pen leaves with its original color.
			previousColor = (long) pen.GetColor(GlobalContext) & 4294967295L;
			pen.SetColor(this.IsSelected(GlobalContext) ? __GLOBAL.Visuelembase.Constants2.ColorArgbRed : __GLOBAL.Visuelembase.Constants2.ColorArgbGray, GlobalContext);
			// With hxd 100, hxf 8 and yOffset 0, the tip vertices are (108, 0), (92, 0) and (100,
			// 8).
			tipRight.hxh = (float) (float) (this.hxd + this.hxf);
			tipRight.hxi = (float) yOffset;
			tipLeft.hxh = (float) (float) (this.hxd - this.hxf);
			tipLeft.hxi = (float) yOffset;
			tipBottom.hxh = (float) (float) this.hxd;
			tipBottom.hxi = (float) (yOffset + this.hxf);
			FillTriangle(drawContext, pen.GetBrush(GlobalContext), tipRight, tipLeft, tipBottom, GlobalContext);
			pen.SetColor(previousColor, GlobalContext);

		}

		//
		// Method SetSelected
		//
		public virtual void SetSelected(bool selected, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.hxe = selected;
		}

		//
		// Method IsSelected
		//
		public virtual bool IsSelected(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool IsSelected = false;

			IsSelected = this.hxe;
			return IsSelected;
		}

		//
		// Method FillTriangle
		//
		public virtual void FillTriangle(IDrawContext drawContext, IBrush brush, Afc p1, Afc p2, Afc p3, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			p1 = (Afc) p1.__getDeepCopy(GlobalContext);
			p2 = (Afc) p2.__getDeepCopy(GlobalContext);
			p3 = (Afc) p3.__getDeepCopy(GlobalContext);
			
			Afc[] points;
			Afc[] created = __ArrayCopy.__CREATE_30( new int[] {3} , GlobalContext);
			points = created;
			points[(int) 0] = new Afc(GlobalContext);
			points[(int) 1] = new Afc(GlobalContext);
			points[(int) 2] = new Afc(GlobalContext);
			points[(int) 0] = (Afc) p1.__getDeepCopy(GlobalContext);
			points[(int) 1] = (Afc) p2.__getDeepCopy(GlobalContext);
			points[(int) 2] = (Afc) p3.__getDeepCopy(GlobalContext);
			drawContext.FillPolygon(brush, (IVisuStructVector[]) points, (short) 3, GlobalContext);

		}

		//
		// Method GetXCoord
		//
		public virtual int GetXCoord( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
		{ 
			int GetXCoord = default(int);
			
			GetXCoord = (int) this.hxd;
			return GetXCoord; 
		}

		//
		// Method GetXValue
		//
		public virtual float GetXValue( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
		{ 
			float GetXValue = default(float);
			Afc point = new Afc(GlobalContext);
			
			// Only x matters for the conversion; y is fixed at 0 before hxc maps the point to an
			// axis value.
			point.hxh = (float) (float) this.hxd;
			point.hxi = (float) 0.0f;
			GetXValue = (float) this.hxc.GlobalToAxis((IVisuStructVector) point, GlobalContext);
			return GetXValue; 
		}

		//
		// Method Contains
		//
		public virtual bool Contains( int x, int y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
		{ 
			bool Contains = default(bool);
			
			// Box test over the tip with both ends included: with hxd 100 and hxf 8, x 92 through
			// 108 and y 0 through 8 hit; no yOffset is applied to y here.
			Contains = (bool) ((((int) 0 <= y) && (y <= (int) this.hxf)) && (((this.hxd - (int) this.hxf) <= x) && !(x > this.hxd + (int) this.hxf)));
			return Contains; 
		}

		//
		// Method MoveCursor
		//
		public virtual void MoveCursor( int x, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
		{ 
			this.SetPosition(x, GlobalContext);
		}

		#region FBBody_Interface
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { }
		#endregion

	}
}
