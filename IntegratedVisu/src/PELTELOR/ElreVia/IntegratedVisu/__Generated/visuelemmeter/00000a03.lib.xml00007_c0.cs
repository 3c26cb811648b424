/*
 * Maps an angle to an integer point on a circle of radius Radius2, snapping to a lookup table of
 * rounded circle heights. BuildTable sets Radius2 and fills Table. SetTablePoint turns an offset
 * and a sign into a point using that table, and SetNearestPoint feeds it the cosine offset of an
 * angle. SelectVisiblePoint chooses between table snapping near the axes, a three-way nearest
 * search elsewhere, and plain trigonometry when exact is set. Radius2 and Table are shared by
 * these methods, and their limits come from the context's MeterThresholds and MeterDefaults.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	public class ArcScaleMeter
		: PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ScaleMeter
	{
		/// <summary>
		/// Once BuildTable has run, entry i holds round(sqrt(Radius2² - i²)) for i from 0 to
		/// min(Radius2, RefreshMs). Each __init points the field at a new array from
		/// __ArrayCopy.__CREATE_1, so BuildTable has to run again after that.
		/// </summary>
		public short[] Table;
		
		public ArcScaleMeter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		        : 
		        base(GlobalContext)
		{
			__GlobalContext _context = ((__GlobalContext)(GlobalContext));
			
			// Arm is virtual, so the base constructor has already dispatched to this override.
			// __init therefore runs twice during construction, and this second pass leaves Radius2
			// at 0 and Table pointing at yet another new array.
			Arm(false, false, GlobalContext);
		}
		
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext _context = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ArcScaleMeter _vars = this;
			
			int[] __temp__8 = ((int[])(new int[] {
							1001}));
			Table = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(__temp__8, GlobalContext)));
		}
		
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _context = ((__GlobalContext)(GlobalContext));
			// The constructor already resets the copy through __init, and __MOVE then brings over
			// Radius2 and Table from this instance.
			ArcScaleMeter _copy = new ArcScaleMeter(GlobalContext);
			_copy.__MOVE(this, GlobalContext);
			return _copy;
		}
		
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ArcScaleMeter _source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ArcScaleMeter)(obj));
			Radius2 = _source.Radius2;
			// Table is not reassigned here; it is handed to __ArrayCopy.__MOVE along with the
			// source's array, so this instance keeps its own array reference.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(_source.Table, Table, GlobalContext);
		}
		
		public override bool Arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool RESULT = false;
			return RESULT;
		}
		
		public virtual void SetPointFromAngle(float angle, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			float temp_x = ((float)(0));
			float temp_y = ((float)(0));
			float x = ((float)(0));
			float y = ((float)(0));
			
			// Sine feeds Y and cosine feeds X. With Radius2 = 10 and angle 0 the point becomes X =
			// 10, Y = 0. This is the path SelectVisiblePoint takes when exact is true.
			temp_x = ((float)((float)((System.Single)System.Math.Sin(angle))));
			temp_y = ((float)((float)((System.Single)System.Math.Cos(angle))));
			x = ((float)(temp_x * Radius2));
			y = ((float)(temp_y * Radius2));
			
			point.Y = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(x)));
			point.X = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(y)));
		}
		
		public virtual void SetNearestPoint(float angle, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short temp_x = ((short)(0));
			bool temp_z = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint _temp1 = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint);
			
			// X comes from the cosine, and Y is made negative whenever sin(angle) <= 0;
			// SetTablePoint then looks up |X| in Table. With BuildTable(5), RefreshMs at least 5
			// and angle 0: X = 5, negative is true because sin 0 = 0, and Y = -Table[5] = 0.
			temp_x = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(Radius2 * ((float)((System.Single)System.Math.Cos(angle))))))));
			temp_z = ((bool)(((float)((System.Single)System.Math.Sin(angle))) <= 0));
			
			_temp1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point));
			SetTablePoint(temp_x, temp_z, _temp1, GlobalContext);
		}
		
		public virtual void SelectVisiblePoint(float angle, bool exact, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _context = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint prevPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint centerPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint nextPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bestPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sparePoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			float tolerance = ((float)(0));
			float sinAngle = ((float)(0));
			float cosAngle = ((float)(0));
			float exactX = ((float)(0));
			float exactY = ((float)(0));
			bool nearAxis = false;
			short rawY = ((short)(0));
			short absY = ((short)(0));
			short rawX = ((short)(0));
			short absX = ((short)(0));
			short limit = ((short)(System.Math.Min(Radius2, _context.Visuelemmeter.MeterThresholds.RefreshMs)));
			bool negateY = false;
			bool negateX = false;
			short candidateX = ((short)(0));
			short candidateY = ((short)(0));
			float dx = ((float)(0));
			float dy = ((float)(0));
			float distA = ((float)(0));
			float distB = ((float)(0));
			float distNext = ((float)(0));
			float distCenter = ((float)(0));
			float distPrev = ((float)(0));
			
			// The tolerance is a quarter of MeterDefaults.Ratio (45/180). nearAxis is set when the
			// angle lies within that tolerance of 0, of +Ratio for positive angles, or of -Ratio
			// for negative angles.
			tolerance = ((float)(_context.Visuelemmeter.MeterDefaults.Ratio * 45d / 180d));
			sinAngle = ((float)((float)((System.Single)System.Math.Sin(angle))));
			cosAngle = ((float)((float)((System.Single)System.Math.Cos(angle))));
			// exactX and exactY are the unrounded target, X from the cosine and Y from the sine,
			// and both non-exact branches measure their distances against them.
			exactX = ((float)(((float)(Radius2) * cosAngle)));
			exactY = ((float)(((float)(Radius2) * sinAngle)));
			
			if (((System.Math.Abs(angle) < tolerance) || (((angle > 0) && (((float)(System.Math.Abs(angle - _context.Visuelemmeter.MeterDefaults.Ratio))) < tolerance)) || ((angle < 0) && (((float)(System.Math.Abs(angle + _context.Visuelemmeter.MeterDefaults.Ratio))) < tolerance))))) {
				nearAxis = true;
			}
			
			if ((!(exact) && nearAxis)) {
				rawY = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(exactY)));
				absY = ((short)(System.Math.Abs(rawY)));
				
				// Abs of a short is never negative, so only the upper clamp can change absY. The
				// clamp keeps the Table index within 0..min(Radius2, MeterThresholds.RefreshMs).
				if ((absY < 0)) {
					absY = ((short)(0));
				} else if ((absY > limit)) {
					absY = ((short)(limit));
				}
				
				rawX = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(exactX)));
				absX = ((short)(System.Math.Abs(rawX)));
				
				if ((absX < 0)) {
					absX = ((short)(0));
				} else if ((absX > limit)) {
					absX = ((short)(limit));
				}
				
				// negateY covers angles in (Ratio, 2·Ratio) or (-Ratio, 0), and negateX covers
				// (Ratio/2, 3·Ratio/2) or (-3·Ratio/2, -Ratio/2). The table only stores
				// magnitudes, so these flags supply the signs of the candidates.
				negateY = (((angle > _context.Visuelemmeter.MeterDefaults.Ratio) && (angle < ((float)(2 * _context.Visuelemmeter.MeterDefaults.Ratio))))
					|| ((angle < 0) && (angle > ((float)(0 - _context.Visuelemmeter.MeterDefaults.Ratio)))));
				negateX = (((angle > ((float)(_context.Visuelemmeter.MeterDefaults.Ratio / 2))) && (angle < ((float)(((float)(3 * _context.Visuelemmeter.MeterDefaults.Ratio))) / 2)))
					|| ((angle < ((float)(((float)(0 - _context.Visuelemmeter.MeterDefaults.Ratio))) / 2)) && (angle > ((float)(((float)(-3 * _context.Visuelemmeter.MeterDefaults.Ratio))) / 2))));
				
				// The candidates swap axes: candidateX is the table height at |rawY| and
				// candidateY the height at |rawX|. This gives two points, (rawX, candidateY) and
				// (candidateX, rawY), that lie on the table's circle unless a clamp changed the
				// index.
				if (negateX) {
					candidateX = ((short)((-1 * Table[System.Convert.ToInt32(absY)])));
				} else {
					candidateX = ((short)((Table[System.Convert.ToInt32(absY)])));
				}
				
				if (negateY) {
					candidateY = ((short)((-1 * Table[System.Convert.ToInt32(absX)])));
				} else {
					candidateY = ((short)((Table[System.Convert.ToInt32(absX)])));
				}
				
				dx = ((float)(exactX - rawX));
				dy = ((float)(exactY - candidateY));
				distA = ((float)(((float)(dx * dx)) + ((float)(dy * dy))));
				dx = ((float)(exactX - candidateX));
				dy = ((float)(exactY - rawY));
				distB = ((float)(((float)(dx * dx)) + ((float)(dy * dy))));
				
				// The candidate closer to (exactX, exactY) wins. On a tie distA is not smaller, so
				// (candidateX, rawY) is used.
				if ((distA < distB)) {
					bestPoint.Y = ((short)(candidateY));
					bestPoint.X = ((short)(rawX));
				} else {
					bestPoint.Y = ((short)(rawY));
					bestPoint.X = ((short)(candidateX));
				}
				
				point.Y = ((short)(bestPoint.Y));
				point.X = ((short)(bestPoint.X));
			} else if ((!(exact))) {
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint _temp1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(centerPoint));
				// centerPoint takes its X from the cosine. prevPoint and nextPoint sit one step
				// left and right of it, taking their sign from centerPoint.Y <= 0 so they stay on
				// the same half of the circle.
				SetNearestPoint(angle, _temp1, GlobalContext);
				
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint _temp2 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(prevPoint));
				SetTablePoint(((short)((centerPoint.X - 1))), ((bool)((centerPoint.Y <= 0))), _temp2, GlobalContext);
				
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint _temp3 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(nextPoint));
				SetTablePoint(((short)((centerPoint.X + 1))), ((bool)((centerPoint.Y <= 0))), _temp3, GlobalContext);
				
				dx = ((float)(((float)(centerPoint.X)) - exactX));
				dy = ((float)(((float)(centerPoint.Y)) - exactY));
				distCenter = ((float)(((float)(dx * dx)) + ((float)(dy * dy))));
				dx = ((float)(((float)(prevPoint.X)) - exactX));
				dy = ((float)(((float)(prevPoint.Y)) - exactY));
				distPrev = ((float)(((float)(dx * dx)) + ((float)(dy * dy))));
				dx = ((float)(((float)(nextPoint.X)) - exactX));
				dy = ((float)(((float)(nextPoint.Y)) - exactY));
				distNext = ((float)(((float)(dx * dx)) + ((float)(dy * dy))));
				
				// The comparisons are strict, so any tie, including center tying with prev, ends
				// in nextPoint. If centerPoint.X ± 1 leaves -Radius2..Radius2, SetTablePoint gives
				// that neighbour MaxValue coordinates, and its distance is measured to that point.
				if (((distCenter < distPrev) && (distCenter < distNext))) {
					point.__MOVE(centerPoint, GlobalContext);
				} else if (((distPrev < distCenter) && (distPrev < distNext))) {
					point.__MOVE(prevPoint, GlobalContext);
				} else {
					point.__MOVE(nextPoint, GlobalContext);
				}
			} else {
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint _temp4 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point));
				SetPointFromAngle(angle, _temp4, GlobalContext);
			}
		}
		
		public override void Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Sets X to x, and Y to the table height signed by negative. If x is outside
		/// -Radius2..Radius2, or |x| is above MeterThresholds.RefreshMs, the coordinates get the value MeterDefaults.MaxValue instead.
		/// </summary>
		public virtual void SetTablePoint(short x, bool negative, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _context = ((__GlobalContext)(GlobalContext));
			short sign = ((short)(0));
			short absX = ((short)(0));
			
			// After BuildTable(5), x = -3 with negative true gives X = -3 and Y = -Table[3] = -4.
			// x = 6 fails this test.
			if (((x >= -Radius2) && (x <= Radius2))) {
				if (negative) {
					sign = ((short)(-1));
				} else {
					sign = ((short)(1));
				}
				
				point.X = ((short)(x));
				absX = ((short)(System.Math.Abs(x)));
				
				if ((absX <= _context.Visuelemmeter.MeterThresholds.RefreshMs)) {
					point.Y = ((short)(((short)((sign * Table[System.Convert.ToInt32(System.Math.Abs(x))])))));
				} else {
					point.Y = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(_context.Visuelemmeter.MeterDefaults.MaxValue)));
				}
			} else {
				point.X = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(_context.Visuelemmeter.MeterDefaults.MaxValue)));
				point.Y = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(_context.Visuelemmeter.MeterDefaults.MaxValue)));
			}
		}
		
		/// <summary>
		/// Sets the radius and fills Table[0..min(Radius2, MeterThresholds.RefreshMs)] with rounded circle heights. For
		/// radius 5, entries 0..5 are 5, 5, 5, 4, 3, 0.
		/// </summary>
		public virtual bool BuildTable(short radius, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _context = ((__GlobalContext)(GlobalContext));
			bool RESULT = false;
			short i = ((short)(0));
			short value = ((short)(0));
			short limit = ((short)(0));
			
			// A radius of -32768 makes Math.Abs throw OverflowException before Table changes.
			Radius2 = ((short)(System.Math.Abs(radius)));
			// Capping the fill at RefreshMs matches the RefreshMs check in SetTablePoint, so only filled
			// entries are read there.
			limit = ((short)(System.Math.Min(Radius2, _context.Visuelemmeter.MeterThresholds.RefreshMs)));
			i = ((short)(0));
			for(;;) {
				if ((i > limit)) {
					break;
				}
				
				// Radius2 * Radius2 and i * i are computed as int, so short inputs cannot overflow
				// them. Adding 0.5 before the truncating int cast rounds the non-negative root to
				// the nearest integer.
				value = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(((int)((System.Math.Sqrt(((double)(((Radius2 * Radius2) - (i * i))))) + 0.5))))));
				Table[System.Convert.ToInt32(i)] = ((short)(value));
				i += ((short)(1));
			}
			
			return RESULT;
		}
	}
}
