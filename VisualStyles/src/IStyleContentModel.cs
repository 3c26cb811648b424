using System;
using PELTELOR.ElreVia.Core.Components;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// Editable model of a style document or its localization folder. Save is not permitted while
	/// ReadOnly is true.
	/// </summary>
	[ReleasedInterface]
	public interface IStyleContentModel 
	{
		/// <summary>
		/// Initializes the style content model, e.g. show the right template file if a new visual style is created
		/// </summary>
		/// <param name="bReadOnly">True if the model is to be initialized in read-only mode, false if read/write is requested</param>
		void Initialize(bool bReadOnly);

		/// <summary>
		/// Loads the model from persistence location specified by <paramref name="stPath"/>
		/// </summary>
		/// <param name="stPath">Path of the persisted model, e.g. full path to style definition file or to "localization" subdirectory under the 
		/// current visual style definition directory</param>
		void Load(string stPath);

		/// <summary>
		/// Creates a new visual style, but does the first save already, where the status quo remains
		/// </summary>
		/// <param name="destPath">Where the new style must be saved, e.g. the definition file and all related localization tables</param>
		/// <param name="optBaseVisuProfile">The display name of the style to take the visualization profile from, null takes the built-in default, as
		/// specified by <see cref="IStyleUtilities.GetDefaultStyleDisplayName"/></param>
		void CreateNew(string destPath, string optBaseVisuProfile);

		/// <summary>
		/// Saves the model to persistence
		/// </summary>
		/// <param name="stPath">Save path of the persisted model, e.g. full path to style definition file or to "localization" subdirectory under the 
		/// current visual style definition directory</param>
		/// <returns>True if the data could be saved successfully, false if the user was asked and decided to cancel the save operation</returns>
		bool Save(string stPath);

		/// <summary>
		/// Validates the integrity of the style model - e.g. for a visual style document, checks Identification information
		/// </summary>
		/// <returns>String describing the error(s) encountered, null if not errors</returns>
		string Validate();

		/// <summary>
		/// Gets the indicator that tells if the model was loaded in read-only mode, what means no Save is allowed to made - and therefore
		/// also the content presenter should display the contents to read-only state
		/// </summary>
		bool ReadOnly { get; }

		/// <summary>
		/// Gets the indicator whether the style model has been modified
		/// </summary>
		bool Modified { get; }

		/// <summary>
		/// Raised when Modified flips, so the view can update its dirty marker.
		/// </summary>
		event EventHandler ModifiedChanged;

	}
}
