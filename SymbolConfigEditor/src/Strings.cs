/*
 * Gives the editor its localized texts. A ResourceManager is made on first use for the embedded
 * "Strings" resources, and each property looks up its key by the property's name in the set
 * Culture.
 */
namespace PELTELOR.ElreVia.SymbolConfigEditor
{
	/// <summary>
	/// The symbol configuration editor's strings (Strings.resx), as the resource designer gives them.
	/// </summary>
	internal class Strings
	{
		private static System.Resources.ResourceManager s_resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// Created once on first access, then reused by every property lookup.
				if (s_resourceMan == null)
					s_resourceMan = new System.Resources.ResourceManager("PELTELOR.ElreVia.SymbolConfigEditor.Strings", typeof(Strings).Assembly);
				return s_resourceMan;
			}
		}

		/// <summary>
		/// When left null, GetString uses the thread's current UI culture.
		/// </summary>
		internal static System.Globalization.CultureInfo Culture { get; set; }

		/// <summary>
		/// Looked up again on each access; null when the key is absent.
		/// </summary>
		internal static string SymbolicVariables => ResourceManager.GetString("SymbolicVariables", Culture);

		internal static string SymbolicTypes => ResourceManager.GetString("SymbolicTypes", Culture);

		internal static string LibrariesMissing_NoNamespaceCalculation => ResourceManager.GetString("LibrariesMissing_NoNamespaceCalculation", Culture);

		internal static string LibrariesMissing_Consequence => ResourceManager.GetString("LibrariesMissing_Consequence", Culture);

		internal static string EditorName => ResourceManager.GetString("EditorName", Culture);

		internal static string EditorDescription => ResourceManager.GetString("EditorDescription", Culture);
	}
}
