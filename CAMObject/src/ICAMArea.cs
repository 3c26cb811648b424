namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// The master and slave range of a cam.
	/// </summary>
	public interface ICAMArea
	{
		double dMasterStart { get; set; }
		double dMasterEnd { get; set; }
		double dSlaveStart { get; set; }
		double dSlaveEnd { get; set; }
	}
}
