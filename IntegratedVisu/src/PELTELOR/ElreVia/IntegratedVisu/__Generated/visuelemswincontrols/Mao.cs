/*
 * Gathers a control's layout and texts: gyn holds coordinates, size and angle, ut the text and its
 * ID, aey the tooltip and its ID, and bwu the Caption and Hint that GetText and GetTooltip read.
 * SetValueGeneric and GetValueGeneric reach these fields through case-insensitive path keys such
 * as "position.ix". mat copies ut.np and aey.agz into bwu and passes both IDs to the
 * visualisation's translator, so it must run before GetText or GetTooltip can show texts set
 * through the keys. Construction and arm rebuild every part through __init, and __getDeepCopy
 * duplicates each part.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using System;
    
    
    public class Mao : PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider, PELTELOR.ElreVia.ConvertedIECCode.IGenericGetterProvider
    {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts bwu;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint gyn;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Map ut;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Maq aey;
        
        /// <summary>
        /// Read and written through the key ipixeloffset, the only key with no part prefix.
        /// </summary>
        public short mas;
        
        public Mao(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Every part is replaced by a new instance, so a call to arm drops any position, texts
            // and IDs set earlier, and mas goes back to 0.
            this.bwu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            this.gyn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            this.ut = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Map(GlobalContext);
            this.aey = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Maq(GlobalContext);
            this.mas = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The constructor builds fresh parts, which __MOVE below replaces with duplicates of
            // the source's parts.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mao __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mao(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mao temp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mao)(obj));
            // Each part is duplicated through its own __getDeepCopy, so the copy shares no part
            // object with the source; a null part in temp throws NullReferenceException.
            this.bwu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(temp.bwu.__getDeepCopy(GlobalContext)));
            this.gyn = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(temp.gyn.__getDeepCopy(GlobalContext)));
            this.ut = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Map)(temp.ut.__getDeepCopy(GlobalContext)));
            this.aey = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Maq)(temp.aey.__getDeepCopy(GlobalContext)));
            this.mas = temp.mas;
        }
        
        /// <summary>
        /// Sets one field chosen by key; keys are compared after ToLowerInvariant, so "Position.IX"
        /// and "position.ix" reach the same field. A key that matches none of the ten branches
        /// changes nothing and reports nothing.
        /// </summary>
        public void SetValueGeneric(string key, object value)
        {
            try
            {
                // A null key throws here, inside the try, so the catch reports it like any other
                // failed assignment.
                string lowerKey = key.ToLowerInvariant();
                if (lowerKey.Equals("position.ix"))
                {
                    // Convert.ToInt16 accepts numbers and numeric strings: "12" gives 12, 3.7
                    // rounds to 4 and null gives 0, while 40000 throws OverflowException and "abc"
                    // throws FormatException; either way the catch runs and the field keeps its
                    // old value.
                    this.gyn.X = System.Convert.ToInt16(value);
                }
                else
                {
                    if (lowerKey.Equals("position.iy"))
                    {
                        this.gyn.Y = System.Convert.ToInt16(value);
                    }
                    else
                    {
                        if (lowerKey.Equals("position.iwidth"))
                        {
                            this.gyn.Extra1 = System.Convert.ToInt16(value);
                        }
                        else
                        {
                            if (lowerKey.Equals("position.iheight"))
                            {
                                this.gyn.Extra2 = System.Convert.ToInt16(value);
                            }
                            else
                            {
                                if (lowerKey.Equals("position.m_iangle"))
                                {
                                    this.gyn.Extra3 = System.Convert.ToInt16(value);
                                }
                                else
                                {
                                    if (lowerKey.Equals("texts.psttext"))
                                    {
                                        // The caller's array is stored as given, not copied, so
                                        // later writes into it show in ut.np; a value of any other
                                        // type throws InvalidCastException.
                                        this.ut.np = ((char[])(value));
                                    }
                                    else
                                    {
                                        if (lowerKey.Equals("texts.stextid"))
                                        {
                                            // A new __IecString is built from the string on each
                                            // call; a non-string value throws InvalidCastException
                                            // before ut.irn is replaced.
                                            this.ut.irn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(value)));
                                        }
                                        else
                                        {
                                            if (lowerKey.Equals("tooltip.psttooltip"))
                                            {
                                                // Stores the caller's array itself in aey.agz; it
                                                // reaches bwu.Hint only when mat next runs.
                                                this.aey.agz = ((char[])(value));
                                            }
                                            else
                                            {
                                                if (lowerKey.Equals("tooltip.stooltipid"))
                                                {
                                                    this.aey.mar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(value)));
                                                }
                                                else
                                                {
                                                    if (lowerKey.Equals("ipixeloffset"))
                                                    {
                                                        this.mas = System.Convert.ToInt16(value);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Prints the key as passed, not lowercased, and null parts print as empty text.
                // Nothing is rethrown, so a caller cannot tell a failed assignment from a
                // successful one except by reading the console.
                System.Console.WriteLine(((("Invalid assignment: key = " + key) + ", value = ") + value));
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Reads a field using the same keys as SetValueGeneric, but without a try, so a null key
        /// throws NullReferenceException to the caller. An unknown key returns null.
        /// </summary>
        public object GetValueGeneric(string key)
        {
            object VALUE = null;
            string lowerKey = key.ToLowerInvariant();
            if (lowerKey.Equals("position.ix"))
            {
                VALUE = this.gyn.X;
            }
            else
            {
                if (lowerKey.Equals("position.iy"))
                {
                    VALUE = this.gyn.Y;
                }
                else
                {
                    if (lowerKey.Equals("position.iwidth"))
                    {
                        VALUE = this.gyn.Extra1;
                    }
                    else
                    {
                        if (lowerKey.Equals("position.iheight"))
                        {
                            VALUE = this.gyn.Extra2;
                        }
                        else
                        {
                            if (lowerKey.Equals("position.m_iangle"))
                            {
                                VALUE = this.gyn.Extra3;
                            }
                            else
                            {
                                if (lowerKey.Equals("texts.psttext"))
                                {
                                    // Returns the held array itself, so a caller writing into it
                                    // changes ut.np directly.
                                    VALUE = this.ut.np;
                                }
                                else
                                {
                                    if (lowerKey.Equals("texts.stextid"))
                                    {
                                        VALUE = this.ut.irn;
                                    }
                                    else
                                    {
                                        if (lowerKey.Equals("tooltip.psttooltip"))
                                        {
                                            VALUE = this.aey.agz;
                                        }
                                        else
                                        {
                                            if (lowerKey.Equals("tooltip.stooltipid"))
                                            {
                                                VALUE = this.aey.mar;
                                            }
                                            else
                                            {
                                                if (lowerKey.Equals("ipixeloffset"))
                                                {
                                                    VALUE = this.mas;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The text keys return what ut and aey hold, not the Caption and Hint in bwu.
            return VALUE;
        }
        
        /// <summary>
        /// Rebuilds every part through __init and always returns false.
        /// </summary>
        public virtual bool arm(bool cyt, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool RETVAL = false;
            return RETVAL;
        }
        
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Caption and Hint receive ut.np and aey.agz first; GetLanguageText then gets bwu as the
        /// element texts, no dynamic texts, the visualisation's namespace and the value of each ID.
        /// </summary>
        public virtual void mat(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC VISUALISATION, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator visuTextTranslator = null;
            // A null translator throws NullReferenceException at the GetLanguageText call below,
            // after Caption and Hint are already assigned.
            visuTextTranslator = VISUALISATION.GetTranslator(GlobalContext);
            this.bwu.Caption = this.ut.np;
            this.bwu.Hint = this.aey.agz;
            visuTextTranslator.GetLanguageText(((PELTELOR.ElreVia.VisuGenerated.IVisuStructElementTexts)(this.bwu)), ((PELTELOR.ElreVia.VisuGenerated.IVisuStructDynamicTexts)(null)), VISUALISATION.GetNamespace(GlobalContext), this.ut.irn.value, this.aey.mar.value, GlobalContext);
        }
        
        /// <summary>
        /// Returns bwu.Caption as the last mat call or __init left it; a text set with the key
        /// texts.psttext shows here only after mat runs.
        /// </summary>
        public virtual char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            char[] G_pst_text = null;
            G_pst_text = this.bwu.Caption;
            return G_pst_text;
        }
        
        /// <summary>
        /// Returns bwu.Hint, which picks up a tooltip set with tooltip.psttooltip only once mat
        /// copies aey.agz into it.
        /// </summary>
        public virtual char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            char[] G_pst_tooltip = null;
            G_pst_tooltip = this.bwu.Hint;
            return G_pst_tooltip;
        }
    }
}
