namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	/// <summary>
	/// The element base library's shared holder: DateTimeElement6.Navigation.cs,
	/// the one caller, initialises its Calendar when the date picker first lays out its footer. It is made here.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Shared Shared = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Shared();
		}
	}
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	/// <summary>The shared holder's one member that a line reads, the calendar (see __Visuelembase.Shared).</summary>
	public class Shared
	{
		public SharedCalendar Calendar = new SharedCalendar();
	}

	/// <summary>
	/// The shared calendar that the date picker initialises. Its Initialize
	/// changes nothing.
	/// </summary>
	public class SharedCalendar
	{
		public void Initialize(IGlobalContext GlobalContext)
		{
		}
	}
}
