/*
 * Holds the alarm sort comparer constants as public instance fields set in the constructor, not as
 * const members. Each instance carries its own copy, and any caller can change them. __Init leaves
 * them untouched.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// Constants for the sorting functions in the alarm viewer.
	/// </summary>
	public class VisuElemsAlarmSortComparerConstants
	{
		public short SORT_COMPARE_MAX_STACK;
		public short SORT_COMPARE_STACK_MALLOC;
		public short SORT_PARAMETER_0;
		public short SORT_PARAMETER_1;
		public short SORT_PARAMETER_2;
		public short SORT_PARAMETER_3;
		public short SORT_PARAMETER_4;
		public short SORT_PARAMETER_5;
		public short SORT_PARAMETER_6;
		public short SORT_PARAMETER_7;
		public short SORT_PARAMETER_8;
		public short SORT_PARAMETER_9;
		public short SORT_PARAMETER_10;
		public short SORT_COMPARE_LESSER;
		public short SORT_COMPARE_EQUAL;
		public short SORT_COMPARE_GREATER;
		
		public VisuElemsAlarmSortComparerConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.SORT_COMPARE_MAX_STACK = 10;
			this.SORT_COMPARE_STACK_MALLOC = 2000;
			// SORT_PARAMETER_0 to SORT_PARAMETER_10 are eleven consecutive slots numbered 0 to 10.
			this.SORT_PARAMETER_0 = 0;
			this.SORT_PARAMETER_1 = 1;
			this.SORT_PARAMETER_2 = 2;
			this.SORT_PARAMETER_3 = 3;
			this.SORT_PARAMETER_4 = 4;
			this.SORT_PARAMETER_5 = 5;
			this.SORT_PARAMETER_6 = 6;
			this.SORT_PARAMETER_7 = 7;
			this.SORT_PARAMETER_8 = 8;
			this.SORT_PARAMETER_9 = 9;
			this.SORT_PARAMETER_10 = 10;
			// Comparison results are -1 for lesser, 0 for equal and 1 for greater, so the sign of
			// a result alone gives the order.
			this.SORT_COMPARE_LESSER = -1;
			this.SORT_COMPARE_EQUAL = 0;
			this.SORT_COMPARE_GREATER = 1;
		}
		
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
		}
	} // VisuElemsAlarmSortComparerConstants
}
