/*
 * Tracks one edit-box input session: the bound element, its frame and font scaled through the
 * element's draw context, the texts to show, two string buffers and an optional dialog.
 * BindElement or SetCallingElement reads geometry, font and format from the element. OpenDialog
 * and SetDialogHandle attach a dialog. WriteInputString and WriteWideString accept text only while
 * IsInputActive is true or a dialog was requested. ResetInput returns the session to type 29 and,
 * if a dialog was open, notifies it and asks the dialog host to close it. Rearm instead rebuilds
 * every field without any notification.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    public class EditBoxInput : PELTELOR.ElreVia.VisuGenerated.IVisu_EditboxInput {
        
        /// <summary>
        /// In this class only __init, __MOVE and ResetInput assign TypeCode, using 29 or the
        /// source's value. GetType returns it. The write methods and GetDisplayText branch on 31,
        /// and WriteInputString also branches on 8.
        /// </summary>
        public short TypeCode;
        
        /// <summary>
        /// Returned by GetHandle. In this class it is only set to 0 by __init or copied by __MOVE.
        /// </summary>
        public long Handle;
        
        /// <summary>
        /// Holds the element's frame after the draw-context mapping in BindElement, or a copy given
        /// to SetSurroundingRect. GetDialogRect returns it while no dialog is open.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle SurroundingRect;
        
        /// <summary>
        /// Filled by OpenDialog with the mapped element frame, shifted 2 units. ResetInput sets all
        /// four coordinates to -1.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle DialogRect;
        
        /// <summary>
        /// Written by the element's GetTextProperties during BindElement and OpenDialog, with its
        /// height then scaled. This class's GetTextProperties hands out a copy.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings TextFont;
        
        /// <summary>
        /// Set by MarkPendingIfOpen, cleared by SetDialog, CloseDialogState and ResetInput, and
        /// read through IsPending2.
        /// </summary>
        public bool IsPending;
        
        /// <summary>
        /// The column format the element reported in BindElement or OpenDialog. GetTextProperties
        /// returns its low 16 bits.
        /// </summary>
        public long TextFlags;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ValueText;
        
        /// <summary>
        /// Returned by GetDisplayText only for type 31. Other types show ValueText converted to
        /// WSTRING.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DisplayText;
        
        /// <summary>
        /// BindElement sets it to the formatted input. It is emptied when formatting overflows or
        /// when the token path runs.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ResultText;
        
        /// <summary>
        /// In this class it is only ever -1 or a value copied by __MOVE, so the length-checked path
        /// in the write methods runs only after an outside write.
        /// </summary>
        public short ChoiceIndex;
        
        /// <summary>
        /// Set by SetDialog. While true, the write methods accept text even when IsInputActive is
        /// false. Without an open dialog, it also makes IsInputActive false.
        /// </summary>
        public bool DialogRequested;
        
        /// <summary>
        /// Stored by __setInputFlags, returned by __getInputFlags and cleared by ResetInput, with
        /// no masking.
        /// </summary>
        public short InputFlags;
        
        public int DialogId;
        
        /// <summary>
        /// While true, SetDialog refuses every request. ResetInput clears it, and no method in this
        /// class sets it.
        /// </summary>
        public bool Locked;
        
        /// <summary>
        /// Set by OpenDialog and cleared by ResetInput. It selects the frame GetDialogRect returns,
        /// decides whether CloseDialogState and MarkPendingIfOpen act, and decides whether
        /// ResetInput closes the dialog.
        /// </summary>
        public bool DialogOpen;
        
        /// <summary>
        /// Set by CloseDialogState only while a dialog is open. Once true, it stops
        /// MarkPendingIfOpen until ResetInput clears it.
        /// </summary>
        public bool DialogDismissed;
        
        /// <summary>
        /// Stored unchanged by OpenDialog and returned by GetElementFlags.
        /// </summary>
        public short ElementFlags;
        
        /// <summary>
        /// OpenDialog keeps only the low 16 bits, and GetElementId masks again on read.
        /// </summary>
        public int DialogIndex;
        
        /// <summary>
        /// Receives the ElementInfo notifications from UpdateDialogInfo and is passed to the host's
        /// CloseDialog. ResetInput leaves it set.
        /// </summary>
        public PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC ActiveDialog;
        
        /// <summary>
        /// Set by SetDialogHandle when bit 32 of its flags is on. Only ResetInput clears it.
        /// </summary>
        public bool ShowPending;
        
        /// <summary>
        /// FontScale and ScaleFactor are each paired with a Has flag that the matching setter
        /// raises. ResetInput lowers both flags but leaves the stored values.
        /// </summary>
        public float FontScale;
        
        public float ScaleFactor;
        
        public bool HasFontScale;
        
        public bool HasScaleFactor;
        
        /// <summary>
        /// Stored by SetClientData and passed to the host's CloseDialog in ResetInput. It stays
        /// null until SetClientData runs.
        /// </summary>
        public ClientData2 ClientData;
        
        /// <summary>
        /// GetShadowValue returns this buffer's text. WriteInputString uses its Chars as the
        /// minimum limit for every type except 8.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineStringVariable InputBuffer;
        
        /// <summary>
        /// GetInputValue returns this buffer's text. WriteInputString uses its Chars as the maximum
        /// limit for every type except 8.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineStringVariable ShadowBuffer;
        
        /// <summary>
        /// CopyToClientData copies this array into Styles.ClientIds of the client's input data, and
        /// ColumnStates into Styles.DialogSlots.
        /// </summary>
        public short[] RowStates;
        
        public short[] ColumnStates;
        
        /// <summary>
        /// OwnerDialog, ClientFlags, Layer and ExtraData are only carried over to the client's
        /// Styles by CopyToClientData.
        /// </summary>
        public PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC OwnerDialog;
        
        public long ClientFlags;
        
        public short Layer;
        
        public short[] ExtraData;
        
        /// <summary>
        /// Set by BindElement. HasElementGone passes it to IsInputLocked.
        /// </summary>
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC Element;
        
        #region Methods
        #region inline
        #endregion inline
        public EditBoxInput(IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException unless the context is a __GlobalContext.
            __GlobalContext context = (__GlobalContext) GlobalContext;
            // Rearm runs __init, so a new instance starts as the idle type 29 with all row and
            // column states at -1.
            Rearm(false, false, GlobalContext);
        }
        #region inline
        #endregion inline
        /// <summary>
        /// Every call allocates new rectangles, a new font, strings, buffers and arrays. References
        /// that other code took to the old objects no longer follow this instance.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            this.TypeCode = ((short)(29));
this.Handle = ((long)(0));
            this.SurroundingRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            this.DialogRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            this.TextFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            this.IsPending = ((bool)(false));
this.TextFlags = ((long)(0));
            // ValueText and DisplayText are built with 255, the same size the write methods and
            // GetValueText use for their strings. ResultText uses the parameterless constructor.
            this.ValueText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((short)(255));
            this.DisplayText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((short)(255));
            this.ResultText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // ChoiceIndex -1 means no maximum length. See WriteInputString.
            this.ChoiceIndex = ((short)(-1));
this.DialogRequested = ((bool)(false));
this.InputFlags = ((short)(0));
// DialogId starts at -1 and is otherwise only copied by __MOVE.
this.DialogId = ((int)(-1));
this.Locked = ((bool)(false));
this.DialogOpen = ((bool)(false));
this.DialogDismissed = ((bool)(false));
this.ElementFlags = ((short)(0));
this.DialogIndex = ((int)(0));
// ActiveDialog, ClientData, Element and the other references start null. Until they are set,
// UpdateDialogInfo sends nothing and HasElementGone returns false.
this.ActiveDialog = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
this.ShowPending = ((bool)(false));
this.FontScale = ((float)(0F));
this.ScaleFactor = ((float)(0F));
this.HasFontScale = ((bool)(false));
this.HasScaleFactor = ((bool)(false));
this.ClientData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(null));
this.InputBuffer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineStringVariable(GlobalContext);
            this.ShadowBuffer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineStringVariable(GlobalContext);
            // 20 entries each. Every entry starts at -1, and CopyToClientData copies them out as
            // they are.
            this.RowStates = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[] {
                        20}, GlobalContext);
            this.RowStates[0] = ((short)(-1));
this.RowStates[1] = ((short)(-1));
this.RowStates[2] = ((short)(-1));
this.RowStates[3] = ((short)(-1));
this.RowStates[4] = ((short)(-1));
this.RowStates[5] = ((short)(-1));
this.RowStates[6] = ((short)(-1));
this.RowStates[7] = ((short)(-1));
this.RowStates[8] = ((short)(-1));
this.RowStates[9] = ((short)(-1));
this.RowStates[10] = ((short)(-1));
this.RowStates[11] = ((short)(-1));
this.RowStates[12] = ((short)(-1));
this.RowStates[13] = ((short)(-1));
this.RowStates[14] = ((short)(-1));
this.RowStates[15] = ((short)(-1));
this.RowStates[16] = ((short)(-1));
this.RowStates[17] = ((short)(-1));
this.RowStates[18] = ((short)(-1));
this.RowStates[19] = ((short)(-1));
// A single dimension of 20 gives indices 0 to 19, the same length as RowStates.
this.ColumnStates = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[] {
                        20}, GlobalContext);
            this.ColumnStates[0] = ((short)(-1));
this.ColumnStates[1] = ((short)(-1));
this.ColumnStates[2] = ((short)(-1));
this.ColumnStates[3] = ((short)(-1));
this.ColumnStates[4] = ((short)(-1));
this.ColumnStates[5] = ((short)(-1));
this.ColumnStates[6] = ((short)(-1));
this.ColumnStates[7] = ((short)(-1));
this.ColumnStates[8] = ((short)(-1));
this.ColumnStates[9] = ((short)(-1));
this.ColumnStates[10] = ((short)(-1));
this.ColumnStates[11] = ((short)(-1));
this.ColumnStates[12] = ((short)(-1));
this.ColumnStates[13] = ((short)(-1));
this.ColumnStates[14] = ((short)(-1));
this.ColumnStates[15] = ((short)(-1));
this.ColumnStates[16] = ((short)(-1));
this.ColumnStates[17] = ((short)(-1));
this.ColumnStates[18] = ((short)(-1));
this.ColumnStates[19] = ((short)(-1));
this.OwnerDialog = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC)(null));
this.ClientFlags = ((long)(0));
this.Layer = ((short)(0));
// ExtraData stays null unless __MOVE copies a reference into it, so otherwise CopyToClientData
// hands null to DialogIds.
this.ExtraData = ((short[])(null));
this.Element = ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(null));
        }
        #region inline
        #endregion inline
        /// <summary>
        /// The new instance already owns two 20-entry arrays from its constructor, and __MOVE fills
        /// them. This meets the equal-length rule for any source built the same way.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            EditBoxInput temp = new EditBoxInput(GlobalContext);
            temp.__MOVE(this, GlobalContext);
            return temp;
        }
        #region inline
        #endregion inline
        /// <summary>
        /// Rectangles, font and buffers are deep copies. Strings are copied by value. Dialogs,
        /// element, client data and ExtraData are shared references. RowStates and ColumnStates are
        /// copied into this instance's own arrays, so both must already have the same length.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            EditBoxInput source = ((EditBoxInput) (obj));
            this.TypeCode = source.TypeCode;
            this.Handle = source.Handle;
            // The two rectangles and the font are replaced by fresh copies, so later changes on
            // either instance stay separate.
            this.SurroundingRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) (source.SurroundingRect.__getDeepCopy(GlobalContext)));
            this.DialogRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) (source.DialogRect.__getDeepCopy(GlobalContext)));
            this.TextFont = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) (source.TextFont.__getDeepCopy(GlobalContext)));
            this.IsPending = source.IsPending;
            this.TextFlags = source.TextFlags;
            // The three strings are copied into this instance's existing strings rather than
            // replaced.
            this.ValueText.__MOVE(source.ValueText);
            this.DisplayText.__MOVE(source.DisplayText);
            this.ResultText.__MOVE(source.ResultText);
            this.ChoiceIndex = source.ChoiceIndex;
            this.DialogRequested = source.DialogRequested;
            this.InputFlags = source.InputFlags;
            this.DialogId = source.DialogId;
            this.Locked = source.Locked;
            this.DialogOpen = source.DialogOpen;
            this.DialogDismissed = source.DialogDismissed;
            this.ElementFlags = source.ElementFlags;
            this.DialogIndex = source.DialogIndex;
            // ActiveDialog is shared, so a close request made through one instance concerns the
            // same dialog the other one holds.
            this.ActiveDialog = source.ActiveDialog;
            this.ShowPending = source.ShowPending;
            this.FontScale = ((float)(source.FontScale));
            this.ScaleFactor = ((float)(source.ScaleFactor));
            this.HasFontScale = source.HasFontScale;
            this.HasScaleFactor = source.HasScaleFactor;
            this.ClientData = source.ClientData;
            this.InputBuffer = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineStringVariable) (source.InputBuffer.__getDeepCopy(GlobalContext)));
            this.ShadowBuffer = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineStringVariable) (source.ShadowBuffer.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.RowStates, this.RowStates, GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.ColumnStates, this.ColumnStates, GlobalContext);
            this.OwnerDialog = source.OwnerDialog;
            this.ClientFlags = source.ClientFlags;
            this.Layer = source.Layer;
            this.ExtraData = source.ExtraData;
            this.Element = source.Element;
        }
        #region inline
        #endregion inline
        /// <summary>
        /// Both flags are ignored. Unlike ResetInput, this sends no dialog notification and asks no
        /// host to close anything. It only rebuilds every field and returns false.
        /// </summary>
        public virtual bool Rearm(bool flagA, bool flagB, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = ((bool)(false));
            return result;
        }
        #region inline
        #endregion inline
        public virtual bool BindElement(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, long flags, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString inputText, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString dialogName, IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            // The dialog name is copied so that searching it cannot change the caller's string.
            dialogName = dialogName.__getDeepCopy();
            bool result = ((bool)(false));
            // rect and matrix start as new objects, but they are replaced below by the values the
            // element and the draw context return.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement matrix = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(null));
            char[] inputString;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StringCursor ip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StringCursor(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextRange ifp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextRange(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString formattedInput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString curInput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            short inputRadix = ((short)(0));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint visu_dummy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            bool isHex = ((bool)(false));
            bool enclose = ((bool)(false));
            bool formatOk = ((bool)(false));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString message = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // The element is bound before any other step, so a later exception still leaves it in
            // Element.
            this.Element = element;
            // The element's client data must be a ClientData2. Another type throws
            // InvalidCastException, and null fails on the next line.
            client = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(element.GetClientData(GlobalContext)));
            matrix = client.GlobalData.ChartMath.GetDrawContext(GlobalContext);
            // Only the two corner points of SurroundingRect are replaced, each mapped by
            // CopyVisual. The rectangle object itself stays the same.
            rect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(element.GetSurroundingRect(GlobalContext)));
            this.SurroundingRect.TopLeft = matrix.CopyVisual(rect.TopLeft, GlobalContext);
            this.SurroundingRect.BottomRight = matrix.CopyVisual(rect.BottomRight, GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings curFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            // curFont refers to TextFont itself, not a copy. GetTextProperties therefore fills
            // TextFont directly before the height is scaled.
            curFont = this.TextFont;
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper GlobalContext0TColFormat = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0);
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper GlobalContext0TPos = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0);
            // The element fills curFont, and therefore TextFont, plus two wrapped outputs. Only
            // the column format is kept, in TextFlags.
            element.GetTextProperties(curFont, GlobalContext0TColFormat, GlobalContext0TPos, GlobalContext);
            this.TextFlags = GlobalContext0TColFormat.value;
            this.TextFont.Height = matrix.ForwardValue(this.TextFont.Height, GlobalContext);
            isHex = ((bool)(false));
// Only bit 128 of flags is tested. The other bits are ignored here.
if ((__ConversionFunctions.UDINT_TO_DINT(flags & __ConversionFunctions.INT_TO_UDINT(128)) == 128)) {
                // For example, flags 0x81 has bit 128 set and turns isHex on, while 0x7F leaves it
                // false.
                isHex = ((bool)(true));
}
// enclose starts true on every call, so radix prefixes are added unless the dialog-name check
// below clears it.
enclose = ((bool)(true));
// With an explicit inputText the format comes from the caller. Otherwise it is read from the
// element's own text. SetCallingElement passes null here, so it always takes the element-text
// path.
if ((!((object)(inputText) == (object)(context.Visuelembase.Constants2.NullObject)))) {
                // The caller's text is converted to WSTRING before its character array becomes
                // inputString. The element's own text is not read on this path.
                message.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(inputText));
                inputString = message.value;
                // enclose is cleared only when an explicit inputText is given and the dialog name
                // contains "VisuDialogs.NumpadExtended" after position 0. In that case no radix
                // prefix is added below. __FIND returns 0 when the name is not found, so the check
                // is "> 0".
                if ((((int)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(dialogName, "VisuDialogs.NumpadExtended"))) > 0)) {
                    enclose = ((bool)(false));
}
            }
            else {
                inputString = element.GetText(GlobalContext);
            }
            // Nothing is formatted unless the text is present and IsEnabled returns true.
            // IsEnabled as shown always returns false, so this whole block runs only when a
            // derived class overrides it.
            if (((!((bool)(((object)(inputString) == (object)(context.Visuelembase.Constants2.NullObject))))) & ((bool)(this.IsEnabled(GlobalContext))))) {
                // An empty text skips all formatting, so ResultText and ValueText keep whatever
                // they held before.
                if ((((int)(context.Visuelembase.GetStringLength(inputString, GlobalContext))) > 0)) {
                    // A true result sends the text to the TextRange builder below. False leads to
                    // the token reader in the else branch.
                    if (context.Visuelembase.Hk(inputString, GlobalContext)) {
                        // When CanEdit returns false, this branch changes neither ResultText nor
                        // ValueText.
                        if (this.CanEdit(GlobalContext)) {
                            ifp.Initialize(inputString, GlobalContext);
                            // The wrapper carries formatOk into and out of BuildFormatted, and its
                            // value is read back right after the call.
                            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper ABoolTransfer= new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(formatOk);
                            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString formatResult= ifp.BuildFormatted(ABoolTransfer, GlobalContext);
                            formatOk = ABoolTransfer.value;
                            formattedInput.__MOVE(formatResult);
                            // formatOk set by BuildFormatted means the format overflowed. In that
                            // case ResultText is cleared and the fixed message "Format too long"
                            // is shown instead of a value.
                            if (formatOk) {
                                this.ResultText.__MOVE(__GlobalContext.EmptyText);
                                this.ValueText.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((short)(255), "Format too long"));
                            }
                            else {
                                this.ResultText.__MOVE(formattedInput);
                                this.ValueText.__MOVE(this.FormatValue(formattedInput, true, GlobalContext));
                            }
                        }
                    }
                    else {
                        // ResultText is emptied before the token is read, so the token path never
                        // leaves a formatted result in it.
                        this.ResultText.__MOVE(__GlobalContext.EmptyText);
                        ip.Initialize(inputString, GlobalContext);
                        // The wrapper carries the radix kind that ReadToken reports back into
                        // inputRadix, which the prefix choice below compares.
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper AShortTransfer= new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(inputRadix);
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tokenResult= ip.ReadToken(AShortTransfer, GlobalContext);
                        inputRadix = AShortTransfer.value;
                        formattedInput.__MOVE(tokenResult);
                        // Format strings "", "%s" and "%S" are plain text, so they get no radix
                        // prefix and no reformatting. The hex flag (bit 128 of flags) also skips
                        // this step.
                        if ((((((!(formattedInput.Equals(""))) & ((bool)(!(formattedInput.Equals("%s"))))) & ((bool)(!(formattedInput.Equals("%S")))))) & ((bool)(!(isHex))))) {
                            // insert non existent radix specifiers
                            if (enclose) {
                                // Adds the IEC radix prefix only when the token reader reported an
                                // octal or hex conversion. For example, token "%o" becomes "8#%o"
                                // and "%x" becomes "16#%x". Decimal tokens stay as they are.
                                if ((inputRadix == ip.OctalKind)) {
                                    formattedInput.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("8#", formattedInput));
                                }
                                else {
                                    if ((inputRadix == ip.HexKind)) {
                                        formattedInput.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("16#", formattedInput));
                                    }
                                }
                            }
                            // FormatValue as defined in this class ignores its input and returns a
                            // freshly constructed string. The comparison below therefore depends
                            // on the token only when a derived class overrides FormatValue.
                            curInput.__MOVE(this.FormatValue(formattedInput, false, GlobalContext));
                            // ValueText is replaced only when FormatValue changed the format. When
                            // the result equals the input, the previous ValueText is kept.
                            if ((!(curInput.Equals(formattedInput)))) {
                                this.ValueText.__MOVE(curInput);
                            }
                        }
                    }
                }
            }
            // result is never changed, so BindElement always returns false.
            return result;
        }
        #region inline
        #endregion inline
        /// <summary>
        /// Returns IsPending as MarkPendingIfOpen set it. A new dialog request, CloseDialogState or
        /// ResetInput clears it.
        /// </summary>
        public virtual bool IsPending2(IGlobalContext GlobalContext) {
            bool IsPending2 = ((bool)(false));
IsPending2 = IsPending;
            return IsPending2;
        }
        #region inline
        #endregion inline
        /// <summary>
        /// The text is moved into a new string, so the caller may change the result without
        /// touching ShadowBuffer.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetInputValue(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetInputValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
GetInputValue.__MOVE(this.ShadowBuffer.Text);
            return GetInputValue;
        }
        #region inline
        #endregion inline
        /// <summary>
        /// clientData and its InputData.Styles must exist. A null along that path throws
        /// NullReferenceException before anything is copied.
        /// </summary>
        public virtual bool CopyToClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            bool CopyToClientData = ((bool)(false));
            // RowStates and ColumnStates are copied element by element into the client arrays.
            // OwnerDialog and ExtraData are shared references, not copies.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(this.RowStates, clientData.InputData.Styles.ClientIds, GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(this.ColumnStates, clientData.InputData.Styles.DialogSlots, GlobalContext);
            clientData.InputData.Styles.Dialog = this.OwnerDialog;
            // ClientFlags is masked to its low 32 bits. For example, 0x1_0000_0005 is stored as 5.
            clientData.InputData.Styles.Timestamp = ((long)(this.ClientFlags) & ((long)(4294967295)));
// Layer is stored as PendingIndex without conversion.
clientData.InputData.Styles.PendingIndex = this.Layer;
            clientData.InputData.Styles.DialogIds = this.ExtraData;
            // The method always returns false, whatever was copied.
            return CopyToClientData;
        }
        #region inline
        #endregion inline
        /// <summary>
        /// Returns a new string holding InputBuffer's text, while GetInputValue returns
        /// ShadowBuffer's text.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetShadowValue(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetShadowValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
GetShadowValue.__MOVE(this.InputBuffer.Text);
            return GetShadowValue;
        }
        #region inline
        #endregion inline
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BaseElement GetDialogInfo(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BaseElement GetDialogInfo = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BaseElement)(null));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BaseElement element = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BaseElement)(null));
GetDialogInfo = element;
            return GetDialogInfo;
        }
        #region inline
        #endregion inline
        public virtual void ClearState(IGlobalContext GlobalContext) {
        }
        #region inline
        #endregion inline
        /// <summary>
        /// True after CloseDialogState ran while a dialog was open, until ResetInput clears it.
        /// </summary>
        public virtual bool IsDialogDismissed(IGlobalContext GlobalContext) {
            bool IsDialogDismissed = ((bool)(false));
IsDialogDismissed = this.DialogDismissed;
            return IsDialogDismissed;
        }
        #region inline
        #endregion inline
        public virtual void OnDialogReset(IGlobalContext GlobalContext) {
        }
        #region inline
        #endregion inline
        public virtual void SetVariables(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, string variable, string argument1, string argument2, IGlobalContext GlobalContext) {
        }
        #region inline
        #endregion inline
        public virtual bool CanEdit(IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            bool CanEdit = ((bool)(false));
            bool noSemanticFormatting = ((bool)(false));
            // When Commands.IsConnected is true, the method returns false at once. Otherwise it
            // always returns true.
            if (context.Visuelembase.Commands.IsConnected) {
                return CanEdit;
            }
// Editing is allowed only when the global Ct.ckm flag is off.
noSemanticFormatting = ((bool)(true));
CanEdit = noSemanticFormatting;
            return CanEdit;
        }
        #region inline
        #endregion inline
        /// <summary>
        /// Only the reference is stored, so the record is shared with the caller. The method
        /// returns false.
        /// </summary>
        public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext) {
            bool SetClientData = ((bool)(false));
ClientData = clientData;
            return SetClientData;
        }
        #region inline
        #endregion inline
        public virtual short ValidateInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString input, short maxLength, PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks checks, IGlobalContext GlobalContext) {
            short ValidateInput = ((short)(0));
            long write_result = ((long)(0));
            return ValidateInput;
        }
        #region inline
        #endregion inline
        public virtual bool OpenDialog(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog, short elementFlags, int dialogIndex, IGlobalContext GlobalContext) {
            bool OpenDialog = ((bool)(false));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement matrix = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            // Unlike BindElement, the draw context comes from the clientData argument, not from
            // the element's own client data.
            matrix = clientData.GlobalData.ChartMath.GetDrawContext(GlobalContext);
            rect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(element.GetSurroundingRect(GlobalContext)));
            this.DialogRect.TopLeft = matrix.CopyVisual(rect.TopLeft, GlobalContext);
            this.DialogRect.BottomRight = matrix.CopyVisual(rect.BottomRight, GlobalContext);
            // The dialog frame is pulled 2 units up and left, and its bottom is moved up 2. The
            // right edge is not changed. For example, element corners (100,50)-(200,80) give
            // (98,48)-(200,78). short arithmetic wraps if a coordinate is near -32768.
            this.DialogRect.TopLeft.X = ((short)(((short)(this.DialogRect.TopLeft.X) - ((short)(2)))));
this.DialogRect.TopLeft.Y = ((short)(((short)(this.DialogRect.TopLeft.Y) - ((short)(2)))));
this.DialogRect.BottomRight.Y = ((short)(((short)(this.DialogRect.BottomRight.Y) - ((short)(2)))));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings curFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            // curFont is TextFont itself, so here too the element writes straight into the stored
            // font.
            curFont = this.TextFont;
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper GlobalContext0TColFormat = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0);
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper GlobalContext0TPos = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0);
            element.GetTextProperties(curFont, GlobalContext0TColFormat, GlobalContext0TPos, GlobalContext);
            this.TextFlags = GlobalContext0TColFormat.value;
            // The font height is passed through the zoom matrix, so the stored font matches the
            // scaled rectangle. BindElement does the same step.
            this.TextFont.Height = matrix.ForwardValue(this.TextFont.Height, GlobalContext);
            // DialogOpen switches GetDialogRect to DialogRect and changes how IsInputActive treats
            // DialogRequested.
            this.DialogOpen = ((bool)(true));
// elementFlags is stored unchanged and is later returned by GetElementFlags.
this.ElementFlags = elementFlags;
            // Only the low 16 bits of dialogIndex are kept. For example, 0x12345 is stored as
            // 0x2345. GetElementId masks the same way.
            this.DialogIndex = ((int)(dialogIndex & 65535));
// The dialog reference is kept for UpdateDialogInfo and for the close request in ResetInput. The
// method returns false.
this.ActiveDialog = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC)(dialog));
            return OpenDialog;
        }
        #region inline
        #endregion inline
        public virtual void UpdateDialogInfo(short state, IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            // A fresh ElementInfo is built on every call. The same object is reused for each
            // notification, with only Param1 changed between calls.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
            info.RequestedInfo = context.Visuelembase.InfoCodeSet.bjd;
            // Each ElementInfo call first sends Param1 = -1 (as DWORD 0xFFFFFFFF). Then it sends
            // 1, 2 or both, depending on state. Any other state, such as the -1 used by
            // ResetInput, sends only the -1 call.
            if ((!((object)(this.ActiveDialog) == (object)(context.Visuelembase.Constants2.NullObject)))) {
                // The first notice goes out right after this assignment. The dialog is cast to
                // IVisualElementIEC for every call, so a dialog object that does not implement it
                // throws InvalidCastException.
                info.Param1 = ((long)(__ConversionFunctions.SINT_TO_DWORD(-1)) & ((long)(4294967295)));
((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this.ActiveDialog)).ElementInfo(info, GlobalContext);
                // The states are compared in a fixed order, and only the first match sends
                // anything beyond the first notice.
                if ((state == context.Visuelembase.Constants2.biz)) {
                    info.Param1 = 1;
                    ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this.ActiveDialog)).ElementInfo(info, GlobalContext);
                }
                else {
                    if ((state == context.Visuelembase.Constants2.bja)) {
                        info.Param1 = 2;
                        ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this.ActiveDialog)).ElementInfo(info, GlobalContext);
                    }
                    else {
                        // State E.yp sends both notifications, 1 then 2, in that order.
                        if ((state == context.Visuelembase.Constants2.ShortOne2)) {
                            info.Param1 = 1;
                            ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this.ActiveDialog)).ElementInfo(info, GlobalContext);
                            info.Param1 = 2;
                            ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this.ActiveDialog)).ElementInfo(info, GlobalContext);
                        }
                    }
                }
            }
        }
        #region inline
        #endregion inline
        public virtual short WriteInputString(string input, PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            short WriteInput_Exception = ((short)(0));
            // Both check objects are built on every call, and only the one chosen below is passed
            // on.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputCheck visuInp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputCheck(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputCheckWithLength newInputCheck = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputCheckWithLength(GlobalContext);
            PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks actInpCheck = ((PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks)(null));
            short result = ((short)(0));
            float base_0 = ((float)(0F));
            bool flag = ((bool)(false));
            // Writes are refused with the E.ys code unless input is active or a dialog was
            // requested. A vanished element returns E.yp before any check is built.
            if ((!(this.IsInputActive(GlobalContext)) & !(this.DialogRequested))) {
                // The refusal is returned without consulting HasElementGone or building any check.
                WriteInput_Exception = context.Visuelembase.Constants2.KeyCode53;
            }
            else {
                if (this.HasElementGone(GlobalContext)) {
                    WriteInput_Exception = context.Visuelembase.Constants2.ShortOne2;
                    return WriteInput_Exception;
                }
                // For every type except 8, the minimum and maximum limits come from the two
                // buffers. Both check objects get the same limits, so whichever one is chosen
                // below carries them.
                if ((this.TypeCode != 8)) {
                    // For type 8, both checks keep the limits their constructors gave them.
                    newInputCheck.MinValue = this.InputBuffer.Chars;
                    visuInp.MinValue = this.InputBuffer.Chars;
                    newInputCheck.MaxValue = this.ShadowBuffer.Chars;
                    visuInp.MaxValue = this.ShadowBuffer.Chars;
                }
                // A non-negative ChoiceIndex is used as the maximum length and selects the
                // length-checked variant. -1 (the reset value) means no length limit.
                if ((this.ChoiceIndex >= 0)) {
                    newInputCheck.MaxLength = this.ChoiceIndex;
                    actInpCheck = ((PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks)(newInputCheck));
                }
                else {
                    actInpCheck = ((PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks)(visuInp));
                }
                // Type 31 is passed on as a wide string. All other types go through WriteValue as
                // a 255-character string. WriteWideString sends non-31 types back here, so the
                // type must not change between the two calls, or they would call each other.
                if ((31 == this.GetType(GlobalContext))) {
                    // The string is converted to WSTRING and back to a .NET string with GetString.
                    // WriteWideString then runs its own gate again.
                    WriteInput_Exception = this.WriteWideString(__ConversionFunctions.STRING_TO_WSTRING(input).GetString(), clientData, GlobalContext);
                }
                else {
                    // clientData must be a ClientData2 here, or the cast throws
                    // InvalidCastException.
                    WriteInput_Exception = this.WriteValue(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(clientData)), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((short)(255), input), actInpCheck, GlobalContext);
                }
            }
            return WriteInput_Exception;
        }
        #region inline
        #endregion inline
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatValue(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString input, bool isFormatString, IGlobalContext GlobalContext) {
            input = input.__getDeepCopy();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString inputString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            float factor = ((float)(0F));
            short nextFactor = ((short)(0));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PrintfFormatElement visu_dummy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PrintfFormatElement(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable dateTimeValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString checkedInput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString inputWithoutPostfix = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(null));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString numberString = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(null));
            short floatIndex = ((short)(0));
            short i = ((short)(0));
            FormatValue.__MOVE(inputString);
            return FormatValue;
        }
        #region inline
        #endregion inline
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetDialogRect(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetDialogRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            // While a dialog is open the dialog frame is returned. Otherwise the element frame is
            // returned. Both are returned as copies.
            if (this.DialogOpen) {
                GetDialogRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) (this.DialogRect.__getDeepCopy(GlobalContext)));
            }
            else {
                GetDialogRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) (this.SurroundingRect.__getDeepCopy(GlobalContext)));
            }
            return GetDialogRect;
        }
        #region inline
        #endregion inline
        /// <summary>
        /// This overload takes a context argument, so object.GetType() stays available. Calls in
        /// this class pass GlobalContext and get TypeCode.
        /// </summary>
        public virtual short GetType(IGlobalContext GlobalContext) {
            short GetType = ((short)(0));
GetType = this.TypeCode;
            return GetType;
        }
        #region inline
        #endregion inline
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatFloat(float number, IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatFloat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            float value = ((float)(0F));
            return FormatFloat;
        }
        #region inline
        #endregion inline
        public virtual bool SetDialogHandle(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog, long flags, IGlobalContext GlobalContext) {
            bool SetDialogHandle = ((bool)(false));
// The dialog is stored whatever the flags are. When bit 32 is off, an earlier ShowPending stays as
// it was.
this.ActiveDialog = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC)(dialog));
            // Bit 32 of flags asks for a deferred show. ResetInput later clears ShowPending and
            // sends a close notification.
            if ((((int)(((int)(__ConversionFunctions.UDINT_TO_DINT(flags & 32))))) == 32)) {
                // For example, flags 33 has bit 32 set and turns ShowPending on, while flags 16
                // does not.
                this.ShowPending = ((bool)(true));
}
            return SetDialogHandle;
        }
        #region inline
        #endregion inline
        public virtual int GetElementId(IGlobalContext GlobalContext) {
            int GetElementId = ((int)(0));
            int GetElementId_temp = ((int)(0));
// The mask keeps the result within 0 to 65535, even for a value __MOVE copied from another
// instance. For example, 70000 gives 4464.
GetElementId_temp = ((int)(((int)(this.DialogIndex & 65535))));
GetElementId = GetElementId_temp;
            return GetElementId;
        }
        #region inline
        #endregion inline
        public virtual short WriteWideString(string input, PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            short WriteInput_Exception = ((short)(0));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputCheck visuInp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputCheck(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputCheckWithLength newInputCheck = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.InputCheckWithLength(GlobalContext);
            PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks actInpCheck = ((PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks)(null));
            short result = ((short)(0));
            // This is the same gate as in WriteInputString. Without active input or a request, the
            // refusal code is returned and nothing is validated.
            if ((!(this.IsInputActive(GlobalContext)) & !(this.DialogRequested))) {
                WriteInput_Exception = context.Visuelembase.Constants2.KeyCode53;
            }
            else {
                if (this.HasElementGone(GlobalContext)) {
                    WriteInput_Exception = context.Visuelembase.Constants2.ShortOne2;
                    return WriteInput_Exception;
                }
                // Mirror of WriteInputString: type 31 is validated here and everything else is
                // converted to STRING and forwarded. The length limit is ChoiceIndex, and it is
                // also passed as maxLength.
                if ((31 == this.GetType(GlobalContext))) {
                    if ((this.ChoiceIndex >= 0)) {
                        newInputCheck.MaxLength = this.ChoiceIndex;
                        actInpCheck = ((PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks)(newInputCheck));
                    }
                    else {
                        actInpCheck = ((PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks)(visuInp));
                    }
                    // The wide text is wrapped in a 255-character string and passed with
                    // ChoiceIndex as maxLength, so -1 is passed when no limit is set.
                    WriteInput_Exception = this.ValidateInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(clientData)), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((short)(255), input), this.ChoiceIndex, actInpCheck, GlobalContext);
                }
                else {
                    // For other types, the text is converted to STRING and handed to
                    // WriteInputString. That method checks the gate again and calls WriteValue,
                    // because the type is not 31.
                    WriteInput_Exception = this.WriteInputString(__ConversionFunctions.WSTRING_TO_STRING(input).GetString(), clientData, GlobalContext);
                }
            }
            return WriteInput_Exception;
        }
        #region inline
        #endregion inline
        public virtual short WriteValue(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString input, PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks checks, IGlobalContext GlobalContext) {
            short WriteValue = ((short)(0));
            return WriteValue;
        }
        #region inline
        #endregion inline
        public virtual bool SetScaleFactor(float factor, IGlobalContext GlobalContext) {
            bool SetScaleFactor = ((bool)(false));
// No range check is made, so 0 or a negative factor is stored as given.
this.ScaleFactor = ((float)(factor));
this.HasScaleFactor = ((bool)(true));
            return SetScaleFactor;
        }
        #region inline
        #endregion inline
        public virtual bool SetSurroundingRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, IGlobalContext GlobalContext) {
            // The rectangle is copied on entry and copied again on store, so the caller's
            // rectangle is never shared.
            rect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) (rect.__getDeepCopy(GlobalContext)));
            bool SetSurroundingRect = ((bool)(false));
this.SurroundingRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) (rect.__getDeepCopy(GlobalContext)));
            return SetSurroundingRect;
        }
        #region inline
        #endregion inline
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetValueText(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetValueText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((short)(255));
// The value is copied into a new 255-character string, so the caller never receives ValueText
// itself.
GetValueText.__MOVE(this.ValueText);
            return GetValueText;
        }
        #region inline
        #endregion inline
        public virtual bool SetFontScale(float scale, IGlobalContext GlobalContext) {
            bool SetFontScale = ((bool)(false));
this.FontScale = ((float)(scale));
this.HasFontScale = ((bool)(true));
            return SetFontScale;
        }
        #region inline
        #endregion inline
        public virtual long GetHandle(IGlobalContext GlobalContext) {
            long GetHandle = ((long)(0));
GetHandle = this.Handle;
            return GetHandle;
        }
        #region inline
        #endregion inline
        public virtual bool CloseDialogState(IGlobalContext GlobalContext) {
            bool CloseDialogState = ((bool)(false));
this.IsPending = ((bool)(false));
            // DialogDismissed is set only if a dialog is open. IsPending is always cleared.
            if (this.DialogOpen) {
                this.DialogDismissed = ((bool)(true));
            }
            return CloseDialogState;
        }
        #region inline
        #endregion inline
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetDisplayText(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetDisplayText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((short)(255));
            // Type 31 returns the wide DisplayText. Other types return ValueText converted to
            // WSTRING.
            if ((31 == this.GetType(GlobalContext))) {
                GetDisplayText.__MOVE(this.DisplayText);
            }
            else {
                GetDisplayText.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(this.ValueText));
            }
            return GetDisplayText;
        }
        #region inline
        #endregion inline
        public virtual bool ResetInput(IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            bool ResetInput = ((bool)(false));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand ico = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand)(null));
// OnDialogReset runs before any field is cleared, so an override still sees the old state.
this.OnDialogReset(GlobalContext);
            // Type 29 is the idle type. IsInputActive is false while TypeCode is 29, so further
            // writes are refused.
            this.TypeCode = ((short)(29));
            // Both buffers are reset in place, so other code holding them sees the cleared state.
            this.InputBuffer.Reset(GlobalContext);
            this.ShadowBuffer.Reset(GlobalContext);
            this.HasFontScale = ((bool)(false));
            this.HasScaleFactor = ((bool)(false));
this.IsPending = ((bool)(false));
            // With -1, the next write runs without a length limit.
            this.ChoiceIndex = ((short)(-1));
            this.Locked = ((bool)(false));
this.InputFlags = ((short)(0));
            // The dialog rectangle is set to -1 and the host is told to close ActiveDialog only if
            // a dialog was open. ActiveDialog itself is not cleared here.
            if (this.DialogOpen) {
                this.DialogOpen = ((bool)(false));
this.DialogDismissed = ((bool)(false));
// The dialog frame is set to -1 in all four coordinates before the notice and the close request
// are sent.
this.DialogRect.BottomRight.X = ((short)(-1));
this.DialogRect.BottomRight.Y = ((short)(-1));
this.DialogRect.TopLeft.X = ((short)(-1));
this.DialogRect.TopLeft.Y = ((short)(-1));
this.UpdateDialogInfo(((short)(-1)), GlobalContext);
                // Commands.Port must be an IVisuManager, and its dialog host an ElementCommand.
                // Either cast failing throws InvalidCastException after the fields above are
                // already cleared.
                ico = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand)(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager)(context.Visuelembase.Commands.Port)).GetDialogHost(GlobalContext)));
                // ClientData is passed as it is, and it is null if SetClientData was never called.
                ico.CloseDialog(this.ActiveDialog, ((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(this.ClientData)), GlobalContext);
            }
            // A pending show from SetDialogHandle (flag bit 32) also sends the close notification,
            // even if no dialog was opened.
            if (this.ShowPending) {
                // When a dialog was open and a show was also pending, two -1 notices are sent, one
                // from each block.
                this.ShowPending = ((bool)(false));
this.UpdateDialogInfo(((short)(-1)), GlobalContext);
            }
            return ResetInput;
        }
        #region inline
        #endregion inline
        public virtual short GetElementFlags(IGlobalContext GlobalContext) {
            short GetElementFlags = ((short)(0));
            short GetElementFlags_temp = ((short)(0));
GetElementFlags_temp = ((short)(this.ElementFlags));
GetElementFlags = GetElementFlags_temp;
            return GetElementFlags;
        }
        #region inline
        #endregion inline
        public virtual bool SetDialog(bool requested, IGlobalContext GlobalContext) {
            bool SetDialog = ((bool)(false));
            // A locked box refuses the request and returns false, leaving DialogRequested and
            // IsPending unchanged.
            if (this.Locked) {
                SetDialog = ((bool)(false));
return SetDialog;
            }
SetDialog = ((bool)(true));
// Passing false clears an earlier request, and the call still returns true.
this.DialogRequested = requested;
// A new request clears IsPending, so a mark set by MarkPendingIfOpen does not carry over.
this.IsPending = ((bool)(false));
            return SetDialog;
        }
        #region inline
        #endregion inline
        public virtual bool __setInputFlags(short flags, IGlobalContext GlobalContext) {
            bool __setInputFlags = ((bool)(false));
this.InputFlags = ((short)(flags));
            return __setInputFlags;
        }
        #region inline
        #endregion inline
        public virtual bool HasElementGone(IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            bool HasElementGone = ((bool)(false));
            HasElementGone = ((bool)(false));
// The element counts as gone only when one is bound. With no element bound, the answer is false.
if ((!((object)(this.Element) == (object)(context.Visuelembase.Constants2.NullObject)))) {
                // The answer comes from context.Visuelembase.IsInputLocked for the bound element.
                HasElementGone = ((bool)(context.Visuelembase.IsInputLocked(this.Element, GlobalContext)));
}
            return HasElementGone;
        }
        #region inline
        #endregion inline
        public virtual bool IsInputActive(IGlobalContext GlobalContext) {
            bool IsInputActive = ((bool)(false));
            // While a dialog is open, a pending DialogRequested does not block input. Without a
            // dialog, a request makes input inactive.
            if (this.DialogOpen) {
                // For example, an enabled box with TypeCode 31 and DialogRequested set gives true
                // here, while the else branch would give false.
                IsInputActive = ((bool)(this.IsEnabled(GlobalContext) & !(this.TypeCode == 29)));
            }
            else {
                IsInputActive = ((bool)((this.IsEnabled(GlobalContext) & !(this.TypeCode == 29)) & !(this.DialogRequested)));
            }
            return IsInputActive;
        }
        #region inline
        #endregion inline
        /// <summary>
        /// Returns a copy of SurroundingRect whether or not a dialog is open, unlike GetDialogRect.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetSurroundingRectCopy(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetSurroundingRectCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            GetSurroundingRectCopy = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) (this.SurroundingRect.__getDeepCopy(GlobalContext)));
            return GetSurroundingRectCopy;
        }
        #region inline
        #endregion inline
        public virtual short __getInputFlags(IGlobalContext GlobalContext) {
            short __getInputFlags = ((short)(0));
            short __getInputFlags_temp = ((short)(0));
__getInputFlags_temp = ((short)(this.InputFlags));
__getInputFlags = __getInputFlags_temp;
            return __getInputFlags;
        }
        #region inline
        #endregion inline
        public virtual bool MarkPendingIfOpen(IGlobalContext GlobalContext) {
            bool MarkPendingIfOpen = ((bool)(false));
            // IsPending is set only while a dialog is open and has not been dismissed. After
            // CloseDialogState it stays false until ResetInput.
            if (this.DialogOpen) {
                if ((!(this.DialogDismissed))) {
                    IsPending = ((bool)(true));
                }
            }
            return MarkPendingIfOpen;
        }
        #region inline
        #endregion inline
        public virtual bool GetTextProperties(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper format, IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            bool result = ((bool)(false));
            // font and format are each optional. Passing E.yd for either skips that output.
            if ((!((object)(font) == (object)(context.Visuelembase.Constants2.NullObject)))) {
                // font receives TextFont's values through __MOVE. The caller's font object is
                // kept, not replaced.
                font.__MOVE(this.TextFont, GlobalContext);
            }
            if ((!((object)(format) == (object)(context.Visuelembase.Constants2.NullObject)))) {
                // Only the low 16 bits of TextFlags are returned as the format.
                format.value = ((int)(__ConversionFunctions.DWORD_TO_WORD(this.TextFlags) & 65535));
            }
            return result;
        }
        #region inline
        #endregion inline
        public virtual bool IsEnabled(IGlobalContext GlobalContext) {
            bool IsEnabled = ((bool)(false));
// IsInputActive includes this result in both branches. With this base implementation, input is
// therefore never active, and the write methods pass their gate only through DialogRequested.
return IsEnabled;
        }
        #region inline
        #endregion inline
        public virtual bool SetCallingElement(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, IGlobalContext GlobalContext) {
            bool SetCallingElement = ((bool)(false));
// Binds with no flags, no explicit input text and an empty dialog name. The format is then read
// from the element text, and radix prefixes stay enabled.
SetCallingElement = this.BindElement(element, ((long)(0)), ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(null)), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((short)(0), ""), GlobalContext);
            // Returns BindElement's result, which is false.
            return SetCallingElement;
        }
        #endregion Methods
    }
}
