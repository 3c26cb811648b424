namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// The values that must be continuous where two segments of a cam meet; bit n is the n-th
	/// derivative of the slave position.
	/// </summary>
	public enum ContinuityRequirements : uint
	{
		Position = 1,
		Velocity = 2,
		Acceleration = 4,
		Jerk = 8
	}

	/// <summary>
	/// The values found discontinuous where two segments meet (the bits of the requirements).
	/// </summary>
	public enum ContinuityFail : uint
	{
		Position = 1,
		Velocity = 2,
		Acceleration = 4,
		Jerk = 8
	}
}
