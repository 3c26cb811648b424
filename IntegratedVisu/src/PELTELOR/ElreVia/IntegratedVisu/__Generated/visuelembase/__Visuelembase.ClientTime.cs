namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Reads the system time into a text's time parts (DateTimePlaceholderExpander.Initialize hands it its SystemTimeDateValues
			/// when it takes a text, the one time source of the text's date and time codes): the
			/// status-free form of GetSystemTime, whose callers read no status either.
			/// </summary>
			public void gci(systimertc.SystemTimeDateValues target, IGlobalContext GlobalContext)
			{
				GetSystemTime(target, new ShortWrapper((short) 0), GlobalContext);
			}

			/// <summary>
			/// Whether a client handle names a client (ClientCursor.RefreshClient fetches the client data from the
			/// client manager only where it holds, and sets the handle to -1 where no event names a client):
			/// a handle of 0 or more names one.
			/// </summary>
			public bool hae(short handle, IGlobalContext GlobalContext)
			{
				return handle >= 0;
			}
		}
	}
}
