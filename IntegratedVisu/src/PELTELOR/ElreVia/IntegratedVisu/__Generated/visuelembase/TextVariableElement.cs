/*
 * Binds a text element to online variables named by strings, reads typed values from the value
 * variable, and formats the element's caption from it. Names, conversions and the owning element
 * arrive through SetValueGeneric. RegisterVariables registers the value, tooltip and text-list
 * variables once, and GetChecksum, Render, IsValid, GetTooltipVariable, Getpstformat and Commit
 * call it before using them. ResetVariables releases the variables and clears IsRegistered, so the
 * next of those calls registers them again. Render, Getpstformat and Commit write the formatted
 * text into the caption of the inherited Buffer.
 */
using System;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
 public class TextVariableElement : DateTimeVariable, IVariableResetter, IVisuFbAnalyzeTextVarsConverted, IGenericSetterProvider {
 public IVisuOnlineVariable ValueVariable;

 public IVisuOnlineVariable TooltipVariable;

 public bool HasValueVariable;

 public bool HasTooltipVariable;

 public bool IsRegistered;

 public char[] PrintfBuffer;

 public IVisuOnlineVariable TextListVariable;

 public bool HasTextList;

 public string VarText;

 public string VarTooltip;

 public string TextConversion;

 public string TooltipConversion;

 public string TextListName;

 public IVisualElementIEC OwningElement;

 /// <summary>
 /// The base constructor runs first. Reset then calls __init, which runs base.__init before
 /// clearing this class's fields, so every name starts as an empty string and every variable as
 /// null.
 /// </summary>
 public TextVariableElement(IGlobalContext GlobalContext) : base(GlobalContext)
 {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  this.Reset(false, false, GlobalContext);
 }

 public override void __init(IGlobalContext GlobalContext) {
  base.__init(GlobalContext);
  __GlobalContext context = (__GlobalContext)GlobalContext;
  ValueVariable = null;
  TooltipVariable = null;
  HasValueVariable = false;
  HasTooltipVariable = false;
  IsRegistered = false;
  TextListVariable = null;
  HasTextList = false;
  VarText = "";
  VarTooltip = "";
  TextConversion = "";
  TooltipConversion = "";
  TextListName = "";
  OwningElement = null;
 }

 public override object __getDeepCopy(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  TextVariableElement retValue = new TextVariableElement(GlobalContext);
  retValue.__MOVE(this, GlobalContext);
  return retValue;
 }

 /// <summary>
 /// Buffer is deep-copied, but the online variables, PrintfBuffer, Characters and OwningElement are
 /// copied by reference. ResetVariables on either the copy or the source therefore calls Release on
 /// objects the other still references. IsRegistered is copied as well, so a copy of a registered
 /// element does not register again.
 /// </summary>
 public override void __MOVE(object obj, IGlobalContext GlobalContext) {
  TextVariableElement __srcObj = (TextVariableElement)obj;
  IsDirty = __srcObj.IsDirty;
  RawValue = __srcObj.RawValue;
  Seconds = __srcObj.Seconds;
  TypeCode = __srcObj.TypeCode;
  Buffer = (ElementTexts)__srcObj.Buffer.__getDeepCopy(GlobalContext);
  Characters = __srcObj.Characters;
  Length = __srcObj.Length;
  ValueVariable = __srcObj.ValueVariable;
  TooltipVariable = __srcObj.TooltipVariable;
  HasValueVariable = __srcObj.HasValueVariable;
  HasTooltipVariable = __srcObj.HasTooltipVariable;
  IsRegistered = __srcObj.IsRegistered;
  PrintfBuffer = __srcObj.PrintfBuffer;
  TextListVariable = __srcObj.TextListVariable;
  HasTextList = __srcObj.HasTextList;
  VarText = __srcObj.VarText;
  VarTooltip = __srcObj.VarTooltip;
  TextConversion = __srcObj.TextConversion;
  TooltipConversion = __srcObj.TooltipConversion;
  TextListName = __srcObj.TextListName;
  OwningElement = __srcObj.OwningElement;
 }

 /// <summary>
 /// Keys are matched case-insensitively, and unknown keys are ignored. A value of the wrong type
 /// throws inside the switch; the exception is caught and logged to the console, and the field
 /// keeps its prior value. A name changed after registration has no effect until ResetVariables
 /// runs.
 /// </summary>
 public void SetValueGeneric(string key, object value) {
  try {
   switch (key.ToLowerInvariant()) {
    case "pvartext":
     this.VarText = (string)value;
     break;
    case "pvartooltip":
     this.VarTooltip = (string)value;
     break;
    case "ptextconversion":
     this.TextConversion = (string)value;
     break;
    case "ptooltipconversion":
     this.TooltipConversion = (string)value;
     break;
    case "ptextlistname":
     this.TextListName = (string)value;
     break;
    case "_owningelement":
     this.OwningElement = (IVisualElementIEC)value;
     break;
    case "dwvartexttype":
     this.RawValue = Convert.ToInt64(value);
     break;
    case "dwvartooltiptype":
     this.Seconds = Convert.ToInt64(value);
     break;
    case "wtextvarvalid":
     this.TypeCode = Convert.ToInt32(value);
     break;
   }
  } catch (Exception e) {
   Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
   Console.WriteLine(e.StackTrace);
  }
 }

 public override bool Reset(bool initFlag, bool copyFlag, IGlobalContext GlobalContext) {
  __init(GlobalContext);
  bool retValue = false;
  return retValue;
 }

 /// <summary>
 /// Registers first so that the Has flags are current. Each step folds a value into the running sum
 /// through VisuFctAddChecksum and masks the result to 32 bits. A variable is included only when
 /// its Has flag is set, so setting a tooltip name changes the checksum.
 /// </summary>
 public override long GetChecksum(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  long retValue = 0L;
  RegisterVariables(GlobalContext);
  retValue = 0L;
  retValue = context.Visuelembase.VisuFctAddChecksum(retValue, __ConversionFunctions.WORD_TO_UDINT(TypeCode), GlobalContext) & 0xffffffff;
  if( this.HasValueVariable ) { 
  retValue = context.Visuelembase.VisuFctAddChecksum(retValue, ValueVariable.GetChecksum(GlobalContext), GlobalContext) & 0xffffffff;
  }
  if( this.HasTooltipVariable ) { 
  retValue = context.Visuelembase.VisuFctAddChecksum(retValue, TooltipVariable.GetChecksum(GlobalContext), GlobalContext) & 0xffffffff;
  }
  return retValue;
 }

 public override bool Validate(bool copyFlag, IGlobalContext GlobalContext) {
  bool retValue = false;
  return retValue;
 }

 /// <summary>
 /// Acts only when neither the text-list nor the value variable equals NullObject and both report
 /// good; otherwise texts is left untouched. The text-list value becomes Text. The value, converted
 /// to a whole number and then to a string (3.0 gives "3"), becomes BoolTextFalse. The translator
 /// then fills texts, and the caption is formatted with insertText and written back to
 /// texts.Caption.
 /// </summary>
 public override void Render(IVisualisationIEC visualisation, char[] insertText, char[] characters, long length, ElementTexts texts, IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  DynamicTexts dynamicTexts = new DynamicTexts(GlobalContext);
  IVisuTextTranslator translator = null;
  RegisterVariables(GlobalContext);
  if( (! (this.TextListVariable == context.Visuelembase.Constants2.NullObject)) & (! (this.ValueVariable == context.Visuelembase.Constants2.NullObject))) { 
  if( (this.TextListVariable.IsGood(GlobalContext) & this.ValueVariable.IsGood(GlobalContext))) { 
  dynamicTexts.Text.__MOVE(this.TextListVariable.GetValueAsString(GlobalContext));
  dynamicTexts.BoolTextFalse.__MOVE(__ConversionFunctions.DINT_TO_STRING(__ConversionFunctions.LREAL_TO_DINT(this.ValueVariable.GetValueAsDouble(GlobalContext))));
  translator = visualisation.GetTranslator(GlobalContext);
  translator.GetLanguageText(texts, (IVisuStructDynamicTexts)dynamicTexts, visualisation.GetNamespace(GlobalContext), (char[])null, (char[])null, GlobalContext);
  char[] caption = texts.Caption; context.Stringutils.FormatText(caption, 80, 8L, insertText, caption, 16L, GlobalContext); texts.Caption = caption;
  } 
  } 
 }

 /// <summary>
 /// Does not register variables itself, so it returns 0 while ValueVariable is null. In that case
 /// GetType yields 29, which fails the 18/20 test, so IsGood is never called on null. The result is
 /// masked to 32 bits.
 /// </summary>
 public override long ReadRawValue(IGlobalContext GlobalContext) {
  long retValue = 0L;
  short wType = (short)0;
  double doubleValue = 0;
  wType = GetType(GlobalContext);
  if( (((short)18) == wType) | (((short)20) == wType)) { 
  if( this.ValueVariable.IsGood(GlobalContext)) { 
  doubleValue = this.ValueVariable.GetValueAsDouble(GlobalContext);
  retValue = __ConversionFunctions.LREAL_TO_DWORD(doubleValue) & 0xffffffff;
  } 
  } 
  return retValue;
 }

 /// <summary>
 /// Changes only the name. An already registered text-list variable stays in use until
 /// ResetVariables clears IsRegistered.
 /// </summary>
 public override bool AssignString(__IecString value, IGlobalContext GlobalContext) {
  bool retValue = false;
  TextListName = value.GetString();
  return retValue;
 }

 public override bool IsValid(IGlobalContext GlobalContext) {
  bool retValue = false;
  RegisterVariables(GlobalContext);
  // Reports false when no value variable is bound.
  retValue = this.ValueVariable != null && this.ValueVariable.IsGood(GlobalContext);
  return retValue;
 }

 /// <summary>
 /// Reads the value for types 7 and 19 and for ScalarCodeThirtyTwo. A variable implementing
 /// IVisuOnlineVariable2 is read directly as a long; any other is read as a double and converted
 /// with LREAL_TO_LINT.
 /// </summary>
 public override long ReadSeconds(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  long retValue = 0L;
  short wType = (short)0;
  double doubleValue = 0;
  IVisuOnlineVariable2 onlineVariable2 = null;
  wType = GetType(GlobalContext);
  if( (((short)7) == wType) | (((short)19) == wType) | (context.Visuelembase.VariableNames.ScalarCodeThirtyTwo == wType)) { 
  if( this.ValueVariable.IsGood(GlobalContext)) { 
  if((onlineVariable2 = this.ValueVariable as IVisuOnlineVariable2) != null) {
  retValue = onlineVariable2.GetValueAsLong(GlobalContext);
  } else {
  doubleValue = this.ValueVariable.GetValueAsDouble(GlobalContext);
  retValue = __ConversionFunctions.LREAL_TO_LINT(doubleValue);
  } 
  } 
  } 
  return retValue;
 }

 /// <summary>
 /// Releases each variable that differs from NullObject and sets it to null. Clearing IsRegistered
 /// makes the next RegisterVariables call recompute the Has flags and register the variables anew.
 /// </summary>
 public virtual void ResetVariables(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  if( ! (this.ValueVariable == context.Visuelembase.Constants2.NullObject)) {
   this.ValueVariable.Release(GlobalContext);
   this.ValueVariable = null;
  }
  if( ! (this.TooltipVariable == context.Visuelembase.Constants2.NullObject)) {
   this.TooltipVariable.Release(GlobalContext);
   this.TooltipVariable = null;
  }
  if( ! (this.TextListVariable == context.Visuelembase.Constants2.NullObject)) {
   this.TextListVariable.Release(GlobalContext);
   this.TextListVariable = null;
  }
  this.IsRegistered = false;
 }

 /// <summary>
 /// Returns 29 whenever ValueVariable does not implement IVisuOnlineVariable2, including when it is
 /// null. The Read methods' type tests then decide on that value.
 /// </summary>
 public override short GetType(IGlobalContext GlobalContext) {
  short retValue = (short)0;
  IVisuOnlineVariable2 onlineVariable2 = null;
  if((onlineVariable2 = this.ValueVariable as IVisuOnlineVariable2) != null) {
  retValue = onlineVariable2.GetType(GlobalContext);
  } else {
  retValue = (short)29;
  }
  return retValue;
 }

 /// <summary>
 /// The caption array is stored by reference, so later changes to the caller's array show in
 /// Buffer.
 /// </summary>
 public virtual void Seteffectivetext(char[] caption, IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  this.Buffer.Caption = caption;
  if( (! (context.Visuelembase.Commands.StackBuffer == context.Visuelembase.Constants2.NullObject))) { 
   this.Characters = context.Visuelembase.Commands.StackBuffer;
   this.Length = __ConversionFunctions.INT_TO_DWORD(context.Visuelembase.Commands.CurrentIndex);
  } else {
   this.Characters = context.Visuelembase.Commands.SourceBuffer;
   this.Length = context.Visuelembase.Constants2.DefaultTimeout;
  }
 }

 /// <summary>
 /// Accepts types 18 and 20 and the two named codes. It converts with LREAL_TO_LWORD and, unlike
 /// ReadRawValue, applies no 32-bit mask.
 /// </summary>
 public override long ReadTimestamp(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  long retValue = 0L;
  short wType = (short)0;
  double doubleValue = 0;
  wType = GetType(GlobalContext);
  if( (((short)18) == wType) | (((short)20) == wType) | (context.Visuelembase.VariableNames.ScalarCodeThirtyThree == wType) | (context.Visuelembase.VariableNames.ScalarCodeThirtyFour == wType)) { 
  if( this.ValueVariable.IsGood(GlobalContext)) { 
  doubleValue = this.ValueVariable.GetValueAsDouble(GlobalContext);
  retValue = __ConversionFunctions.LREAL_TO_LWORD(doubleValue);
  } 
  } 
  return retValue;
 }

 /// <summary>
 /// Registers first. Returns null when VarTooltip was empty. It can also return null when a tooltip
 /// conversion was named but the online manager does not implement IVisuOnlineManager2.
 /// </summary>
 public virtual IVisuOnlineVariable GetTooltipVariable(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  IVisuOnlineVariable retValue = null;
  RegisterVariables(GlobalContext);
  if( this.HasTooltipVariable) { 
   retValue = this.TooltipVariable; 
  } else {
   retValue = null; 
  }
  return retValue;
 }

 /// <summary>
 /// IsRegistered is set at the end, so the body runs once per registration cycle. A variable that
 /// has a conversion string is registered with that conversion only when the online manager
 /// implements IVisuOnlineManager2; otherwise it stays unregistered while its Has flag is still
 /// true. The text list is registered only through IVisuOnlineManager2, using its plain
 /// RegisterVariable. Each newly registered variable is resumed immediately.
 /// </summary>
 public virtual void RegisterVariables(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  IVisuOnlineManager2 onlineManager = null;
  if( ! (this.IsRegistered)) { 
  // A name counts as present only when it is neither NullObject nor empty.
  this.HasValueVariable = this.VarText != context.Visuelembase.Constants2.NullObject && !this.VarText .Equals("");
  this.HasTooltipVariable = this.VarTooltip != context.Visuelembase.Constants2.NullObject && !this.VarTooltip .Equals("");
  this.HasTextList = this.TextListName != context.Visuelembase.Constants2.NullObject && !this.TextListName .Equals("");
  if( this.HasValueVariable ) { 
  if( (! (this.TextConversion == context.Visuelembase.Constants2.NullObject)) && !this.TextConversion .Equals("")) { 
  if((onlineManager = context.Visuelembase.EventHub.OnlineManager as IVisuOnlineManager2) != null) {
  ValueVariable = onlineManager.RegisterVariableAndConversion(OwningElement, VarText, TextConversion, GlobalContext);
  ValueVariable.Resume(GlobalContext);
  }
  } else {
  ValueVariable = context.Visuelembase.EventHub.OnlineManager.RegisterVariable(OwningElement, VarText, GlobalContext);
  ValueVariable.Resume(GlobalContext);
  }
  } 
  if( this.HasTooltipVariable ) { 
  if( (! (this.TooltipConversion == context.Visuelembase.Constants2.NullObject)) && !this.TooltipConversion .Equals("")) { 
  if((onlineManager = context.Visuelembase.EventHub.OnlineManager as IVisuOnlineManager2) != null) {
  TooltipVariable = onlineManager.RegisterVariableAndConversion(OwningElement, VarTooltip, TooltipConversion, GlobalContext);
  TooltipVariable.Resume(GlobalContext);
  }
  } else {
  TooltipVariable = context.Visuelembase.EventHub.OnlineManager.RegisterVariable(OwningElement, VarTooltip, GlobalContext);
  TooltipVariable.Resume(GlobalContext);
  }
  } 
  if( this.HasTextList ) { 
  if((onlineManager = context.Visuelembase.EventHub.OnlineManager as IVisuOnlineManager2) != null) {
  TextListVariable = ((IVisuOnlineManager)onlineManager).RegisterVariable(OwningElement, TextListName, GlobalContext);
  TextListVariable.Resume(GlobalContext);
  }
  } 
  this.IsRegistered = true;
  } 
 }

 public virtual char[] Getpstformat(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  char[] retValue = null;
  RegisterVariables(GlobalContext);
  // Formatting runs only when TypeCode has the text bit (1); otherwise the previous PrintfBuffer,
  // possibly null, is returned unchanged.
  if( (TypeCode & context.Visuelembase.VariableNames.SwitchOne) != 0) {
   // The current caption serves as the format, and the formatted result replaces both PrintfBuffer
   // and the caption.
   PrintfBuffer = this.Buffer.Caption;
   PrintfBuffer = context.Visuelembase.Visu_FctPrintfForVisuStringConverted(PrintfBuffer, this.ValueVariable, GlobalContext);
   Buffer.Caption = PrintfBuffer;
  }
  retValue = PrintfBuffer;
  return retValue;
 }

 /// <summary>
 /// Replaces ValueVariable without releasing the old one and without updating HasValueVariable. A
 /// later first RegisterVariables with a nonempty VarText overwrites it.
 /// </summary>
 public virtual void SetValueVariable(IVisuOnlineVariable variable, IGlobalContext GlobalContext) {
  ValueVariable = variable;
 }

 /// <summary>
 /// Performs the same caption update as Getpstformat without returning it. Calling both formats
 /// twice, because the first result becomes the format for the second.
 /// </summary>
 public override void Commit(IGlobalContext GlobalContext) {
  __GlobalContext context = (__GlobalContext)GlobalContext;
  RegisterVariables(GlobalContext);
  if( (this.TypeCode & context.Visuelembase.VariableNames.SwitchOne) != 0) {
   this.PrintfBuffer = this.Buffer.Caption;
   this.PrintfBuffer = context.Visuelembase.Visu_FctPrintfForVisuStringConverted(PrintfBuffer, this.ValueVariable, GlobalContext);
   this.Buffer.Caption = PrintfBuffer;
  }
 }

}

}
