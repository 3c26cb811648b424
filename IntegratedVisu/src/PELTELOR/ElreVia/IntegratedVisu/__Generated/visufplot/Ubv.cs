/*
 * Holds ten doubles and a short as a plain value record with the same life cycle as the other
 * generated types: the context constructor runs arm, arm runs __init to zero every field, and
 * __getDeepCopy creates an instance through the parameterless constructor and then copies each
 * field across with __MOVE. Nothing is shared between a copy and its source, because every field
 * is a value type.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using System.Windows.Forms; // Pdm
    // ===== FUNCTION_BLOCK_END =====
    
    // ===== STRUCTURE_START =====
    public class Ubv
    {
        public double ubw; // STRUCT
        public double ubx; // STRUCT
        public double uby; // STRUCT
        public double ubz; // STRUCT
        public double uca; // STRUCT
        public double ucb; // STRUCT
        public double ucc; // STRUCT
        public double ucd; // STRUCT
        public double uce; // STRUCT
        public double ucf; // STRUCT
        public short ucg; // STRUCT
        
        public Ubv(IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException for a non-null context that is not a
            // __GlobalContext, so this constructor requires that concrete type.
            __GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Skips arm and __init, but the fields still start at zero because C# zeroes numeric
        /// fields, so __getDeepCopy loses nothing by building its copy through this constructor.
        /// </summary>
        public Ubv()
        {
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
            ubw = 0;
            ubx = 0;
            uby = 0;
            ubz = 0;
            uca = 0;
            ucb = 0;
            ucc = 0;
            ucd = 0;
            uce = 0;
            ucf = 0;
            ucg = ((short)0);
        } //__init
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)(GlobalContext);
            Ubv Ubv = new Ubv();
            Ubv.__MOVE(this, GlobalContext);
            return Ubv;
        } //__getDeepCopy
        /// <summary>
        /// obj must be a Ubv or the cast throws InvalidCastException; plain assignment is a full
        /// copy here since no field refers to another object.
        /// </summary>
        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
        {
            Ubv __sourceInstance = (Ubv)obj;
            this.ubw = __sourceInstance.ubw;
            this.ubx = __sourceInstance.ubx;
            this.uby = __sourceInstance.uby;
            this.ubz = __sourceInstance.ubz;
            this.uca = __sourceInstance.uca;
            this.ucb = __sourceInstance.ucb;
            this.ucc = __sourceInstance.ucc;
            this.ucd = __sourceInstance.ucd;
            this.uce = __sourceInstance.uce;
            this.ucf = __sourceInstance.ucf;
            this.ucg = __sourceInstance.ucg;
        } //__MOVE
        /// <summary>
        /// Both flags are ignored; the call resets all eleven fields to zero through __init and
        /// always returns false.
        /// </summary>
        public virtual bool arm(bool csv, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        } //arm
    } // Ubv
    // ===== STRUCTURE_END =====
    
} // PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
