using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// Call Intialize first (the method name is spelled this way); every query reflects the element
	/// type given in the last call.
	/// </summary>
	[ReleasedInterface]
	public interface IStyleEntriesVisualElementAttributesEvaluator
	{
		/// <summary>
		/// (Re)-Initializes the evaluator for the given visual element type
		/// </summary>
		/// <param name="stElementTypeName">The hierarchical visual element factory registration name (e.g. "Button")</param>
		/// <remarks>
		/// Internally, the hierarchically correct attribute type is lookup - e.g. if "Button" visual element has explicit attribute support, then these attributes are
		/// taken; otherwise, the implemented interfaces are searched for required/recommended attributes.
		/// The search leads to a dictionary with all style entries and their flags (required/recommended, type), that can be used to initialize a visual styles
		/// selection tool, evaluate the styles used for simple syntax highlighting in the text editor, style entries overview in the text editor etc.
		/// </remarks>
		void Intialize(string stElementTypeName);

		/// <summary>
		/// Returns a list of all required style entries
		/// </summary>
		IEnumerable<IReferencedStyleEntry> AllRequiredStyleEntries();

		/// <summary>
		/// Returns a list of all recommended style entries
		/// </summary>
		IEnumerable<IReferencedStyleEntry> AllRecommendedStyleEntries();

		/// <summary>
		/// Returns a list of all required style entries for the given type
		/// </summary>
		IEnumerable<IReferencedStyleEntry> RequiredStyleEntriesOfType(VisualizationStyleEntryType type);

		/// <summary>
		/// Returns a list of all recommended style entries for the given type
		/// </summary>
		IEnumerable<IReferencedStyleEntry> RecommendedStyleEntriesOfType(VisualizationStyleEntryType type);

		/// <summary>
		/// Returns all style entries, for which initialization directives were found in the visual element attributes
		/// </summary>
		/// <returns>List of style entries for which styles must be applied to visu objects, so that they will be initialized to
		/// the style values</returns>
		IEnumerable<IInitializationFromStyle> GetStyleInitializations();
	}
}
