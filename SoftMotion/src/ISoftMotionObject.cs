namespace PELTELOR.ElreVia.SoftMotion
{
	/// <summary>
	/// An object that only belongs below a motion-enabled controller.
	/// </summary>
	public interface ISoftMotionObject
	{
	}
}
