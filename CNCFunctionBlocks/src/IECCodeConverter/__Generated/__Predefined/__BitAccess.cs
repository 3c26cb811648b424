#if INTEGRATED_VISU
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined
#else
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined
#endif
{
	/// <summary>
	/// Helper class for bit access.
	/// </summary>
    public sealed class __BitAccess
    {
		public static short getBit(short value, int bitPos)
		{
			// Bits are counted from 0 at the least significant end. For shorts the shift is done
			// on int and then cast, so bit 15 gives the mask -32768.
			short mask = (short)(1 << bitPos);
			// The arithmetic right shift carries the sign bit along, so the result is masked to
			// the lowest bit.
			return (short)(((value & mask) >> bitPos) & 1);
		}

		public static int getBit(int value, int bitPos)
		{
			// For int, C# uses only the low 5 bits of bitPos, so bitPos 32 acts as bit 0. For long
			// it uses the low 6 bits.
			int mask = 1 << bitPos;
			return ((value & mask) >> bitPos) & 1;
		}

		public static long getBit(long value, int bitPos)
		{
			long mask = 1L << bitPos;
			return ((value & mask) >> bitPos) & 1;
		}

		public static bool isBitSet(short value, int bitPos)
		{
			short mask = (short)(1 << bitPos);
			return (value & mask) != 0;
		}
		
		public static bool isBitSet(int value, int bitPos)
		{
			int mask = 1 << bitPos;
			return (value & mask) != 0;
		}
		
		public static bool isBitSet(long value, int bitPos)
		{
			long mask = 1L << bitPos;
			return (value & mask) != 0;
		}

		public static short setBit(short value, int bitPos, bool set)
		{
			short result = 0;
			short pattern = (short)(1 << bitPos);

			if (set)
			{
				result = (short)(value | pattern);					
			}
			else
			{
				// XOR with 0xFFFF inverts the mask within 16 bits, so only the chosen bit is
				// cleared.
				pattern = (short)(0xFFFF ^ pattern);
				result = (short)(value & pattern);
			}

			return result;
		}
		
		public static int setBit(int value, int bitPos, bool set)
		{
			int result = 0;
			int pattern = 1 << bitPos;

			if (set)
			{
				result = (value | pattern);					
			}
			else
			{
				// -1 has every bit set, so XOR with it gives the inverted mask.
				pattern  = -1 ^ pattern;
				result = (value & pattern);
			}

			return result;
		}
		
		public static long setBit(long value, int bitPos, bool set)
		{
			long result = 0;
			long pattern = 1L << bitPos;
			
			if (set)
			{
				result = (value | pattern);					
			}
			else
			{
				pattern  = -1 ^ pattern;
				result = (value & pattern);
			}
			
			return result;
		}

		/// <summary>
		/// Only the value 1 sets the bit. Any other value, including 2 or -1, clears it.
		/// </summary>
		public static int setBit(int value, int bitPos, int set)
		{
			return setBit(value, bitPos, set == 1);
		}

		public static short setBit(short value, int bitPos, int set)
		{
			return setBit(value, bitPos, set == 1);
		}

		public static long setBit(long value, int bitPos, int set)
		{
			return setBit(value, bitPos, set == 1);
		}
    }
}
