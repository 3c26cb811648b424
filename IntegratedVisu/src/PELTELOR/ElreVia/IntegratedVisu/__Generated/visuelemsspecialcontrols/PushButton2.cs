/*
 * Implements a push-button visual element on top of VisualElementBase. Construction runs Activate,
 * which calls __init to reset every field, and the element is then configured from Hashtable
 * values looked up by numeric keys. CreateAnimationInstances should run before SetValuesGeneric,
 * because it creates the Caption, DisplayStyle.Reference and ChildElement objects that several
 * keys write into. Without those objects the writes throw and are skipped without notice.
 * __getDeepCopy builds a fresh element and fills it through __MOVE. The other overrides answer
 * base-class queries by returning stored fields or values derived from them, such as the caption
 * binding, the input element, Mode as the level, and flags masked from ElementState.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
    /// <summary>
    /// Adds push-button state to the inherited element fields, which __MOVE and SetValuesGeneric
    /// also read and write.
    /// </summary>
    public class PushButton2 : VisualElementBase, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
    {
        /// <summary>
        /// Null after every __init and created only by CreateAnimationInstances, so any key that
        /// writes into it needs that call first.
        /// </summary>
        public BoolVariable Caption;
        /// <summary>
        /// Replaced by a fresh instance on every __init. Its text, flag and numeric members come
        /// from SetValuesGeneric keys, and GetBaseFlags computes its flags from it.
        /// </summary>
        public ElementProperties ElementState;
        /// <summary>
        /// Returned by GetLevel, and 0 after __init.
        /// </summary>
        public short Mode;
        /// <summary>
        /// Returned by GetDefaultToggle, and false after __init.
        /// </summary>
        public bool IsActive;
        /// <summary>
        /// Defaults to the ToggleElement held in the global context's Visuinputs. Either of two
        /// SetValuesGeneric keys can replace it.
        /// </summary>
        public VisuFbInputBase Input;
        /// <summary>
        /// Set only by SetErrorState. __init does not reset it, so a value set earlier survives
        /// Activate.
        /// </summary>
        protected long ErrorCode = 0L;
        /// <summary>
        /// Set only by SetErrorText and, like ErrorCode, not reset by __init.
        /// </summary>
        protected string ErrorText = "???";

        /// <summary>
        /// Activate calls __init, so every field holds its default before the constructor returns.
        /// Activate's false result is discarded.
        /// </summary>
        public PushButton2(IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext gc = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }

        /// <summary>
        /// Runs base initialization first, then resets this class's fields. Activate calls it each
        /// time, so any value applied earlier by SetValuesGeneric is lost.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            // GlobalContext must really be a __GlobalContext. Any other implementation makes this
            // cast throw InvalidCastException.
            __GlobalContext gc = (__GlobalContext)GlobalContext;
            this.Caption = (BoolVariable)null;
            this.ElementState = new ElementProperties(GlobalContext);
            this.Mode = (short)0;
            this.IsActive = false;
            this.Input = gc.Visuinputs.ToggleInputDefinition.ToggleElement;
        }

        /// <summary>
        /// Builds the copy with the constructor, so its fields start at their defaults, then
        /// overwrites them with this element's values through __MOVE.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext gc = (__GlobalContext)GlobalContext;
            PushButton2 pushButton = new PushButton2(GlobalContext);
            pushButton.__MOVE((object)this, GlobalContext);
            return (object)pushButton;
        }

        /// <summary>
        /// obj must be a PushButton2, otherwise the cast throws. Fields are copied in three ways:
        /// some are assigned directly, some are cloned with __getDeepCopy, and the text fields copy
        /// their content into this element's existing strings with __MOVE.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            PushButton2 pushButton = (PushButton2)obj;
            this.Data = pushButton.Data;
            this.Visualisation = pushButton.Visualisation;
            this.Owner = pushButton.Owner;
            // Nested state objects are cloned here, so changing them on the copy leaves the source
            // unchanged.
            this.Toggle = (ElementFlags2)pushButton.Toggle.__getDeepCopy(GlobalContext);
            this.StaticStateSet = pushButton.StaticStateSet;
            this.IsEnabled = pushButton.IsEnabled;
            this.LineWidth = pushButton.LineWidth;
            this.LastIndex = pushButton.LastIndex;
            this.Position = (ShapePoint)pushButton.Position.__getDeepCopy(GlobalContext);
            this.Bounds = (ChildSlots)pushButton.Bounds.__getDeepCopy(GlobalContext);
            // These strings are filled in place and not replaced, so the copy keeps its own string
            // objects.
            this.ActiveText.__MOVE(pushButton.ActiveText);
            this.TextWhenTrue.__MOVE(pushButton.TextWhenTrue);
            this.TextWhenFalse.__MOVE(pushButton.TextWhenFalse);
            this.AltText.__MOVE(pushButton.AltText);
            this.OffsetX = pushButton.OffsetX;
            this.OffsetY = pushButton.OffsetY;
            this.ViewState = (cmpvisuhandler.VisuPoint)pushButton.ViewState.__getDeepCopy(GlobalContext);
            this.TooltipElement = (ElementTexts)pushButton.TooltipElement.__getDeepCopy(GlobalContext);
            this.ElementInfo2 = (ElementLook)pushButton.ElementInfo2.__getDeepCopy(GlobalContext);
            this.ToggleState = pushButton.ToggleState;
            this.ClientDataIndex = pushButton.ClientDataIndex;
            this.IsPendingLayout = pushButton.IsPendingLayout;
            this.InputList = (ToggleInputElement)pushButton.InputList.__getDeepCopy(GlobalContext);
            this.TooltipText = pushButton.TooltipText;
            this.SourceElement = (visuelembase.ElementTexts)pushButton.SourceElement.__getDeepCopy(GlobalContext);
            this.DisplayStyle = (ElementReferenceHolder)pushButton.DisplayStyle.__getDeepCopy(GlobalContext);
            this.ChildElement = pushButton.ChildElement;
            this.styleName.__MOVE(pushButton.styleName);
            this.identity = (SpecialControlText)pushButton.identity.__getDeepCopy(GlobalContext);
            // Caption is a reference type that can hold null, so after this assignment the copy
            // and the source share one BoolVariable. Setting its variable name through either
            // element changes both.
            this.Caption = pushButton.Caption;
            this.ElementState = (ElementProperties)pushButton.ElementState.__getDeepCopy(GlobalContext);
            this.Mode = pushButton.Mode;
            this.IsActive = pushButton.IsActive;
            this.Input = pushButton.Input;
        }

        /// <summary>
        /// Applies each recognised key in turn. Every key has its own try/catch, so a value of the
        /// wrong type, a failed conversion or a missing target object skips only that key and the
        /// rest are still applied. Keys that are absent leave their fields unchanged.
        /// </summary>
        public virtual void SetValuesGeneric(Hashtable values)
        {
            object key = (object)null;
            object obj1 = (object)null;
            try
            {
                // Writing here needs a Caption created by CreateAnimationInstances. If Caption is
                // null, the NullReferenceException is swallowed and the key has no effect.
                key = (object)743958181L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        // A non-string value makes this cast throw, which is caught. A null value
                        // passes the cast and sets the name to null.
                        this.Caption.VariableName = (string)obj1;
                        // Links the variable back to this element, and does so only when setting
                        // the name succeeded.
                        this.Caption.Element = this;
                    }
                    catch
                    {
                    }
                }
                key = (object)296037572L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        // The string is wrapped in a new __IecString. A non-string value throws at
                        // the cast, and primaryText keeps its old value.
                        this.ElementState.primaryText = new __IecString((string)obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)427565733L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        this.ElementState.secondaryText = new __IecString((string)obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)3148411668L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        this.ElementState.tertiaryText = new __IecString((string)obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)1357176423L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        // Only a boxed bool is accepted. A string "true" or an integer 1 is
                        // ignored without any exception.
                        if (obj1 is bool)
                            this.ElementState.isFlagged = (bool)obj1;
                    }
                    catch
                    {
                    }
                }
                key = (object)318782457L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        long result;
                        // Strings are parsed: "42" sets 42, and "abc" fails TryParse and leaves
                        // the field unchanged. Other values go through Convert.ToInt64: 42.7
                        // becomes 43, and null becomes 0.
                        if (obj1 is string && long.TryParse((string)obj1, out result))
                            this.ElementState.longValue = result;
                        else if (!(obj1 is string))
                            this.ElementState.longValue = Convert.ToInt64(obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)977183128L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        short result;
                        // Same pattern with the narrower short range. The string "70000" fails
                        // TryParse and changes nothing. The integer 70000 makes Convert.ToInt16
                        // throw OverflowException, which is caught, so index is left unchanged.
                        if (obj1 is string && short.TryParse((string)obj1, out result))
                            this.ElementState.index = result;
                        else if (!(obj1 is string))
                            this.ElementState.index = Convert.ToInt16(obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)1485826586L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        short result;
                        if (obj1 is string && short.TryParse((string)obj1, out result))
                            this.ElementState.offset = result;
                        else if (!(obj1 is string))
                            this.ElementState.offset = Convert.ToInt16(obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)658287759L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        short result;
                        if (obj1 is string && short.TryParse((string)obj1, out result))
                            this.ElementState.length = result;
                        else if (!(obj1 is string))
                            this.ElementState.length = Convert.ToInt16(obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)1931512087L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        short result;
                        // Mode is what GetLevel later returns, so this key sets the element's
                        // level.
                        if (obj1 is string && short.TryParse((string)obj1, out result))
                            this.Mode = result;
                        else if (!(obj1 is string))
                            this.Mode = Convert.ToInt16(obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)300685745L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        // Sets the value GetDefaultToggle returns, and only a boxed bool is
                        // accepted.
                        if (obj1 is bool)
                            this.IsActive = (bool)obj1;
                    }
                    catch
                    {
                    }
                }
                key = (object)2831247615L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        // A null value passes the cast and clears Input. A value of another type
                        // throws and leaves Input as it was.
                        this.Input = (VisuFbInputBase)obj1;
                    }
                    catch
                    {
                    }
                }
                key = (object)4062784938L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        // Writes into the existing identity object and replaces only its Text.
                        this.identity.Text = new __IecString((string)obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)3438453433L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        // Converts the string with __IecString.__toCharArray before storing it, so
                        // the field holds that converted form and not the string itself.
                        this.TooltipText = __IecString.__toCharArray((string)obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)390574330L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        this.SourceElement.Caption = __IecString.__toCharArray((string)obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)571893170L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        this.SourceElement.Hint = __IecString.__toCharArray((string)obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)3796103138L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        short result;
                        // Needs the DisplayStyle.Reference that CreateAnimationInstances creates
                        // for this same key. Otherwise the write throws and is swallowed.
                        if (obj1 is string && short.TryParse((string)obj1, out result))
                            this.DisplayStyle.Reference.CurrentValue = result;
                        else if (!(obj1 is string))
                            this.DisplayStyle.Reference.CurrentValue = Convert.ToInt16(obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)2880254039L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        // This key and the next three write into ChildElement.Source. They rely on
                        // the DualElement that CreateAnimationInstances creates when any of these
                        // keys is present.
                        if (obj1 is bool)
                            this.ChildElement.Source.IsEnabled = (bool)obj1;
                    }
                    catch
                    {
                    }
                }
                key = (object)2496894244L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        if (obj1 is bool)
                            this.ChildElement.Source.IsFocused = (bool)obj1;
                    }
                    catch
                    {
                    }
                }
                key = (object)2032199554L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        if (obj1 is bool)
                            this.ChildElement.Source.IsVisible = (bool)obj1;
                    }
                    catch
                    {
                    }
                }
                key = (object)684573748L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        if (obj1 is bool)
                            this.ChildElement.Source.IsLocked = (bool)obj1;
                    }
                    catch
                    {
                    }
                }
                key = (object)1992176533L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        int result;
                        // Same parse-or-convert pattern as the other numeric keys, but with the
                        // int range. For example, "-5" sets -5.
                        if (obj1 is string && int.TryParse((string)obj1, out result))
                            this.ChildElement.ChangeMask = result;
                        else if (!(obj1 is string))
                            this.ChildElement.ChangeMask = Convert.ToInt32(obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)550940142L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        short result;
                        // ViewState and Position are cloned in __MOVE, so these coordinate writes
                        // affect only this element.
                        if (obj1 is string && short.TryParse((string)obj1, out result))
                            this.ViewState.X = result;
                        else if (!(obj1 is string))
                            this.ViewState.X = Convert.ToInt16(obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)1473355128L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        short result;
                        if (obj1 is string && short.TryParse((string)obj1, out result))
                            this.ViewState.Y = result;
                        else if (!(obj1 is string))
                            this.ViewState.Y = Convert.ToInt16(obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)1649127785L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        short result;
                        if (obj1 is string && short.TryParse((string)obj1, out result))
                            this.Position.X = result;
                        else if (!(obj1 is string))
                            this.Position.X = Convert.ToInt16(obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)357335551L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        short result;
                        if (obj1 is string && short.TryParse((string)obj1, out result))
                            this.Position.Y = result;
                        else if (!(obj1 is string))
                            this.Position.Y = Convert.ToInt16(obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)2422045748L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        short result;
                        if (obj1 is string && short.TryParse((string)obj1, out result))
                            this.Position.Extra1 = result;
                        else if (!(obj1 is string))
                            this.Position.Extra1 = Convert.ToInt16(obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)2134141914L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        short result;
                        if (obj1 is string && short.TryParse((string)obj1, out result))
                            this.Position.Extra2 = result;
                        else if (!(obj1 is string))
                            this.Position.Extra2 = Convert.ToInt16(obj1);
                    }
                    catch
                    {
                    }
                }
                key = (object)3719097617L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        short result;
                        if (obj1 is string && short.TryParse((string)obj1, out result))
                            this.Position.Extra3 = result;
                        else if (!(obj1 is string))
                            this.Position.Extra3 = Convert.ToInt16(obj1);
                    }
                    catch
                    {
                    }
                }
                // This second key for Input is processed last, so when both Input keys are present
                // its value wins.
                key = (object)9223372036854775793L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        obj1 = values[key];
                        this.Input = (VisuFbInputBase)obj1;
                    }
                    catch
                    {
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Reached only by exceptions outside the per-key handlers. For example, a null
                // table makes the first ContainsKey throw, and the message then shows the first
                // key with a null value.
                System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + obj1);
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Only checks whether keys are present and never reads their values. It creates the target
        /// objects that the matching SetValuesGeneric keys write into.
        /// </summary>
        public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            object key = (object)null;
            try
            {
                key = (object)743958181L;
                if (values.ContainsKey(key))
                    this.Caption = new BoolVariable(GlobalContext);
                key = (object)652264245L;
                if (values.ContainsKey(key))
                    this.Caption = new BoolVariable(GlobalContext);
                key = (object)3796103138L;
                // Gives the display-style reference a fresh ShortPairState, which the same key
                // later fills in SetValuesGeneric.
                if (values.ContainsKey(key))
                    this.DisplayStyle.Reference = new ShortPairState(GlobalContext);
                key = (object)2880254039L;
                // Each of the five ChildElement keys replaces ChildElement with a new DualElement.
                // With several keys present, only the last instance created remains, and it
                // carries no values from the earlier ones.
                if (values.ContainsKey(key))
                    this.ChildElement = new DualElement(GlobalContext);
                key = (object)2496894244L;
                if (values.ContainsKey(key))
                    this.ChildElement = new DualElement(GlobalContext);
                key = (object)2032199554L;
                if (values.ContainsKey(key))
                    this.ChildElement = new DualElement(GlobalContext);
                key = (object)684573748L;
                if (values.ContainsKey(key))
                    this.ChildElement = new DualElement(GlobalContext);
                key = (object)1992176533L;
                // Returning when the last key is absent ends the method at the same point that
                // falling through would.
                if (!values.ContainsKey(key))
                    return;
                this.ChildElement = new DualElement(GlobalContext);
            }
            catch (System.Exception ex)
            {
                // Exceptions, such as those from a null table, are only printed, and any objects
                // created before the failure remain in place.
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// The try block is empty, so the values table is never read and the method has no effect.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            try
            {
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Stores the code in ErrorCode. Nothing shown in this class reads it back.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            this.ErrorCode = dwError;
        }

        /// <summary>
        /// Replaces the default text with stError.
        /// </summary>
        public void SetErrorText(string stError)
        {
            this.ErrorText = stError;
        }

        /// <summary>
        /// Ignores dtl and baj, and every call fully resets the element through __init. The result
        /// is always false.
        /// </summary>
        public override bool Activate(bool dtl, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool flag = false;
            return flag;
        }

        /// <summary>
        /// Returns the Caption binding, which stays null until CreateAnimationInstances has created
        /// it.
        /// </summary>
        public override ValueBinding GetCurrentFrame(IGlobalContext GlobalContext)
        {
            ValueBinding binding1 = this.Caption;
            ValueBinding binding2 = binding1;
            return binding2;
        }

        /// <summary>
        /// Returns the current Input, which is either the context default or a value assigned
        /// through SetValuesGeneric.
        /// </summary>
        public override VisuFbInputBase GetInputElement(IGlobalContext GlobalContext)
        {
            VisuFbInputBase input1 = this.Input;
            VisuFbInputBase input2 = input1;
            return input2;
        }

        /// <summary>
        /// Builds the label texts from CreateEmptyText plus a fixed suffix. If CreateEmptyText
        /// returns "B", the labels become "B-On" and "B-Off", and possibly "B-Pushed". The result
        /// is always false.
        /// </summary>
        public override bool UpdateOnOffLabels(IGlobalContext GlobalContext)
        {
            __GlobalContext gc = (__GlobalContext)GlobalContext;
            bool flag = false;
            __IecString __iecString1 = new __IecString();
            this.TextWhenTrue.__MOVE(__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-On"));
            this.TextWhenFalse.__MOVE(__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-Off"));
            // FalseText is passed along with the setting name to the style lookup, and the
            // lookup's result decides whether the pushed label is set.
            __iecString1.__MOVE(__GlobalContext.FalseText);
            __IecString __iecString2 = new __IecString(gc.Visuelembase.Commands.Style.GetString(gc.Visuelemsspecialcontrols.SwitchImageSettings.PushSwitchLedUsePushedImage.GetString(), __iecString1.GetString(), (LongWrapper)null, GlobalContext));
            // AltText is replaced only when the lookup yields TRUE. In every other case AltText
            // keeps whatever it held before.
            if (__iecString2.Equals("TRUE"))
                this.AltText.__MOVE(__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-Pushed"));
            return flag;
        }

        /// <summary>
        /// Returns the IsActive flag as the default toggle state.
        /// </summary>
        public override bool GetDefaultToggle(IGlobalContext GlobalContext)
        {
            bool flag1 = this.IsActive;
            bool flag2 = flag1;
            return flag2;
        }

        /// <summary>
        /// Does nothing, so deactivating keeps every field as it is.
        /// </summary>
        public override void Deactivate(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Returns Mode as the level. It is 0 unless a SetValuesGeneric key or __MOVE has set it.
        /// </summary>
        public override short GetLevel(IGlobalContext GlobalContext)
        {
            short num1 = this.Mode;
            short num2 = num1;
            return num2;
        }

        /// <summary>
        /// Ignores baj and always returns false.
        /// </summary>
        public override bool Cancel(bool baj, IGlobalContext GlobalContext)
        {
            bool flag = false;
            return flag;
        }

        /// <summary>
        /// Computes flags from ElementState and keeps only the lower 32 bits. A ComputeFlags result
        /// of -1 becomes 4294967295, and 0x100000005 becomes 5.
        /// </summary>
        public override long GetBaseFlags(IGlobalContext GlobalContext)
        {
            ElementProperties properties = this.ElementState;
            long num1 = this.ComputeFlags(properties, GlobalContext);
            long num2 = num1 & (long)uint.MaxValue;
            long num3 = num2 & (long)uint.MaxValue;
            return num3;
        }
    }
}
