/*
 * Keeps a value's raw bits and type code behind virtual accessors that a subclass is meant to
 * override. Construction resets both fields through ResetState and __init. __getDeepCopy pairs a
 * fresh instance with __MOVE to copy them, and __checksum folds both into one number. UpdateType
 * is the only member here that derives TypeCode, and it does so from RawBits.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    using System;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using System.Windows.Forms;
    /// <summary>
    /// Holds raw value bits with a type code. The accessors here return 0, false or nothing until a
    /// subclass overrides them.
    /// </summary>
    public class RawValue {
        
        /// <summary>
        /// Set to 0 by __init, copied by __MOVE, and read by UpdateType and __checksum.
        /// </summary>
        public long RawBits;
        
        /// <summary>
        /// Stays 0 until UpdateType or __MOVE sets it, and __checksum includes it, so changing it
        /// changes the checksum.
        /// </summary>
        public short TypeCode;
        
        // CONSTRUCTOR
        public RawValue(IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            
            // ResetState is virtual, so a subclass's __init override runs here, before that
            // subclass's own constructor body.
            this.ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.RawBits = ((long)(0));
            this.TypeCode = ((short)(0));
        }
        
        /// <summary>
        /// The copy has runtime type RawValue, so subclasses need their own override.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RawValue copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RawValue(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException when obj is not a RawValue, and only the two
            // fields of this class are copied.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RawValue source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RawValue)(obj));
            this.RawBits = source.RawBits;
            this.TypeCode = source.TypeCode;
        }
        
        /// <summary>
        /// Starts from 0 and adds the rotated RawBits and TypeCode, rotating right by 3 after each
        /// step, so equal contents give equal checksums.
        /// </summary>
        public virtual long __checksum() {
            long checksum = 0;
            // ror(x, 2, 32) is given a 32-bit width. For example, 4 rotated right by 2 gives 1.
            checksum += __Rotate.ror(this.RawBits, 2, 32);
            // For example, RawBits 4 rotates to 1, and rotating that right by 3 within 32 bits
            // gives 0x20000000. With TypeCode 0, the last rotation then gives 0x04000000.
            checksum = __Rotate.ror(checksum, 3, 32);
            checksum += __Rotate.ror(((long)(this.TypeCode)), 2, 32);
            checksum = __Rotate.ror(checksum, 3, 32);
            return checksum;
        }
        
        public virtual bool ResetState(bool retain, bool copy, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            // The retain and copy flags are ignored, and the result is always false.
            bool result = false;
            return result;
        }
        
        public virtual long GetChecksum(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
        
        public virtual long GetLongValue(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
        
        public virtual bool TryCopyFrom(long value, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, short typeId, IGlobalContext GlobalContext) {
            // Returns false without using any argument, and TryCopyTo behaves the same.
            bool result = false;
            return result;
        }
        
        public virtual short ResolveType(IGlobalContext GlobalContext) {
            short result = ((short)(0));
            return result;
        }
        
        public virtual bool TryCopyTo(long value, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, short typeId, IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        public virtual long GetDwordValue(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
        
        /// <summary>
        /// Takes the type code from RawBits through DWORD_TO_INT.
        /// </summary>
        public virtual void UpdateType(IGlobalContext GlobalContext) {
            this.TypeCode = __ConversionFunctions.DWORD_TO_INT(this.RawBits);
        }
        
        public virtual long GetValue(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
        
        /// <summary>
        /// Written values are dropped until a subclass overrides this.
        /// </summary>
        public virtual void SetValue(long value, IGlobalContext GlobalContext) {
        }
    }
}
