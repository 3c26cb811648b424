namespace PELTELOR.ElreVia.VisualElem
{
	/// <summary>What a step-local frame selection does; _Undef until an action is chosen.</summary>
	public enum EStepLocalFrameSelectionAction
	{
		_Undef,
		Nothing
	}
}
