namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	/// <summary>
	/// The visualisation style that the elements read their colours, fonts and sizes from by entry
	/// name (<c>VisuState.Style</c>); <c>VisualizationStyle</c> implements it.
	/// </summary>
	public interface IVisualizationStyle
	{
		long GetColor(string name, long defaultValue, LongWrapper result, IGlobalContext GlobalContext);
		int GetDINT(string name, int defaultValue, LongWrapper result, IGlobalContext GlobalContext);
		string GetString(string name, string defaultValue, LongWrapper result, IGlobalContext GlobalContext);
		long GetUDINT(string name, long defaultValue, LongWrapper result, IGlobalContext GlobalContext);
		IVisuStructFont GetFont(string name, IVisuStructFont defaultFont, LongWrapper result, IGlobalContext GlobalContext);
		IVisuStructFont GetFontWithColor(string name, IVisuStructFont defaultFont, string colorName, long defaultColor, LongWrapper result, IGlobalContext GlobalContext);
	}
}
