/*
 * Binds an edit box to one online variable and moves values in both directions. SetVariables2
 * registers the variable from an expression, optionally with a conversion, resumes it, fills the
 * shown text and binds the input and shadow buffers. GetType returns the variable's data type
 * code, or the string code when the variable lacks IVisuOnlineVariable2. That code picks the text
 * slot in SetVariables2 and the date/time path in WriteValue. For date and time types, WriteValue
 * renders the current value with BuildTimeValue, parses the user's entry against it and reformats
 * it. Every write ends in Visu_FctWriteValueIfValidConverted with the caller's input checks.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	public class EditboxElement : EditBoxInput, IVisu_EditboxInput2, IVisu_EditboxInput {
		/// <summary>
		/// Type codes compared with GetType's result. TimeType, DateType, TimeOfDayType and
		/// DateAndTimeType select the date/time handling in WriteValue and BuildTimeValue.
		/// StringType is reported when the variable cannot give its own type. WStringType sends the
		/// formatted value to DisplayText instead of ValueText.
		/// </summary>
		private const short TimeType = 7;
		private const short DateType = 18;
		private const short TimeOfDayType = 19;
		private const short DateAndTimeType = 20;
		private const short StringType = 29;
		private const short WStringType = 31;
		
		/// <summary>
		/// The bound online variable
		/// </summary>
		public IVisuOnlineVariable OnlineVariable;
		
		public EditboxElement(IGlobalContext GlobalContext): base(GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			// Rearm runs __init, which first runs the base __init and then leaves OnlineVariable
			// null, so a new element reports IsEnabled false until SetVariables binds a variable.
			Rearm(false,false,GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext){
			base.__init(GlobalContext);
			var f = (__GlobalContext)GlobalContext;
			OnlineVariable = null;
		}
		
		public override Object __getDeepCopy(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			EditboxElement i = new EditboxElement(GlobalContext);
			i.__MOVE(this,GlobalContext);
			return i;
		}
		
		/// <summary>
		/// Takes every field from another EditboxElement. The rectangles, the font and both online
		/// string buffers are deep-copied, and the three text buffers are moved in. RowStates and
		/// ColumnStates go through __ArrayCopy. OnlineVariable, ClientData, OwnerDialog, ExtraData
		/// and Element are assigned by reference, so the copy and the source share the same bound
		/// variable.
		/// </summary>
		public override void __MOVE(Object obj,IGlobalContext GlobalContext){
			EditboxElement f = (EditboxElement)obj;
			TypeCode = f.TypeCode;
			Handle = f.Handle;
			SurroundingRect = (VisuRectangle)f.SurroundingRect.__getDeepCopy(GlobalContext);
			DialogRect = (VisuRectangle)f.DialogRect.__getDeepCopy(GlobalContext);
			TextFont = (FontSettings)f.TextFont.__getDeepCopy(GlobalContext);
			IsPending = f.IsPending;
			TextFlags = f.TextFlags;
			ValueText.__MOVE(f.ValueText);
			DisplayText.__MOVE(f.DisplayText);
			ResultText.__MOVE(f.ResultText);
			ChoiceIndex = f.ChoiceIndex;
			DialogRequested = f.DialogRequested;
			InputFlags = f.InputFlags;
			DialogId = f.DialogId;
			Locked = f.Locked;
			DialogOpen = f.DialogOpen;
			DialogDismissed = f.DialogDismissed;
			ElementFlags = f.ElementFlags;
			DialogIndex = f.DialogIndex;
			ActiveDialog = f.ActiveDialog;
			ShowPending = f.ShowPending;
			FontScale = (float)f.FontScale;
			ScaleFactor = (float)f.ScaleFactor;
			HasFontScale = f.HasFontScale;
			HasScaleFactor = f.HasScaleFactor;
			ClientData = f.ClientData;
			InputBuffer = (OnlineStringVariable)f.InputBuffer.__getDeepCopy(GlobalContext);
			ShadowBuffer = (OnlineStringVariable)f.ShadowBuffer.__getDeepCopy(GlobalContext);
			__ArrayCopy.__MOVE(f.RowStates,RowStates,GlobalContext);
			__ArrayCopy.__MOVE(f.ColumnStates,ColumnStates,GlobalContext);
			OwnerDialog = f.OwnerDialog;
			ClientFlags = f.ClientFlags;
			Layer = f.Layer;
			ExtraData = f.ExtraData;
			Element = f.Element;
			OnlineVariable = f.OnlineVariable;
		}
		
		public override bool Rearm(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext){
			__init(GlobalContext);
			bool _ret = false;
			return _ret;
		}
		
		/// <summary>
		/// Return variables content
		/// </summary>
		public virtual long GetLongValue(
			IGlobalContext GlobalContext
		){
			long _ret = (long)0;
			IVisuOnlineVariable2 variable2 = null;
			// A variable implementing IVisuOnlineVariable2 gives its value directly as a 64-bit
			// integer. Any other variable is read as a double and passed through LREAL_TO_LINT, so
			// the result is whatever whole number that conversion yields.
			if( (variable2 = OnlineVariable as IVisuOnlineVariable2) != null ) {
				_ret /* DINT */ = variable2.GetValueAsLong(GlobalContext);
			}
			else {
				_ret /* DINT */ = __ConversionFunctions.LREAL_TO_LINT(OnlineVariable.GetValueAsDouble(GlobalContext));
			}
			return _ret;
		}
		
		public override bool IsInputActive(
			IGlobalContext GlobalContext
		){
			bool _ret = false;
			// While the dialog is open, a bound variable is enough. Otherwise a pending
			// DialogRequested also blocks input: a bound variable with DialogOpen false and
			// DialogRequested true gives false.
			if( DialogOpen ) {
				_ret = IsEnabled(GlobalContext);
			}
			else {
				_ret = IsEnabled(GlobalContext) & !DialogRequested;
			}
			return _ret;
		}
		
		public override void SetVariables(
			IVisualElementIEC element,
			string expression,
			string inputExpression,
			string shadowExpression,
			IGlobalContext GlobalContext
		){
			var f = (__GlobalContext)GlobalContext;
			// Forwards to SetVariables2 with null as the conversion, so the caller cannot request
			// a conversion through this entry point.
			SetVariables2(element,expression,inputExpression,shadowExpression,null,GlobalContext);
		}
		
		public virtual IVisuOnlineVariable SetVariables2(
			IVisualElementIEC element,
			string expression,
			string inputExpression,
			string shadowExpression,
			string conversion,
			IGlobalContext GlobalContext
		){
			var f = (__GlobalContext)GlobalContext;
			IVisuOnlineVariable _ret = null;
			__IecString printfFormat = new __IecString("%s");
			__IecString valueText = null;
			__IecString displayText = null;
			IVisuOnlineManager2 manager2 = null;
			// IsPending becomes the inverse of DialogRequested, and Locked is set before the bound
			// variable is replaced.
			IsPending = !DialogRequested;
			Locked = true /*BOOL*/;
			
			// Release the already registered variable
			if( !Object.ReferenceEquals(OnlineVariable, f.Visuelembase.Constants2.NullObject) ) {
				OnlineVariable.Release(GlobalContext);
			}
			
			// A non-empty conversion goes through RegisterVariableAndConversion, which is
			// available only when the online manager implements IVisuOnlineManager2. An empty or
			// absent conversion uses the plain RegisterVariable.
			if( !Object.ReferenceEquals(conversion, f.Visuelembase.Constants2.NullObject) && !conversion.Equals("") ) {
				if( (manager2 = f.Visuelembase.EventHub.OnlineManager as IVisuOnlineManager2) != null ) {
					OnlineVariable = manager2.RegisterVariableAndConversion(element,expression,conversion,GlobalContext);
					// The new variable is resumed at once, before its value is formatted further
					// down.
					OnlineVariable.Resume(GlobalContext);
				}
			}
			else {
				OnlineVariable = f.Visuelembase.EventHub.OnlineManager.RegisterVariable(element,expression,GlobalContext);
				OnlineVariable.Resume(GlobalContext);
			}
			
			// GetType now reads the newly registered variable. Its value is printed with "%s" into
			// DisplayText for the wide string type and into ValueText for every other type.
			if( WStringType == GetType(GlobalContext) ) {
				displayText /*STRING*/ = new __IecString(f.Visuelembase.Visu_FctPrintfForVisuStringConverted(printfFormat.value /* STRING_l256 */, OnlineVariable, GlobalContext));
				DisplayText.__MOVE(displayText);
			}
			else {
				valueText /*STRING*/ = new __IecString(f.Visuelembase.Visu_FctPrintfForVisuStringConverted(printfFormat.value /* STRING_l256 */, OnlineVariable, GlobalContext));
				ValueText.__MOVE(valueText);
			}
			
			// A missing input or shadow expression resets that buffer; a given expression binds
			// the buffer to it on the same element.
			if( Object.ReferenceEquals(inputExpression, f.Visuelembase.Constants2.NullObject) ) {
				InputBuffer.Reset(GlobalContext);
			}
			else {
				InputBuffer.BindVariable(element,inputExpression,GlobalContext);
			}
			
			if( Object.ReferenceEquals(shadowExpression, f.Visuelembase.Constants2.NullObject) ) {
				ShadowBuffer.Reset(GlobalContext);
			}
			else {
				ShadowBuffer.BindVariable(element,shadowExpression,GlobalContext);
			}
			
			// The returned reference is the one now stored in OnlineVariable.
			_ret = OnlineVariable;
			return _ret;
		}
		
		public override short ValidateInput(
			ClientData2 clientData,
			__IecString input  /* STRING_l256 */,
			short length  /* INT */,
			IVisu_InputChecks inputChecks,
			IGlobalContext GlobalContext
		){
			var f = (__GlobalContext)GlobalContext;
			// The returned code is whatever Visu_FctWriteValueIfValidConverted reports. Unlike
			// WriteValue, the input text is passed on without any date/time reformatting.
			short _ret = (short)0;
			// Writes the edit box result to the bound variable if it passes the input checks
			_ret = f.Visuelembase.Visu_FctWriteValueIfValidConverted(input.GetString() /* STRING */, OnlineVariable, inputChecks, GlobalContext);
			return _ret;
		}
		
		public override bool IsEnabled(
			IGlobalContext GlobalContext
		){
			var f = (__GlobalContext)GlobalContext;
			bool _ret = false;
			// The element counts as enabled exactly while an online variable is bound, and
			// OnDialogReset clears it.
			_ret /*BOOL*/ = !Object.ReferenceEquals(OnlineVariable, f.Visuelembase.Constants2.NullObject);
			return _ret;
		}
		
		/// <summary>
		/// Formats the variable's value either through a format element
		/// or through the printf conversion routine.
		/// </summary>
		public override __IecString FormatValue(
			__IecString format  /* STRING_l254 */,
			bool useFormatter  /* BOOL */,
			IGlobalContext GlobalContext
		){
			var f = (__GlobalContext)GlobalContext;
			format = format.__getDeepCopy();
			var result = new __IecString();
			__IecString text = null;
			TextVariableElement variableInfo = new TextVariableElement(GlobalContext);
			PrintfFormatElement formatter = new PrintfFormatElement(GlobalContext);
			// With useFormatter, the variable is wrapped in a TextVariableElement and rendered by
			// a PrintfFormatElement initialized with the format. Without it, the same printf
			// routine used in SetVariables2 formats the variable directly.
			if( useFormatter ) {
				variableInfo.SetValueVariable(OnlineVariable,GlobalContext);
				formatter.Initialize(format.value /* STRING_l254 */, variableInfo, GlobalContext);
				text /*STRING*/ = new __IecString(formatter.GetText(GlobalContext));
				result.__MOVE(text);
			}
			else {
				text /*STRING*/ = new __IecString(f.Visuelembase.Visu_FctPrintfForVisuStringConverted(format.value /* STRING_l254 */, OnlineVariable, GlobalContext));
				result.__MOVE(text);
			}
			return result;
		}
		
		public override short WriteValue(
			ClientData2 clientData,
			__IecString input  /* STRING_l256 */,
			IVisu_InputChecks inputChecks,
			IGlobalContext GlobalContext
		){
			var f = (__GlobalContext)GlobalContext;
			short _ret = (short)0;
			PrintfFormatElement formatter = new PrintfFormatElement(GlobalContext);
			TimeInputParser parser = new TimeInputParser(GlobalContext);
			ElementLayout layout = new ElementLayout(GlobalContext);
			__IecString format = new __IecString();
			TypedValue typedValue = new TypedValue(GlobalContext);
			__IecString currentText = new __IecString();
			// Only date and time types take this branch, including the four long variants whose
			// codes come from VariableNames. Every other type writes the raw input below.
			if(      GetType(GlobalContext) == TimeType
				|| GetType(GlobalContext) == TimeOfDayType
				|| GetType(GlobalContext) == DateType
				|| GetType(GlobalContext) == DateAndTimeType
				|| GetType(GlobalContext) == f.Visuelembase.VariableNames.ScalarCodeThirtyTwo    // LTIME
				|| GetType(GlobalContext) == f.Visuelembase.VariableNames.ScalarCodeThirtyFive    // LTOD
				|| GetType(GlobalContext) == f.Visuelembase.VariableNames.ScalarCodeThirtyThree    // LDATE
				|| GetType(GlobalContext) == f.Visuelembase.VariableNames.ScalarCodeThirtyFour )  { // LDT
				// BuildTimeValue stores the current value in the matching layout field and returns
				// the format for that type. ResultText, widened to WSTRING, primes the parser
				// before TryParse is given the input, the type and the layout.
				format /*STRING*/.__MOVE(BuildTimeValue(layout, GlobalContext));
				currentText.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(ResultText));
				parser.Assign(currentText.value, GetType(GlobalContext), GlobalContext);
				bool parsed = parser.TryParse(input.value, GetType(GlobalContext), layout, GlobalContext);
				// Input that does not parse is handed unchanged to the write routine, which then
				// applies its own checks to it.
				if( !parsed ) {
					_ret = f.Visuelembase.Visu_FctWriteValueIfValidConverted(input.GetString(), OnlineVariable, inputChecks, GlobalContext);
					return _ret;
				}
				// After a successful parse, layout is turned into a TypedValue of the same type
				// and printed with the format from BuildTimeValue. The text written therefore
				// follows that type's format rather than the user's spelling.
				typedValue.Initialize(GetType(GlobalContext), layout, GlobalContext);
				formatter.Initialize(format.value, typedValue, GlobalContext);
				input = new __IecString(formatter.GetText(GlobalContext));
			}
			_ret = f.Visuelembase.Visu_FctWriteValueIfValidConverted(input.GetString(), OnlineVariable, inputChecks, GlobalContext);
			return _ret;
		}
		
		public override void OnDialogReset(
			IGlobalContext GlobalContext
		){
			var f = (__GlobalContext)GlobalContext;
			// With no variable bound, IsEnabled returns false and GetType falls back to
			// StringType.
			OnlineVariable /* IVisuOnlineVariable */ = null;
		}
		
		public override short GetType(
			IGlobalContext GlobalContext
		){
			// A null OnlineVariable also fails the IVisuOnlineVariable2 cast, so an unbound
			// element reports StringType.
			short _ret = (short)0;
			IVisuOnlineVariable2 variable2 = null;
			if( (variable2 = OnlineVariable as IVisuOnlineVariable2) != null ) {
				// Correct converted type
				_ret /* Visu_Datatypes_enum_t */ = variable2.GetType(GlobalContext);
			}
			else {
				// no type, use in any case stringtype
				_ret /* Visu_Datatypes_enum_t */ = StringType;
			}
			return _ret;
		}
		
		public override void ClearState(IGlobalContext GlobalContext){
		}
		
		/// <summary>
		/// Convert datetime content to own format and set suitable visu string
		/// </summary>
		public virtual __IecString BuildTimeValue(
			ElementLayout layout,
			IGlobalContext GlobalContext
		){
			var f = (__GlobalContext)GlobalContext;
			__IecString _ret = new __IecString();
			// Each branch converts GetLongValue with the matching LINT conversion, stores it in
			// its own layout field (Opacity for TIME, Delay for TOD, and so on) and returns that
			// type's format from __GlobalContext. Any type outside these eight leaves layout
			// untouched and returns the freshly created string.
			if( GetType(GlobalContext) == TimeType ) {
				layout.Opacity /*TIME*/ = __ConversionFunctions.LINT_TO_TIME(GetLongValue(GlobalContext));
				_ret /*STRING*/.__MOVE(__GlobalContext.DurationFormat);
			}
			else if( GetType(GlobalContext) == TimeOfDayType ) {
				layout.Delay /*TOD*/ = __ConversionFunctions.LINT_TO_TIMEOFDAY(GetLongValue(GlobalContext));
				_ret /*STRING*/.__MOVE(__GlobalContext.TimeOfDayFormat);
			}
			else if( GetType(GlobalContext) == f.Visuelembase.VariableNames.ScalarCodeThirtyFive ) {
				layout.Extent /*LTOD*/ = __ConversionFunctions.LINT_TO_LTIMEOFDAY(GetLongValue(GlobalContext));
				_ret /*STRING*/.__MOVE(__GlobalContext.LongTimeOfDayFormat);
			}
			else if( GetType(GlobalContext) == DateType ) {
				layout.Rotation /*DATE*/ = __ConversionFunctions.LINT_TO_DATE(GetLongValue(GlobalContext));
				_ret /*STRING*/.__MOVE(__GlobalContext.DateFormat);
			}
			else if( GetType(GlobalContext) == f.Visuelembase.VariableNames.ScalarCodeThirtyThree ) {
				layout.Shift /*LDATE*/ = __ConversionFunctions.LINT_TO_LDATE(GetLongValue(GlobalContext));
				_ret /*STRING*/.__MOVE(__GlobalContext.LongDateFormat);
			}
			else if( GetType(GlobalContext) == DateAndTimeType ) {
				layout.Scale /*DT*/ = __ConversionFunctions.LINT_TO_DATEANDTIME(GetLongValue(GlobalContext));
				_ret /*STRING*/.__MOVE(__GlobalContext.DateTimeFormat);
			}
			else if( GetType(GlobalContext) == f.Visuelembase.VariableNames.ScalarCodeThirtyFour ) {
				layout.Spacing /*LDT*/ = __ConversionFunctions.LINT_TO_LDATEANDTIME(GetLongValue(GlobalContext));
				_ret /*STRING*/.__MOVE(__GlobalContext.LongDateTimeFormat);
			}
			else if( GetType(GlobalContext) == f.Visuelembase.VariableNames.ScalarCodeThirtyTwo ) {
				layout.Duration /*LTIME*/ = __ConversionFunctions.LINT_TO_LTIME(GetLongValue(GlobalContext));
				_ret /*STRING*/.__MOVE(__GlobalContext.LongTimeFormat);
			}
			return _ret;
		}
	}
}
