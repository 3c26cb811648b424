namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// The text list key and entry id of a dynamic text without a list name of its own (the language
			/// translator calls it for the bool and alternative texts when the element's Text gave no key, and looks the pair
			/// up with fsa as the list key and the entry id, as it looks up "prefix.text" and the text otherwise):
			/// the key is the text list prefix, the id the text, each copied into the caller's buffer.
			/// </summary>
			public void ixf(__IecString prefix, __IecString text, __IecString key, __IecString ident, IGlobalContext GlobalContext)
			{
				key.__MOVE(prefix);
				ident.__MOVE(text);
			}
		}
	}
}
