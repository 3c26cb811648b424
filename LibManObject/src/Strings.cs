/*
 * Exposes the library manager's texts as static properties. Each property looks its text up by key
 * through the engine's resource manager, with typeof(Strings) choosing the resource set. The
 * properties keep no copy, so every read asks the resource manager again.
 */
namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// The strings of the library manager (Strings.resx), which the resource manager reads.
	/// </summary>
	internal class Strings
	{
		/// <summary>
		/// Each property below passes a literal key. The literal, not the property name, has to
		/// match the resource entry.
		/// </summary>
		private static string Get(string stName) => APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), stName);

		/// <summary>
		/// The startup consistency check reads this key directly and formats it with the repository
		/// name and root folder. ConsistencyCheckFailed2 is the footer placed after the listed
		/// messages.
		/// </summary>
		internal static string ConsistencyCheckFailed1 => Get("ConsistencyCheckFailed1");
		internal static string ConsistencyCheckFailed2 => Get("ConsistencyCheckFailed2");
		internal static string ConsistencyLibraryTwice => Get("ConsistencyLibraryTwice");
		/// <summary>
		/// These two keys are read directly as the task name and unit of the progress shown while
		/// project objects are written into a compiled library.
		/// </summary>
		internal static string CopyingObjectStubsTask => Get("CopyingObjectStubsTask");
		internal static string CopyingObjectStubsUnit => Get("CopyingObjectStubsUnit");
		internal static string CouldNotOpenLibrary => Get("CouldNotOpenLibrary");
		internal static string CreatingDocumentation => Get("CreatingDocumentation");
		internal static string ReadingLibraries => Get("ReadingLibraries");
		internal static string LibrariesFound => Get("LibrariesFound");
		internal static string DocumentationNoTitle => Get("DocumentationNoTitle");
		/// <summary>
		/// This is the message of the error returned when the current security user does not
		/// support IX509CurrentUser2.
		/// </summary>
		internal static string Error_NoValidX509User => Get("Error_NoValidX509User");
		internal static string LibManObjectMessageCategory => Get("LibManObjectMessageCategory");
		internal static string LibManObjectName => Get("LibManObjectName");
		internal static string LibraryLicenseProtectionProviderException2 => Get("LibraryLicenseProtectionProviderException2");
		internal static string LibraryReloaded => Get("LibraryReloaded");
		internal static string LoadingLibraries => Get("LoadingLibraries");
		/// <summary>
		/// These two texts are the task name and unit for quarantining blacklisted libraries. That
		/// task's size is the repository count times the entry count.
		/// </summary>
		internal static string MovingBlacklistLibrariesIntoQuarantineTask => Get("MovingBlacklistLibrariesIntoQuarantineTask");
		internal static string MovingBlacklistLibrariesIntoQuarantineUnit => Get("MovingBlacklistLibrariesIntoQuarantineUnit");
		/// <summary>
		/// This text is used when a certificate failure has an empty message. Otherwise
		/// NoCertificateErrorDetailed is formatted with that message as its only argument.
		/// </summary>
		internal static string NoCertificateError => Get("NoCertificateError");
		internal static string NoCertificateErrorDetailed => Get("NoCertificateErrorDetailed");
		internal static string PromptReplaceLibrary => Get("PromptReplaceLibrary");
		internal static string ProvidingLanguageModelForCompiledLibrariesTask => Get("ProvidingLanguageModelForCompiledLibrariesTask");
		internal static string ProvidingLanguageModelForCompiledLibrariesUnit => Get("ProvidingLanguageModelForCompiledLibrariesUnit");
		internal static string RepositoryNotAvailable => Get("RepositoryNotAvailable");
		internal static string RepositoryNotEditable => Get("RepositoryNotEditable");
		internal static string ResolutionInfoDefault => Get("ResolutionInfoDefault");
		internal static string ResolutionInfoDevice => Get("ResolutionInfoDevice");
		internal static string ResolutionInfoMapped => Get("ResolutionInfoMapped");
		internal static string ResolutionInfoRedirected => Get("ResolutionInfoRedirected");
		internal static string ResolutionInfoUnknown => Get("ResolutionInfoUnknown");
		internal static string SearchingDependencies => Get("SearchingDependencies");
		/// <summary>
		/// This key is read directly as the task name while the language model auxiliary is stored,
		/// with an unknown total of -1.
		/// </summary>
		internal static string StoringLanguageModel => Get("StoringLanguageModel");
		internal static string SystemRepositoryName => Get("SystemRepositoryName");
		internal static string CompiledLibrarySaved => Get("CompiledLibrarySaved");
		internal static string LibraryAdded => Get("LibraryAdded");
		internal static string LibraryInstalled => Get("LibraryInstalled");
		internal static string LibraryRemoved => Get("LibraryRemoved");
		internal static string LibraryUninstalled => Get("LibraryUninstalled");
		internal static string NoLibraryManager => Get("NoLibraryManager");
		internal static string NoPrimaryProject => Get("NoPrimaryProject");
		internal static string NoSuchRepository => Get("NoSuchRepository");
		internal static string NotReferenced => Get("NotReferenced");
		internal static string NotSigned => Get("NotSigned");
		internal static string PlaceholderAdded => Get("PlaceholderAdded");
		internal static string PlaceholderRedirected => Get("PlaceholderRedirected");
		internal static string SignatureNotVerified => Get("SignatureNotVerified");
		internal static string SignatureVerified => Get("SignatureVerified");
		internal static string SignatureVerifiedExpired => Get("SignatureVerifiedExpired");
		internal static string SignedBy => Get("SignedBy");
		internal static string StrongNamed => Get("StrongNamed");
		internal static string Unresolved => Get("Unresolved");
		internal static string DownloadFailed => Get("DownloadFailed");
		internal static string NoDisplayName => Get("NoDisplayName");
		internal static string CompiledLibraryFilter => Get("CompiledLibraryFilter");
		internal static string SaveAsCompiledLibraryCommand => Get("SaveAsCompiledLibraryCommand");
		internal static string SaveAsCompiledLibraryDescription => Get("SaveAsCompiledLibraryDescription");
	}
}
