/*
 * Holds the state of one visualization element: a boolean frame binding, a properties block, a
 * level, a default toggle flag and an input element, alongside the members it copies from its base
 * type. The constructor calls Activate, which calls __init, so every new instance starts from
 * defaults. The host then fills it from Hashtables keyed by long ids. CreateAnimationInstances
 * builds the binding holders (FrameVariable, DisplayStyle.Reference, ChildElement) for the ids
 * present, and SetValuesGeneric writes values into them under the same ids, so it must run after
 * them. __getDeepCopy and __MOVE duplicate an element, and the Get* overrides return the stored
 * fields to callers.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
    using System;

    /// <summary>
    /// Implements the generic-access and IEC element interfaces through SetValuesGeneric and the
    /// creation methods below. It inherits its lifecycle hooks (__init, __MOVE, Activate,
    /// Deactivate, Cancel) and its frame, input, level and flag queries from VisualElementBase.
    /// </summary>
    public class SpecialControlElement3 : VisualElementBase, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Construction runs Activate(false, false), and so __init, before the caller sees the
        /// instance. GlobalContext must really be a __GlobalContext, because the cast below throws
        /// InvalidCastException for any other implementation.
        /// </summary>
        public SpecialControlElement3(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext GlobalCtxt = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }
        /// <summary>
        /// Runs the base initialization first and then resets this type's five fields. Because
        /// Activate calls it, a later Activate discards any values SetValuesGeneric wrote to these
        /// fields.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext GlobalCtxt = (__GlobalContext)GlobalContext;
            // Until CreateAnimationInstances or __MOVE supplies an object, GetCurrentFrame returns
            // null, and SetValuesGeneric's write to FrameVariable.VariableName throws and is
            // swallowed by its own catch.
            FrameVariable = null; 
            // Each call builds a new Properties object, so values written into the previous one
            // are no longer reachable through this element.
            Properties = new ElementProperties(GlobalContext); 
            Level = (short)0; 
            DefaultToggle = (bool)false; 
            // The default input comes from the toggle input definition held by the global context,
            // which is why GlobalContext is cast to __GlobalContext above.
            InputElement = GlobalCtxt.Visuinputs.ToggleInputDefinition.ToggleElement;
        }
        /// <summary>
        /// Builds the copy through the constructor, so a full __init runs first, and then
        /// overwrites every field from this instance through __MOVE.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalCtxt = (__GlobalContext)GlobalContext;
            SpecialControlElement3 varCopy = new SpecialControlElement3(GlobalContext);
            varCopy.__MOVE(this, GlobalContext);
            return varCopy;
        }
        /// <summary>
        /// Copies the source element into this one in three ways: plain assignment, __getDeepCopy
        /// into new objects for structured members, and __MOVE into this instance's existing text
        /// members. obj must be a SpecialControlElement3, or the cast throws InvalidCastException.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            SpecialControlElement3 Source = (SpecialControlElement3)obj;
            // These members are assigned as they stand, not passed through __getDeepCopy.
            Data = Source.Data;
            Visualisation = Source.Visualisation;
            Owner = Source.Owner;
            // Structured members like this one are replaced by new objects from the source's
            // __getDeepCopy, so the copy does not receive the source's instances.
            Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)Source.Toggle.__getDeepCopy(GlobalContext);
            StaticStateSet = Source.StaticStateSet;
            IsEnabled = Source.IsEnabled;
            LineWidth = Source.LineWidth;
            LastIndex = Source.LastIndex;
            Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)Source.Position.__getDeepCopy(GlobalContext);
            Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Source.Bounds.__getDeepCopy(GlobalContext);
            // These four members, and styleName below, keep this element's own objects and receive
            // the source contents through their __MOVE.
            ActiveText.__MOVE(Source.ActiveText);
            TextWhenTrue.__MOVE(Source.TextWhenTrue);
            TextWhenFalse.__MOVE(Source.TextWhenFalse);
            AltText.__MOVE(Source.AltText);
            OffsetX = Source.OffsetX;
            OffsetY = Source.OffsetY;
            ViewState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Source.ViewState.__getDeepCopy(GlobalContext);
            TooltipElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)Source.TooltipElement.__getDeepCopy(GlobalContext);
            ElementInfo2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)Source.ElementInfo2.__getDeepCopy(GlobalContext);
            ToggleState = Source.ToggleState;
            ClientDataIndex = Source.ClientDataIndex;
            IsPendingLayout = Source.IsPendingLayout;
            InputList = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.ToggleInputElement)Source.InputList.__getDeepCopy(GlobalContext);
            TooltipText = Source.TooltipText;
            SourceElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)Source.SourceElement.__getDeepCopy(GlobalContext);
            DisplayStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementReferenceHolder)Source.DisplayStyle.__getDeepCopy(GlobalContext);
            // ChildElement, FrameVariable and InputElement are assigned as they stand rather than
            // through __getDeepCopy, unlike DisplayStyle and Properties.
            ChildElement = Source.ChildElement;
            styleName.__MOVE(Source.styleName);
            identity = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.SpecialControlText)Source.identity.__getDeepCopy(GlobalContext);
            FrameVariable = Source.FrameVariable;
            // Replaces the Properties object created by __init with a deep copy of the source's.
            Properties = (ElementProperties)Source.Properties.__getDeepCopy(GlobalContext);
            Level = Source.Level;
            DefaultToggle = Source.DefaultToggle;
            InputElement = Source.InputElement;
        }
        /// <summary>
        /// Applies configuration values keyed by long ids. Each id is checked with ContainsKey, so
        /// absent ids leave their fields unchanged. Each assignment has its own try/catch, so a bad
        /// value skips only that field and processing goes on with the next id. Targets under
        /// FrameVariable, DisplayStyle.Reference and ChildElement need the objects that
        /// CreateAnimationInstances builds for the same ids.
        /// </summary>
        public virtual void SetValuesGeneric(
                 System.Collections.Hashtable values
        )
        {
            // Declared outside the try so that the outer catch can report the last id and value it
            // reached.
            object myHashObject = null;
            object myValue = null;
            try
            {
                // Keys are boxed long values. A Hashtable key stored as a boxed int with the same
                // number does not compare equal to a boxed long, so it would not be found.
                myHashObject = (long) 743958181;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        // The value must be a string, or the cast throws and the inner catch skips
                        // it. The Element assignment links the binding back to this element.
                        FrameVariable.VariableName = (System.String)myValue;
                        FrameVariable.Element = this;
                    }
                    catch { }
                }
                myHashObject = (long) 296037572;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        // Wraps the string in __IecString. A non-string value throws
                        // InvalidCastException, which the inner catch swallows.
                        Properties.primaryText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 427565733;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        Properties.secondaryText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)myValue);
                    }
                    catch { }
                }
                // Ids above Int32.MaxValue, like this one, are written as long literals and fit
                // without overflow.
                myHashObject = (long) 3148411668;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        Properties.tertiaryText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 1357176423;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        // The flag is set only for a boxed bool. A string such as "true" or an
                        // integer 1 is ignored, with no exception.
                        if (myValue is bool) Properties.isFlagged = (System.Boolean)myValue;
                    }
                    catch { }
                }
                myHashObject = (long) 318782457;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        // Strings are parsed with TryParse, and a failed parse leaves the field
                        // unchanged. Any other value goes through Convert.ToInt64. For example,
                        // "42" gives 42 and "4x" changes nothing. A null value is not a String,
                        // and Convert.ToInt64(null) yields 0.
                        long vConv;
                        if (myValue is String && System.Int64.TryParse((string)myValue, out vConv))
                            Properties.longValue = vConv;
                        else if (!(myValue is String))
                            Properties.longValue = System.Convert.ToInt64(myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 977183128;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        short vConv;
                        // The value must fit in a short. For example, "123" gives 123. "40000"
                        // fails TryParse and leaves the field unchanged. A boxed int 40000 makes
                        // Convert.ToInt16 throw OverflowException, which the inner catch swallows.
                        if (myValue is String && System.Int16.TryParse((string)myValue, out vConv))
                            Properties.index = vConv;
                        else if (!(myValue is String))
                            Properties.index = System.Convert.ToInt16(myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 1485826586;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        short vConv;
                        if (myValue is String && System.Int16.TryParse((string)myValue, out vConv))
                            Properties.offset = vConv;
                        else if (!(myValue is String))
                            Properties.offset = System.Convert.ToInt16(myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 658287759;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        short vConv;
                        if (myValue is String && System.Int16.TryParse((string)myValue, out vConv))
                            Properties.length = vConv;
                        else if (!(myValue is String))
                            Properties.length = System.Convert.ToInt16(myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 1931512087;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        // Writes the element's own Level, which GetLevel returns. The same
                        // string/non-string conversion rules as the Properties fields apply.
                        short vConv;
                        if (myValue is String && System.Int16.TryParse((string)myValue, out vConv))
                            Level = vConv;
                        else if (!(myValue is String))
                            Level = System.Convert.ToInt16(myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 300685745;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        // DefaultToggle changes only for a boxed bool. GetDefaultToggle returns
                        // it.
                        if (myValue is bool) DefaultToggle = (System.Boolean)myValue;
                    }
                    catch { }
                }
                myHashObject = (long) 2831247615;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        // A value that is not a VisuFbInputBase makes the cast throw, and the
                        // current input, by default the toggle element from __init, stays in
                        // place.
                        InputElement = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)myValue;
                    }
                    catch { }
                }
                myHashObject = (long) 4062784938;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        // Writes through identity, which must already exist on this instance. This
                        // id is not among those that CreateAnimationInstances handles.
                        identity.Text = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 3438453433;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        // Stores the string in character-array form through
                        // __IecString.__toCharArray, unlike the __IecString-wrapped texts above.
                        TooltipText = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String)myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 390574330;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        // Writes the caption and, under the next id, the hint of SourceElement, in
                        // the same character-array form.
                        SourceElement.Caption = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String)myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 571893170;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        SourceElement.Hint = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String)myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 3796103138;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        short vConv;
                        // DisplayStyle.Reference is created by CreateAnimationInstances for this
                        // same id, so that call has to come first for the value to land in that
                        // object.
                        if (myValue is String && System.Int16.TryParse((string)myValue, out vConv))
                            DisplayStyle.Reference.CurrentValue = vConv;
                        else if (!(myValue is String))
                            DisplayStyle.Reference.CurrentValue = System.Convert.ToInt16(myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 2880254039;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        // This and the next four ids write into ChildElement, which
                        // CreateAnimationInstances creates when any of these same five ids is
                        // present.
                        if (myValue is bool) ChildElement.Source.IsEnabled = (System.Boolean)myValue;
                    }
                    catch { }
                }
                myHashObject = (long) 2496894244;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        if (myValue is bool) ChildElement.Source.IsFocused = (System.Boolean)myValue;
                    }
                    catch { }
                }
                myHashObject = (long) 2032199554;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        if (myValue is bool) ChildElement.Source.IsVisible = (System.Boolean)myValue;
                    }
                    catch { }
                }
                myHashObject = (long) 684573748;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        if (myValue is bool) ChildElement.Source.IsLocked = (System.Boolean)myValue;
                    }
                    catch { }
                }
                myHashObject = (long) 1992176533;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        int vConv;
                        // ChangeMask takes an int, so the range is that of Int32. For example,
                        // "70000" parses here, though it would fail for the short fields.
                        if (myValue is String && System.Int32.TryParse((string)myValue, out vConv))
                            ChildElement.ChangeMask = vConv;
                        else if (!(myValue is String))
                            ChildElement.ChangeMask = System.Convert.ToInt32(myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 550940142;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        short vConv;
                        // ViewState.X and ViewState.Y follow the short conversion rules.
                        // Position.X, Position.Y and Extra1 to Extra3 follow under their own ids.
                        if (myValue is String && System.Int16.TryParse((string)myValue, out vConv))
                            ViewState.X = vConv;
                        else if (!(myValue is String))
                            ViewState.X = System.Convert.ToInt16(myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 1473355128;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        short vConv;
                        if (myValue is String && System.Int16.TryParse((string)myValue, out vConv))
                            ViewState.Y = vConv;
                        else if (!(myValue is String))
                            ViewState.Y = System.Convert.ToInt16(myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 1649127785;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        short vConv;
                        if (myValue is String && System.Int16.TryParse((string)myValue, out vConv))
                            Position.X = vConv;
                        else if (!(myValue is String))
                            Position.X = System.Convert.ToInt16(myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 357335551;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        short vConv;
                        if (myValue is String && System.Int16.TryParse((string)myValue, out vConv))
                            Position.Y = vConv;
                        else if (!(myValue is String))
                            Position.Y = System.Convert.ToInt16(myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 2422045748;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        short vConv;
                        if (myValue is String && System.Int16.TryParse((string)myValue, out vConv))
                            Position.Extra1 = vConv;
                        else if (!(myValue is String))
                            Position.Extra1 = System.Convert.ToInt16(myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 2134141914;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        short vConv;
                        if (myValue is String && System.Int16.TryParse((string)myValue, out vConv))
                            Position.Extra2 = vConv;
                        else if (!(myValue is String))
                            Position.Extra2 = System.Convert.ToInt16(myValue);
                    }
                    catch { }
                }
                myHashObject = (long) 3719097617;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        short vConv;
                        if (myValue is String && System.Int16.TryParse((string)myValue, out vConv))
                            Position.Extra3 = vConv;
                        else if (!(myValue is String))
                            Position.Extra3 = System.Convert.ToInt16(myValue);
                    }
                    catch { }
                }
                // A second id that also sets InputElement. Since it is checked last, its value
                // wins when both this id and 2831247615 are present.
                myHashObject = (long) 9223372036854775793;
                if (values.ContainsKey(myHashObject))
                {
                    try
                    {
                        myValue = values[myHashObject];
                        InputElement = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)myValue;
                    }
                    catch { }
                }
            }
            catch (System.Exception e)
            {
                // Because every assignment has its own catch, this outer handler sees only errors
                // outside them, such as a null values table. In that case ContainsKey throws while
                // the first id is set, and myValue is still null.
                System.Console.WriteLine("Invalid assignment: id = " + myHashObject + ", value = " + myValue);
                System.Console.WriteLine(e.StackTrace);
            }            
        }
        /// <summary>
        /// Creates the holder objects for the ids present in values. Only key presence matters; the
        /// values themselves are never read. Any holder created here replaces the previous one, so
        /// calling it after SetValuesGeneric throws away values already written into those holders.
        /// </summary>
        public virtual void CreateAnimationInstances(
                 System.Collections.Hashtable values,
                 PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            object myHashObject;            
            try
            {
                myHashObject = (long) 743958181;
                if (values.ContainsKey(myHashObject))
                {
                    FrameVariable = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                // Either of two ids creates FrameVariable. If both are present, the second
                // creation replaces the first.
                myHashObject = (long) 652264245;
                if (values.ContainsKey(myHashObject))
                {
                    FrameVariable = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                myHashObject = (long) 3796103138;
                if (values.ContainsKey(myHashObject))
                {
                    DisplayStyle.Reference = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext);
                }
                myHashObject = (long) 2880254039;
                if (values.ContainsKey(myHashObject))
                {
                    // Each of the five ChildElement ids creates a new DualElement, so with several
                    // present only the last one created remains.
                    ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                myHashObject = (long) 2496894244;
                if (values.ContainsKey(myHashObject))
                {
                    ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                myHashObject = (long) 2032199554;
                if (values.ContainsKey(myHashObject))
                {
                    ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                myHashObject = (long) 684573748;
                if (values.ContainsKey(myHashObject))
                {
                    ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                myHashObject = (long) 1992176533;
                if (values.ContainsKey(myHashObject))
                {
                    ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }            
        }

        /// <summary>
        /// Takes the same arguments as CreateAnimationInstances but creates nothing for this
        /// element, since its try block is empty.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(
                 System.Collections.Hashtable values,
                 PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            object myHashObject;            
            try
            {
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }            
        }
        /// <summary>
        /// Stores the error code as given. errorState starts at 0.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            errorState = dwError;
        }
        /// <summary>
        /// Stores the error text as given, replacing the initial text set in the field declaration.
        /// </summary>
        public void SetErrorText(System.String stError)
        {
            errorText = stError;
        }

        /// <summary>
        /// Ignores both flags, reinitializes the element through __init, and always reports false.
        /// </summary>
        public override bool Activate(global::System.Boolean initRetains, global::System.Boolean inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
            
        }         
        
        /// <summary>
        /// Has nothing to release for this element, so the body is empty.
        /// </summary>
        public override void Deactivate(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }         
        
        /// <summary>
        /// Returns FrameVariable as the element's value binding. The result is null until
        /// CreateAnimationInstances or __MOVE has supplied one.
        /// </summary>
        public override global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding GetCurrentFrame(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding result = null;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding binding = null;
            binding = FrameVariable;
            result = binding;
            return result;
            
        }         
        
        /// <summary>
        /// Returns InputElement, which is the toggle element from __init unless SetValuesGeneric or
        /// __MOVE replaced it.
        /// </summary>
        public override global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase GetInputElement(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase result = null;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase input = null;
            input = InputElement;
            result = input;
            return result;
            
        }         
        
        /// <summary>
        /// Returns the stored DefaultToggle, which is false after __init.
        /// </summary>
        public override global::System.Boolean GetDefaultToggle(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::System.Boolean result = false;
            global::System.Boolean value = false;
            value = DefaultToggle;
            result = value;
            return result;
            
        }         
        
        /// <summary>
        /// Always reports false, whatever inCopyCode is.
        /// </summary>
        public override global::System.Boolean Cancel(global::System.Boolean inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::System.Boolean result = false;
            return result;
            
        }         
        
        /// <summary>
        /// Returns the stored Level, which is 0 after __init.
        /// </summary>
        public override global::System.Int16 GetLevel(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::System.Int16 result = (short)0;
            global::System.Int16 level = (short)0;
            level = Level;
            result = level;
            return result;
            
        }         
        
        /// <summary>
        /// Derives the flags from Properties through the base ComputeFlags, so the result changes
        /// whenever Properties changes. It is always returned as a non-negative long within 32
        /// bits.
        /// </summary>
        public override global::System.Int64 GetBaseFlags(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            global::System.Int64 result = (long)0;
            global::System.Int64 value = (long)0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ElementProperties properties = Properties;
            global::System.UInt32 flags = (global::System.UInt32)ComputeFlags(properties, GlobalContext);
            // Casting through ulong and masking with 0xFFFFFFFF keeps only the low 32 bits without
            // sign extension. For example, a uint of 0xFFFFFFFF becomes 4294967295 rather than -1.
            // The second mask on the next line leaves that value unchanged.
            value = (long)((ulong)flags & (ulong)(long)0xFFFFFFFF);
            result = (long)((ulong)value & (ulong)(long)0xFFFFFFFF);
            return result;
            
        }         
        
        /// <summary>
        /// FrameVariable is null after __init until it is created. Properties is rebuilt by each
        /// __init. Level and DefaultToggle back GetLevel and GetDefaultToggle. InputElement backs
        /// GetInputElement. All five are public, so SetValuesGeneric and __MOVE write them
        /// directly.
        /// </summary>
        public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable FrameVariable;    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ElementProperties Properties;    public global::System.Int16 Level;    public global::System.Boolean DefaultToggle;    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputElement;
        /// <summary>
        /// Set only through SetErrorState and SetErrorText. Nothing in this type reads them.
        /// </summary>
        protected long errorState = 0;
        protected System.String errorText = "???";
    }
}
