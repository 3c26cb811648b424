/*
 * Reads the library manager editor's texts by resource name through the engine's resource manager,
 * plus one image. Each text property passes its own key to Get, so every read is a fresh lookup
 * and nothing is cached here.
 */
using System.Drawing;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// The strings of the library manager editor (Strings.resx), which the resource manager reads.
	/// </summary>
	internal class Strings
	{
		/// <summary>
		/// Passing typeof(Strings) tells the resource manager whose resources to search for stName.
		/// </summary>
		private static string Get(string stName) => APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), stName);

		/// <summary>The mark of a cell that has a tool tip.</summary>
		internal static Image Info { get; } = SystemIcons.Information.ToBitmap();

		/// <summary>
		/// Each key is a string literal, so renaming a property does not change the key it reads; a
		/// new text needs both a property here and an entry of the same key in the resources.
		/// </summary>
		internal static string AddLibrary => Get("AddLibrary");
		internal static string AddPlaceholder => Get("AddPlaceholder");
		internal static string Copy => Get("Copy");
		internal static string Paste => Get("Paste");
		/// <summary>
		/// LibraryTreeModel uses these three texts as the headers of its name, namespace and
		/// effective version columns, in that order.
		/// </summary>
		internal static string ColumnEffectiveVersion => Get("ColumnEffectiveVersion");
		internal static string ColumnName => Get("ColumnName");
		internal static string ColumnNamespace => Get("ColumnNamespace");
		internal static string DefaultResolution => Get("DefaultResolution");
		internal static string DeleteLibrary => Get("DeleteLibrary");
		internal static string HideWhenReferencedAsDependency => Get("HideWhenReferencedAsDependency");
		internal static string LibManEditorCaption => Get("LibManEditorCaption");
		internal static string Namespace => Get("Namespace");
		internal static string Optional => Get("Optional");
		internal static string PlaceholderName => Get("PlaceholderName");
		internal static string PlaceholderNameMissing => Get("PlaceholderNameMissing");
		internal static string Placeholders => Get("Placeholders");
		internal static string Properties => Get("Properties");
		internal static string PublishSymbolsInContainer => Get("PublishSymbolsInContainer");
		internal static string QualifiedOnly => Get("QualifiedOnly");
		internal static string RedirectTo => Get("RedirectTo");
		/// <summary>
		/// LibraryTreeNode shows this as the version of a reference that resolves to no library.
		/// </summary>
		internal static string Unresolved => Get("Unresolved");
		internal static string ColumnType => Get("ColumnType");
		internal static string ColumnInheritedFrom => Get("ColumnInheritedFrom");
		internal static string ColumnAddress => Get("ColumnAddress");
		internal static string ColumnInitial => Get("ColumnInitial");
		internal static string ColumnComment => Get("ColumnComment");
		internal static string UnableToFind => Get("UnableToFind");
		internal static string QualifiedOnlyHintEnum => Get("QualifiedOnlyHintEnum");
		internal static string QualifiedOnlyHintGVL => Get("QualifiedOnlyHintGVL");
		internal static string LibraryDocumentationCreating => Get("LibraryDocumentationCreating");
		internal static string LibraryDocumentationMissing => Get("LibraryDocumentationMissing");
		internal static string UpdateImpossibleNewerLibrary => Get("UpdateImpossibleNewerLibrary");
		internal static string LibraryDocumentationCannotShow => Get("LibraryDocumentationCannotShow");
		internal static string FolderObjectTitle => Get("FolderObjectTitle");
		internal static string ColumnValue => Get("ColumnValue");
		internal static string LibraryObjects => Get("LibraryObjects");
		internal static string VersionSelectionControlDescription => Get("VersionSelectionControlDescription");
		internal static string UpdateAction => Get("UpdateAction");
		internal static string VersionSelection_NoLibrariesFound => Get("VersionSelection_NoLibrariesFound");
		internal static string VersionSelectionProviderName => Get("VersionSelectionProviderName");
		/// <summary>
		/// These four texts head the version selection page's library, current, newest and selected
		/// columns, which PromptUpdateModel adds in this order.
		/// </summary>
		internal static string VersionSelection_ColumnLibrary => Get("VersionSelection_ColumnLibrary");
		internal static string VersionSelection_ColumnCurrent => Get("VersionSelection_ColumnCurrent");
		internal static string VersionSelection_ColumnNewest => Get("VersionSelection_ColumnNewest");
		internal static string VersionSelection_ColumnSelected => Get("VersionSelection_ColumnSelected");
		internal static string FindLibrary => Get("FindLibrary");
		internal static string InstallLibrary => Get("InstallLibrary");
		internal static string LibraryInstalled => Get("LibraryInstalled");
		internal static string FileOpenFilter1 => Get("FileOpenFilter1");
		internal static string FileOpenFilter2 => Get("FileOpenFilter2");
		internal static string ExportLibrary => Get("ExportLibrary");
		internal static string InvalidExtensionForExportLibrary => Get("InvalidExtensionForExportLibrary");
		/// <summary>
		/// ProjectInfoInputDialog passes this to its base dialog when it asks for the title,
		/// version and company of a converted library.
		/// </summary>
		internal static string ProjectInfoTitle => Get("ProjectInfoTitle");
		internal static string VisualInterfaceTypes => Get("VisualInterfaceTypes");
		internal static string FindLibraryResult => Get("FindLibraryResult");
		/// <summary>
		/// ManagedLibraryDetailsDialog uses this text as a string.Format pattern with the
		/// repository name as its single argument, so a placeholder above {0} makes string.Format
		/// throw a FormatException.
		/// </summary>
		internal static string LibraryDetailsRepository => Get("LibraryDetailsRepository");
		/// <summary>
		/// This is formatted once per dependency name, with that name as the only argument, so the
		/// same {0} limit applies.
		/// </summary>
		internal static string LibraryDetailsDependency => Get("LibraryDetailsDependency");
	}
}
