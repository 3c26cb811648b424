namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// What a tappet does when the master passes it.
	/// </summary>
	public enum CAMTappetActionType
	{
		NoAction,
		Output,
		Input,
		Task
	}

	/// <summary>
	/// The action of a tappet in one direction of the master.
	/// </summary>
	public interface ICAMTappetPass
	{
		CAMTappetActionType ActionType { get; }
	}

	/// <summary>
	/// A switching point of a cam at a master position.
	/// </summary>
	public interface ICAMTappet
	{
		double X { get; }
		ICAMTappetPass PositivePass { get; }
		ICAMTappetPass NegativePass { get; }
	}

	/// <summary>
	/// The tappets of one group (track) of a cam.
	/// </summary>
	public interface ICAMTappetTrack
	{
		int ID { get; }
		int NumberOfTappets { get; }
		ICAMTappet GetTappet(int n);
		int GetIndexOfTappet(ICAMTappet ct);
		bool DeleteTappet(int n);
		bool DeleteTappet(ICAMTappet ct);
	}
}
