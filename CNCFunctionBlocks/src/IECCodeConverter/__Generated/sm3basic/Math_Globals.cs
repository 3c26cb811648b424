namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3basic
{
	public class Math_Globals
	{
		public double udint_range;
		public short int_min;
		public short int_max;
		/// <summary>
		/// null_Renamed is never assigned here and stays null, so comparing against it is a plain null
		/// check.
		/// </summary>
		public object null_Renamed;
		public Math_Globals(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			// udint_range is 2^32, one past the largest value a 32-bit unsigned integer can hold.
			udint_range = 4294967296.0;int_min = (short)-32768;int_max = (short)32767;} // Constructor
		
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
		{
			__GlobalContext rungc_ = (__GlobalContext)globalContext;
		} // __Init
		
	} // VAR_GLOBAL RPROT
}
