/*
 * Base meter state that holds one non-negative radius in Radius2. Construction calls Arm, which
 * runs __init and resets Radius2 to 0. __getDeepCopy builds a fresh instance and copies Radius2
 * into it through __MOVE, and derived meters override these hooks to reset and copy their own
 * fields.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	public class ScaleMeter
	{
		public short Radius2;
		
		public ScaleMeter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _context = ((__GlobalContext)(GlobalContext));
			
			Arm(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _context = ((__GlobalContext)(GlobalContext));
			
			Radius2 = ((short)(0));
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _context = ((__GlobalContext)(GlobalContext));
			ScaleMeter _copy = new ScaleMeter(GlobalContext);
			_copy.__MOVE(this, GlobalContext);
			return _copy;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ScaleMeter _source = ((ScaleMeter)(obj));
			Radius2 = _source.Radius2;
		}
		
		public virtual bool Arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool RESULT = false;
			return RESULT;
		}
		
		public virtual void Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public virtual bool SetRadius(short radius, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool RESULT = false;
			// A radius of -32768 makes Math.Abs throw OverflowException. Any other value is stored
			// as its magnitude, so -7 becomes 7.
			Radius2 = ((short)(System.Math.Abs(radius)));
			return RESULT;
		}
		
		public virtual short GetRadius(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short RESULT = ((short)(0));
			RESULT = Radius2;
			return RESULT;
		}
	}
}
