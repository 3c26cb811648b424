using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// Wrapper interface for style compiler library interface IVisualStyleLocalizationTable
	/// </summary>
	[ReleasedInterface]
	public interface ILocalizationTable
	{
		/// <summary>
		/// Gets the localized text for the given key
		/// </summary>
		/// <param name="stKey">The key to lookup</param>
		/// <param name="bLocalized">True if a text was found whose key exactly matches the given; false if an item was 
		/// searched via the neutral key and the retrieved text is taken from the neutral/invariant key item</param>
		/// <returns>The localized text for the requested key. If no exact match for the given key could be found,
		/// then the text of the neutral key is returned and boolean flag is set to false.</returns>
		string GetLocalizedText(string stKey, out bool bLocalized);

		/// <summary>
		/// Gets the localized text for the given key
		/// </summary>
		/// <param name="stKey">The key to lookup</param>
		/// <returns>The localized text for the requested key. If no exact match for the given key could be found,
		/// then the text of the neutral key is returned.</returns>
		string GetLocalizedText(string stKey);

	}
}
