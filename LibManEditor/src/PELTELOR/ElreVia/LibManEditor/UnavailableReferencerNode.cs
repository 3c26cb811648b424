/*
 * Declares enums for a library's availability, error, download and installation progress, and
 * documentation status, plus a match-kind enum.
 */
namespace PELTELOR.ElreVia.LibManEditor
{
  public enum LibraryState
  {
    Unknown,
    Available,
    Unavailable,
    UnavailableOptional,
    UnavailableNotRequired,
    Unlicensed,
    Tampered,
    SignedLegacy,
    SignedWithCertificate,
    NotYetAvailable
  }

  public enum LibraryErrorState
  {
    NoError,
    Error,
    DependencyError,
    Tampered,
  }


  public enum LibraryDownloadState
  {
    None,
    Pending,
    Downloading,
    DownloadFinished,
    DownloadError,
    Installing,
    InstallationFinished,
    InstallationError,
    Canceled
  }

  public enum DocumentationInfoMode
  {
    Normal,
    Creating,
    Recreating,
    NoDocumentation,
    UpdateImpossibleNewerLibrary,
    CreationError
  }

  /// <summary>
  /// Internal by default, unlike the public enums above; it has the same members as
  /// FullTextSearchMatchType but is a separate type, so values do not convert implicitly.
  /// </summary>
  enum MatchType { Comment, Partial, Exact };
}
