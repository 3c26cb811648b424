/*
 * Holds two small constant sets. ModeValues carries 0, 1 and 2 as instance fields that its
 * constructor sets. ElementFlags3 names single-bit values from 1 to 16384, plus None for 0, so
 * they can be combined with bitwise OR into a short.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using System; 	using _3S.ElreVia.ConvertedIECCode; 	using _3S.ElreVia.VisuGenerated;
	public class ModeValues
	{
		
		public long ValueZero;
		
		public long ValueOne;
		
		public long ValueTwo;
		
		public ModeValues(IGlobalContext GlobalContext)
		{
			ValueZero = 0;
			
			ValueOne = 1;
			
			ValueTwo = 2;
		}
		
		/// <summary>
		/// Only casts the context and changes no field, so the values stay as the constructor set
		/// them.
		/// </summary>
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
		}
	}
	public class ElementFlags3
	{
		
		public const short None = (short)0;
		
		public const short Bit0 = (short)1;
		
		public const short Bit1 = (short)2;
		
		public const short Bit2 = (short)4;
		
		public const short Bit3 = (short)8;
		
		public const short Bit4 = (short)16;
		
		public const short Bit5 = (short)32;
		
		public const short Bit6 = (short)64;
		
		public const short Bit7 = (short)128;
		
		public const short Bit8 = (short)256;
		
		public const short Bit9 = (short)512;
		
		public const short Bit10 = (short)1024;
		
		public const short Bit11 = (short)2048;
		
		public const short Bit12 = (short)4096;
		
		public const short Bit13 = (short)8192;
		
		/// <summary>
		/// This is the highest flag here; the next power of two, 32768, is above the largest value
		/// a short can hold.
		/// </summary>
		public const short Bit14 = (short)16384;
	}
}
