using System;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The library manager editor, as the views that it shows see their owner.</summary>
	public interface ILibManEditor
	{
		int ProjectHandle { get; }

		Guid ObjectGuid { get; }
	}
}
