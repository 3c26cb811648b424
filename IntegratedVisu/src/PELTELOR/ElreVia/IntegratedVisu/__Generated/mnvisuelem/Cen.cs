/*
 * Describes one fill: a plain colour ane, a flag ceo, and a GradientData cep. The constructor
 * calls arm, which resets everything through __init; __getDeepCopy builds a new Cen and fills it
 * through __MOVE. Through IGenericSetterProvider, SetValueGeneric also lets callers set any of
 * these fields by a string key at run time.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    
    public partial class Cen : IGenericSetterProvider {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData cep;
        
        public long ane;
        
        public bool ceo;
        
        public Cen(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            @arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.ane = @__GlobalContext.Visuelembase.Constants2.ColorArgbBlue;
            this.ceo = true;
            this.cep = new GradientData(GlobalContext);
            // The & 4294967295L keeps only the low 32 bits of the constant, so a colour held as a
            // negative long becomes its unsigned 32-bit value; for example -1 becomes 4294967295.
            this.cep.Color1 = (@__GlobalContext.Visuelembase.Constants2.ColorArgbBlue & 4294967295L);
            this.cep.Color2 = (@__GlobalContext.Visuelembase.Constants2.ColorWhite & 4294967295L);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            Cen @__Result_ = new Cen(GlobalContext);
            @__Result_.__MOVE(this, GlobalContext);
            return @__Result_;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Cen @__source = ((Cen)(obj));
            this.ane = @__source.ane;
            this.ceo = @__source.ceo;
            // The gradient is deep copied, so a source and its copy never share a GradientData;
            // the gradient object that __init created here is replaced.
            this.cep = ((GradientData)(@__source.cep.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Matches keys case-insensitively through ToLowerInvariant, so "DwColor" and "dwcolor"
        /// reach the same case; an unknown key falls to default and changes nothing.
        /// Convert.ToInt64 and ToInt16 accept numeric strings and other numeric types, so "12"
        /// becomes 12, while a value outside the short range, such as 40000 for a short field,
        /// throws OverflowException.
        /// </summary>
        public void SetValueGeneric(string key, object value) {
            try {
                switch (key.ToLowerInvariant()) {
                    case "dwcolor":
                        this.ane = Convert.ToInt64(value);
                        break;
                    case "m_busegradient":
                        // The (bool) cast needs an actual boxed bool: a string "true" or an int 1
                        // throws InvalidCastException, unlike the Convert calls in the other
                        // cases.
                        this.ceo = ((bool)(value));
                        break;
                    case "m_gradientdata.m_color_1":
                        // Gradient keys write into the current cep object in place; after __MOVE
                        // that object is this record's own deep copy, so the source is not
                        // affected.
                        this.cep.Color1 = Convert.ToInt64(value);
                        break;
                    case "m_gradientdata.m_color_2":
                        this.cep.Color2 = Convert.ToInt64(value);
                        break;
                    case "m_gradientdata.m_iangle":
                        this.cep.ahw = Convert.ToInt16(value);
                        break;
                    case "m_gradientdata.m_pcenterx":
                        this.cep.CenterX = Convert.ToInt16(value);
                        break;
                    case "m_gradientdata.m_pcentery":
                        this.cep.CenterY = Convert.ToInt16(value);
                        break;
                    case "m_gradientdata.m_gradienttype":
                        this.cep.GradientType = Convert.ToInt16(value);
                        break;
                    case "m_gradientdata.m_iusetwocolors":
                        this.cep.UseTwoColors = Convert.ToInt16(value);
                        break;
                    case "m_gradientdata.m_ibrightness":
                        this.cep.Brightness = Convert.ToInt16(value);
                        break;
                    case "m_gradientdata.m_color_bright":
                        this.cep.BrightColor = Convert.ToInt64(value);
                        break;
                    default:
                        break;
                }
            } catch (System.Exception ex) {
                // Each failure is caught here, whether a null key, a failed conversion or a bad
                // cast: only a line and the stack trace go to the console, and because each call
                // sets at most one field, the targeted field keeps its previous value.
                System.Console.WriteLine(("Invalid assignment: key = " 
                                + (key + (", value = " 
                                + value))));
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Both arguments are ignored; arm resets the record and always returns false.
        /// </summary>
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext) {
            __GlobalContext @__GlobalContext = ((__GlobalContext)(GlobalContext));
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}
