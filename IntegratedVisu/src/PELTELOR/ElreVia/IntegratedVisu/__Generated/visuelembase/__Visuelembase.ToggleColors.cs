namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	/// <summary>
	/// The element base library's colour choice of a toggled element: ElementShape (visuelembase/
	/// ElementShape.cs, an element's ToggleInfo, whose setters in VisualElement2 fill Source.Primary with the element's
	/// normal colours, Source.Secondary with its toggled ones, IsDirty with the toggle variable and ChangeFlags with the
	/// colour flags) takes jgm where the toggle holds and the flag bit is set, jgn otherwise, and writes the colours that
	/// they leave in its scheme back. The flags, tested by the caller, are not read further.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>The toggled colours: the colours and the target take Source.Secondary's.</summary>
			public void jgm(ElementPairState source, FilledColorScheme target, int flags, FilledColorScheme colors, IGlobalContext GlobalContext)
			{
				colors.PrimaryColor = source.Secondary.PrimaryColor;
				colors.SecondaryColor = source.Secondary.SecondaryColor;
				target.PrimaryColor = colors.PrimaryColor;
				target.SecondaryColor = colors.SecondaryColor;
			}

			/// <summary>The normal colours: the colours take Source.Primary's.</summary>
			public void jgn(ElementPairState source, int flags, FilledColorScheme colors, IGlobalContext GlobalContext)
			{
				colors.PrimaryColor = source.Primary.PrimaryColor;
				colors.SecondaryColor = source.Primary.SecondaryColor;
			}
		}
	}
}
