namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	/// <summary>
	/// The waiting cube's face colours (ARGB), which WaitingCube.PaintContent reads from a fresh
	/// instance each paint: the top faces, the left and right side faces, and the highlight that
	/// runs round the top (HighlightColor) and the sides (LeftHighlightColor, RightHighlightColor)
	/// in its four phases. Their values are this
	/// build's own, a grey cube whose faces are shaded by side and a blue highlight.
	/// </summary>
	public class LayoutConstants
	{
		public long TopFaceColor;
		public long LeftFaceColor;
		public long RightFaceColor;
		public long HighlightColor;
		public long LeftHighlightColor;
		public long RightHighlightColor;
		public LayoutConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			TopFaceColor = 4291875024L;
			LeftFaceColor = 4289243304L;
			RightFaceColor = 4287137928L;
			HighlightColor = 4283076825L;
			LeftHighlightColor = 4282021040L;
			RightHighlightColor = 4281096842L;
		} //constructor;
	} //LayoutConstants;
} //Namespace;
