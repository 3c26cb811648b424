using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuGenerated;
using System;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using System.Collections.Generic;

namespace _3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
    public partial class Csr
    {
        /// <summary>
        /// Picks how csv and csw draw. When true, the four-corner outline goes to rv. When false,
        /// the outline is transformed and drawn as a two-point line through qx.
        /// </summary>
        public bool css;
        
        /// <summary>
        /// Calling arm runs __init, so every field is set before the constructor returns.
        /// </summary>
        public Csr(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// api always has exactly two slots. csv, csw and DrawLine fill both and pass them as the
        /// point list of aph.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            this.aph = new visuelembase.En(GlobalContext);
            this.api = __Predefined.__ArrayCopyMnVisuElements.__CREATE_0(new int[] {
                        2}, GlobalContext);
            // Both slots start filled, so copying into api element by element never meets a null
            // entry.
            api[0] = new cmpvisuhandler.V(GlobalContext);
            api[1] = new cmpvisuhandler.V(GlobalContext);
            this.css = false;
        }
        
        /// <summary>
        /// The copy is built with the constructor first, so all reference fields exist before
        /// __MOVE overwrites them.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            Csr result = new Csr(GlobalContext);
            result.__MOVE(this, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// api is filled in place rather than replaced, so the source's api must not be longer than
        /// this one's. Both stay at two unless api is reassigned.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Csr source = (Csr)(obj);
            this.aph = (visuelembase.En)(source.aph.__getDeepCopy(GlobalContext));
            // Each element is deep-copied, so the two objects never share a point after a move.
            __Predefined.__ArrayCopyMnVisuElements.__MOVE(source.api, api, GlobalContext);
            this.css = source.css;
        }
        
        /// <summary>
        /// The two flags are not read here. The result is always false, and every call resets the
        /// object through __init.
        /// </summary>
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
        
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Draws a vertical line one unit wide at x = vf, from y = csx to y = csy. For example, vf
        /// = 10, csx = 20 and csy = 50 give corners (10,20), (10,50), (11,20) and (11,50).
        /// </summary>
        public virtual void csv(visuelembase.Bg apg, visuelembase.Dz qo, short vf, short csx, short csy, long ane, IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            visuelembase.Em outline = new visuelembase.Em(GlobalContext);
            visuelembase.Ed drawstyle = new visuelembase.Ed(GlobalContext);
            visuelembase.Ea setstyle = new visuelembase.Ea(GlobalContext);
            // ane is narrowed to uint, so bits above the low 32 are dropped.
            setstyle.agp = ((uint)(ane));
            drawstyle.agx = ((byte)(5u));
            outline.ahu[__context.Visuelembase.E.apr].vf = ((short)(vf));
            outline.ahu[__context.Visuelembase.E.apr].vg = ((short)(csx));
            outline.ahu[__context.Visuelembase.E.apu].vf = ((short)(vf));
            outline.ahu[__context.Visuelembase.E.apu].vg = ((short)(csy));
            // vf + 1 is computed as int and then cast to short. At vf = 32767 it wraps to -32768.
            outline.ahu[__context.Visuelembase.E.aps].vf = ((short)((vf + 1)));
            outline.ahu[__context.Visuelembase.E.aps].vg = ((short)(csx));
            outline.ahu[__context.Visuelembase.E.apt].vf = ((short)((vf + 1)));
            outline.ahu[__context.Visuelembase.E.apt].vg = ((short)(csy));
            if (this.css)
            {
                // This branch draws the whole four-corner outline and never touches api or aph.
                apg.rv(outline, ((short)(0)), drawstyle, setstyle, qo, qo.cb, GlobalContext);
            }
            else
            {
                // The corners are transformed first, so the points copied into api below are the
                // transformed ones.
                outline = qo.agg.ahg.re(outline, GlobalContext);
                drawstyle.agx = ((byte)(0u));
                // Only the two corners on the left edge are kept, so the line runs from (vf, csx)
                // to (vf, csy) after transforming.
                api[0] = (cmpvisuhandler.V)(outline.ahu[__context.Visuelembase.E.apr].__getDeepCopy(GlobalContext));
                api[1] = (cmpvisuhandler.V)(outline.ahu[__context.Visuelembase.E.apu].__getDeepCopy(GlobalContext));
                // fl must match the number of points placed in api.
                aph.fl = 2;
                aph.ahv = api;
                // This branch sets qv on the style, while the other branch sets agp.
                setstyle.qv = ((uint)(ane));
                apg.qx(aph, ((short)(0)), drawstyle, setstyle, true, true, qo, qo.cb, GlobalContext);
            }
        }
        
        /// <summary>
        /// Draws one segment from ape to apf using aph and api, so it overwrites whatever the last
        /// csv or csw call left there. It always returns false.
        /// </summary>
        public virtual bool DrawLine(cmpvisuhandler.V ape, cmpvisuhandler.V apf, visuelembase.Ea on, visuelembase.Ed qm, visuelembase.Bg apg, visuelembase.Dz qo, IGlobalContext GlobalContext)
        {
            // on and qm are copied first, so nothing done to them from here on reaches the
            // caller's objects.
            on = (visuelembase.Ea)(on.__getDeepCopy(GlobalContext));
            qm = (visuelembase.Ed)(qm.__getDeepCopy(GlobalContext));
            bool result = default(bool);
            // The end points are copied as well, so later changes to ape or apf do not alter api.
            api[0] = (cmpvisuhandler.V)(ape.__getDeepCopy(GlobalContext));
            api[1] = (cmpvisuhandler.V)(apf.__getDeepCopy(GlobalContext));
            aph.fl = 2;
            aph.ahv = api;
            apg.qx(aph, ((short)(0)), qm, on, true, true, qo, qo.cb, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Draws a horizontal line one unit high at y = vg, from x = csz to x = cta. For example,
        /// vg = 5, csz = 0 and cta = 100 give corners (0,5), (0,6), (100,5) and (100,6).
        /// </summary>
        public virtual void csw(visuelembase.Bg apg, visuelembase.Dz qo, short vg, short csz, short cta, long ane, IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            visuelembase.Em outline = new visuelembase.Em(GlobalContext);
            visuelembase.Ed drawstyle = new visuelembase.Ed(GlobalContext);
            visuelembase.Ea setstyle = new visuelembase.Ea(GlobalContext);
            setstyle.agp = ((uint)(ane));
            drawstyle.agx = ((byte)(5u));
            outline.ahu[__context.Visuelembase.E.apr].vf = ((short)(csz));
            outline.ahu[__context.Visuelembase.E.apr].vg = ((short)(vg));
            outline.ahu[__context.Visuelembase.E.apu].vf = ((short)(csz));
            // vg + 1 wraps to -32768 when vg is 32767.
            outline.ahu[__context.Visuelembase.E.apu].vg = ((short)((vg + 1)));
            outline.ahu[__context.Visuelembase.E.aps].vf = ((short)(cta));
            outline.ahu[__context.Visuelembase.E.aps].vg = ((short)(vg));
            outline.ahu[__context.Visuelembase.E.apt].vf = ((short)(cta));
            outline.ahu[__context.Visuelembase.E.apt].vg = ((short)((vg + 1)));
            if (this.css)
            {
                apg.rv(outline, ((short)(0)), drawstyle, setstyle, qo, qo.cb, GlobalContext);
            }
            else
            {
                outline = qo.agg.ahg.re(outline, GlobalContext);
                drawstyle.agx = ((byte)(0u));
                // The two corners kept here lie on the top edge, (csz, vg) and (cta, vg), unlike
                // csv, which uses the other corner pair.
                api[0] = (cmpvisuhandler.V)(outline.ahu[__context.Visuelembase.E.apr].__getDeepCopy(GlobalContext));
                api[1] = (cmpvisuhandler.V)(outline.ahu[__context.Visuelembase.E.aps].__getDeepCopy(GlobalContext));
                aph.fl = 2;
                aph.ahv = api;
                setstyle.qv = ((uint)(ane));
                apg.qx(aph, ((short)(0)), drawstyle, setstyle, true, true, qo, qo.cb, GlobalContext);
            }
        }
    }
    
    public partial class Cvj
    {
        public long qv;
        public long agp;
        public bool ceo;
        
        public Cvj(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            this.qv = __context.Visuelembase.E.apv;
            // agp and cep.bei both start from the same global value, and cep.bei gets it narrowed
            // to uint.
            this.agp = ((__GlobalContextMnVisuElements)(__context.GetGlobalInstances("MnVisuElements"))).Mnvisuelem.Cby.cbz;
            this.ceo = true;
            this.cep = new visuelembase.Hm(GlobalContext);
            this.cep.bei = ((uint)(((__GlobalContextMnVisuElements)(__context.GetGlobalInstances("MnVisuElements"))).Mnvisuelem.Cby.cbz));
            this.cep.bej = ((uint)(__context.Visuelembase.E.apw));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            Cvj result = new Cvj(GlobalContext);
            result.__MOVE(this, GlobalContext);
            return result;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Cvj source = (Cvj)(obj);
            this.qv = source.qv;
            this.agp = source.agp;
            this.ceo = source.ceo;
            // cep is deep-copied, while the value fields are plain copies.
            this.cep = (visuelembase.Hm)(source.cep.__getDeepCopy(GlobalContext));
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
    }
    
    public partial class Cxc
    {
        public bool bbw;
        public long bbx;
        public short afi;
        
        public Cxc(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            // The three strings are created empty here. __MOVE later copies into them in place, so
            // they must never be null.
            this.bwp = new __IecString("");
            this.bwq = new __IecString("");
            this.bwr = new __IecString("");
            this.bbw = false;
            this.bbx = __context.Visuelembase.E.apw;
            this.afi = 0;
            this.bww = new visuelembase.Eo(GlobalContext);
            this.bww.vf = 0;
            this.bww.vg = 0;
            this.bww.ud = 76;
            this.bww.uc = 76;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            Cxc result = new Cxc(GlobalContext);
            result.__MOVE(this, GlobalContext);
            return result;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Cxc source = (Cxc)(obj);
            // The string contents are copied into the existing instances, so this object never
            // shares a string with the source.
            this.bwp.__MOVE(source.bwp);
            this.bwq.__MOVE(source.bwq);
            this.bwr.__MOVE(source.bwr);
            this.bbw = source.bbw;
            this.bbx = source.bbx;
            this.afi = source.afi;
            this.bww = (visuelembase.Eo)(source.bww.__getDeepCopy(GlobalContext));
        }
        
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
    }
}

namespace _3S.ElreVia.IntegratedVisu.__Generated.__PublicAccess
{
    
    /// <summary>
    /// Maps "Type.Value" text to the boxed numeric value of an enumeration literal.
    /// </summary>
    public sealed class __EnumValueLookupMnVisuElements : IEnumValueLookup
    {
        private System.Collections.Generic.Dictionary<string, object> _mapping;
        
        public __EnumValueLookupMnVisuElements()
        {
            _mapping = null;
            // Matching ignores case, so "mnvisuenumcharttype.bars" finds the same entry as
            // "MnVisuEnumChartType.BARS".
            _mapping = new System.Collections.Generic.Dictionary<string, object>(System.StringComparer.OrdinalIgnoreCase);
            // Values are stored boxed as short, so callers must unbox them as short, not int.
            // Adding the same key twice would throw in the constructor.
            _mapping.Add("MnVisuEnumLabelType.None", ((short)(0)));
            _mapping.Add("MnVisuEnumLabelType.Inside", ((short)(1)));
            _mapping.Add("MnVisuEnumLabelType.Outside", ((short)(2)));
            _mapping.Add("MnVisuEnumLabelType.Table", ((short)(3)));
            _mapping.Add("MnVisuEnumFocusType.MOVED", ((short)(0)));
            _mapping.Add("MnVisuEnumScaleType.Absolut", ((short)(0)));
            _mapping.Add("MnVisuEnumScaleType.Divider", ((short)(1)));
            _mapping.Add("MnVisuEnumLabelPositionVertical.NONE", ((short)(0)));
            _mapping.Add("MnVisuEnumLabelPositionVertical.TOP", ((short)(1)));
            _mapping.Add("MnVisuEnumLabelPositionVertical.BOTTOM", ((short)(2)));
            _mapping.Add("MnVisuEnumLabelPositionVertical.BOTH", ((short)(3)));
            _mapping.Add("MnVisuEnumLabelPositionHorizontal.NONE", ((short)(0)));
            _mapping.Add("MnVisuEnumLabelPositionHorizontal.LEFT", ((short)(1)));
            _mapping.Add("MnVisuEnumLabelPositionHorizontal.RIGHT", ((short)(2)));
            _mapping.Add("MnVisuEnumLabelPositionHorizontal.BOTH", ((short)(3)));
            _mapping.Add("MnVisuEnumChartType.BARS", ((short)(0)));
            _mapping.Add("MnVisuEnumChartType.ROUNDEDBARS", ((short)(1)));
            _mapping.Add("MnVisuEnumChartType.LINES", ((short)(2)));
            _mapping.Add("MnVisuEnumChartType.CONNECTEDLINES", ((short)(3)));
            _mapping.Add("MnVisuEnumChartType.CURVE", ((short)(4)));
            _mapping.Add("MnVisuEnumChartType.AREA", ((short)(5)));
            _mapping.Add("MnVisuEnumChartType.POINTS", ((short)(6)));
            _mapping.Add("TYPECLASS.TYPE_BOOL", ((short)(0)));
            _mapping.Add("TYPECLASS.TYPE_BIT", ((short)(1)));
            _mapping.Add("TYPECLASS.TYPE_BYTE", ((short)(2)));
            _mapping.Add("TYPECLASS.TYPE_WORD", ((short)(3)));
            _mapping.Add("TYPECLASS.TYPE_DWORD", ((short)(4)));
            _mapping.Add("TYPECLASS.TYPE_LWORD", ((short)(5)));
            _mapping.Add("TYPECLASS.TYPE_SINT", ((short)(6)));
            _mapping.Add("TYPECLASS.TYPE_INT", ((short)(7)));
            _mapping.Add("TYPECLASS.TYPE_DINT", ((short)(8)));
            _mapping.Add("TYPECLASS.TYPE_LINT", ((short)(9)));
            _mapping.Add("TYPECLASS.TYPE_USINT", ((short)(10)));
            _mapping.Add("TYPECLASS.TYPE_UINT", ((short)(11)));
            _mapping.Add("TYPECLASS.TYPE_UDINT", ((short)(12)));
            _mapping.Add("TYPECLASS.TYPE_ULINT", ((short)(13)));
            _mapping.Add("TYPECLASS.TYPE_REAL", ((short)(14)));
            _mapping.Add("TYPECLASS.TYPE_LREAL", ((short)(15)));
            _mapping.Add("TYPECLASS.TYPE_STRING", ((short)(16)));
            _mapping.Add("TYPECLASS.TYPE_WSTRING", ((short)(17)));
            _mapping.Add("TYPECLASS.TYPE_TIME", ((short)(18)));
            _mapping.Add("TYPECLASS.TYPE_DATE", ((short)(19)));
            _mapping.Add("TYPECLASS.TYPE_DATEANDTIME", ((short)(20)));
            _mapping.Add("TYPECLASS.TYPE_TIMEOFDAY", ((short)(21)));
            _mapping.Add("TYPECLASS.TYPE_POINTER", ((short)(22)));
            _mapping.Add("TYPECLASS.TYPE_REFERENCE", ((short)(23)));
            _mapping.Add("TYPECLASS.TYPE_SUBRANGE", ((short)(24)));
            _mapping.Add("TYPECLASS.TYPE_ENUM", ((short)(25)));
            _mapping.Add("TYPECLASS.TYPE_ARRAY", ((short)(26)));
            _mapping.Add("TYPECLASS.TYPE_PARAMS", ((short)(27)));
            _mapping.Add("TYPECLASS.TYPE_USERDEF", ((short)(28)));
            _mapping.Add("TYPECLASS.TYPE_NONE", ((short)(29)));
            _mapping.Add("TYPECLASS.TYPE_ANY", ((short)(30)));
            _mapping.Add("TYPECLASS.TYPE_ANYBIT", ((short)(31)));
            _mapping.Add("TYPECLASS.TYPE_ANYDATE", ((short)(32)));
            _mapping.Add("TYPECLASS.TYPE_ANYINT", ((short)(33)));
            _mapping.Add("TYPECLASS.TYPE_ANYNUM", ((short)(34)));
            _mapping.Add("TYPECLASS.TYPE_ANYREAL", ((short)(35)));
            _mapping.Add("TYPECLASS.TYPE_LAZY", ((short)(36)));
            _mapping.Add("TYPECLASS.TYPE_LTIME", ((short)(37)));
            _mapping.Add("TYPECLASS.TYPE_BITCONST", ((short)(38)));
            // This entry is the only one built from a conversion call rather than a short literal.
            _mapping.Add("TYPECLASS.TYPE_INTERFACE", ((object)(__ConversionFunctions.UINT_TO_INT(61440))));
        }
        
        /// <summary>
        /// The type and value names are joined with a dot, so "MnVisuEnumChartType" and "AREA" give
        /// 5. Any name not in the table returns null rather than throwing.
        /// </summary>
        public object GetEnumValue(string stEnumTypeName, string stEnumValue)
        {
            string fullEnumLiteral = (stEnumTypeName + ("." + stEnumValue));
            if (_mapping.ContainsKey(fullEnumLiteral))
            {
                return _mapping[fullEnumLiteral];
            }
            return null;
        }
    }
    
    public class __PublicObjectFactoryMnVisuElements : IGeneratedAssemblyObjectFactory, IGeneratedAssemblyObjectFactoryExtension
    {
        /// <summary>
        /// Created on the first call and reused afterwards.
        /// </summary>
        private __GlobalContextMnVisuElements _globalContext = null;
        
        /// <summary>
        /// Only the first call's GlobalContext is used. Later calls return the cached context and
        /// ignore their argument.
        /// </summary>
        public IGlobalContext CreateGlobalContext(IGlobalContext GlobalContext)
        {
            if ((_globalContext == null))
            {
                _globalContext = new __GlobalContextMnVisuElements(GlobalContext);
            }
            return _globalContext;
        }
        
        /// <summary>
        /// Type names are matched ignoring case, and every element is created. An unknown name
        /// returns null, and a negative iLength throws.
        /// </summary>
        public object[] CreateArray(string stTypeName, int iLength, IGlobalContext GlobalContext)
        {
            object[] result = null;
            if (stTypeName.ToLowerInvariant().Equals("MnVisuStructPieColorArea".ToLowerInvariant()))
            {
                result = new mnvisuelem.Cen[iLength];
                for (int i = 0; (i < iLength); i = (i + 1))
                {
                    result[i] = new mnvisuelem.Cen(GlobalContext);
                }
            }
            else
            {
                if (stTypeName.ToLowerInvariant().Equals("MnVisuStructChartArea".ToLowerInvariant()))
                {
                    result = new mnvisuelem.Cla[iLength];
                    for (int i = 0; (i < iLength); i = (i + 1))
                    {
                        result[i] = new mnvisuelem.Cla(GlobalContext);
                    }
                }
                else
                {
                    if (stTypeName.ToLowerInvariant().Equals("__IecString".ToLowerInvariant()))
                    {
                        result = new __IecString[iLength];
                        for (int i = 0; (i < iLength); i = (i + 1))
                        {
                            result[i] = new __IecString(GlobalContext);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Matching ignores case. Any name other than the two listed returns null.
        /// </summary>
        public IGenericSetterProvider CreateInstance(string stTypeName, IGlobalContext GlobalContext)
        {
            IGenericSetterProvider result = null;
            string name = stTypeName.ToLowerInvariant();
            if (name.Equals("mnvisustructpiecolorarea"))
            {
                result = new mnvisuelem.Cen(GlobalContext);
            }
            else
            {
                if (name.Equals("mnvisustructchartarea"))
                {
                    result = new mnvisuelem.Cla(GlobalContext);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Always returns null, whatever the name.
        /// </summary>
        public IComplexInputGenericAccess CreateComplexInput(string stTypeName, IGlobalContext GlobalContext)
        {
            IComplexInputGenericAccess result = null;
            string name = stTypeName.ToLowerInvariant();
            return result;
        }
    }
}
