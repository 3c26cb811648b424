/*
 * Looks up the symbol configuration's texts by key through one ResourceManager over the "Strings"
 * resources embedded in this class's assembly. Every property passes Culture, so setting Culture
 * changes the language of each later lookup, and a null Culture means the current UI culture.
 */
namespace PELTELOR.ElreVia.SymbolConfigObject
{
	/// <summary>
	/// The symbol configuration's strings (Strings.resx), as the resource designer gives them.
	/// </summary>
	internal class Strings
	{
		private static System.Resources.ResourceManager s_resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// The manager is built on first use only. Its base name must equal the embedded
				// resource's full name, or every GetString call throws
				// MissingManifestResourceException.
				if (s_resourceMan == null)
					s_resourceMan = new System.Resources.ResourceManager("PELTELOR.ElreVia.SymbolConfigObject.Strings", typeof(Strings).Assembly);
				return s_resourceMan;
			}
		}

		internal static System.Globalization.CultureInfo Culture { get; set; }

		/// <summary>
		/// A key missing from every culture yields null rather than an exception.
		/// </summary>
		internal static string SchemaVersion => ResourceManager.GetString("SchemaVersion", Culture);

		/// <summary>
		/// Each getter looks its text up again on every call, so a Culture change applies at once.
		/// </summary>
		internal static string SymbolConfigStat_Info_CountVars => ResourceManager.GetString("SymbolConfigStat_Info_CountVars", Culture);

		internal static string SymbolConfigStat_Info_CountVarsTotal => ResourceManager.GetString("SymbolConfigStat_Info_CountVarsTotal", Culture);

		internal static string SymbolConfigStat_Info_CountVarsRead => ResourceManager.GetString("SymbolConfigStat_Info_CountVarsRead", Culture);

		internal static string SymbolConfigStat_Info_CountVarsWrite => ResourceManager.GetString("SymbolConfigStat_Info_CountVarsWrite", Culture);

		internal static string SymbolConfigStat_Info_CountVarsExecute => ResourceManager.GetString("SymbolConfigStat_Info_CountVarsExecute", Culture);

		internal static string SymbolConfigStat_Info_CountTypes => ResourceManager.GetString("SymbolConfigStat_Info_CountTypes", Culture);

		internal static string SymbolConfigStat_Info_CountTypesTypes => ResourceManager.GetString("SymbolConfigStat_Info_CountTypesTypes", Culture);

		internal static string SymbolConfigStat_Info_CountTypesMembers => ResourceManager.GetString("SymbolConfigStat_Info_CountTypesMembers", Culture);

		internal static string SymbolConfigStat_Info_CountSymbols => ResourceManager.GetString("SymbolConfigStat_Info_CountSymbols", Culture);

		internal static string SymbolConfigStat_Info_GeneratedXmlFile => ResourceManager.GetString("SymbolConfigStat_Info_GeneratedXmlFile", Culture);
	}
}
