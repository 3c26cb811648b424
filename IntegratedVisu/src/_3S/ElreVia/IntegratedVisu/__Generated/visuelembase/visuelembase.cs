/*
 * Reads typed values and text out of a short array that holds one byte per element, keeps packed
 * bit flags, and defines plain data records and short-valued constant sets. A ByteBuffer is built
 * empty, then given data and a byte order through Initialize; each Read call checks Position plus
 * the value size against Length, combines the elements in the chosen byte order and moves Position
 * forward. BitField keeps a byte array and a bit count, and LocateBit turns a bit index into a
 * byte index and offset for the other bit methods. The record classes share one lifecycle: the
 * constructor calls Reset, Reset calls __init, and __getDeepCopy builds a new instance and fills
 * it through __MOVE.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using System;
    using System.Linq;
    using System.Text;
    using _3S.ElreVia;
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using _3S.ElreVia.VisuGenerated;
    
    
    /// <summary>
    /// Sequential reader over a short array with a cursor; every ReadXxx method shares the Position
    /// cursor and the Length bound, so reads must happen in the order the values were laid out.
    /// </summary>
    public class ByteBuffer : ITextBuffer
    {
        
        /// <summary>
        /// Each element holds one byte value; ReadShort keeps only its low 8 bits, and WriteChars
        /// and AppendChars decode the whole array rather than stopping at Length.
        /// </summary>
        public short[] Data;
        
        /// <summary>
        /// Index of the next element to read; reads move it forward only when they succeed, and
        /// WriteChars and AppendChars move it by a number of characters.
        /// </summary>
        public int Position;
        
        /// <summary>
        /// Number of readable elements, checked by every numeric read as Position + size &gt;
        /// Length; Initialize forces it to 0 when the data array is __GC.Visuelembase.E.yd.
        /// </summary>
        public int Length;
        
        /// <summary>
        /// When true the first element read becomes the least significant byte, otherwise the most
        /// significant one; only Initialize picks it from a byte-order argument.
        /// </summary>
        public bool IsLittleEndian;
        
        /// <summary>
        /// Goes through Reset and __init, so a new buffer has null Data and zero Position and
        /// Length; Initialize must run before any read or decode, because those index Data
        /// directly.
        /// </summary>
        public ByteBuffer(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Data = null;
            this.Position = 0;
            this.Length = 0;
            this.IsLittleEndian = false;
        }
        
        /// <summary>
        /// __MOVE assigns the Data reference, so the copy and the original share one array but keep
        /// separate Position, Length and byte-order values.
        /// </summary>
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            visuelembase.ByteBuffer tmp = new visuelembase.ByteBuffer(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }
        
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            visuelembase.ByteBuffer __tmpo = ((visuelembase.ByteBuffer)(obj));
            this.Data = __tmpo.Data;
            this.Position = __tmpo.Position;
            this.Length = __tmpo.Length;
            this.IsLittleEndian = __tmpo.IsLittleEndian;
        }
        
        /// <summary>
        /// Ignores reinit and recursive, returns false, and puts every field back to its __init
        /// default.
        /// </summary>
        public virtual bool Reset(bool reinit, bool recursive, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Decodes the whole Data array as two-element UTF-16 characters, then copies the text that
        /// starts at Position, up to and including its terminating '\0', into target; maxLength and
        /// error are not read.
        /// </summary>
        public virtual void WriteChars(char[] target, int maxLength, _3S.ElreVia.ConvertedIECCode.BoolWrapper error, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Low byte first: Data {0x41, 0x00, 0x42, 0x00} decodes to 'A', 'B'. With an odd
            // element count the last element is dropped by the integer division.
            int len = this.Data.Length / 2;
            char[] _chars = new char[len];
            int _j = 0;
            for (int _i = 0; (_i < len); _i = (_i + 1))
            {
                _chars[_i] = ((char)((this.Data[_j] | (this.Data[(_j + 1)] << 8))));
                _j = (_j + 2);
            }
            // Counts characters from Position up to and including the first '\0', or up to the end
            // of the decoded text when none follows; for "AB\0" at Position 0 that gives 3.
            int _k = this.Position;
            int _slen = 0;
            bool _flag = false;
            while (((_k < _chars.Length) 
                        && (_flag == false)))
            {
                _flag = ('\0' == _chars[_k]);
                _slen = (_slen + 1);
                _k = (_k + 1);
            }
            // At most target.Length characters are copied, starting at target[0]; with _slen 5 and
            // a target of 3, only the first 3 are copied.
            System.Array.Copy(_chars, this.Position, target, 0, System.Math.Min(_slen, target.Length));
            // When the text does not fit, the last slot is overwritten with '\0' so the truncated
            // copy still ends with a terminator.
            if ((_slen > target.Length))
            {
                target[(target.Length - 1)] = '\0';
            }
            // Position moves by the characters consumed, terminator included, so the next call
            // starts after this string.
            this.Position = (this.Position + _slen);
        }
        
        /// <summary>
        /// Reads eight elements as one 64-bit value in the byte order set by Initialize and moves
        /// Position by 8.
        /// </summary>
        public virtual long ReadLongValue(_3S.ElreVia.ConvertedIECCode.BoolWrapper error, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long b = 0;
            // On a short buffer only error.value is set to true: 0 is returned and Position stays
            // put. Nothing here resets the flag, so a caller can run several reads and check it
            // once.
            if (((this.Position + 8) 
                        > this.Length))
            {
                error.value = true;
                return result;
            }
            // Little-endian puts the first element in bits 0-7 and the eighth in bits 56-63; the
            // big-endian branch reverses this, so elements 01 00 00 00 00 00 00 00 give 1 here and
            // 0x0100000000000000 there.
            if ((this.IsLittleEndian == true))
            {
                // b = byte 1.
                b = this.Data[this.Position];
                result = b;
                
                // b = byte 2.
                b = this.Data[(this.Position + 1)];
                b = (b << 8);
                result = (result | b);
                
                // b = byte 3
                b = this.Data[(this.Position + 2)];
                b = (b << 16);
                result = (result | b);
                
                // b = byte 4.
                b = this.Data[(this.Position + 3)];
                b = (b << 24);
                result = (result | b);
                // b = byte 5.
                b = this.Data[(this.Position + 4)];
                b = (b << 32);
                result = (result | b);
                // b = byte 6.
                b = this.Data[(this.Position + 5)];
                b = (b << 40);
                result = (result | b);
                // b = byte 7.
                b = this.Data[(this.Position + 6)];
                b = (b << 48);
                result = (result | b);
                // b = byte 8.
                b = this.Data[(this.Position + 7)];
                b = (b << 56);
                result = (result | b);
            }
            else
            {
                // b = byte 1.
                b = this.Data[this.Position];
                b = (b << 56);
                result = b;
                // b = byte 2.
                b = this.Data[(this.Position + 1)];
                b = (b << 48);
                result = (result | b);
                // b = byte 3.
                b = this.Data[(this.Position + 2)];
                b = (b << 40);
                result = (result | b);
                // b = byte 4.
                b = this.Data[(this.Position + 3)];
                b = (b << 32);
                result = (result | b);
                // b = byte 5.
                b = this.Data[(this.Position + 4)];
                b = (b << 24);
                result = (result | b);
                // b = byte 6.
                b = this.Data[(this.Position + 5)];
                b = (b << 16);
                result = (result | b);
                // b = byte 7.
                b = this.Data[(this.Position + 6)];
                b = (b << 8);
                result = (result | b);
                // b = byte 8.
                b = this.Data[(this.Position + 7)];
                result = (result | b);
            }
            // Advanced only after all eight elements have been combined; the failure path above
            // returns earlier.
            this.Position = (this.Position + 8);
            return result;
        }
        
        /// <summary>
        /// Turns every element into a byte, decodes from Position to the end of the array with
        /// Encoding.Default, and copies the decoded text up to its first '\0' into target from
        /// index 0.
        /// </summary>
        public virtual void AppendChars(char[] target, int maxLength, _3S.ElreVia.ConvertedIECCode.BoolWrapper error, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // short[]->byte[]
            System.Byte[] _bytes = new System.Byte[this.Data.Length];
            // The cast to Byte keeps the low 8 bits of each element, so values already in 0..255
            // pass through unchanged.
            for (int _i = 0; (_i < this.Data.Length); _i = (_i + 1))
            {
                _bytes[_i] = ((System.Byte)(this.Data[_i]));
            }
            // byte[]->ANSI string
            System.Text.Encoding _v_enc = Encoding.Default;
            // Decoding runs to the end of the array, not to Length, and starts at Position, so the
            // decoded characters count from the current cursor.
            string _ansiString = _v_enc.GetString(_bytes, this.Position, (_bytes.Length - this.Position));
            //get slen in ANSI string
            int _slen = 1;
            // _slen starts at 1 so the terminator is counted: "AB\0" gives 3. Without a '\0', "AB"
            // also gives 3, and the clamp below lowers it to 2.
            foreach (char c in _ansiString)
            {
                if ((c != '\0'))
                {
                    _slen = (_slen + 1);
                }
                else
                {
                    break;
                }
            }
            // copy up to slen characters of the ANSI string
            char[] _chars = _ansiString.ToCharArray();
            // Keeps _slen within the decoded text so Array.Copy never reads past _chars.
            _slen = System.Math.Min(_slen, _chars.Length);
            System.Array.Copy(_chars, target, System.Math.Min(_slen, target.Length));
            // As in WriteChars, a string longer than target keeps '\0' in its last slot.
            if ((_slen > target.Length))
            {
                target[(target.Length - 1)] = '\0';
            }
            // Position advances by decoded characters, which matches the bytes consumed only while
            // each character came from exactly one byte.
            this.Position = (this.Position + _slen);
        }
        
        /// <summary>
        /// Reads four elements through ReadLong, so it follows the same byte order, and
        /// reinterprets those 32 bits as an IEEE single.
        /// </summary>
        public virtual float ReadSingle(_3S.ElreVia.ConvertedIECCode.BoolWrapper error, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            float result = 0F;
            long raw = 0;
            // Repeats ReadLong's bound so a short buffer sets error and returns 0.0 before any
            // element is read.
            if (((this.Position + 4) 
                        > this.Length))
            {
                error.value = true;
                return result;
            }
            // The mask keeps the low 32 bits as a non-negative long, so the upper half of the
            // eight bytes from GetBytes is zero.
            raw = this.ReadLong(error, GlobalContext) & 4294967295;
            if (error.value)
            {
                return result;
            }
            // BitConverter uses the machine's byte order, so on a little-endian host the first
            // four bytes are the low 32 bits: raw 0x3F800000 gives 1.0.
            result = System.BitConverter.ToSingle(System.BitConverter.GetBytes(raw), 0);
            return result;
        }
        
        /// <summary>
        /// Must be called before reading: it sets the array, the bound and the byte order, and
        /// moves Position back to 0.
        /// </summary>
        public virtual void Initialize(short[] data, long length, short byteOrder, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Data = data;
            // length arrives as a long and is converted with UDINT_TO_DINT before it becomes the
            // int bound used by the reads.
            this.Length = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_DINT(length);
            // Passing the same array reference as __GC.Visuelembase.E.yd leaves Length at 0, so
            // every later numeric read sets error.
            if ((data == __GC.Visuelembase.E.yd))
            {
                this.Length = 0;
            }
            this.Position = 0;
            // Gg is called at most once for each global context; its result is kept in __Fbg__fbk,
            // and __Fbg__fbj records that it has been stored, so later buffers reuse it.
            if ((__GC.Visuelembase.__Fbg__fbj == false))
            {
                __GC.Visuelembase.__Fbg__fbk = __GC.Visuelembase.Gg(GlobalContext);
                __GC.Visuelembase.__Fbg__fbj = true;
            }
            // byteOrder 1 selects little-endian; 0 uses the stored __Fbg__fbk value; any other
            // value, for example 2, selects big-endian.
            this.IsLittleEndian = ((byteOrder == 1) 
                        || ((byteOrder == 0) 
                        && (__GC.Visuelembase.__Fbg__fbk == true)));
        }
        
        /// <summary>
        /// Moves the cursor without checking it against Length and returns false; a position past
        /// the end shows up as error on the next numeric read.
        /// </summary>
        public virtual bool Seek(int position, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            this.Position = position;
            return result;
        }
        
        /// <summary>
        /// Reads one element as a byte value from 0 to 255 and moves Position by 1.
        /// </summary>
        public virtual short ReadShort(_3S.ElreVia.ConvertedIECCode.BoolWrapper error, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            if (((this.Position + 1) 
                        > this.Length))
            {
                error.value = true;
                return result;
            }
            result = ((short)((this.Data[this.Position] & 255)));
            this.Position = (this.Position + 1);
            return result;
        }
        
        /// <summary>
        /// Combines two elements into a 16-bit value held in an int, so the result lies between 0
        /// and 65535.
        /// </summary>
        public virtual int ReadInt(_3S.ElreVia.ConvertedIECCode.BoolWrapper error, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int result = 0;
            int b = 0;
            if (((this.Position + 2) 
                        > this.Length))
            {
                error.value = true;
                return result;
            }
            // Elements 0x01, 0x02 give 0x0201 = 513 when little-endian and 0x0102 = 258 when
            // big-endian.
            if ((this.IsLittleEndian == true))
            {
                // Byte 1
                b = (this.Data[this.Position] & 65535);
                result = (b & 65535);
                
                // Byte 2.
                b = (this.Data[(this.Position + 1)] & 65535);
                b = ((b << 8) & 65535);
                result = ((result | b) 
                            & 65535);
            }
            else
            {
                // Byte 1.
                b = (this.Data[this.Position] & 65535);
                b = ((b << 8) & 65535);
                result = (b & 65535);
                // Byte 2.
                b = (this.Data[(this.Position + 1)] & 65535);
                result = ((result | b) 
                            & 65535);
            }
            this.Position = (this.Position + 2);
            return result;
        }
        
        public virtual void Release(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Combines four elements into an unsigned 32-bit value held in a long; ReadSingle relies
        /// on it for its raw bits.
        /// </summary>
        public virtual long ReadLong(_3S.ElreVia.ConvertedIECCode.BoolWrapper error, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long b = 0;
            if (((this.Position + 4) 
                        > this.Length))
            {
                error.value = true;
                return result;
            }
            // Elements 0x12 0x34 0x56 0x78 give 0x78563412 when little-endian and 0x12345678 when
            // big-endian; each mask with 4294967295 keeps the partial result within 32 bits.
            if ((this.IsLittleEndian == true))
            {
                // b = byte 1.
                b = (this.Data[this.Position] & 4294967295);
                result = (b & 4294967295);
                
                // b = byte 2.
                b = (this.Data[(this.Position + 1)] & 4294967295);
                b = ((b << 8) 
                            & 4294967295);
                result = ((result | b) 
                            & 4294967295);
                
                // b = byte 3
                b = (this.Data[(this.Position + 2)] & 4294967295);
                b = ((b << 16) 
                            & 4294967295);
                result = ((result | b) 
                            & 4294967295);
                
                // b = byte 4.
                b = (this.Data[(this.Position + 3)] & 4294967295);
                b = ((b << 24) 
                            & 4294967295);
                result = ((result | b) 
                            & 4294967295);
            }
            else
            {
                // b = byte 1.
                b = (this.Data[this.Position] & 4294967295);
                b = ((b << 24) 
                            & 4294967295);
                result = (b & 4294967295);
                // b = byte 2.
                b = (this.Data[(this.Position + 1)] & 4294967295);
                b = ((b << 16) 
                            & 4294967295);
                result = ((result | b) 
                            & 4294967295);
                // b = byte 3.
                b = (this.Data[(this.Position + 2)] & 4294967295);
                b = ((b << 8) 
                            & 4294967295);
                result = ((result | b) 
                            & 4294967295);
                // b = byte 4.
                b = (this.Data[(this.Position + 3)] & 4294967295);
                result = ((result | b) 
                            & 4294967295);
            }
            // Moved forward only when all four elements have been read.
            this.Position = (this.Position + 4);
            return result;
        }
        
        public virtual object ReadObject(int typeId, int size, bool flag, _3S.ElreVia.ConvertedIECCode.BoolWrapper error, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            return null;
        }
    }
    
    /// <summary>
    /// Short constants used as named values, the same type as the short fields and arguments in
    /// this namespace.
    /// </summary>
    public class OperationKind
    {
        
        public const short Unset = 0;
        
        public const short Set = 1;
        
        public const short Toggle = 2;
    }
    
    /// <summary>
    /// Packed bit set over a short array with one byte per element; BitCount, not the array length,
    /// limits which bit indices are accepted.
    /// </summary>
    public class BitField
    {
        
        /// <summary>
        /// Each element is used as one byte; the bit methods mask it with 255 before reading or
        /// writing.
        /// </summary>
        public short[] Bytes;
        
        public int BitCount;
        
        public BitField(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Bytes = null;
            this.BitCount = 0;
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            visuelembase.BitField tmp = new visuelembase.BitField(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }
        
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            visuelembase.BitField __tmpo = ((visuelembase.BitField)(obj));
            this.Bytes = __tmpo.Bytes;
            this.BitCount = __tmpo.BitCount;
        }
        
        public virtual bool Reset(bool reinit, bool recursive, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Copies min(this bit count, source bit count) bits: whole bytes directly, then the
        /// remaining bits one at a time, so bits past that count in the last byte keep their old
        /// values. Returns false.
        /// </summary>
        public virtual bool CopyBitsFrom(visuelembase.BitField source, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            int _i = 0;
            int _mlen = 0;
            int _v_byteLen = 0;
            int _v_bitLen = 0;
            bool _b = false;
            // With 13 and 20 bits, _mlen is 13: one whole byte is copied, then bits 8 to 12 are
            // copied singly.
            _mlen = System.Math.Min(this.GetBitCount(GlobalContext), source.GetBitCount(GlobalContext));
            _v_byteLen = (_mlen / 8);
            _v_bitLen = (_mlen % 8);
            _i = 0;
            while ((_i <= (_v_byteLen - 1)))
            {
                this.Bytes[_i] = ((short)((source.Bytes[_i] & 255)));
                _i = (_i + 1);
            }
            _i = 0;
            // GetBit and SetBit use the same bit order, offset 0 being the high bit, so each
            // copied bit stays in its position; the full-byte result in _allSet is discarded.
            while ((_i <= (_v_bitLen - 1)))
            {
                // Read value
                _3S.ElreVia.ConvertedIECCode.BoolWrapper _allSet = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
                bool _v_ret = source.GetBit(((_v_byteLen * 8) 
                                + _i), _allSet, GlobalContext);
                _b = _v_ret;
                this.SetBit(((_v_byteLen * 8) 
                            + _i), _b, GlobalContext);
                _i = (_i + 1);
            }
            return result;
        }
        
        /// <summary>
        /// Reads a bit with offset 0 as the most significant bit of its byte and reports in allSet
        /// whether that whole byte is 0xFF; an index out of range returns false and leaves allSet
        /// unchanged.
        /// </summary>
        public virtual bool GetBit(int bitIndex, _3S.ElreVia.ConvertedIECCode.BoolWrapper allSet, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            short the_offset = 0;
            int index = 0;
            short value = 0;
            _3S.ElreVia.ConvertedIECCode.IntWrapper index_w = new _3S.ElreVia.ConvertedIECCode.IntWrapper(0);
            _3S.ElreVia.ConvertedIECCode.ShortWrapper the_offset_w = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(0);
            this.LocateBit(bitIndex, index_w, the_offset_w, GlobalContext);
            index = index_w.value;
            the_offset = the_offset_w.value;
            if ((index >= 0))
            {
                value = ((short)((this.Bytes[index] & 255)));
                allSet.value = (value == 255);
                // Bit 13 is byte 1, offset 5: shifting right by 7 - 5 = 2 moves mask 0x04 to bit
                // 0.
                value = ((short)((value >> (7 - the_offset)) 
                            & 255));
                result = ((value & 1) 
                            == 1);
            }
            return result;
        }
        
        /// <summary>
        /// Takes over the caller's array and bit count as given, without checking that the array
        /// holds enough bytes for bitCount; returns false.
        /// </summary>
        public virtual bool SetData(short[] data, int bitCount, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            this.Bytes = data;
            this.BitCount = bitCount;
            return result;
        }
        
        public virtual bool Initialize(short[] data, int size, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Hands the array to the caller and empties this field; with BitCount 0, LocateBit rejects
        /// every index, so later bit calls change nothing and return false.
        /// </summary>
        public virtual short[] TakeData(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short[] result = null;
            result = this.Bytes;
            this.Bytes = null;
            this.BitCount = 0;
            return result;
        }
        
        /// <summary>
        /// Returns BitCount as stored, which is what CopyBitsFrom uses to bound the copy.
        /// </summary>
        public virtual int GetBitCount(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int result = 0;
            int count = 0;
            count = this.BitCount;
            result = count;
            return result;
        }
        
        /// <summary>
        /// Maps a bit index to its byte and offset within that byte; byteIndex is -1 for indices
        /// outside 0..BitCount-1, and bitOffset is then left as it was. Always returns false.
        /// </summary>
        public virtual bool LocateBit(int bitIndex, _3S.ElreVia.ConvertedIECCode.IntWrapper byteIndex, _3S.ElreVia.ConvertedIECCode.ShortWrapper bitOffset, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            byteIndex.value = -1;
            if (((bitIndex >= 0) 
                        & (bitIndex < this.BitCount)))
            {
                // Bit 13 gives byte 13 / 8 = 1 and offset 13 % 8 = 5.
                byteIndex.value = (bitIndex / 8);
                bitOffset.value = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((bitIndex % 8));
            }
            return result;
        }
        
        public virtual void Release(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Works like GetBit except that offset 0 is the least significant bit, so the same index
        /// can select a different bit than GetBit and SetBit use.
        /// </summary>
        public virtual bool TestBit(int bitIndex, _3S.ElreVia.ConvertedIECCode.BoolWrapper allSet, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            short the_offset = 0;
            int index = 0;
            short value = 0;
            _3S.ElreVia.ConvertedIECCode.IntWrapper index_w = new _3S.ElreVia.ConvertedIECCode.IntWrapper(0);
            _3S.ElreVia.ConvertedIECCode.ShortWrapper the_offset_w = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(0);
            this.LocateBit(bitIndex, index_w, the_offset_w, GlobalContext);
            index = index_w.value;
            the_offset = the_offset_w.value;
            if ((index >= 0))
            {
                value = ((short)((this.Bytes[index] & 255)));
                allSet.value = (value == 255);
                // Bit 13, offset 5, is shifted right by 5 and tests mask 0x20, where GetBit tests
                // 0x04.
                value = ((short)((value >> the_offset) 
                            & 255));
                result = ((value & 1) 
                            == 1);
            }
            return result;
        }
        
        /// <summary>
        /// Writes a bit in the order GetBit reads, offset 0 being the high bit; an index out of
        /// range changes nothing. Returns false.
        /// </summary>
        public virtual bool SetBit(int bitIndex, bool value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            short c = 0;
            short b = 0;
            short the_offset = 0;
            int index = 0;
            _3S.ElreVia.ConvertedIECCode.IntWrapper index_w = new _3S.ElreVia.ConvertedIECCode.IntWrapper(0);
            _3S.ElreVia.ConvertedIECCode.ShortWrapper the_offset_w = new _3S.ElreVia.ConvertedIECCode.ShortWrapper(0);
            this.LocateBit(bitIndex, index_w, the_offset_w, GlobalContext);
            index = index_w.value;
            the_offset = the_offset_w.value;
            if ((index >= 0))
            {
                c = ((short)((this.Bytes[index] & 255)));
                if ((value.Equals(true) == true))
                {
                    // ORs 1 << (7 - offset) into the byte: offset 5 sets mask 0x04.
                    b = 1;
                    // Set a bit to 1 in the i-th byte
                    c = ((short)(((c | (b << (7 - the_offset))) 
                                & 255)));
                    c = ((short)((c & 255) 
                                & 255));
                }
                else
                {
                    // 254 has only bit 0 clear; rotating it left within 8 bits by 7 - offset moves
                    // the clear bit to the set branch's position, so offset 5 gives 0xFB, and the
                    // AND clears mask 0x04.
                    b = 254;
                    b = ((short)((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.rol(b, (7 - the_offset), 8) & 255)));
                    // Set a bit to 0 in the i-th byte
                    c = ((short)((c & b) 
                                & 255));
                }
                // The result is masked to 0..255 before it is stored, so each element stays one
                // byte.
                this.Bytes[index] = ((short)((c & 255)));
            }
            return result;
        }
    }
    
    /// <summary>
    /// Short constants for an item's state: Default 0, Active 1.
    /// </summary>
    public class ItemState
    {
        
        public const short Default = 0;
        
        public const short Active = 1;
    }
    
    /// <summary>
    /// Record pairing a handle and flags with an array of strings; Reset and __init leave Texts
    /// null.
    /// </summary>
    public class TextRecord
    {
        
        public long Handle;
        
        public short Flags;
        
        public __IecString[] Texts;
        
        public TextRecord(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Handle = 0;
            this.Flags = 0;
            this.Texts = null;
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            visuelembase.TextRecord tmp = new visuelembase.TextRecord(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }
        
        /// <summary>
        /// Texts is assigned by reference, so a copy from __getDeepCopy shares the array with its
        /// source.
        /// </summary>
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            visuelembase.TextRecord __tmpo = ((visuelembase.TextRecord)(obj));
            this.Handle = __tmpo.Handle;
            this.Flags = __tmpo.Flags;
            this.Texts = __tmpo.Texts;
        }
        
        public virtual bool Reset(bool reinit, bool recursive, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
    
    /// <summary>
    /// Descriptive record of strings, an address and small ordering numbers; every string field is
    /// created in __init.
    /// </summary>
    public class ElementProperties
    {
        
        public __IecString Name;
        
        public __IecString Title;
        
        public __IecString Caption;
        
        public __IecString Unit;
        
        public long Address;
        
        public bool IsReadOnly;
        
        public __IecString Comment;
        
        public short Level;
        
        public short Group;
        
        public short Order;
        
        public ElementProperties(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Name = new __IecString();
            // Title and Caption are built with a size argument of 25, while the other strings use
            // the parameterless constructor.
            this.Title = new __IecString(25);
            this.Caption = new __IecString(25);
            this.Unit = new __IecString();
            this.Address = 0;
            this.IsReadOnly = false;
            this.Comment = new __IecString();
            this.Level = 0;
            this.Group = 0;
            this.Order = 0;
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            visuelembase.ElementProperties tmp = new visuelembase.ElementProperties(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }
        
        /// <summary>
        /// String fields are filled through their own __MOVE into this instance's objects, which
        /// keep their references, while the numeric and bool fields are plain assignments.
        /// </summary>
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            visuelembase.ElementProperties __tmpo = ((visuelembase.ElementProperties)(obj));
            this.Name.__MOVE(__tmpo.Name);
            this.Title.__MOVE(__tmpo.Title);
            this.Caption.__MOVE(__tmpo.Caption);
            this.Unit.__MOVE(__tmpo.Unit);
            this.Address = __tmpo.Address;
            this.IsReadOnly = __tmpo.IsReadOnly;
            this.Comment.__MOVE(__tmpo.Comment);
            this.Level = __tmpo.Level;
            this.Group = __tmpo.Group;
            this.Order = __tmpo.Order;
        }
        
        public virtual bool Reset(bool reinit, bool recursive, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
    
    /// <summary>
    /// Short constants for a display mode: Normal 0, Inverted 1, Custom 2.
    /// </summary>
    public class DisplayMode
    {
        
        public const short Normal = 0;
        
        public const short Inverted = 1;
        
        public const short Custom = 2;
    }
    
    /// <summary>
    /// Short constants for an axis kind: Horizontal 0, Wide 1, Tall 2.
    /// </summary>
    public class AxisKind
    {
        
        public const short Horizontal = 0;
        
        public const short Wide = 1;
        
        public const short Tall = 2;
    }
}
