/*
 * Provides the alarm table's call type codes 0 to 5 and 10 and its data type codes 0 to 5 as
 * public short fields set in the constructor; each trailing comment gives the same value as an IEC
 * hexadecimal literal, so 16#A# is 10.
 */
using System;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class AlarmTableConstants {
		public short CallType_0; /*16#0#*/
		public short CallType_1; /*16#1#*/
		public short CallType_2; /*16#2#*/
		public short CallType_3; /*16#3#*/
		public short CallType_4; /*16#4#*/
		public short CallType_5; /*16#5#*/
		public short CallType_10; /*16#A#*/
		public short DataType_0; /*16#0#*/
		public short DataType_1; /*16#1#*/
		public short DataType_2; /*16#2#*/
		public short DataType_3; /*16#3#*/
		public short DataType_4; /*16#4#*/
		public short DataType_5; /*16#5#*/
		public  AlarmTableConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
			CallType_0 = 0; /*16#0#*/
			CallType_1 = 1; /*16#1#*/
			CallType_2 = 2; /*16#2#*/
			CallType_3 = 3; /*16#3#*/
			CallType_4 = 4; /*16#4#*/
			CallType_5 = 5; /*16#5#*/
			CallType_10 = 10; /*16#A#*/
			DataType_0 = 0; /*16#0#*/
			DataType_1 = 1; /*16#1#*/
			DataType_2 = 2; /*16#2#*/
			DataType_3 = 3; /*16#3#*/
			DataType_4 = 4; /*16#4#*/
			DataType_5 = 5; /*16#5#*/
		}
		/// <summary>
		/// Sets nothing and only casts the context, so a context that is not a __GlobalContext
		/// makes the cast throw InvalidCastException.
		/// </summary>
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext f = (__GlobalContext)GlobalContext; 
		}
	}
}
