namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	/// <summary>
	/// The runtime settings that the visualisation reads by key, each with the default given when
	/// the key is not set (<c>VisuState.SettingsManager</c>).
	/// </summary>
	public interface IVisuSettingsMgr
	{
		int GetDintValue(string key, int defaultValue, IGlobalContext GlobalContext);
		bool GetBoolValue(string key, bool defaultValue, IGlobalContext GlobalContext);
		string GetStringValue(string key, string defaultValue, IGlobalContext GlobalContext);
	}
}
