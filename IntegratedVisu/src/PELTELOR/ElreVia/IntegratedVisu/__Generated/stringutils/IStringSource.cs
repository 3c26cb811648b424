using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils
{
	/// <summary>
	/// Gives the date formatter the names of weekdays and months (for example in the language of
	/// the visualisation); the formatter falls back to its own English names without a source.
	/// </summary>
	public interface IStringSource
	{
		char[] GetMidChars(int day, IGlobalContext GlobalContext);
		char[] GetLeftChars(int day, IGlobalContext GlobalContext);
		char[] GetRightChars(int month, IGlobalContext GlobalContext);
		char[] GetCharsFromIndex(int month, IGlobalContext GlobalContext);
	}
}
