using System;

namespace PELTELOR.ElreVia.VisualElem
{
	/// <summary>
	/// The configuration of a "change shown frame" input action that selects a frame of the same
	/// visualisation: the frame element and the index of the frame it is to show.
	/// </summary>
	public interface ILocalFrameSelectionChange
	{
		Guid FrameElement { get; set; }

		int SelectedIndex { get; set; }
	}
}
