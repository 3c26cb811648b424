/*
 * Holds a fixed set of named short codes numbered from 0 to 38 in steps of one, plus one static
 * value Cnj that is filled in at type initialization. The constants are compile-time values that
 * callers compare against or store, while Cnj gets its value from a conversion call in the static
 * constructor. That constructor runs before the first access to Cnj.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.baseinterfaces {
    
    
    public class Cmw {
        
        /// <summary>
        /// The constants run without gaps from 0 up to Cni at 38, so a new code added after Cni
        /// would take 39.
        /// </summary>
        public const short aic = ((short)(0));
        
        public const short ajg = ((short)(1));
        
        public const short aie = ((short)(2));
        
        public const short aif = ((short)(3));
        
        public const short aih = ((short)(4));
        
        public const short aje = ((short)(5));
        
        public const short aiq = ((short)(6));
        
        public const short aid = ((short)(7));
        
        public const short aig = ((short)(8));
        
        public const short ajc = ((short)(9));
        
        public const short air = ((short)(10));
        
        public const short ais = ((short)(11));
        
        public const short ait = ((short)(12));
        
        public const short ajd = ((short)(13));
        
        public const short aii = ((short)(14));
        
        public const short aiy = ((short)(15));
        
        public const short aik = ((short)(16));
        
        public const short ajh = ((short)(17));
        
        public const short aij = ((short)(18));
        
        public const short aiu = ((short)(19));
        
        public const short Cmx = ((short)(20));
        
        public const short Cmy = ((short)(21));
        
        public const short aip = ((short)(22));
        
        public const short Cmz = ((short)(23));
        
        public const short aja = ((short)(24));
        
        public const short aim = ((short)(25));
        
        public const short ail = ((short)(26));
        
        public const short Cna = ((short)(27));
        
        public const short ain = ((short)(28));
        
        public const short ajf = ((short)(29));
        
        public const short Cnb = ((short)(30));
        
        public const short Cnc = ((short)(31));
        
        public const short Cnd = ((short)(32));
        
        public const short Cne = ((short)(33));
        
        public const short Cnf = ((short)(34));
        
        public const short Cng = ((short)(35));
        
        public const short Cnh = ((short)(36));
        
        public const short cbp = ((short)(37));
        
        public const short Cni = ((short)(38));
        
        /// <summary>
        /// Cnj is a static field rather than a const because its initializer calls a method, and a
        /// const initializer cannot contain a call.
        /// </summary>
        public static short Cnj;
        
        static Cmw() {
            // The input 61440 is above 32767, the largest short, so the value stored here depends
            // on how UINT_TO_INT handles that range.
            Cnj = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(((ushort)(61440)));
        }
    }
}
