using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// The libraries that are updated to another company's library (by title and company) rather
	/// than to a newer version of their own. The tree names none, so the list is empty.
	/// </summary>
	internal class HardCodedUpdateProvider
	{
		internal static readonly HardCodedUpdateProvider Singleton = new HardCodedUpdateProvider();

		/// <summary>Display name of the library that replaces it, with title and company, keyed by the display name of the library replaced.</summary>
		private readonly Dictionary<string, Tuple<string, string, string>> _updates = new Dictionary<string, Tuple<string, string, string>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The display name of the library that replaces the given one, else string.Empty.</summary>
		internal string LookForHardCodedLibrary(string stDisplayName, out string stTitle, out string stCompany)
		{
			Tuple<string, string, string> update;
			if (stDisplayName != null && _updates.TryGetValue(stDisplayName, out update))
			{
				stTitle = update.Item2;
				stCompany = update.Item3;
				return update.Item1;
			}
			stTitle = string.Empty;
			stCompany = string.Empty;
			return string.Empty;
		}
	}
}
