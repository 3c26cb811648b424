namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	/// <summary>
	/// The visualisation manager as <c>VisuState.Port</c> holds it; its callers cast it to
	/// <c>IVisuManager</c> for the rest.
	/// </summary>
	public interface IVisuManagerHandler
	{
		void RegisterVisuNotifier(IVisualisationArrayNotifier notifier, IGlobalContext GlobalContext);
	}
}
