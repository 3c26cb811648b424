/*
 * Holds character codes and layout values for a text editor, all set in the constructor; __Init
 * changes none of them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	
	public class TextEditorConstants
	{
		public short LineFeed;
		
		public short CarriageReturn;
		
		public short Space;
		
		public short Spacing;
		
		public long WhiteColor;
		
		public short Inset;
		
		public TextEditorConstants(IGlobalContext GlobalContext)
		{
			// 10, 13 and 32 are the ASCII codes for line feed, carriage return and space.
			LineFeed = 10;
			CarriageReturn = 13;
			Space = 32;
			Spacing = 4;
			// 16777215 is 0xFFFFFF, with all 24 low bits set.
			WhiteColor = 16777215;
			Inset = 4;
		}
		
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
		}
	}
}
