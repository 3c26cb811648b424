/*
 * Keeps a bit string in Bytes, one byte value per short element, with BitCount giving how many of
 * its bits count. LocateBit turns a bit index into a byte index and an offset, and GetBit, SetBit
 * and TestBit build on it; an index outside 0..BitCount-1 reads false and writes nothing. GetBit
 * and SetBit count offset 0 as the byte's highest bit, while TestBit counts it as the lowest.
 * SetData and TakeData hand the array in and out by reference, and CopyBitsFrom copies the shared
 * prefix of two fields. Every bool method here returns false.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using System;
    using System.Linq;
    using System.Text;
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;
    
    public class BitField
    {
        
        /// <summary>
        /// Each element holds one byte value; reads and writes mask with 255. Null after
        /// construction, Reset or TakeData.
        /// </summary>
        public short[] Bytes;
        
        /// <summary>
        /// The number of valid bits, not the array length; SetData does not check that Bytes holds
        /// at least (BitCount + 7) / 8 elements.
        /// </summary>
        public int BitCount;
        
        public BitField(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            // Reset runs __init, so a new field starts with no array and BitCount 0.
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Bytes = null;
            this.BitCount = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            visuelembase.BitField tmp = new visuelembase.BitField(GlobalContext);
            // __MOVE assigns the array reference, so the copy and the source share one Bytes array
            // and a SetBit on either is seen by both.
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            visuelembase.BitField __tmpo = ((visuelembase.BitField)(obj));
            this.Bytes = __tmpo.Bytes;
            this.BitCount = __tmpo.BitCount;
        }
        
        public virtual bool Reset(bool reinit, bool recursive, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        public virtual bool CopyBitsFrom(visuelembase.BitField source, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            int _i = 0;
            int _mlen = 0;
            int _v_byteLen = 0;
            int _v_bitLen = 0;
            bool _b = false;
            // Only the bits both fields have are copied. For 13 bits, byte 0 is copied whole and
            // bits 8 to 12 one by one, leaving the other three bits of byte 1 untouched. With 0
            // bits nothing is read, so null arrays are only touched when both counts are above
            // zero.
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
            while ((_i <= (_v_bitLen - 1)))
            {
                // Read value
                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper _allSet = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                // allSet is required by GetBit but its result is not used here.
                bool _v_ret = source.GetBit(((_v_byteLen * 8) 
                                + _i), _allSet, GlobalContext);
                _b = _v_ret;
                this.SetBit(((_v_byteLen * 8) 
                            + _i), _b, GlobalContext);
                _i = (_i + 1);
            }
            return result;
        }
        
        public virtual bool GetBit(int bitIndex, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper allSet, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            short the_offset = 0;
            int index = 0;
            short value = 0;
            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper index_w = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper the_offset_w = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
            // An out-of-range index leaves index at -1 and skips the read, so allSet keeps
            // whatever the caller put in it.
            this.LocateBit(bitIndex, index_w, the_offset_w, GlobalContext);
            index = index_w.value;
            the_offset = the_offset_w.value;
            if ((index >= 0))
            {
                value = ((short)((this.Bytes[index] & 255)));
                allSet.value = (value == 255);
                // Offset 0 is the highest bit: bit index 10 gives byte 1, offset 2, and a shift of
                // 5.
                value = ((short)((value >> (7 - the_offset)) 
                            & 255));
                result = ((value & 1) 
                            == 1);
            }
            return result;
        }
        
        /// <summary>
        /// Takes the caller's array itself, not a copy, so later writes through either side are
        /// shared.
        /// </summary>
        public virtual bool SetData(short[] data, int bitCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            this.Bytes = data;
            this.BitCount = bitCount;
            return result;
        }
        
        /// <summary>
        /// Ignores both arguments and changes nothing.
        /// </summary>
        public virtual bool Initialize(short[] data, int size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Gives the array to the caller and empties this field, so further reads here find no
        /// bits.
        /// </summary>
        public virtual short[] TakeData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short[] result = null;
            result = this.Bytes;
            this.Bytes = null;
            this.BitCount = 0;
            return result;
        }
        
        public virtual int GetBitCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int result = 0;
            int count = 0;
            count = this.BitCount;
            result = count;
            return result;
        }
        
        public virtual bool LocateBit(int bitIndex, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper byteIndex, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper bitOffset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            // -1 marks an index outside 0..BitCount-1; bitOffset is then left as the caller set
            // it.
            byteIndex.value = -1;
            if (((bitIndex >= 0) 
                        & (bitIndex < this.BitCount)))
            {
                // For bitIndex 13 this gives byte 1 and offset 5.
                byteIndex.value = (bitIndex / 8);
                bitOffset.value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((bitIndex % 8));
            }
            return result;
        }
        
        public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Unlike GetBit, offset 0 here is the lowest bit: for a byte of 1, TestBit(0) is true
        /// while GetBit(0) is false.
        /// </summary>
        public virtual bool TestBit(int bitIndex, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper allSet, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            short the_offset = 0;
            int index = 0;
            short value = 0;
            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper index_w = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper the_offset_w = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
            this.LocateBit(bitIndex, index_w, the_offset_w, GlobalContext);
            index = index_w.value;
            the_offset = the_offset_w.value;
            if ((index >= 0))
            {
                value = ((short)((this.Bytes[index] & 255)));
                allSet.value = (value == 255);
                // Shift right by the offset itself, so bit index 10 tests bit 2 of byte 1.
                value = ((short)((value >> the_offset) 
                            & 255));
                result = ((value & 1) 
                            == 1);
            }
            return result;
        }
        
        public virtual bool SetBit(int bitIndex, bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            short c = 0;
            short b = 0;
            short the_offset = 0;
            int index = 0;
            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper index_w = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper the_offset_w = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
            this.LocateBit(bitIndex, index_w, the_offset_w, GlobalContext);
            index = index_w.value;
            the_offset = the_offset_w.value;
            if ((index >= 0))
            {
                c = ((short)((this.Bytes[index] & 255)));
                // Writes use the same highest-bit-first order as GetBit, so GetBit reads back what
                // SetBit wrote.
                if ((value.Equals(true) == true))
                {
                    b = 1;
                    // Set a bit to 1 in the i-th byte
                    c = ((short)(((c | (b << (7 - the_offset))) 
                                & 255)));
                    c = ((short)((c & 255) 
                                & 255));
                }
                else
                {
                    // 254 has only its lowest bit clear; rotating it left by 7 minus the offset
                    // within 8 bits moves that zero to the target bit. For offset 2, rotating by 5
                    // gives 223, which clears the value 32.
                    b = 254;
                    b = ((short)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.rol(b, (7 - the_offset), 8) & 255)));
                    // Set a bit to 0 in the i-th byte
                    c = ((short)((c & b) 
                                & 255));
                }
                // The byte is written back only for an in-range index; out of range, the array is
                // not touched.
                this.Bytes[index] = ((short)((c & 255)));
            }
            return result;
        }
    }
}
