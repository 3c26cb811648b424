/*
 * Holds three Int16 constants, Idle = 0, Editing = 1 and Done = 2, read through the class name;
 * instances carry no state.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class DateTimeStates
	{
		public const System.Int16 Idle = 0;
		public const System.Int16 Editing = 1;
		public const System.Int16 Done = 2;
		public DateTimeStates()
		{
		} //constructor;
	} //DateTimeStates;
} //Namespace;
