namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// A redundant memory area: Size bytes from the address expression Start.
	/// </summary>
	public interface IRedundantArea : IRegisteredArea
	{
		long Id { get; }

		string Start { get; }

		long Size { get; }

		/// <summary>Whether the device description gave the area.</summary>
		bool FromDevDesc { get; }
	}
}
