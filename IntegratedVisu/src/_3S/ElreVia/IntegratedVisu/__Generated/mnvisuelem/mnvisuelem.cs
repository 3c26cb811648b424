/*
 * Builds the runtime objects of the MnVisuElements library. Cvj fills its fields from global
 * instances reached through the context. A lookup turns enumeration literal names into boxed
 * numbers, and a factory hands out one shared global context and creates element instances by type
 * name. Cvj's constructor runs arm, which runs __init, so a new Cvj already holds the context
 * values; __getDeepCopy then overwrites them with the source's values through __MOVE. Cvj's
 * members cast GlobalContext to __GlobalContext, which throws InvalidCastException for any other
 * type.
 */
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuGenerated;
using System;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using System.Collections.Generic;

namespace _3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
    public partial class Cvj
    {
        /// <summary>
        /// Set only by __init and __MOVE; after __init, ceo is always true.
        /// </summary>
        public long qv;
        public long agp;
        public bool ceo;
        
        /// <summary>
        /// Construction goes through the virtual arm and __init, so a subclass that overrides
        /// either one changes what the constructor does.
        /// </summary>
        public Cvj(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            // arm ignores both flags and always returns false, so the discarded result carries no
            // information.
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
            // Every __init creates a new cep, so calling arm again drops the old instance, and
            // anything still holding it no longer sees this object's values.
            this.cep = new visuelembase.Hm(GlobalContext);
            // With C#'s default unchecked arithmetic, the cast keeps only the low 32 bits: a value
            // of -1 leaves agp at -1 but gives bei 4294967295.
            this.cep.bei = ((uint)(((__GlobalContextMnVisuElements)(__context.GetGlobalInstances("MnVisuElements"))).Mnvisuelem.Cby.cbz));
            this.cep.bej = ((uint)(__context.Visuelembase.E.apw));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            // The new object's constructor already runs __init and reads the globals. __MOVE then
            // overwrites every field, cep included, so the copy reflects this object and not the
            // current global values.
            Cvj result = new Cvj(GlobalContext);
            result.__MOVE(this, GlobalContext);
            return result;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // A non-Cvj obj throws InvalidCastException here. A null obj passes the cast and then
            // fails on the first field read.
            Cvj source = (Cvj)(obj);
            this.qv = source.qv;
            this.agp = source.agp;
            this.ceo = source.ceo;
            // cep is deep-copied, while the value fields are plain copies.
            this.cep = (visuelembase.Hm)(source.cep.__getDeepCopy(GlobalContext));
        }
        
        /// <summary>
        /// Re-reads every value from the globals on each call, so calling it on a live object
        /// discards its current fields.
        /// </summary>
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
        /// <summary>
        /// Filled only in the constructor and only read afterwards.
        /// </summary>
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
            // Every enumeration type starts again at 0, so the same short value appears under many
            // keys, and only the type prefix tells them apart.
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
            // The TYPECLASS literals run from 0 to 38 in listing order.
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
            // Concatenation treats a null argument as empty, so GetEnumValue(null, "BARS") looks
            // up ".BARS", finds nothing and returns null.
            string fullEnumLiteral = (stEnumTypeName + ("." + stEnumValue));
            if (_mapping.ContainsKey(fullEnumLiteral))
            {
                return _mapping[fullEnumLiteral];
            }
            return null;
        }
    }
    
    /// <summary>
    /// Each factory instance caches its own context, so two factory instances hand out two
    /// different contexts.
    /// </summary>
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
            // Both sides are lower-cased with the invariant culture, so matching does not depend
            // on the machine's culture. A null stTypeName throws NullReferenceException here.
            if (stTypeName.ToLowerInvariant().Equals("MnVisuStructPieColorArea".ToLowerInvariant()))
            {
                // The Cen[] is returned as object[]. Through array covariance, a later store of
                // any other type into it throws ArrayTypeMismatchException.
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
            // An iLength of 0 gives an empty array, not null; null comes only from an unmatched
            // name.
            return result;
        }
        
        /// <summary>
        /// Matching ignores case. Any name other than the two listed returns null.
        /// </summary>
        public IGenericSetterProvider CreateInstance(string stTypeName, IGlobalContext GlobalContext)
        {
            IGenericSetterProvider result = null;
            // Lower-cased once and compared with lower-case literals, so "MNVISUSTRUCTCHARTAREA"
            // still matches. Unlike CreateArray, "__IecString" is not handled and gives null.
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
            // A null stTypeName throws NullReferenceException at this call, before the null result
            // is returned.
            string name = stTypeName.ToLowerInvariant();
            return result;
        }
    }
}
