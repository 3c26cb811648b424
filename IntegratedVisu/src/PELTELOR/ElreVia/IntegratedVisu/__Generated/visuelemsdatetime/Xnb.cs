/*
 * Drives a date-picker element built on PositionedVisualElement, and its methods fill the
 * element's public fields in place. xry writes fonts and colours into the header (xnc.xne) and
 * cell (xnc.xnp) structures. It takes them from chained style lookups when xqy is 0 or copies them
 * from xra otherwise, and mnn adds one more lookup. xrz and xsc both read timestamps as
 * nanoseconds since 1970: xrz returns the date part, while xsc fills one slot of xom.xoy with a
 * month's layout. xsd writes a month name into a caller's buffer through xqh.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    public class Xnb : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement , PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC , PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler , PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cxb , PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ikz
    {
        /// <summary>
        /// Receives everything xry sets: header styling under xne and cell styling under xnp. Its
        /// nested structures must already exist when xry runs, because xry assigns into them
        /// without creating any.
        /// </summary>
        public Xnd xnc ;
        /// <summary>
        /// Its xoy array holds per-month slots that xsc fills. The slot index comes from xsc's xxa
        /// argument.
        /// </summary>
        public Xon xom ;
        public int xpn ;
        /// <summary>
        /// Read only by xry, where the value 10 adds the header frame colour lookup after the main
        /// branch.
        /// </summary>
        public short mnn ;
        /// <summary>
        /// Helper whose xqm receives, from xsd, each month name together with the target buffer and
        /// 0.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Xqi xqh ;
        /// <summary>
        /// Chooses the source of every font and colour in xry: 0 selects the style lookups, and any
        /// other value copies from xra.
        /// </summary>
        public short xqy ;
        /// <summary>
        /// Copy source for xry when xqy is nonzero. It needs the same nested structure as xnc, with
        /// non-null fonts, because each font is deep-copied from it.
        /// </summary>
        public Xnd xra ;
        
        
        /// <summary>
        /// Applies the fonts and colours for the header and the calendar cells to xnc. When xqy is
        /// 0 they come from the active style, using the keys below with their fallback values.
        /// Otherwise they are copied from xra.
        /// </summary>
        public virtual void xry(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A context that is not a __GlobalContext throws InvalidCastException here, before any
            // field of xnc is written.
            __GlobalContext context ;
            context = (__GlobalContext) GlobalContext ;
            long result ;
            // result is passed in through each wrapper and read back after each call, so the
            // status from one style lookup feeds the next one. The lookups therefore run in
            // sequence, and their order matters.
            result = ((long)(0)) ;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings defaultFont ;
            // In the style branch, this single instance is handed to all six GetFontWithColor
            // calls.
            defaultFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext) ;
            // Both branches write the same 22 fields of xnc, so xqy changes only where the values
            // come from, never which fields are set.
            if (xqy == 0)
            {
                // Header section. This font uses the FontHeading key, while every cell font
                // further down uses FontStandard.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper headerFontResult ;
                headerFontResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                headerFontResult.value = result ;
                
                PELTELOR.ElreVia.VisuGenerated.IVisuStructFont headerFont ;
                // The last number in each call is the fallback ARGB colour, used when the style
                // does not define the key.
                headerFont = context.Visuelembase.Commands.Style.GetFontWithColor(context.Visuelembase.StyleKeys.FontHeading.GetString(), defaultFont, "Element-DatePicker-Header-FontColor", ((long)(4278190080u)), headerFontResult , GlobalContext) ;
                
                result = headerFontResult.value ;
                
                // The font returned as an interface is cast to visuelembase.FontSettings, so the style provider has to
                // return visuelembase.FontSettings instances.
                xnc .xne.rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) headerFont ;
                
                
                // Under xne.xng, lvn takes the ArrowColor key and xni takes the ArrowPressedColor
                // key. Both use the same fallback.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper arrowColorResult ;
                arrowColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                arrowColorResult.value = result ;
                
                long arrowColor ;
                arrowColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-Header-ArrowColor", ((long)(4278190080u)), arrowColorResult , GlobalContext) ;
                
                result = arrowColorResult.value ;
                
                // Colours are held in a long. The mask keeps only the low 32 ARGB bits, so any
                // sign extension from the lookup is cleared.
                xnc .xne.xng.lvn = arrowColor&0xffffffff ;
                
                
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper arrowPressedColorResult ;
                arrowPressedColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                arrowPressedColorResult.value = result ;
                
                long arrowPressedColor ;
                arrowPressedColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-Header-ArrowPressedColor", ((long)(4278190080u)), arrowPressedColorResult , GlobalContext) ;
                
                result = arrowPressedColorResult.value ;
                
                // For example, a lookup that yields -1 is stored as 4294967295, because the mask
                // keeps the low 32 bits and drops the sign.
                xnc .xne.xng.xni = arrowPressedColor&0xffffffff ;
                
                
                // The header background goes into xne.xnj.agp. The qv field of the same xnj
                // structure is set only by the mnn lookup at the end.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper headerBackColorResult ;
                headerBackColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                headerBackColorResult.value = result ;
                
                long headerBackColor ;
                headerBackColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-Header-BackgroundColor", ((long)(4292137160u)), headerBackColorResult , GlobalContext) ;
                
                result = headerBackColorResult.value ;
                
                xnc .xne.xnj.agp = headerBackColor&0xffffffff ;
                
                
                // Cell section. xnr, xnz, xoa and xob each get a font with its own font-colour
                // key, then a frame colour in qv and a back colour in pgd, always in that order.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper currentDayFontResult ;
                currentDayFontResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                currentDayFontResult.value = result ;
                
                PELTELOR.ElreVia.VisuGenerated.IVisuStructFont currentDayFont ;
                currentDayFont = context.Visuelembase.Commands.Style.GetFontWithColor(context.Visuelembase.StyleKeys.FontStandard.GetString(), defaultFont, "Element-DatePicker-MainArea-CurrentDay-FontColor", ((long)(4278190080u)), currentDayFontResult , GlobalContext) ;
                
                result = currentDayFontResult.value ;
                
                xnc .xnp.xnr.rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) currentDayFont ;
                
                
                // Current-day cells: frame into xnr.qv, then back into xnr.pgd, each with its own
                // fallback.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper currentDayFrameColorResult ;
                currentDayFrameColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                currentDayFrameColorResult.value = result ;
                
                long currentDayFrameColor ;
                currentDayFrameColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-CurrentDay-FrameColor", ((long)(4278190080u)), currentDayFrameColorResult , GlobalContext) ;
                
                result = currentDayFrameColorResult.value ;
                
                xnc .xnp.xnr.qv = currentDayFrameColor&0xffffffff ;
                
                
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper currentDayBackColorResult ;
                currentDayBackColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                currentDayBackColorResult.value = result ;
                
                long currentDayBackColor ;
                currentDayBackColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-CurrentDay-BackColor", ((long)(4294967295u)), currentDayBackColorResult , GlobalContext) ;
                
                result = currentDayBackColorResult.value ;
                
                xnc .xnp.xnr.pgd = currentDayBackColor&0xffffffff ;
                
                
                // Selected-day cells use xnz with the same three fields: font in rg, frame in qv
                // and back in pgd.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper selectedDayFontResult ;
                selectedDayFontResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                selectedDayFontResult.value = result ;
                
                PELTELOR.ElreVia.VisuGenerated.IVisuStructFont selectedDayFont ;
                selectedDayFont = context.Visuelembase.Commands.Style.GetFontWithColor(context.Visuelembase.StyleKeys.FontStandard.GetString(), defaultFont, "Element-DatePicker-MainArea-SelectedDay-FontColor", ((long)(4278190080u)), selectedDayFontResult , GlobalContext) ;
                
                result = selectedDayFontResult.value ;
                
                xnc .xnp.xnz.rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) selectedDayFont ;
                
                
                // The selected-day frame and back colours share the fallback 4292137160 with the
                // header background and the main frame.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper selectedDayFrameColorResult ;
                selectedDayFrameColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                selectedDayFrameColorResult.value = result ;
                
                long selectedDayFrameColor ;
                selectedDayFrameColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-SelectedDay-FrameColor", ((long)(4292137160u)), selectedDayFrameColorResult , GlobalContext) ;
                
                result = selectedDayFrameColorResult.value ;
                
                xnc .xnp.xnz.qv = selectedDayFrameColor&0xffffffff ;
                
                
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper selectedDayBackColorResult ;
                selectedDayBackColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                selectedDayBackColorResult.value = result ;
                
                long selectedDayBackColor ;
                selectedDayBackColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-SelectedDay-BackColor", ((long)(4292137160u)), selectedDayBackColorResult , GlobalContext) ;
                
                result = selectedDayBackColorResult.value ;
                
                xnc .xnp.xnz.pgd = selectedDayBackColor&0xffffffff ;
                
                
                // Current-month cells use xoa, filled in the same font, frame, back order.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper currMonthFontResult ;
                currMonthFontResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                currMonthFontResult.value = result ;
                
                PELTELOR.ElreVia.VisuGenerated.IVisuStructFont currMonthFont ;
                currMonthFont = context.Visuelembase.Commands.Style.GetFontWithColor(context.Visuelembase.StyleKeys.FontStandard.GetString(), defaultFont, "Element-DatePicker-MainArea-CurrMonth-FontColor", ((long)(4278190080u)), currMonthFontResult , GlobalContext) ;
                
                result = currMonthFontResult.value ;
                
                xnc .xnp.xoa.rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) currMonthFont ;
                
                
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper currMonthFrameColorResult ;
                currMonthFrameColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                currMonthFrameColorResult.value = result ;
                
                long currMonthFrameColor ;
                currMonthFrameColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-CurrMonth-FrameColor", ((long)(4294967295u)), currMonthFrameColorResult , GlobalContext) ;
                
                result = currMonthFrameColorResult.value ;
                
                xnc .xnp.xoa.qv = currMonthFrameColor&0xffffffff ;
                
                
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper currMonthBackColorResult ;
                currMonthBackColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                currMonthBackColorResult.value = result ;
                
                long currMonthBackColor ;
                currMonthBackColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-CurrMonth-BackColor", ((long)(4294967295u)), currMonthBackColorResult , GlobalContext) ;
                
                result = currMonthBackColorResult.value ;
                
                xnc .xnp.xoa.pgd = currMonthBackColor&0xffffffff ;
                
                
                // Other-month cells use xob. Their font lookup is the only font lookup whose
                // fallback colour differs from 4278190080.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper otherMonthFontResult ;
                otherMonthFontResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                otherMonthFontResult.value = result ;
                
                PELTELOR.ElreVia.VisuGenerated.IVisuStructFont otherMonthFont ;
                otherMonthFont = context.Visuelembase.Commands.Style.GetFontWithColor(context.Visuelembase.StyleKeys.FontStandard.GetString(), defaultFont, "Element-DatePicker-MainArea-OtherMonth-FontColor", ((long)(4291282887u)), otherMonthFontResult , GlobalContext) ;
                
                result = otherMonthFontResult.value ;
                
                xnc .xnp.xob.rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) otherMonthFont ;
                
                
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper otherMonthFrameColorResult ;
                otherMonthFrameColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                otherMonthFrameColorResult.value = result ;
                
                long otherMonthFrameColor ;
                otherMonthFrameColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-OtherMonth-FrameColor", ((long)(4294967295u)), otherMonthFrameColorResult , GlobalContext) ;
                
                result = otherMonthFrameColorResult.value ;
                
                xnc .xnp.xob.qv = otherMonthFrameColor&0xffffffff ;
                
                
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper otherMonthBackColorResult ;
                otherMonthBackColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                otherMonthBackColorResult.value = result ;
                
                long otherMonthBackColor ;
                otherMonthBackColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-OtherMonth-BackColor", ((long)(4294967295u)), otherMonthBackColorResult , GlobalContext) ;
                
                result = otherMonthBackColorResult.value ;
                
                xnc .xnp.xob.pgd = otherMonthBackColor&0xffffffff ;
                
                
                // Day-header cells use xof. xof also receives a line colour in xoj, which no other
                // cell structure has.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper headerDayFontResult ;
                headerDayFontResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                headerDayFontResult.value = result ;
                
                PELTELOR.ElreVia.VisuGenerated.IVisuStructFont headerDayFont ;
                headerDayFont = context.Visuelembase.Commands.Style.GetFontWithColor(context.Visuelembase.StyleKeys.FontStandard.GetString(), defaultFont, "Element-DatePicker-MainArea-HeaderDay-FontColor", ((long)(4278190080u)), headerDayFontResult , GlobalContext) ;
                
                result = headerDayFontResult.value ;
                
                xnc .xnp.xof.rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) headerDayFont ;
                
                
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper headerDayFrameColorResult ;
                headerDayFrameColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                headerDayFrameColorResult.value = result ;
                
                long headerDayFrameColor ;
                headerDayFrameColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-HeaderDay-FrameColor", ((long)(4294967295u)), headerDayFrameColorResult , GlobalContext) ;
                
                result = headerDayFrameColorResult.value ;
                
                xnc .xnp.xof.qv = headerDayFrameColor&0xffffffff ;
                
                
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper headerDayBackColorResult ;
                headerDayBackColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                headerDayBackColorResult.value = result ;
                
                long headerDayBackColor ;
                headerDayBackColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-HeaderDay-BackColor", ((long)(4294967295u)), headerDayBackColorResult , GlobalContext) ;
                
                result = headerDayBackColorResult.value ;
                
                xnc .xnp.xof.pgd = headerDayBackColor&0xffffffff ;
                
                
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper headerDayLineColorResult ;
                headerDayLineColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                headerDayLineColorResult.value = result ;
                
                long headerDayLineColor ;
                headerDayLineColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-HeaderDay-LineColor", ((long)(4294967295u)), headerDayLineColorResult , GlobalContext) ;
                
                result = headerDayLineColorResult.value ;
                
                xnc .xnp.xof.xoj = headerDayLineColor&0xffffffff ;
                
                
                // The main-area structure xol gets only a back colour in agp and a frame colour in
                // qv. No font is looked up for it.
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper mainBackColorResult ;
                mainBackColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                mainBackColorResult.value = result ;
                
                long mainBackColor ;
                mainBackColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-Background-BackColor", ((long)(4294967295u)), mainBackColorResult , GlobalContext) ;
                
                result = mainBackColorResult.value ;
                
                xnc .xnp.xol.agp = mainBackColor&0xffffffff ;
                
                
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper mainFrameColorResult ;
                mainFrameColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                mainFrameColorResult.value = result ;
                
                long mainFrameColor ;
                mainFrameColor = context.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-Background-FrameColor", ((long)(4292137160u)), mainFrameColorResult , GlobalContext) ;
                
                result = mainFrameColorResult.value ;
                
                xnc .xnp.xol.qv = mainFrameColor&0xffffffff ;
                
                
                
            }
            else
            {
                // Fonts are deep-copied, so that xnc never shares a font object with xra. Colours
                // are copied by value and masked to 32 bits, the same way as in the style branch.
                xnc .xne.rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) xra.xne.rg.__getDeepCopy(GlobalContext) ;
                // Each colour from xra passes through the same mask as in the style branch, so
                // only its low 32 bits reach xnc.
                xnc .xne.xng.lvn = xra.xne.xng.lvn&0xffffffff ;
                xnc .xne.xng.xni = xra.xne.xng.xni&0xffffffff ;
                xnc .xne.xnj.agp = xra.xne.xnj.agp&0xffffffff ;
                // Every font in xra must be non-null, because __getDeepCopy is called on each one.
                // A null font throws NullReferenceException after xnc has already been partly
                // overwritten.
                xnc .xnp.xnr.rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) xra.xnp.xnr.rg.__getDeepCopy(GlobalContext) ;
                xnc .xnp.xnr.qv = xra.xnp.xnr.qv&0xffffffff ;
                xnc .xnp.xnr.pgd = xra.xnp.xnr.pgd&0xffffffff ;
                xnc .xnp.xnz.rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) xra.xnp.xnz.rg.__getDeepCopy(GlobalContext) ;
                xnc .xnp.xnz.qv = xra.xnp.xnz.qv&0xffffffff ;
                xnc .xnp.xnz.pgd = xra.xnp.xnz.pgd&0xffffffff ;
                xnc .xnp.xoa.rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) xra.xnp.xoa.rg.__getDeepCopy(GlobalContext) ;
                xnc .xnp.xoa.qv = xra.xnp.xoa.qv&0xffffffff ;
                xnc .xnp.xoa.pgd = xra.xnp.xoa.pgd&0xffffffff ;
                xnc .xnp.xob.rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) xra.xnp.xob.rg.__getDeepCopy(GlobalContext) ;
                xnc .xnp.xob.qv = xra.xnp.xob.qv&0xffffffff ;
                xnc .xnp.xob.pgd = xra.xnp.xob.pgd&0xffffffff ;
                xnc .xnp.xof.rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) xra.xnp.xof.rg.__getDeepCopy(GlobalContext) ;
                xnc .xnp.xof.qv = xra.xnp.xof.qv&0xffffffff ;
                xnc .xnp.xof.pgd = xra.xnp.xof.pgd&0xffffffff ;
                // xoj is copied as well, which keeps the extra day-header line colour in step with
                // the style branch.
                xnc .xnp.xof.xoj = xra.xnp.xof.xoj&0xffffffff ;
                // xol takes only agp and qv here, the same two fields as in the style branch.
                xnc .xnp.xol.agp = xra.xnp.xol.agp&0xffffffff ;
                xnc .xnp.xol.qv = xra.xnp.xol.qv&0xffffffff ;
                
            }
            // Only when mnn is 10 is the header frame colour taken from the style. It is applied
            // after either branch, so in that case it overrides nothing that was set above. For
            // any other mnn, xne.xnj.qv stays as it was.
            if (mnn == 10)
            {
                
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper frameColorResult ;
                frameColorResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper() ;
                // result carries on from the style branch. When xqy is nonzero it is still 0.
                frameColorResult.value = result ;
                
                long frameColor ;
                // This is the only lookup in xry whose key comes from a StyleKeys entry (gam)
                // rather than a literal string. Its fallback 4288256409 is used by no other call.
                frameColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.gam.GetString(), ((long)(4288256409u)), frameColorResult , GlobalContext) ;
                
                result = frameColorResult.value ;
                xnc .xne.xnj.qv = frameColor&0xffffffff ;
                
            }
        }
		
        
        /// <summary>
        /// Returns a new Fqa holding only the calendar year, month and day of the nanosecond
        /// timestamp xwt. The time of day is discarded, and the date is read in whatever zone the
        /// timestamp is already in, with no conversion.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues xrz(long xwt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues result ;
            result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext) ;
            
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues date ;
            date = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext) ;
            
            // Integer division by 100 truncates toward zero. A negative xwt such as -150 becomes
            // -1 tick, 100 ns before the epoch, so the date reads 1969-12-31.
            System.DateTime dateTime ;
            // Converts a timestamp counted in nanoseconds since 1970-01-01 into .NET ticks of 100
            // ns each, so it is divided by 100 before the tick count of the 1970 epoch is added.
            // For example, 86,400,000,000,000 ns (one day) becomes 864,000,000,000 ticks, which is
            // 1970-01-02. A negative input before year 1 or a value past year 9999 makes the
            // DateTime constructor throw ArgumentOutOfRangeException.
            dateTime = new System.DateTime(xwt/100L + new System.DateTime(1970, 1, 1).Ticks) ;
            
            // For example, xwt = 1,700,000,000,000,000,000 gives 17,000,000,000,000,000 ticks
            // after the epoch, which is 2023-11-14 at 22:13:20. Year 2023, Month 11 and Day 14 are
            // stored.
            date.Year = dateTime.Year ;
            date.Month = dateTime.Month ;
            // Only these three fields of date are set. Anything else in it keeps the value its
            // constructor gave.
            date.Day = dateTime.Day ;
            // A deep copy is returned, so callers never share the local instance.
            result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)date.__getDeepCopy(GlobalContext) ;
            
            return result;
        }
        
        /// <summary>
        /// Stores the client data in ami before passing it to the base class. A qo that is not a ClientData2
        /// throws InvalidCastException. The result is always false.
        /// </summary>
        public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result ;
            result = false ;
            
            // A null qo passes both casts, so Data becomes null and null is handed to the base
            // class.
            Data = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) qo;
            // Data is assigned before this call, so it already holds the new value while the base
            // class handles it.
            base.SetClientData( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) qo, GlobalContext );
            return result;
        }
        
        /// <summary>
        /// Fills one month entry of xom.xoy for the month that contains timestamp xsf. It writes
        /// the weekday of the 1st (Monday-based, 0..6), the month, the year and the number of days
        /// in the month.
        /// </summary>
        public virtual bool xsc(short xxa, long xsf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result ;
            result = false ;
            
            short dayCount ;
            dayCount = ((short)(((int)(0)))) ;
            
            short firstWeekday ;
            firstWeekday = ((short)(((int)(0)))) ;
            int month ;
            month = ((int)(0)) ;
            
            int year ;
            year = ((int)(0)) ;
            int day ;
            // day keeps the Day value from before each step forward, and that is what the loop
            // tests.
            day = ((int)(0)) ;
            
            // Here the timestamp is also taken as nanoseconds since 1970, but it is truncated to
            // whole seconds before AddSeconds is used. For example, 1,700,000,000,999,999,999
            // becomes 1,700,000,000 s and the sub-second part is dropped. The truncation does not
            // change the month, because only the month is used afterwards.
            xsf =((long)(xsf/1000000000L)) ;
            
            System.DateTime date ;
            // For example, xsf = 1,700,000,000,000,000,000 gives 2023-11-14, which steps back to
            // 2023-11-01, a Wednesday. The slot then gets awj 2, sop 11, soq 2023 and cve 30.
            date = new System.DateTime(1970, 1, 1) ;
            
            // Seconds are added to midnight of 1970-01-01. A sum outside the range of DateTime
            // throws ArgumentOutOfRangeException.
            date = date.AddSeconds(  (double)xsf) ;
            
            // Steps back to day 1 of the same month. For example, the 17th moves back 16 days.
            // Every value written below (weekday, month, year, length) refers to this first day,
            // so this step must stay before them.
            date = date.AddDays(  -(date.Day - 1)) ;
            
            // DayOfWeek counts Sunday as 0. Sunday is mapped to 6 so that the week starts on
            // Monday: Monday=0 through Sunday=6. For example, DayOfWeek 3 (Wednesday) becomes 2.
            if ( ((short)((short)date.DayOfWeek))  == 0)
            {
                firstWeekday = 6 ;
            }
            else
            {
                firstWeekday = ((short)( (short)date.DayOfWeek  - 1)) ;
            }
            
            // The short casts cannot lose information, since Month is 1..12 and Year is 1..9999.
            // The &0xffff below keeps the stored value within 16 bits.
            month = (short) date.Month  ;
            
            year = (short) date.Year  ;
            
            // xxa selects the slot in xom.xoy. An index outside that array throws
            // IndexOutOfRangeException, and nothing checks it beforehand.
            xom .xoy[ (short) xxa] .awj = firstWeekday  ;
            
            // For example, month 11 and year 2023 pass through the 16-bit mask unchanged, because
            // both already fit.
            xom .xoy[ (short) xxa] .sop = month &0xffff ;
            
            xom .xoy[ (short) xxa] .soq = year &0xffff ;
            
            // dayCount must start at 0, because the loop treats 0 as the first pass and never
            // breaks on it.
            dayCount = ((short)(((int)(0)))) ;
            
            // Counts the days of the month by walking forward one day at a time until Day wraps
            // back to 1. The first pass is skipped by the dayCount != 0 test, because it starts on
            // day 1 itself. For example, February of a leap year stops with dayCount = 29. The
            // bound of 40 is higher than any month length, so the break always fires before it is
            // reached.
            do
            {
                // For a 30-day month, pass 31 starts on the 1st of the next month. It reads day 1
                // while dayCount is 30, so 30 is stored.
                day = date.Day  ;
                
                date = date.AddDays(  1) ;
                
                
                // The non-short-circuit & is harmless here, because both operands are plain
                // comparisons with no side effects.
                if ((dayCount!= ((int)(0))) &  day == 1)
                {
                    // The length is written only when the break is taken. If the loop ever ran out
                    // instead, cve would keep its earlier value.
                    xom .xoy[ (short) xxa] .cve = dayCount  ;
                    
                    break;
                }
                
                // dayCount goes up once per pass that did not break, which is once per day of the
                // month.
                dayCount = (short)( dayCount  + 1)  ;
                
            }
            while (!(( dayCount > 40)));
            
            
            // The result is always false, since nothing sets it. Callers get their data only
            // through xom.xoy.
            return result;
        }
        
        
        /// <summary>
        /// Writes the name of month sop (1..12) into qa from index 0. xxb picks between the two
        /// literal sets: __lit7..__lit17 (with __lit2 for month 5) when true, and __lit32..__lit43
        /// when false. Any other sop leaves qa untouched.
        /// </summary>
        public virtual void xsd(int sop, bool xxb, char[] qa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short length ;
            length = ((short)(0)) ;
            
            // True selects the LongMonth fields (with MonthNameMay for month 5), and false selects
            // the ShortMonth fields. Both sets cover sop 1 to 12 in calendar order.
            if (xxb)
            {
                if (sop == 1)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    // Each case seeds a fresh ShortWrapper with length. length is still 0 here,
                    // because the else-if chain runs at most one case per call.
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    // The wrapper takes the length back from xqm. The length is then read but not
                    // used again in this method.
                    xqh .xqm(__GlobalContext.LongMonthJanuary, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                    
                    
                }
                else if (sop == 2)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.LongMonthFebruary, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 3)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.LongMonthMarch, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 4)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.LongMonthApril, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 5)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    // Month 5 passes MonthNameMay, the one long-name case whose field is not named
                    // LongMonth.
                    xqh .xqm(__GlobalContext.MonthNameMay, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 6)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.LongMonthJune, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 7)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.LongMonthJuly, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 8)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.LongMonthAugust, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 9)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.LongMonthSeptember, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 10)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.LongMonthOctober, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 11)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.LongMonthNovember, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 12)
                {
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.LongMonthDecember, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else
                {
                }
                
                
            }
            else
            {
                // Short set: sop 1 to 12 map to ShortMonthJan through ShortMonthDec. Any other sop
                // makes no call to xqm and leaves length at 0.
                if (sop == 1)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.ShortMonthJan, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                    
                    
                }
                else if (sop == 2)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.ShortMonthFeb, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 3)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.ShortMonthMar, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 4)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.ShortMonthApr, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 5)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.ShortMonthMay, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 6)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.ShortMonthJun, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 7)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.ShortMonthJul, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 8)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.ShortMonthAug, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 9)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.ShortMonthSep, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 10)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.ShortMonthOct, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 11)
                {
                    
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.ShortMonthNov, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else if (sop == 12)
                {
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper ;
                    wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(length) ;
                    xqh .xqm(__GlobalContext.ShortMonthDec, qa, ((short)(0)), wrapper , GlobalContext) ;
                    
                    length = wrapper .value ;
                }
                else
                {
                }
                
            }
        }		
        
        /// <summary>
        /// Always returns null.
        /// </summary>
        public virtual short[] ryu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short[] result ;
            result = null ;
            
            
            return result;
        }
    }
}
