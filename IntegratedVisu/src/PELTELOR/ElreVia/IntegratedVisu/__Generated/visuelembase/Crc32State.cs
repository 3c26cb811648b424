/*
 * Keeps a CRC value of up to 32 bits and advances it one 32-bit word at a time, using a lookup
 * table and a seed held on the shared global context. Construction runs Prepare, which calls
 * __init to zero Crc. __getDeepCopy builds a fresh instance that way and then copies Crc across
 * with __MOVE. UpdateCrc overwrites Crc instead of folding into it, so a caller chains words by
 * passing each result back as initialCrc.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;
    using __ArrayCopy = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy;
    using __Rotate = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System;
    using System.Windows.Forms;
    
    public class Crc32State 
    {
        /// <summary>
        /// Result of the last UpdateCrc, masked to 0..4294967295 after every step; __init and Reset
        /// set it to 0.
        /// </summary>
        public long Crc;
        
        public Crc32State(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            Prepare(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            Crc	 = 0;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            Crc32State result = new Crc32State(GlobalContext);
            result.__MOVE(this, GlobalContext);
            return result;
        }
            
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
        {
            Crc32State source = (Crc32State) obj;
            Crc = source.Crc;
        }
        public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
        {
            __init(GlobalContext);
    		bool result = default(bool);

            return result;
            
        } 
        public virtual long GetCrc(IGlobalContext GlobalContext) 
        {
            long result = 0;
            long crc = 0;
            // Only the low 32 bits are returned, so a larger value written straight into the
            // public field reads back truncated: 0x100000005 gives 5.
            crc = Crc & 4294967295L;
            result = crc & 4294967295L;
            return result;
        }
        public virtual void Reset(IGlobalContext GlobalContext)
        {
            Crc = 0;
        }
        public virtual void Finish(IGlobalContext GlobalContext) 
        {
            //Nothing to do here
        }
        public virtual long UpdateCrc(long initialCrc, long value, IGlobalContext GlobalContext) 
        {
            long result = 0;
            // Any earlier Crc is discarded here; the start value comes only from initialCrc.
            Crc = initialCrc & 4294967295L;
            Crc = (Crc ^ ((__GlobalContext)GlobalContext).Visuelembase.Crc32Seed) & 4294967295L;
            // Bytes of value enter most significant first: for 0x12345678 the four steps use 0x12,
            // 0x34, 0x56 and 0x78 in that order. Each step indexes the table with the low byte of
            // crc XOR that byte, then XORs the entry with crc shifted right by 8. Because of the &
            // 255, bits of value above bit 31 never reach the index.
            Crc = (((__GlobalContext)GlobalContext).Visuelembase.Crc32Table[(Crc ^ (value >> 24)) & 255L] ^ (Crc >> 8)) & 4294967295L;
            Crc = (((__GlobalContext)GlobalContext).Visuelembase.Crc32Table[(Crc ^ (value >> 16)) & 255L] ^ (Crc >> 8)) & 4294967295L;
            Crc = (((__GlobalContext)GlobalContext).Visuelembase.Crc32Table[(Crc ^ (value >> 8)) & 255L] ^ (Crc >> 8)) & 4294967295L;
            Crc = (((__GlobalContext)GlobalContext).Visuelembase.Crc32Table[(Crc ^ value) & 255L] ^ (Crc >> 8)) & 4294967295L;
            Crc = (Crc ^ ((__GlobalContext)GlobalContext).Visuelembase.Crc32Seed) & 4294967295L;
            result = Crc & 4294967295L;
            return result;
        }
        public virtual void Update(IGlobalContext GlobalContext)
        {
        }
    }
}
