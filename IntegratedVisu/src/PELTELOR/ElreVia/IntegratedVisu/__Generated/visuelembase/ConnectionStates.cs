/*
 * Fixed short limits and result codes, set only in the constructor: MaxItems 200, PageSize 20,
 * OkCode 0, and negative values for the other outcomes.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.VisuGenerated;

	public class ConnectionStates
	{
		public short MaxItems;
		public short PageSize;
		public short NoneCode;
		public short ErrorCode;
		public short OkCode;
		public short CancelCode;
		public short TimeoutCode;
		public short AbortCode;

		public ConnectionStates(IGlobalContext GlobalContext) {
			MaxItems = (short) 200;
			PageSize = (short) 20;
			// NoneCode and CancelCode are both -1, and ErrorCode and TimeoutCode are both -2, so a
			// value alone cannot tell either pair apart.
			NoneCode = (short) -1;
			ErrorCode = (short) -2;
			OkCode = (short) 0;
			CancelCode = (short) -1;
			TimeoutCode = (short) -2;
			AbortCode = (short) -3;
		}
		/// <summary>
		/// __Init leaves every field as the constructor set it.
		/// </summary>
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
		}
	}
}
