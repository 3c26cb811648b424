/*
 * Bundles the fixed part indices and style key texts used for scrollbars. The constructor sets
 * everything: KnobPartCount, three part indices, and eight __IecString keys, each wrapping a
 * literal that a style entry must match character for character. __Init is a separate call that
 * stores nothing and only casts the context, throwing InvalidCastException for any other context
 * type.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{

	/// <summary>
	/// Fixed style key names and part indices for scrollbars. The part indices 0 to 2 match
	/// KnobPartCount, which is 3.
	/// </summary>
	public class ScrollbarStyleKeys
	{
		public short KnobPartCount;
		public short NonePartIndex;
		public short TrackPartIndex;
		public short ButtonPartIndex;
		public __IecString BackgroundFromStyleKey;
		public __IecString ButtonColorKey;
		public __IecString ScrollAreaColorKey;
		public __IecString BackgroundClickColorKey;
		public __IecString KnobColorKey;
		public __IecString OnlyKnobKey;
		public __IecString KnobRoundRectRadiusKey;
		public __IecString KnobFixedLengthKey;
		public ScrollbarStyleKeys(IGlobalContext GlobalContext)
		{
			this.KnobPartCount = 3;
			this.NonePartIndex = 0;
			this.TrackPartIndex = 1;
			this.ButtonPartIndex = 2;
			// This is the only key here without the "Element-Scrollbar-" prefix that the other
			// seven share. The style key "ScrollBar-Size" in StyleKeys writes ScrollBar with a
			// capital B, so the two spellings are distinct texts.
			this.BackgroundFromStyleKey = new __IecString("Scrollbar-Background-From-Style");
			this.ButtonColorKey = new __IecString("Element-Scrollbar-ButtonColor");
			this.ScrollAreaColorKey = new __IecString("Element-Scrollbar-ScrollAreaColor");
			this.BackgroundClickColorKey = new __IecString("Element-Scrollbar-BackgroundClickColor");
			this.KnobColorKey = new __IecString("Element-Scrollbar-KnobColor");
			this.OnlyKnobKey = new __IecString("Element-Scrollbar-OnlyKnob");
			this.KnobRoundRectRadiusKey = new __IecString("Element-Scrollbar-Knob-RoundRectRadius");
			this.KnobFixedLengthKey = new __IecString("Element-Scrollbar-Knob-FixedLength");
		}
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		}
	}
}
