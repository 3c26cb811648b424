namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined
{
	/// <summary>
	/// IEC operators that the converted code calls as functions.
	/// </summary>
	public sealed class __Operators
	{
		/// <summary>
		/// INT + INT: the sum wraps around in 16 bits, as in IEC.
		/// </summary>
		public static short INT_PLUS_INT(short a, short b)
		{
			return (short)(a + b);
		}
	}
}
