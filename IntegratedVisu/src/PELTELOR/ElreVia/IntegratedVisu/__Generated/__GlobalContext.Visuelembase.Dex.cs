// The element base library's holder Dex with its one flag dey: the trend's time formatter (visufplot/TrendTimeFormatter.cs)
// formats in UTC while it is set, the alarm element (visuelemsalarm/AlarmElement.Navigation.cs) raises its alarms with the action 0
// then, and the element handler (visuelembase/VisualElementHandler.cs) flags each client once when it changes. It is
// created with the holder and stays false.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Dex
	{
		public bool dey;
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dex Dex = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dex();
		}
	}
}
