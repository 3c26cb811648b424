using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// Central access point for managing sources, installing and uninstalling styles, and looking
	/// styles up. The "-ing" events can cancel an operation, and the "-ed" events report it once it
	/// is done.
	/// </summary>
	[ReleasedInterface]
	public interface IVisualizationStylesRepository
	{
		#region RepositorySource management

		/// <summary>
		/// Provides access to the visualization style repositories, i.e. locations from where visual styles
		/// can be installed and uninstalled
		/// </summary>
		IRepositorySourceCollection Sources { get; }

		#endregion



		#region Repository sources reading


		/// <summary>
		/// Evaluates a visualization style
		/// </summary>
		/// <param name="stFile">File definiting the visual style, full path to style definition file name</param>
		/// <returns>Visualization style object loaded</returns>
		IVisualizationStyle CreateVisualizationStyle(string stFile);

		/// <summary>
		/// Evaluates a visualization style from the given stream definition
		/// </summary>
		/// <param name="stream">The stream to parse</param>
		/// <param name="stLocation">Original location (e.g. path name) that was the source of the given stream - only
		/// important for information purposes</param>
		/// <returns>Visualization style object loaded</returns>
		IVisualizationStyle CreateVisualizationStyle(Stream stream, string stLocation);

		/// <summary>
		/// Parses the given display name of a visualization style into its parts - can do sloppy localization, if the given display name
		/// is no known visual style profile at all
		/// </summary>
		/// <param name="stDisplayName">Display name to parse</param>
		/// <returns>Identification information containing name, vendor and version</returns>
		IVisualizationStyleIdentification ParseDisplayName(string stDisplayName);

		#endregion



		#region Installation management

		/// <summary>
		/// Installs the given visualization style in the given repository source, which reads from visual style definition files
		/// </summary>
		/// <param name="repository">Repository to install the visualization style in</param>
		/// <param name="stFile">File definiting the visual style, full path to style definition name</param>
		/// <returns>Created visualization style</returns>
		IVisualizationStyle InstallVisualizationStyle(IRepositorySource repository, string stFile);

		/// <summary>
		/// Installs the given visualization style in the given repository source, which reads from visual style definition files
		/// </summary>
		/// <param name="repository">Repository to install the visualization style in</param>
		/// <param name="stream">The stream containing visual style defintition from a location that cannot be identified by a file but a stream</param>
		/// <param name="stLocation">Original location (e.g. path name) that was the source of the given stream - only
		/// important for information purposes</param>
		/// <returns>Created visualization style</returns>
		IVisualizationStyle InstallVisualizationStyle(IRepositorySource repository, Stream stream, string stLocation);

		/// <summary>
		/// Uninstalls a previously created visualization style profile
		/// </summary>
		/// <param name="repository">The repository source to uninstall the visual style from</param>
		/// <param name="style">The visual style profile definition</param>
		void UninstallVisualizationStyle(IRepositorySource repository, IVisualizationStyle style);

		/// <summary>
		/// Uninstalls a previously created visualization style profile
		/// </summary>
		/// <param name="repository">The repository source to uninstall the visual style from</param>
		/// <param name="stDisplayName">The display name of the style to remove, always the file containing the name is removed, without any check
		/// whether really the matching style defintion is contained</param>
		void UninstallVisualizationStyle(IRepositorySource repository, string stDisplayName);

		/// <summary>
		/// Uninstalls the style located by its identification, with the file path resolved through
		/// the source's GetFilePath.
		/// </summary>
		void UninstallVisualizationStyle(IRepositorySource repository, IVisualizationStyleIdentification styleIdent);

		/// <summary>
		/// Checks the consistency of a repository, i.e. tries to load all styles installed
		/// </summary>
		/// <param name="stRootfolder">Full path to the repository's root folder to check</param>
		/// <param name="stReposName">Name of the repository source being checked (for logging purposes)</param>
		/// <param name="messages">Collection of messages on inconsistencies found</param>
		/// <returns>True if the styles installed in the given repository can be evaluated successfully, false if the
		/// repository is not consistent
		/// </returns>
		bool CheckConsistency(string stRootfolder, string stReposName, out IEnumerable<string> messages);

		#endregion


		#region Installed style profile accesses

		/// <summary>
		/// Gets identification information of all styles installed in the given repository
		/// </summary>
		/// <param name="repository">Repository to get the installed styles from</param>
		/// <returns>Enumeration of all styles installed</returns>
		IEnumerable<IVisualizationStyleIdentification> GetAllStyles(IRepositorySource repository);

		/// <summary>
		/// Gets identification information of all installed styles in all registered sources
		/// </summary>
		/// <returns>Enumeration of all styles installed</returns>
		IEnumerable<IVisualizationStyleIdentification> GetAllStyles();

		/// <summary>
		/// Gets identification information of all installed styles in all registered sources
		/// </summary>
		/// <param name="stVendor">Vendor name to filter by, null or empty string if vendor name shall not be taken into account</param>
		/// <param name="stName">Name to filter by, null or empty string if name shall not be taken into account</param>
		/// <param name="version">Version number to filter by, null if version number shall not be taken into account</param>
		/// <returns>Enumeration of all styles installed</returns>
		IEnumerable<IVisualizationStyleIdentification> GetAllStyles(string stVendor, string stName, Version version);


		/// <summary>
		/// Attempts to find an installed certain visual style profile in a generic way, i.e. simple string searches are performed
		/// </summary>
		/// <param name="stDisplayName">Display name of the visual style to find</param>
		/// <param name="repository">Reference value filled with the repository source where the style was found, null of not style with the
		/// given name is installed</param>
		/// <returns>Returns the installed style with given name, null if no style with the given name is installed</returns>
		IVisualizationStyle FindStyle(string stDisplayName, out IRepositorySource repository);

		/// <summary>
		/// Attempts to find an installed certain visual style profile in a generic way, i.e. simple string searches are performed
		/// </summary>
		/// <param name="stDisplayName">Display name of the visual style to find</param>
		/// <param name="repository">Reference value filled with the repository source where the style was found, null of not style with the
		/// given name is installed</param>
		/// <returns>Returns the installed style with given name, null if no style with the given name is installed</returns>
		IVisualizationStyle FindStyle(IVisualizationStyleIdentification styleIdent, out IRepositorySource repository);

		/// <summary>
		/// Attempts to find an installed certain visual style profile in a generic way, i.e. simple string searches are performed
		/// </summary>
		/// <param name="stDisplayName">Display name of the visual style to find</param>
		/// <returns>Returns the installed style with given name, null if no style with the given name is installed</returns>
		IVisualizationStyle FindStyle(string stDisplayName);

		/// <summary>
		/// Attempts to find an installed certain visual style profile in a generic way, i.e. simple string searches are performed
		/// </summary>
		/// <param name="stDisplayName">Display name of the visual style to find</param>
		/// <returns>Returns the installed style with given name, null if no style with the given name is installed</returns>
		IVisualizationStyle FindStyle(IVisualizationStyleIdentification styleIdent);

		/// <summary>
		/// Attempts to find an installed certain visual style profile in a generic way, i.e. simple string searches are performed
		/// </summary>
		/// <param name="stDisplayName">Display name of the visual style to find</param>
		/// <param name="repository">The repository source to search the style on only</param>
		/// <returns>Returns the installed style with given name, null if style with the given name is not installed in the given repository</returns>
		IVisualizationStyle FindStyle(string stDisplayName, IRepositorySource repository);

		/// <summary>
		/// Attempts to find an installed certain visual style profile in a generic way, i.e. simple string searches are performed
		/// </summary>
		/// <param name="stDisplayName">Display name of the visual style to find</param>
		/// <param name="repository">The repository source to search the style on only</param>
		/// <returns>Returns the installed style with given name, null if style with the given name is not installed in the given repository</returns>
		IVisualizationStyle FindStyle(IVisualizationStyleIdentification styleIdent, IRepositorySource repository);

		#endregion

		#region Events

		/// <summary>
		/// Carries only the name, because the source does not exist yet at this point.
		/// </summary>
		event EventHandler<RepositorySourceAddingEventArgs> RepositorySourceAdding;
		event EventHandler<RepositorySourceEventArgs> RepositorySourceAdded;
		event EventHandler<RepositorySourceRemovingEventArgs> RepositorySourceRemoving;
		event EventHandler<RepositorySourceEventArgs> RepositorySourceRemoved;
		/// <summary>
		/// Raised before a source is moved, with both indices; a handler may veto the move.
		/// </summary>
		event EventHandler<RepositorySourceMovingEventArgs> RepositorySourceMoving;
		event EventHandler<RepositorySourceMovedEventArgs> RepositorySourceMoved;

		/// <summary>
		/// Raised before the change and can be cancelled; if it is cancelled, StyleInstalled should
		/// not follow.
		/// </summary>
		event EventHandler<RepositorySourceStyleInstallationChangingEventArgs> StyleInstalling;
		event EventHandler<RepositorySourceStyleEventArgs> StyleInstalled;

		event EventHandler<RepositorySourceStyleInstallationChangingEventArgs> StyleUninstalling;
		event EventHandler<RepositorySourceStyleEventArgs> StyleUninstalled;

		/// <summary>
		/// Implementors can throw this event to explicitly invoke an installation change - e.g. may be useful in combination with
		/// an own cancel mechanism for the other installation events, so that a code validator is able to initiate a full validation
		/// because no installation change occured explicitly
		/// </summary>
		event EventHandler InstallationChanged;
		#endregion

	}
}
