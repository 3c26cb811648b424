/*
 * Holds fourteen short values that are set only in the constructor. eyx through ibj run 0 to 5 and
 * then 10 to 12, and ibk through ibo run 0, 1, 3, 4, 5 with 2 absent. They are ordinary public
 * fields rather than constants, so they can change after construction, and __Init does not restore
 * them because it only casts the context.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    
    
    public class Afu {
        
        public short eyx;
        
        public short eyv;
        
        public short ibe;
        
        public short ibf;
        
        public short ibg;
        
        public short ibh;
        
        public short ibi;
        
        public short eyz;
        
        public short ibj;
        
        public short ibk;
        
        public short ibl;
        
        public short ibm;
        
        public short ibn;
        
        public short ibo;
        
        public Afu(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.eyx = ((short)(0));
            this.eyv = ((short)(1));
            this.ibe = ((short)(2));
            this.ibf = ((short)(3));
            this.ibg = ((short)(4));
            this.ibh = ((short)(5));
            this.ibi = ((short)(10));
            this.eyz = ((short)(11));
            this.ibj = ((short)(12));
            this.ibk = ((short)(0));
            this.ibl = ((short)(1));
            this.ibm = ((short)(3));
            this.ibn = ((short)(4));
            this.ibo = ((short)(5));
        }

        public void __Init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
        }
    }
}
