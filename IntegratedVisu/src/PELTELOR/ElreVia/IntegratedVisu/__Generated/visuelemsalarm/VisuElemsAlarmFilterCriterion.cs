/*
 * Numbers the filter criteria as short constants: NONE is 0, and alarm group, priority and alarm
 * class are 1 to 3.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class VisuElemsAlarmFilterCriterion
	{
		public const short NONE = 0;
		public const short ALARM_GROUP = 1;
		public const short PRIORITY = 2;
		public const short ALARM_CLASS = 3;
		
		public VisuElemsAlarmFilterCriterion()
		{
		}
	} // VisuElemsAlarmFilterCriterion
}
