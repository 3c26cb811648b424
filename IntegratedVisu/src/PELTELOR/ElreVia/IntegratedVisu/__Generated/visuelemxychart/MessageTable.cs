/*
 * Maps the XY chart's message ids to message texts. __init, reached from the constructor through
 * Initialize, builds a fixed table of 28 entries, pairing texts from static members of
 * __GlobalContext with ids from the context's Visuelemxychart.MessageIds. GetMessageText finds an
 * id by a linear scan and returns a new string holding that entry's text; unknown ids fall back to
 * a default entry, and the id can be appended. __getDeepCopy builds a fresh table and copies the
 * source's entries into it with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {

    
    
    public class MessageTable {
        
        /// <summary>
        /// After __init this array holds exactly 28 entries, one for each id from MessageIdNone
        /// through MessageId27.
        /// </summary>
        public MessageEntry[] Entries;
        
        public MessageTable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            MessageTable l = this;
            int i;
            // The one-element dimension array sets the table length to 28, which matches the loop
            // bound and the last index, 27, used below.
            int[] j = new int[1];
            j[0] = 28;
            l.Entries = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_70(j, GlobalContext);
            i = 0;
            // Each slot gets a new MessageEntry first, because the lines below call __MOVE on
            // every entry's Text and need an object there.
            for (; (i < 28); i = (i + 1)) {
                this.Entries[i] = new MessageEntry(GlobalContext);
            }
            // The text is moved into the entry's existing Text object; texts come from static
            // members of __GlobalContext, while ids come from the context instance f.
            this.Entries[0].Text.__MOVE(__GlobalContext.EmptyText);
            this.Entries[0].MessageId = f.Visuelemxychart.MessageIds.MessageIdNone;
            // GetMessageText uses the value of MessageId01 as its default index into Entries, so
            // an unmatched id reaches this entry only while that value is 1.
            this.Entries[1].Text.__MOVE(__GlobalContext.UnknownMessageText);
            this.Entries[1].MessageId = f.Visuelemxychart.MessageIds.MessageId01;
            this.Entries[2].Text.__MOVE(__GlobalContext.RegisterClientDataFailedOne);
            this.Entries[2].MessageId = f.Visuelemxychart.MessageIds.MessageId02;
            this.Entries[3].Text.__MOVE(__GlobalContext.RegisterClientDataFailedTwo);
            this.Entries[3].MessageId = f.Visuelemxychart.MessageIds.MessageId03;
            this.Entries[4].Text.__MOVE(__GlobalContext.MeasureCharactersNotDoneMessage);
            this.Entries[4].MessageId = f.Visuelemxychart.MessageIds.MessageId04;
            this.Entries[5].Text.__MOVE(__GlobalContext.MeasureCharactersNotDoneSecondMessage);
            this.Entries[5].MessageId = f.Visuelemxychart.MessageIds.MessageId05;
            this.Entries[6].Text.__MOVE(__GlobalContext.MeasureStringAllocationFailure);
            this.Entries[6].MessageId = f.Visuelemxychart.MessageIds.MessageId06;
            this.Entries[7].Text.__MOVE(__GlobalContext.CurveDataIncompleteMessage);
            this.Entries[7].MessageId = f.Visuelemxychart.MessageIds.MessageId07;
            this.Entries[8].Text.__MOVE(__GlobalContext.CurveAllocationFailure);
            this.Entries[8].MessageId = f.Visuelemxychart.MessageIds.MessageId08;
            this.Entries[9].Text.__MOVE(__GlobalContext.ReferenceCurveAllocationFailure);
            this.Entries[9].MessageId = f.Visuelemxychart.MessageIds.MessageId09;
            this.Entries[10].Text.__MOVE(__GlobalContext.HeapCurveAllocationFailure);
            this.Entries[10].MessageId = f.Visuelemxychart.MessageIds.MessageId10;
            this.Entries[11].Text.__MOVE(__GlobalContext.ClientDestroyedMessage);
            this.Entries[11].MessageId = f.Visuelemxychart.MessageIds.MessageId11;
            this.Entries[12].Text.__MOVE(__GlobalContext.ClientCreatedMessage);
            this.Entries[12].MessageId = f.Visuelemxychart.MessageIds.MessageId12;
            this.Entries[13].Text.__MOVE(__GlobalContext.ClientHandlingSpaceMessage);
            this.Entries[13].MessageId = f.Visuelemxychart.MessageIds.MessageId13;
            this.Entries[14].Text.__MOVE(__GlobalContext.CurveProgrammingAllocationFailure);
            this.Entries[14].MessageId = f.Visuelemxychart.MessageIds.MessageId14;
            this.Entries[15].Text.__MOVE(__GlobalContext.CurvesCsInitialAllocationFailure);
            this.Entries[15].MessageId = f.Visuelemxychart.MessageIds.MessageId15;
            this.Entries[16].Text.__MOVE(__GlobalContext.AxesCsInitialAllocationFailure);
            this.Entries[16].MessageId = f.Visuelemxychart.MessageIds.MessageId16;
            this.Entries[17].Text.__MOVE(__GlobalContext.ImageNameUnicodeMessage);
            this.Entries[17].MessageId = f.Visuelemxychart.MessageIds.MessageId17;
            this.Entries[18].Text.__MOVE(__GlobalContext.LabelTextUnicodeMessage);
            this.Entries[18].MessageId = f.Visuelemxychart.MessageIds.MessageId18;
            this.Entries[19].Text.__MOVE(__GlobalContext.InvalidGeneratedCodeCallMessage);
            this.Entries[19].MessageId = f.Visuelemxychart.MessageIds.MessageId19;
            this.Entries[20].Text.__MOVE(__GlobalContext.InvalidCurveCallMessage);
            this.Entries[20].MessageId = f.Visuelemxychart.MessageIds.MessageId20;
            this.Entries[21].Text.__MOVE(__GlobalContext.InvalidConversionMessage);
            this.Entries[21].MessageId = f.Visuelemxychart.MessageIds.MessageId21;
            this.Entries[22].Text.__MOVE(__GlobalContext.ZoomingActivationFailure);
            this.Entries[22].MessageId = f.Visuelemxychart.MessageIds.MessageId22;
            this.Entries[23].Text.__MOVE(__GlobalContext.ZoomingDeactivationFailure);
            this.Entries[23].MessageId = f.Visuelemxychart.MessageIds.MessageId23;
            this.Entries[24].Text.__MOVE(__GlobalContext.PanningActivationFailure);
            this.Entries[24].MessageId = f.Visuelemxychart.MessageIds.MessageId24;
            this.Entries[25].Text.__MOVE(__GlobalContext.PanningDeactivationFailure);
            this.Entries[25].MessageId = f.Visuelemxychart.MessageIds.MessageId25;
            this.Entries[26].Text.__MOVE(__GlobalContext.DrawPointLimitError);
            this.Entries[26].MessageId = f.Visuelemxychart.MessageIds.MessageId26;
            this.Entries[27].Text.__MOVE(__GlobalContext.MulticlientAllocError);
            this.Entries[27].MessageId = f.Visuelemxychart.MessageIds.MessageId27;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            MessageTable i;
            // The constructor has already built the new table in full; __MOVE then overwrites its
            // entries with this table's entries.
            i = new MessageTable(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // obj must be a MessageTable, or the cast throws; Entries is passed as the target and
            // is not reassigned, so this table keeps its own array.
            MessageTable f = ((MessageTable)(obj));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.Entries, this.Entries, GlobalContext);
        }
        
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Rebuilds the whole table from scratch, replacing every entry, and always returns
            // false.
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
            
        /// <summary>
        /// Example: if the scan finds messageId 5 at Entries[5] and appendId is true, the result is
        /// that entry's text followed by " (msgId: 5)".
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetMessageText(short messageId, bool appendId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString i;
            i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            short j = 0;
            short k = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString l;
            l = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // For MessageIdNone the new, unmodified string i is returned, and no id is appended
            // even when appendId is true.
            if ((messageId == f.Visuelemxychart.MessageIds.MessageIdNone)) {
                return i;
            }
            k = f.Visuelemxychart.MessageIds.MessageId01;
            j = 0;
            // The scan covers indices 0 through MessageCount − 1 and stops at the first match, so
            // if ids repeat, the lowest index wins; MessageCount must not exceed 28, the length of
            // Entries, and if it is 0 the default index stays.
            for (; !(j > (f.Visuelemxychart.MessageIds.MessageCount - 1)); j++) {
                if ((this.Entries[j].MessageId == messageId)) {
                    k = j;
                    break;
                }
            }
            // The suffix shows the requested messageId, not the id of the entry found, so an
            // unknown id still reports its own number beside the default text.
            if (appendId) {
                l.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(" (msgId: ", PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(messageId)));
                l.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(l, ")"));
                i.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.Entries[k].Text, l));
            }
            else {
                // The entry's text is moved into the separate string i, and the caller gets i
                // rather than the table's Text object.
                i.__MOVE(this.Entries[k].Text);
            }
            return i;
        }
        
        public virtual void Process(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
}
