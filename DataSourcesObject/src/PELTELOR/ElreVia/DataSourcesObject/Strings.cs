/*
 * Gives typed access to the plug-in's string resources: each property reads its own key through
 * one shared, lazily created ResourceManager, passing the settable Culture.
 */
namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// The plug-in's strings (Strings.resx), as the resource designer gives them.
	/// </summary>
	internal class Strings
	{
		/// <summary>
		/// Stays null until ResourceManager is first read; from then on every string property
		/// shares this one instance.
		/// </summary>
		private static System.Resources.ResourceManager s_resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (s_resourceMan == null)
					s_resourceMan = new System.Resources.ResourceManager("PELTELOR.ElreVia.DataSourcesObject.Strings", typeof(Strings).Assembly);
				return s_resourceMan;
			}
		}

		/// <summary>
		/// When this stays null, GetString looks the key up in the current UI culture of the
		/// calling thread.
		/// </summary>
		internal static System.Globalization.CultureInfo Culture { get; set; }

		internal static string DataSourcesObject_Name
		{
			// GetString returns null when no resource with this key exists.
			get { return ResourceManager.GetString("DataSourcesObject_Name", Culture); }
		}

		internal static string DataSourcesObject_ErrorNoDataSource
		{
			get { return ResourceManager.GetString("DataSourcesObject_ErrorNoDataSource", Culture); }
		}

		internal static string DataSourcesObject_ErrorNotSupported
		{
			get { return ResourceManager.GetString("DataSourcesObject_ErrorNotSupported", Culture); }
		}

		/// <summary>
		/// This key differs from the DataSourcesObject_ErrorNotSupported key by one letter, so the
		/// two properties read separate entries.
		/// </summary>
		internal static string DataSourceObject_ErrorNotSupported
		{
			get { return ResourceManager.GetString("DataSourceObject_ErrorNotSupported", Culture); }
		}

		internal static string DataSourceNumberOfVariables_Info
		{
			get { return ResourceManager.GetString("DataSourceNumberOfVariables_Info", Culture); }
		}

		internal static string InconsistentLibraries_Error
		{
			get { return ResourceManager.GetString("InconsistentLibraries_Error", Culture); }
		}

		internal static string DataSourceSymbols_UnknownType
		{
			get { return ResourceManager.GetString("DataSourceSymbols_UnknownType", Culture); }
		}

		internal static string DataSourceSymbols_MappedTwice
		{
			get { return ResourceManager.GetString("DataSourceSymbols_MappedTwice", Culture); }
		}
	}
}
