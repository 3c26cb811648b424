/*
 * Holds a character array and an IEC string value, with setup and copy routines that share one
 * initialization path. The constructor calls arm, which runs __init to create a new gdp.
 * __getDeepCopy builds a fresh instance that way and then fills it through __MOVE, which relies on
 * gdp already existing.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.ConvertedIECCode;
    
public class Jah 
{
    public Char[] gnv;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gdp;
    
    public Jah(IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext = ((__GlobalContext)GlobalContext);
        // Construction goes through arm so that gdp exists before any __MOVE call; arm does not
        // read the two flags.
        this.arm(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext = ((__GlobalContext)GlobalContext);
        this.gdp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
    }
    
    public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext = ((__GlobalContext)GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jah __expRet0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jah(GlobalContext);
        __expRet0.__MOVE(this, GlobalContext);
        return __expRet0;
    }
    
    public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
    {
        // The cast throws InvalidCastException when obj is not a Jah.
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jah __source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Jah)(obj));
        // Arrays are reference types, so the copy shares the source's gnv array instead of getting
        // its own.
        this.gnv = __source.gnv;
        this.gdp.__MOVE(__source.gdp);
    }
    
    public virtual System.Boolean arm(System.Boolean cbr, System.Boolean baj, IGlobalContext GlobalContext)
    {
        // Calling arm on a live object replaces gdp with a new instance, dropping its previous
        // value.
        this.__init(GlobalContext);
        System.Boolean arm = false;
        return arm;
    }
}
}
