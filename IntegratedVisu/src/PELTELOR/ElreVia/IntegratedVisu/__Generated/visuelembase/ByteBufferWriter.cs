/*
 * Serializes drawing results into the byte array held by Storage, tracking the write position, the
 * bytes still free and how many results have been started. A result begins with WriteDWordAligned,
 * which reserves a 4-byte length slot and counts the result. Typed writers then append words,
 * dwords, reals, strings and IEC values, padding for alignment and passing multi-byte values
 * through SwapBytes. WriteLengthField closes the result by patching its slot. Every append goes
 * through AppendBytes; on the first lack of space it trims back to the complete results that fit
 * and adds an overflow command, and after that writes are dropped until Reset.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public partial class RenderTarget : IAnyObject
    {
        /// <summary>
        /// Carries the payload array and three counters: PrimaryValue is the busy flag,
        /// SecondaryValue the number of results started, TertiaryValue the bytes used.
        /// </summary>
        public  ClientState Storage;

        /// <summary>
        /// Bytes still free. AppendBytes accepts a write only when its count is strictly below
        /// this, so one byte always stays unused.
        /// </summary>
        public  long RemainingSize;

        public  long TotalSize;

        public  int WritePosition;

        /// <summary>
        /// Offset of the current result's 4-byte length slot, set by WriteDWordAligned and filled
        /// by WriteLengthField.
        /// </summary>
        public  int LengthPosition;

        /// <summary>
        /// Offsets recorded by RememberPosition, MarkMeasureStringStart and
        /// MarkMeasureString2Start, and later overwritten in place by the matching
        /// WriteRememberedValue and Write...Count methods.
        /// </summary>
        public  int m_pcurrentrememberedposition;

        public  int m_pstartmeasurestringcountpositionoffset;

        public  int m_pstartmeasurestring2countpositionoffset;

        /// <summary>
        /// Start of the result last opened by WriteDWordAligned; -1 means RestoreSavedPosition has
        /// nothing to undo.
        /// </summary>
        public  int savedPosition = -1;

        public  bool Overflowed;

        /// <summary>
        /// Limits the trim and overflow command to one run per Reset.
        /// </summary>
        private  bool overflowCommandAdded;

        private  long lastLongValue;

        private  int lastIntValue;

        /// <summary>
        /// Bytes advanced since the current result began; RestoreSavedPosition gives exactly this
        /// much back.
        /// </summary>
        private  long pendingSize;

        /// <summary>
        /// True from WriteDWordAligned until WriteLengthField, so TrimToFittingResults stops before
        /// the unfinished result.
        /// </summary>
        private  bool resultOpen;

        public RenderTarget(IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
		}

		/// <summary>
		/// Sizes start at 0, so AppendBytes rejects every write until Initialize supplies a payload
		/// and its size.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			Storage = new ClientState(GlobalContext);
			RemainingSize = (long) 0;
			TotalSize = (long) 0;
			WritePosition = 0;
			LengthPosition = 0;
			Overflowed = false;
			overflowCommandAdded = false;
		}

        /// <summary>
        /// Copies the storage deeply, plus the sizes, positions and overflow flag; the copy's saved
        /// position, markers and open-result state keep their initial values.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            RenderTarget copy = new RenderTarget(GlobalContext);
			copy.Storage = (ClientState) this.Storage.__getDeepCopy(GlobalContext);
			copy.RemainingSize = this.RemainingSize;
			copy.TotalSize = this.TotalSize;
			copy.WritePosition = this.WritePosition;
			copy.LengthPosition = this.LengthPosition;
			copy.Overflowed = this.Overflowed;
			return copy;
		}

        /// <summary>
        /// When already overflowed, only clears savedPosition, so a later RestoreSavedPosition does
        /// nothing. Otherwise the 4 bytes at WritePosition are reserved unwritten for the length
        /// and the result count rises. value then follows as the first dword, and because the
        /// position is aligned, WriteDWord adds no padding.
        /// </summary>
        public  virtual bool WriteDWordAligned(long value, IGlobalContext GlobalContext)
		{
			lastLongValue = value;
			if (Overflowed)
			{
				savedPosition = -1;
				return false;
			}
			pendingSize = (long) 0;
			savedPosition = WritePosition;
			//we have to do that, to have correct access again to parameters of measured strings which must start at 4 byte aligned positions
			CheckCondition(WritePosition % 4 == 0, 3);
			LengthPosition = WritePosition;
			resultOpen = true;
			Advance(4);
			Storage.SecondaryValue = Storage.SecondaryValue + 1;
			WriteDWord(value, GlobalContext);
			return false;
		}

        /// <summary>
        /// A false condition dereferences a null string, so a NullReferenceException ends the
        /// current write.
        /// </summary>
        private  bool CheckCondition(bool bVal, int iErrorCode)
		{
			if (!bVal)
			{
				string nullString = null;
				nullString.ToString();
			}
			return false;
		}

		/// <summary>
		/// Writes byteCount / 2 UTF-16 code units after padding to an even offset. For example,
		/// byteCount 7 fills 6 bytes from 3 chars, and the seventh byte stays 0 but is still
		/// appended.
		/// </summary>
		public  virtual bool WriteUnicodeString(int byteCount, char[] chars, IGlobalContext GlobalContext)
		{
			AlignTo(2, GlobalContext);
			
			byte[] bytes = new byte[byteCount];
			int position = 0;
			int charCount = byteCount / 2;
			System.Text.Encoding encoding = (System.Text.Encoding) System.Text.Encoding.Unicode;
			for (int count = 0; count < charCount; count++)
			{
				byte[] charBytes;
				charBytes = encoding.GetBytes(new char[] { chars[count] });
				charBytes = SwapBytes(charBytes, 2, GlobalContext);
				bytes[position] = charBytes[0];
				bytes[position + 1] = charBytes[1];
				position += 2;
			}
			AppendBytes(bytes, byteCount, GlobalContext);
			return false;
		}

        /// <summary>
        /// Runs at most once per Reset. Trimming comes first so the overflow command is appended after the
        /// last complete result. Overflowed is set only after this returns, so that append is not yet blocked.
        /// </summary>
        private void prvAddBufferOverflowDrawingCommand(IGlobalContext GlobalContext)
        {
            if (overflowCommandAdded)
                return;
            overflowCommandAdded = true;
            TrimToFittingResults(GlobalContext);
            AppendOverflowCommand(GlobalContext);
        }

        /// <summary>Appends the overflow command for the client (RenderTarget.Client.cs, which waits on ClientData2).</summary>
        partial void AppendOverflowCommand(IGlobalContext GlobalContext);

		/// <summary>
		/// Walks the completed results from offset 0, reading each one's length from its slot. It
		/// keeps a result only if the total stays within TotalSize - 500, which leaves room for the
		/// overflow command. For example, with TotalSize 4000 and results of 1500, 1500 and 1200
		/// bytes, 3000 + 1200 exceeds 3500, so two results remain. The write position is then
		/// rewound to their end.
		/// </summary>
		private  void TrimToFittingResults(IGlobalContext GlobalContext)
		{
			uint resultCount = 0;
			uint usedSize = 0;
			if (Storage.SecondaryValue > 0)
			{
				for (uint iDrawingResultIterator = 0; iDrawingResultIterator < Storage.SecondaryValue; iDrawingResultIterator++)
				{
					if (resultOpen && usedSize >= LengthPosition)
						break;
					uint resultSize = (uint)ReadResultSize(usedSize, GlobalContext);
					if (usedSize + resultSize > TotalSize - 500)
					{
						break;
					}
					resultCount++;
					usedSize += resultSize;
				}
			}
			Storage.SecondaryValue = resultCount;
			Storage.TertiaryValue = usedSize;
			RemainingSize = TotalSize - Storage.TertiaryValue;
			WritePosition = (int)Storage.TertiaryValue; 
		}

        /// <summary>
        /// Reads a length slot back by undoing SwapBytes and assembling the bytes low-first, which
        /// is the inverse of GetBytes.
        /// </summary>
        private  uint ReadResultSize(uint offset, IGlobalContext GlobalContext)
		{
			byte[] sizeBytes = new byte[4];
			System.Array.Copy(Storage.Payload, offset, sizeBytes, 0L, 4);
			SwapBytes(sizeBytes, 4, GlobalContext);
			uint size = sizeBytes[0] | ((uint)sizeBytes[1] << 8) | ((uint)sizeBytes[2] << 16) | ((uint)sizeBytes[3] << 24);

			return size;
		}
                                                                                                              
		/// <summary>
		/// Only the low 16 bits are kept: 0x1234 becomes {0x34, 0x12}, or {0x12, 0x34} when
		/// swapping is on.
		/// </summary>
		public  virtual bool WriteWord(int value, IGlobalContext GlobalContext)
		{
			lastIntValue = value;
			AlignTo(2, GlobalContext);

			byte highByte = (byte)((value & 0xFF00) >> 8);
			byte lowByte = (byte)(value & 0xFF);
			byte[] bytes;
			bytes = new byte[]{lowByte, highByte};
			bytes = SwapBytes(bytes, 2, GlobalContext);
			AppendBytes(bytes, 2, GlobalContext);
			return false;
		}

        /// <summary>
        /// Does no space check. AppendBytes checks before calling it, while WriteDWordAligned
        /// reserves its slot through it directly.
        /// </summary>
        private  bool Advance(int dwDecreaseSize)
		{
			RemainingSize -= dwDecreaseSize;
			WritePosition += dwDecreaseSize;
			Storage.TertiaryValue = Storage.TertiaryValue + dwDecreaseSize;
			pendingSize += dwDecreaseSize; // remember for not yet complete strings, dwDecreaseSize for Actual Calculation of Space
			return false;
		}

		/// <summary>
		/// Keeps the payload and TotalSize but empties it logically and re-arms overflow handling.
		/// </summary>
		public virtual bool Reset(IGlobalContext GlobalContext)
		{
			RemainingSize = TotalSize;
			WritePosition = 0;
			Storage.SecondaryValue = 0;
			Storage.TertiaryValue = 0;
			Overflowed = false;
			overflowCommandAdded = false;
			return false;
		}

		public virtual void Finish(IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Adds 8 bytes and a 30% margin using integer division: 92 gives (92 + 8) * 13 / 10 = 130.
		/// </summary>
		public virtual long ComputeBufferSize(long requiredSize)
		{
			long bufferSize = 0;
			bufferSize = __Predefined.__ConversionFunctions.DINT_TO_DWORD((__Predefined.__ConversionFunctions.DWORD_TO_DINT(requiredSize) + 8) * 13 / 10);
			return bufferSize;
		}

		/// <summary>
		/// If the estimate does not fit in RemainingSize, or the target has overflowed, the payload
		/// is doubled and the old TotalSize bytes are copied. For example, TotalSize 1000,
		/// RemainingSize 100 and requiredSize 92 give 130 &gt;= 100, so the result is 2000 total
		/// and 1100 free. Overflowed is not cleared here.
		/// </summary>
		public virtual bool GrowBuffer(long requiredSize, IGlobalContext GlobalContext)
		{
			long bufferSize = 0;
			bufferSize = ComputeBufferSize(requiredSize);
			if (bufferSize >= RemainingSize || Overflowed)
			{
				byte[] temp = new byte[TotalSize * 2];
				for (int i = 0; i < TotalSize; i ++)
					temp[i] = Storage.Payload[i];
				Storage.Payload = temp;
				RemainingSize += TotalSize;
				TotalSize = TotalSize * 2;
			}
			return true;
		}

		public virtual bool Initialize(byte[] buffer, long size, IGlobalContext GlobalContext)
		{
			TotalSize = size;
			RemainingSize = size;  
			Storage.Payload = buffer;
			WritePosition = 0;

			return false;
		}

        /// <summary>
        /// Logical right shift on signed values: a negative number's shifted-in sign bits are
        /// cancelled by adding 2 &lt;&lt; ~bits (the count is masked to 31 - bits). For example, -8
        /// shifted by 1 is -4 + int.MinValue = 2147483644.
        /// </summary>
        public static int URShift(int number, int bits)
		{
			if (number >= 0)
				return number >> bits;
			else
				return (number >> bits) + (2 << ~bits);
		}
		public static int URShift(int number, long bits)
		{
			return URShift(number, (int)bits);
		}
		/// <summary>
		/// Same method for long: ~bits is masked to 63 - bits, so 2L &lt;&lt; ~bits adds 2^(64 -
		/// bits).
		/// </summary>
		public static long URShift(long number, int bits)
		{
			if (number >= 0)
				return number >> bits;
			else
				return (number >> bits) + (2L << ~bits);
		}
		public static long URShift(long number, long bits)
		{
			return URShift(number, (int)bits);
		}

		public virtual bool AddString(int length, char[] chars, IGlobalContext GlobalContext)
		{
			WriteAsciiChars(length, chars, 0, GlobalContext);
			return false;
		}

		/// <summary>
		/// length is the exclusive end index, not a count. Each char keeps only its low 8 bits, and
		/// no length prefix is written.
		/// </summary>
		public  virtual bool WriteAsciiChars(int length, char[] chars, int startIndex, IGlobalContext GlobalContext)
		{
			byte[] bytes;
			bytes = new byte[length - startIndex];
			for (int i = startIndex; i < length; i++)
			{
				bytes[i - startIndex] = (byte)(chars[i] & 0xFF);
			}
			AppendBytes(bytes, (length - startIndex), GlobalContext);
			return false;
		}

        /// <summary>
        /// Encodes each char on its own into a worst-case buffer, then writes the byte count as a
        /// word before the bytes. WriteWord pads to an even offset first, so any padding comes
        /// before the count.
        /// </summary>
        public  virtual bool WriteUtf8String(int length, char[] chars, int startIndex, IGlobalContext GlobalContext)
		{
			byte[] bytes;
			byte[] buffer = new byte[((length - startIndex) * 4)];
			Encoding oEncoding = Encoding.UTF8;
			int pos = 0;
			for (int i = startIndex; i < length; i++)
			{
				byte[] myBytes = oEncoding.GetBytes(new char[] { chars[i] });
				for (int j = 0; j < myBytes.Length; j++)
					buffer[pos + j] = myBytes[j];
				pos += myBytes.Length;
			}
			WriteWord(pos, GlobalContext);
			bytes = new byte[pos];
			for (int i = 0; i < bytes.Length; i++)
				bytes[i] = buffer[i];
			int byteCount = bytes.Length;
			AppendBytes(bytes, byteCount, GlobalContext);
			return false;
		}

		/// <summary>
		/// Pads to 4 and writes the IEEE single in BitConverter order, reversed when swapping is
		/// on.
		/// </summary>
		public virtual bool AddReal(float value, IGlobalContext GlobalContext)
		{
            AlignTo(4, GlobalContext);
	        
			byte[] bytes = System.BitConverter.GetBytes(value);
			bytes = SwapBytes(bytes, 4, GlobalContext);
			AppendBytes(bytes, 4, GlobalContext);
			return false;
		}

		/// <summary>
		/// Pads with 0xFF bytes through WriteByte, so padding uses space and can itself trigger
		/// overflow. For example, position 6 with alignment 4 writes 2 bytes and reaches 8.
		/// </summary>
		private bool AlignTo(short alignment, IGlobalContext GlobalContext)
		{
            short count;
			short remainder;
			remainder = (short)(WritePosition % alignment);
			if (remainder != 0)
			{
				count = 0;
				while (count <= alignment - remainder - 1)
				{
                    WriteByte(255, GlobalContext);
					count++;
				}
			}
			return false;
		}
                
		public virtual bool WriteByte(short value, IGlobalContext GlobalContext)
		{
			byte[] bytes;
			bytes = new byte[]{(byte)(value & 0xFF)};
			AppendBytes(bytes, 1, GlobalContext);
			return false;
		}

		/// <summary>
		/// Writes exactly size bytes. An unknown type class yields null from the converter and is
		/// written as size zero bytes.
		/// </summary>
		public virtual bool WriteObjectValue(long typeClass, long size, object value, IGlobalContext GlobalContext)
		{
			byte[] bytes = GetByteArrayFromObject(typeClass, size, value, GlobalContext);
			if (bytes != null)
				AppendBytes(bytes, (int)size, GlobalContext);
			else
			{
				bytes = new byte[size];
				AppendBytes(bytes, (int)size, GlobalContext);
			}
			return false;
		}

        /// <summary>
        /// The length counts from the start of the slot, including the slot itself. For example,
        /// with the slot at 100 and the position at 118, padding reaches 120 and the value 20 is
        /// stored. Returns false if the result was cut off by overflow.
        /// </summary>
        public virtual bool WriteLengthField(IGlobalContext GlobalContext) 
		{
			AlignTo(4, GlobalContext);

			long length = WritePosition - LengthPosition;
			byte[] bytes = GetBytes(length, GlobalContext);
			for (int i = 0; i < bytes.Length; i++)
				Storage.Payload[LengthPosition + i] = bytes[i];

			CheckCondition(WritePosition % 4 == 0, 2);

			resultOpen = false;
			return !Overflowed;
		}

		/// <summary>
		/// The first write that does not fit triggers the trim and the overflow command; every
		/// later write is ignored because Overflowed is set.
		/// </summary>
		private bool AppendBytes(byte[] bytes, int count, IGlobalContext GlobalContext)
		{
            int index;
			if (Overflowed == false && count < RemainingSize)
			{
				if (count > 0)
				{
					for (index = 0; index <= count - 1; index++)
					{
						Storage.Payload[WritePosition + index] = bytes[index];
					}
					Advance(count);
				}
			}
			else
			{
				prvAddBufferOverflowDrawingCommand(GlobalContext);
				Overflowed = true;
			}
			// Keeps the accounting within range after every append.
			CheckCondition(((RemainingSize >= 0) && (WritePosition <= TotalSize)), 5);
			return false;
		}
                                
		public virtual bool WriteDWord(long value, IGlobalContext GlobalContext)
		{
			AlignTo(4, GlobalContext);

			byte[] bytes = GetBytes(value, GlobalContext);
			AppendBytes(bytes, 4, GlobalContext);

			return false;
		}

		/// <summary>
		/// Takes the low 32 bits, least significant byte first; the mask is cast to long so the top
		/// byte is not sign-extended.
		/// </summary>
		private byte[] GetBytes(long value, IGlobalContext GlobalContext)
		{
			byte byte3 = (byte)((value & ((long)0xFF000000u)) >> 24);
			byte byte2 = (byte)((value & 0x00FF0000) >> 16);
			byte byte1 = (byte)((value & 0x0000FF00) >> 8);
			byte byte0 = (byte)(value & 0x000000FF);
			byte[] bytes;
			bytes = new byte[]{byte0, byte1, byte2, byte3};
			SwapBytes(bytes, 4, GlobalContext);

			return bytes;
		}

		/// <summary>
		/// Patches 4 bytes at the remembered offset directly, bypassing space accounting and
		/// alignment, so the caller must have written that span already.
		/// </summary>
		public virtual bool WriteRememberedValue(long value, IGlobalContext GlobalContext)
		{
			byte[] bytes = GetBytes(value, GlobalContext);
			for (int i = 0; i <= 3; i++)
				Storage.Payload[m_pcurrentrememberedposition + i] = bytes[i];
			return false;
		}
                     
		public virtual bool WriteMeasureStringCount(long value, IGlobalContext GlobalContext)
		{
			byte[] bytes = GetBytes(value, GlobalContext);
			for (int i = 0; i <= 3; i++)
				Storage.Payload[m_pstartmeasurestringcountpositionoffset + i] = bytes[i];
			return false;
		}
                
		public virtual bool WriteMeasureString2Count(long value, IGlobalContext GlobalContext)
		{
			byte[] bytes = GetBytes(value, GlobalContext);
			for (int i = 0; i <= 3; i++)
				Storage.Payload[m_pstartmeasurestring2countpositionoffset + i] = bytes[i];
			return false;
		}

        /// <summary>
        /// PrimaryValue acts as a busy flag: SetBusy sets 1, Release sets 0, IsIdle tests for 0.
        /// </summary>
        public virtual bool SetBusy(IGlobalContext GlobalContext)
		{
			Storage.PrimaryValue = 1;
			return false;
		}
                          
		public virtual bool Release(IGlobalContext GlobalContext)
		{
			Storage.PrimaryValue = 0;
			return false;
		}

		public virtual bool RememberPosition(IGlobalContext GlobalContext)
		{
			m_pcurrentrememberedposition = WritePosition;
			return true;
		}
                                    
		public virtual bool MarkMeasureStringStart(IGlobalContext GlobalContext)
		{
			m_pstartmeasurestringcountpositionoffset = WritePosition;
			return true;
		}

        public virtual bool MarkMeasureString2Start(IGlobalContext GlobalContext)
		{
			m_pstartmeasurestring2countpositionoffset = WritePosition;
			return true;
		}

        public virtual bool Prepare(bool initFlag, bool retainFlag, IGlobalContext GlobalContext)
		{
			bool result = false;            
			return result;
		}

        public virtual bool IsIdle(IGlobalContext GlobalContext)
		{
			return Storage.PrimaryValue == 0;
		}

		/// <summary>
		/// Returns the live ClientState, not a copy.
		/// </summary>
		public virtual ClientState GetBuffer(IGlobalContext GlobalContext)
		{
    		ClientState buffer = null;
    		buffer = Storage;            
    		return buffer;
    	}

		public long GetLastLongValue(IGlobalContext GlobalContext)
		{
			return lastLongValue;
		}

		public int GetLastIntValue(IGlobalContext GlobalContext)
		{
			return lastIntValue;
		}

		/// <summary>
		/// Undoes the result last opened by WriteDWordAligned by returning its pendingSize bytes,
		/// decrementing the result count and rewinding. It works once per opened result, since
		/// savedPosition goes back to -1.
		/// </summary>
		public bool RestoreSavedPosition(IGlobalContext GlobalContext)
		{
			if (savedPosition != -1)
			{
				RemainingSize += pendingSize;
				Storage.SecondaryValue = Storage.SecondaryValue - 1;
				WritePosition = savedPosition;
				Storage.TertiaryValue = Storage.TertiaryValue - pendingSize;
				savedPosition = -1;
				return true;
			}
			return false;
		}

		private enum IecTypes
		{
			BOOL = 0,
			BIT = 1,
			BYTE = 2,
			WORD = 3,
			DWORD = 4,
			LWORD = 5,
			SINT = 6,
			INT = 7,
			DINT = 8,
			LINT = 9,
			USINT = 10,
			UINT = 11,
			UDINT = 12,
			ULINT = 13,
			REAL = 14,
			LREAL = 15,
			STRING = 16,
			WSTRING = 17
		}

		/// <summary>
		/// Unboxing casts need obj to hold exactly the listed CLR type. Byte-sized integers are
		/// widened to short, so they yield 2 bytes.
		/// </summary>
		private static byte[] GetByteArrayFromObject(long typeClass, long size, object obj, IGlobalContext GlobalContext)
		{
			byte[] bytes = null;
			switch (typeClass)
			{
				case (long)IecTypes.BOOL:
				case (long)IecTypes.BIT:
					bytes = System.BitConverter.GetBytes((bool)obj);
					break;
				case (long)IecTypes.BYTE:
				case (long)IecTypes.USINT:
					bytes = System.BitConverter.GetBytes((short)(byte)obj);
					break;
				case (long)IecTypes.SINT:
					bytes = System.BitConverter.GetBytes((short)(sbyte)obj);
					break;
				case (long)IecTypes.WORD:
				case (long)IecTypes.UINT:
					bytes = System.BitConverter.GetBytes((ushort)obj);
					break;
				case (long)IecTypes.INT:
					bytes = System.BitConverter.GetBytes((short)obj);
					break;
				case (long)IecTypes.DINT:
					bytes = System.BitConverter.GetBytes((int)obj);
					break;
				case (long)IecTypes.LINT:
					bytes = System.BitConverter.GetBytes((long)obj);
					break;
				case (long)IecTypes.DWORD:
				case (long)IecTypes.UDINT:
					bytes = System.BitConverter.GetBytes((uint)obj);
					break;
				case (long)IecTypes.LWORD:
				case (long)IecTypes.ULINT:
					bytes = System.BitConverter.GetBytes((ulong)obj);
					break;
				case (long)IecTypes.REAL:
					bytes = System.BitConverter.GetBytes((float)obj);
					break;
				case (long)IecTypes.LREAL:
					bytes = System.BitConverter.GetBytes((double)obj);
					break;
				case (long)IecTypes.STRING:
					{
						bytes = new byte[size];
						// size must exceed the string length so the terminating zero fits.
						Encoding.Default.GetBytes(obj.ToString(), 0, obj.ToString().Length, bytes, 0);
						bytes[obj.ToString().Length] = 0;
						break;
					}
				case (long)IecTypes.WSTRING:
					{
						bytes = new byte[size];
						Encoding.Unicode.GetBytes(obj.ToString(), 0, obj.ToString().Length, bytes, 0);
						bytes[obj.ToString().Length * 2] = 0;
						break;
					}
			}
			// WSTRING bytes are swapped per UTF-16 pair, so size must be even. For other types,
			// SwapBytes picks the swap width from the array length, except that size 1 passes
			// width 1, which matches no swap branch.
			if (typeClass == (long)IecTypes.STRING || typeClass == (long)IecTypes.WSTRING)
			{
				if (typeClass == (long)IecTypes.WSTRING)
				{
					byte[] pair;
					pair = new byte[2];
					for (int i = 0; i < bytes.Length; i += 2)
					{
						pair[0] = bytes[i];
						pair[1] = bytes[i + 1];
						SwapBytes(pair, 2, GlobalContext);
						bytes[i] = pair[0];
						bytes[i + 1] = pair[1];
					}
				}
			}
			else
			{
				bytes = SwapBytes(bytes, size == 1 ? 1 : 0, GlobalContext);
			}
			return bytes;
		}

		/// <summary>
		/// Reverses 2, 4 or 8 bytes in place, but only when the context is IGlobalContext3 with
		/// flag bit 0 set. Width 0 means the array length is used; any other width leaves the array
		/// as it is.
		/// </summary>
		private static byte[] SwapBytes(byte[] bytes, int iSwapSize, IGlobalContext GlobalContext)
		{
			if ( GlobalContext is IGlobalContext3 && bytes != null )
				if ((((IGlobalContext3)GlobalContext).GetFlags() & 0x00000001L) == 0x00000001L)
				{
					if ( iSwapSize == 0 && (bytes.Length == 2 || bytes.Length == 4 || bytes.Length == 8) )
						iSwapSize = bytes.Length;

					byte btSwap;
					if ( iSwapSize == 2 )
					{
						//double byte swap
						btSwap = bytes[0];
						bytes[0] = bytes[1];
						bytes[1] = btSwap;
					}
					else if ( iSwapSize == 4 )
					{
						//quad byte swap
						byte btSwap2 = bytes[0];
						byte btSwap3 = bytes[1];
						bytes[0] = bytes[3];
						bytes[1] = bytes[2];
						bytes[2] = btSwap3;
						bytes[3] = btSwap2;
					}
					else if ( iSwapSize == 8 )
					{
						//long long swap
						btSwap = bytes[0]; bytes[0] = bytes[7]; bytes[7] = btSwap;
						btSwap = bytes[1]; bytes[1] = bytes[6]; bytes[6] = btSwap;
						btSwap = bytes[2]; bytes[2] = bytes[5]; bytes[5] = btSwap;
						btSwap = bytes[3]; bytes[3] = bytes[4]; bytes[4] = btSwap;
					}
				}
			return bytes;
		}                          
	}
}
