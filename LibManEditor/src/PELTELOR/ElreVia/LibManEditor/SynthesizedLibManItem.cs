using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>A reference made up for a library that the library manager does not reference (none is made here yet).</summary>
	internal abstract class SynthesizedLibManItem
	{
		internal abstract IManagedLibrary ManagedLibrary { get; }
	}
}
