using System.Collections.Generic;

namespace PELTELOR.ElreVia.VersionCompatibilityManager
{
	/// <summary>A page of the version selection dialog: it lists what can be updated and applies the choice.</summary>
	public interface IVersionSelectionControl
	{
		/// <summary>True when newer versions than the ones in use are available.</summary>
		bool NewVersionAvailable(bool bAutomaticCheck);

		/// <summary>Fills the page.</summary>
		void Initialize();

		/// <summary>Applies the versions chosen on the page.</summary>
		void Save();

		/// <summary>Drops the choice.</summary>
		void Cancel();

		/// <summary>Chooses the newest version in every row; returns what changed, or null.</summary>
		Dictionary<string, string> SetAllItemsToNewestVersion();
	}
}
