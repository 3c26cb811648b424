/*
 * Holds fixed character codes, a mask and a padding value as public instance fields, all assigned
 * in the constructor, which does not read its context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
	public class TextEditorConstants
	{
		public short LineFeed;
		public short CarriageReturn;
		public short Space;
		public short EndOfTransmission;
		public long ColorMask;
		public short Padding;
		public TextEditorConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			LineFeed = 10;
			CarriageReturn = 13;
			Space = 32;
			EndOfTransmission = 4;
			ColorMask = 16777215L;
			Padding = 4;
		}
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if the passed context is not a __GlobalContext.
			__GlobalContext f_ = (__GlobalContext)GlobalContext;
		}
	}
}
