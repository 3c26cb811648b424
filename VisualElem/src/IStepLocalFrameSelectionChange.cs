using System;

namespace PELTELOR.ElreVia.VisualElem
{
	/// <summary>
	/// The configuration of a "change shown frame" input action that steps through the frames of
	/// a frame element of the same visualisation.
	/// </summary>
	public interface IStepLocalFrameSelectionChange
	{
		Guid FrameElement { get; set; }

		EStepLocalFrameSelectionAction SelectedAction { get; set; }
	}
}
