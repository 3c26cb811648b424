/*
 * Defines long constants, each zero or one distinct bit, so they combine with OR and are tested
 * with AND.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using System.Drawing.Design;
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.Utilities;
    using PELTELOR.ElreVia.IntegratedVisu;
    public class Gjc {
        
        /// <summary>
        /// Zero sets no bit; OR-ing it changes nothing.
        /// </summary>
        public const long gt = 0;
        
        public const long Giy = 32768; // 1000000000000000
        
        /// <summary>
        /// Bit 16 is skipped.
        /// </summary>
        public const long Giz = 131072; // 100000000000000000
        
        public const long Gja = 262144; // 1000000000000000000
        
        public const long Gjb = 524288; // 10000000000000000000
    }
}
