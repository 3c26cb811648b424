/*
 * Holds two long color values with fixed defaults, plus the copy, reset and checksum calls of the
 * IVisuStructColors contract. The context constructor runs ResetState, which runs __init to set
 * the defaults. The parameterless constructor leaves both fields 0, so __getDeepCopy can fill a
 * blank instance through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using global::System;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    public class FilledColorScheme : IVisuStructColors
    {
    public long PrimaryColor;
    public long SecondaryColor;

    public FilledColorScheme(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        // The cast needs the context to be a __GlobalContext; any other implementation throws
        // InvalidCastException here.
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        ResetState(false, false, GlobalContext);
    }

    public FilledColorScheme()
    {
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        PrimaryColor = 0xFF000000;
        SecondaryColor = 0xFFFFFFFF;
    }

    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        FilledColorScheme __obj = new FilledColorScheme();
        __obj.__MOVE(this, GlobalContext);
        return __obj;
    }

    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        FilledColorScheme _obj = (FilledColorScheme)obj;

        PrimaryColor = _obj.PrimaryColor;
        SecondaryColor = _obj.SecondaryColor;
    }

    public virtual long __checksum()
    {
        long __result = 0;
        // Each field goes through __Rotate.ror with 2 and 32 and is added to the running sum. The
        // sum then goes through ror with 3 and 32 after each addition.
        __result += __Rotate.ror(PrimaryColor, 2, 32);
        __result = __Rotate.ror(__result, 3, 32);
        __result += __Rotate.ror(SecondaryColor, 2, 32);
        __result = __Rotate.ror(__result, 3, 32);
        return __result;
    }

    /// <summary>
    /// Both flags are ignored: every call restores the defaults and returns false.
    /// </summary>
    public virtual bool ResetState(bool FirstInitDone, bool NeedMove, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __init(GlobalContext);

        bool __result = false;
        return __result;
    }

    }
}
