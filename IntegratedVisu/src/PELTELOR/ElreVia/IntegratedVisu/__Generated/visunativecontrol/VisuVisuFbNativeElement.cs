/*
 * Implements a visual element that links each entry of a configuration port list to a native
 * control, watches each control's boolean value for rising edges, and draws a text string in its
 * bounds. A new instance resets itself through Activate and __init, then gets port lists, text and
 * transform values by id from SetValuesGeneric; CreateAnimationInstances must run before that for
 * the transform and child-element ids. Initialize sizes the control, flag and timestamp arrays
 * from the port counts, and each update pass in GetUpdateCounter folds every control's edge result
 * into a 32-bit checksum. PortContainer and PortArray hold the method-call lists, and UpdateTimer
 * is a small timer record.
 */
using System;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol {
    /// <summary>
    /// The three port containers are reached by id in SetValuesGeneric and returned by
    /// GetPrimaryElements, GetLeadingElements and GetSecondaryElements, while the flag and
    /// timestamp arrays are per-index state sized in Initialize.
    /// </summary>
    public class VisuNativeElement : VisuFbNativeElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess, PELTELOR.ElreVia.ConvertedIECCode.IDeeplyCloneable {
        /// <summary>
        /// One control per configuration port, created in Initialize; entry i is bound to
        /// ConfigPorts.Ports.Items[i].urd and polled by ResolveFlags.
        /// </summary>
        public NativeControlUsp[] Elements;
        /// <summary>
        /// Holds two slots per element: slot 2*i is the current value and slot 2*i+1 the previous
        /// one, so index 3 uses slots 6 and 7.
        /// </summary>
        public bool[] FlagStates;
        /// <summary>
        /// -1 means no flag storage is set up; Initialize sets it to 0 when it allocates
        /// FlagStates, and ReleaseClientData puts it back to -1.
        /// </summary>
        public int FlagHandle;
        /// <summary>
        /// Last dirty time per timeout port, in Environment.TickCount milliseconds stored as long,
        /// read and written by IsItemDirty.
        /// </summary>
        public long[] Timestamps;
        public int TimestampHandle;
        /// <summary>
        /// Taken from ConfigPorts.Ports.Count in Initialize, and it bounds the loops in Initialize
        /// and GetUpdateCounter.
        /// </summary>
        public short ElementCount;
        public short TimestampCount;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ClassName;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text2;
        /// <summary>
        /// ValuePorts, TimeoutPorts and ConfigPorts start empty, with null Items and Count 0, until
        /// SetValuesGeneric fills them.
        /// </summary>
        public PortContainer ValuePorts;
        public PortContainer TimeoutPorts;
        public PortContainer ConfigPorts;

        /// <summary>
        /// Set by SetErrorState and added into the value GetUpdateCounter returns, so a new error
        /// code changes the counter even if no flag changed.
        /// </summary>
        protected long ErrorCode = 0L;
        protected string ErrorText = "???";
        /// <summary>
        /// Activate is virtual, so this runs the overriding __init below and leaves every field at
        /// its reset value.
        /// </summary>
        public VisuNativeElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Activate(false, false, GlobalContext);
            return ;
        }

        /// <summary>
        /// Runs base.__init first and then resets the fields of this class, dropping any controls
        /// and port lists set before.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Elements = null;
            VisuNativeElement self = this;
            int[] flagDimensions = new int[1];
            flagDimensions[0] = 1;
            // Placeholder arrays built with one dimension of 1; Initialize replaces them with
            // arrays sized from the port counts.
            self.FlagStates = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_4(flagDimensions, GlobalContext);
            FlagHandle = -1;
            VisuNativeElement selfAgain = this;
            int[] timestampDimensions;
            timestampDimensions = new int[1];
            timestampDimensions[0] = 1;
            selfAgain.Timestamps = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_13(timestampDimensions, GlobalContext);
            TimestampHandle = -1;
            ElementCount = 0;
            TimestampCount = 0;
            ClassName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("VisuFbNativeElement");
            Text2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            ValuePorts = new PortContainer((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            TimeoutPorts = new PortContainer((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            ConfigPorts = new PortContainer((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
        }

        /// <summary>
        /// Builds a fresh instance, which runs __init, and then overwrites its fields from this one
        /// through __MOVE.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            VisuNativeElement copy = new VisuNativeElement((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            copy.__MOVE((object)this, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            return (object)copy;
        }

        public object Clone(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            return __getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Copies every field from source; value-type fields and object references are assigned
        /// directly, while the nested structures named with __getDeepCopy get new copies.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            VisuNativeElement source = (VisuNativeElement)obj;
            this.Data = source.Data;
            this.Visualisation = source.Visualisation;
            this.Owner = source.Owner;
            this.Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)source.Toggle.__getDeepCopy((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            this.StaticStateSet = source.StaticStateSet;
            this.IsEnabled = source.IsEnabled;
            this.LineWidth = source.LineWidth;
            this.LastIndex = source.LastIndex;
            this.Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)source.Position.__getDeepCopy((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.Bounds.__getDeepCopy((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            this.RedrawPending = source.RedrawPending;
            this.ResetPending = source.ResetPending;
            this.ContentChanged = source.ContentChanged;
            this.TextChanged = source.TextChanged;
            this.Text.__MOVE(source.Text);
            this.ResourceId = source.ResourceId;
            this.DefaultData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)source.DefaultData.__getDeepCopy((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            this.State = source.State;
            this.ClientDataIndex = source.ClientDataIndex;
            this.ErrorCount = source.ErrorCount;
            this.RectsUpdated = source.RectsUpdated;
            this.OffsetX = source.OffsetX;
            this.OffsetY = source.OffsetY;
            this.IdleStatus = source.IdleStatus;
            this.ActiveStatus = source.ActiveStatus;
            this.TimeoutTicks = source.TimeoutTicks;
            this.Viewport = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)source.Viewport.__getDeepCopy((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            this.ParentLink = source.ParentLink;
            this.ChildElement = source.ChildElement;
            // Array fields are assigned by reference, so the copy and source share the same
            // control, flag and timestamp arrays, and a write to an element through one is seen by
            // the other.
            this.Elements = source.Elements;
            this.FlagStates = source.FlagStates;
            this.FlagHandle = source.FlagHandle;
            this.Timestamps = source.Timestamps;
            this.TimestampHandle = source.TimestampHandle;
            this.ElementCount = source.ElementCount;
            this.TimestampCount = source.TimestampCount;
            this.ClassName.__MOVE(source.ClassName);
            this.Text2.__MOVE(source.Text2);
            // Each container is copied through PortContainer.__getDeepCopy, which makes a new
            // PortArray but still shares its Items array with the source.
            this.ValuePorts = (PortContainer)source.ValuePorts.__getDeepCopy((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            this.TimeoutPorts = (PortContainer)source.TimeoutPorts.__getDeepCopy((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            this.ConfigPorts = (PortContainer)source.ConfigPorts.__getDeepCopy((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
        }

        /// <summary>
        /// Applies values from a table keyed by numeric ids; each id is read only if present, and
        /// each write has its own empty catch, so a bad value leaves that one field unchanged and
        /// the loop goes on.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
            object id = null;
            object value = null;
            try {
                // Keys are boxed long values, and a boxed int with the same number is not equal to
                // a boxed long in a Hashtable, so entries with int keys are never found.
                id = 3873840581L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        this.Text2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
                    } catch {
                    }
                }
                id = 1893444466L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // A null value sets Items to null, and an array of any other element type
                        // throws InvalidCastException, which is swallowed.
                        this.ValuePorts.Ports.Items = (MethodCallStruct[])value;
                    } catch {
                    }
                }
                id = 1853782345L;
                short shortValue;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // A string is parsed and ignored if it does not parse; any other value
                        // goes through Convert.ToInt16, so 12.5 rounds to 12, null gives 0, and
                        // 40000 overflows and leaves Count unchanged.
                        if (value is string && short.TryParse((string)value, out shortValue)) this.ValuePorts.Ports.Count = shortValue; else if(!(value is string)) this.ValuePorts.Ports.Count = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 2671281969L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        this.TimeoutPorts.Ports.Items = (MethodCallStruct[])value;
                    } catch {
                    }
                }
                id = 3918252684L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is string && short.TryParse((string)value, out shortValue)) this.TimeoutPorts.Ports.Count = shortValue; else if(!(value is string)) this.TimeoutPorts.Ports.Count = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 3818281949L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        this.ConfigPorts.Ports.Items = (MethodCallStruct[])value;
                    } catch {
                    }
                }
                id = 943825123L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is string && short.TryParse((string)value, out shortValue)) this.ConfigPorts.Ports.Count = shortValue; else if(!(value is string)) this.ConfigPorts.Ports.Count = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 550940142L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is string && short.TryParse((string)value, out shortValue)) this.Viewport.X = shortValue; else if(!(value is string)) this.Viewport.X = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 1473355128L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is string && short.TryParse((string)value, out shortValue)) this.Viewport.Y = shortValue; else if(!(value is string)) this.Viewport.Y = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 3560616238L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // Writes through ParentLink, so if no transform object exists the
                        // NullReferenceException is swallowed and nothing is set;
                        // CreateAnimationInstances with the same table creates it first.
                        if (value is string && short.TryParse((string)value, out shortValue)) this.ParentLink.Effect.Movement.X = shortValue; else if(!(value is string)) this.ParentLink.Effect.Movement.X = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 2738717112L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is string && short.TryParse((string)value, out shortValue)) this.ParentLink.Effect.Movement.Y = shortValue; else if(!(value is string)) this.ParentLink.Effect.Movement.Y = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 2277200375L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is string && short.TryParse((string)value, out shortValue)) this.ParentLink.Effect.Rotation = shortValue; else if(!(value is string)) this.ParentLink.Effect.Rotation = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 1097714728L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is string && short.TryParse((string)value, out shortValue)) this.ParentLink.Effect.Scale = shortValue; else if(!(value is string)) this.ParentLink.Effect.Scale = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 2858320360L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is string && short.TryParse((string)value, out shortValue)) this.ParentLink.Effect.InteriorRotation = shortValue; else if(!(value is string)) this.ParentLink.Effect.InteriorRotation = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 2880254039L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // Only a boxed bool is taken here; a string such as "true" is ignored
                        // without a parse.
                        if (value is bool) this.ChildElement.Source.IsEnabled = (bool)value;
                    } catch {
                    }
                }
                id = 2496894244L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is bool) this.ChildElement.Source.IsFocused = (bool)value;
                    } catch {
                    }
                }
                id = 2032199554L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is bool) this.ChildElement.Source.IsVisible = (bool)value;
                    } catch {
                    }
                }
                id = 684573748L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is bool) this.ChildElement.Source.IsLocked = (bool)value;
                    } catch {
                    }
                }
                id = 1992176533L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        int intValue;
                        // Same parse rules as the short fields, but with int range, so values up
                        // to 2147483647 fit.
                        if (value is string && int.TryParse((string)value, out intValue)) this.ChildElement.ChangeMask = intValue; else if(!(value is string)) this.ChildElement.ChangeMask = System.Convert.ToInt32(value);
                    } catch {
                    }
                }
                id = 1649127785L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is string && short.TryParse((string)value, out shortValue)) this.Position.X = shortValue; else if(!(value is string)) this.Position.X = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 357335551L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is string && short.TryParse((string)value, out shortValue)) this.Position.Y = shortValue; else if(!(value is string)) this.Position.Y = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 2422045748L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is string && short.TryParse((string)value, out shortValue)) this.Position.Extra1 = shortValue; else if(!(value is string)) this.Position.Extra1 = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 2134141914L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is string && short.TryParse((string)value, out shortValue)) this.Position.Extra2 = shortValue; else if(!(value is string)) this.Position.Extra2 = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                id = 3719097617L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is string && short.TryParse((string)value, out shortValue)) this.Position.Extra3 = shortValue; else if(!(value is string)) this.Position.Extra3 = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
            } catch (System.Exception ex) {
                // Reached only by failures outside the inner try blocks, such as a null table, and
                // prints the id being processed at that moment together with the stack trace.
                object[] parts = new object[4];
                parts[0] = "Invalid assignment: id = ";
                parts[1] = id;
                parts[2] = ", value = ";
                parts[3] = value;
                System.Console.WriteLine(string.Concat(parts));
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Creates a new ParentLink or ChildElement when the table holds any id that
        /// SetValuesGeneric writes through that object, so the later writes have a target.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            object id = null;
            try {
                id = 3560616238L;
                if (values.ContainsKey(id)) {
                    // Every matching id makes another new object, so with two transform ids
                    // present the first instance is thrown away, and any ParentLink that was
                    // already there is replaced as well.
                    this.ParentLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
                id = 2738717112L;
                if (values.ContainsKey(id)) {
                    this.ParentLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
                id = 2277200375L;
                if (values.ContainsKey(id)) {
                    this.ParentLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
                id = 1097714728L;
                if (values.ContainsKey(id)) {
                    this.ParentLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
                id = 2858320360L;
                if (values.ContainsKey(id)) {
                    this.ParentLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
                id = 2880254039L;
                if (values.ContainsKey(id)) {
                    this.ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
                id = 2496894244L;
                if (values.ContainsKey(id)) {
                    this.ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
                id = 2032199554L;
                if (values.ContainsKey(id)) {
                    this.ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
                id = 684573748L;
                if (values.ContainsKey(id)) {
                    this.ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
                id = 1992176533L;
                if (values.ContainsKey(id)) {
                    this.ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
            } catch (System.Exception ex) {
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Left empty, so calls with any table change nothing.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// The stored code is only read by GetUpdateCounter, which adds it into the counter.
        /// </summary>
        public void SetErrorState(long dwError) {
            this.ErrorCode = dwError;
        }

        public void SetErrorText(string stError) {
            this.ErrorText = stError;
        }

        /// <summary>
        /// Only re-runs __init, so every field is reset, and it always returns false whatever the
        /// flags are.
        /// </summary>
        public override bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// Builds a 32-bit checksum from the base counter, one changed-bit per element and the
        /// error code, and it also moves each element's flags forward, so calling it twice in one
        /// cycle reads each control twice.
        /// </summary>
        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            long counter;
            long checksum;
            short index;
            // Masking with 4294967295 keeps only the low 32 bits, so values stay in the UDINT
            // range.
            checksum = base.GetUpdateCounter(GlobalContext) & 4294967295L;
            if (this.FlagStates != context.Visuelembase.Constants2.NullObject) {
                index = (short)0;
                // The loop runs from 0 to ElementCount-1; with ElementCount 0 the test 0 > -1
                // stops it at once.
                for (; !(index > (short)((short)(this.ElementCount - (short)1)))
                    ; index++) {
                    // Copies the current slot into the previous slot before the edge check, so
                    // IsItemChanged compares the value stored last cycle with a fresh reading from
                    // the control.
                    this.SetSecondFlag(index, this.GetFirstFlag(index, GlobalContext), (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                    // Each element adds 1 or 0 through BOOL_TO_UDINT, so the checksum changes when
                    // a control reports a rising edge.
                    checksum = context.Visuelembase.VisuFctAddChecksum(checksum, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT(this.IsItemChanged(index, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)), (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                }

            }
            counter = checksum & 4294967295L;
            counter = context.Visuelembase.VisuFctAddChecksum(counter, this.ErrorCode, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            return counter;
        }

        /// <summary>
        /// Writes the previous-value slot 2*index+1; the index is widened to long before doubling,
        /// so 2*index cannot overflow short.
        /// </summary>
        public virtual void SetSecondFlag(short index, bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.FlagStates[((int)((long)((long)(2L) * (long)(index)) + 1))] = value;
        }

        /// <summary>
        /// Frees both handles and drops the control array unless inCopyCode is true, and always
        /// returns false.
        /// </summary>
        public override bool ReleaseClientData(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            if (!inCopyCode) {
                if (this.FlagHandle != (int)-1) {
                    context.Visuelembase.Commands.Pump.Release(this.FlagHandle, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                    // Set back to -1 so a second call does not release the same handle again and
                    // the next Initialize allocates new storage.
                    this.FlagHandle = (int)-1;
                }
                if (this.TimestampHandle != (int)-1) {
                    context.Visuelembase.Commands.Pump.Release(this.TimestampHandle, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                    this.TimestampHandle = (int)-1;
                }
                if (this.Elements != context.Visuelembase.Constants2.NullObject) {
                    this.Elements = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a new string object filled from Text2 by __MOVE, so replacing the result does
        /// not replace the Text2 field.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetTextValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            result.__MOVE(this.Text2);
            return result;
        }

        public override void OnDisplayChanged(bool displayed, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// Returns the field object itself, not a copy, so changes made by the caller act on
        /// ValuePorts.
        /// </summary>
        public override PortContainer GetPrimaryElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PortContainer result = null;
            result = this.ValuePorts;
            return result;
        }

        /// <summary>
        /// Writes the current-value slot 2*index; GetUpdateCounter later copies it into slot
        /// 2*index+1.
        /// </summary>
        public virtual void SetFirstFlag(short index, bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.FlagStates[((int)((long)((long)(2L) * (long)(index))))] = value;
        }

        /// <summary>
        /// Returns the TimeoutPorts object itself, whose entries supply the per-index timeouts in
        /// IsItemDirty.
        /// </summary>
        public override PortContainer GetLeadingElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PortContainer result = null;
            result = this.TimeoutPorts;
            return result;
        }

        /// <summary>
        /// Passes the event to the base handler only when Toggle.IsEnabled is false, and otherwise
        /// returns false; the cast throws if the event is not a VisuEvent.
        /// </summary>
        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent evt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            if (!this.Toggle.IsEnabled) {
                result = base.HandleInput((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt), (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            }
            return result;
        }

        /// <summary>
        /// Reads the previous-value slot 2*index+1.
        /// </summary>
        public virtual bool GetSecondFlag(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            result = this.FlagStates[((int)((long)((long)(2L) * (long)(index)) + 1))];
            return result;
        }

        /// <summary>
        /// Must run after SetValuesGeneric, since it reads the port counts once, allocates the
        /// controls and binds each one to its configuration port.
        /// </summary>
        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            short index;
            long errorResult = context.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0;
            NativeControlUsp element = new NativeControlUsp(GlobalContext);
            // The base is set up first, and its result is what this method returns.
            result = base.Initialize(visualisation, GlobalContext);
            // Items must hold at least Count entries, or the binding loop below throws
            // IndexOutOfRangeException; a negative count makes the array allocation throw.
            this.ElementCount = this.ConfigPorts.Ports.Count;
            this.TimestampCount = this.TimeoutPorts.Ports.Count;
            // Controls are rebuilt on every call, but flag and timestamp arrays are only
            // reallocated while their handles are -1, so a second call with a new count and no
            // ReleaseClientData keeps the old flag array size.
            this.Elements = new NativeControlUsp[(int)(this.ElementCount)];

            for (int i = 0; i < this.ElementCount; i++) {
                this.Elements[i] = new NativeControlUsp(GlobalContext);
            }
            // The single & evaluates both sides; storage is created only while no handle exists
            // and the command pump reports running, otherwise the placeholder arrays from __init
            // stay.
            if (this.FlagHandle == -1 & context.Visuelembase.Commands.IsRunning) {
                this.FlagHandle = 0;
                // Two slots per element, so 4 elements give 8 bools, all false, which means the
                // first reading of true counts as a rising edge.
                this.FlagStates = new bool[(int)(((long)((long)(2L) * (long)(this.ElementCount))))];
                if (this.FlagHandle == (int)-1) {
                    context.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(75, "Visu.VisuFbNativeElement.Initialize: Registering clientspecific data failed"), 4L, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
            }
            // One timestamp per timeout port, all zero, so the first IsItemDirty check for an
            // index is dirty once TickCount is above the timeout.
            if (this.TimestampHandle == -1 & context.Visuelembase.Commands.IsRunning) {
                this.TimestampHandle = 0;
                this.Timestamps = new long[(int)(this.TimestampCount)];
                if (this.TimestampHandle == (int)-1) {
                    context.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(75, "Visu.VisuFbNativeElement.Initialize: Registering clientspecific data failed"), 4L, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
            }
            index = (short)0;
            // Binds control i to the urd member of configuration item i, which ResolveFlags reads
            // and clears.
            for (; !(index > (short)((short)(this.ElementCount - (short)1)))
                ; index++) {
                this.Elements[index].qml = this.ConfigPorts.Ports.Items[(int)(index)].urd;
            }
            return result;
        }

        /// <summary>
        /// Returns false without touching the flags when the configuration item has no urd bound;
        /// otherwise it resolves the edge and writes both slots back.
        /// </summary>
        public override bool IsItemChanged(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            if (this.ConfigPorts.Ports.Items[(int)(index)].urd != context.Visuelembase.Constants2.NullObject) {
                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper previous = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
                previous.value = this.FlagStates[((int)((long)((long)(2L) * (long)(index)) + 1))];
                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper current = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
                current.value = this.FlagStates[((int)((long)((long)(2L) * (long)(index))))];
                // The wrappers let ResolveFlags replace the current value, and the next two lines
                // store what it left in them.
                bool changed = this.ResolveFlags(index, previous, current, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                this.FlagStates[((int)((long)((long)(2L) * (long)(index)) + 1))] = previous.value;
                this.FlagStates[((int)((long)((long)(2L) * (long)(index))))] = current.value;
                result = changed;
            }
            return result;
        }

        /// <summary>
        /// Draws the string from GetTextValue in this element's Bounds, using Arial at height 12.
        /// </summary>
        public override void OnHandlerRendered(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectangle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle style = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            style.Font.FaceName.__MOVE(__GlobalContext.FontArial);
            style.Font.Height = 12;
            text.__MOVE(this.GetTextValue(GlobalContext));
            element.DrawText(this.Bounds, style.Font, text.value, false, 5L, this.Data, target, GlobalContext);
            return ;
        }

        /// <summary>
        /// Returns the ConfigPorts object itself, whose Items and Count drive the element set built
        /// in Initialize.
        /// </summary>
        public override PortContainer GetSecondaryElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PortContainer result = null;
            result = this.ConfigPorts;
            return result;
        }

        /// <summary>
        /// Narrows the data to ClientData2 before passing it on, so any other implementation throws
        /// InvalidCastException.
        /// </summary>
        public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            result = base.SetClientData((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)clientData), (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            return result;
        }

        /// <summary>
        /// Reads the current-value slot 2*index.
        /// </summary>
        public virtual bool GetFirstFlag(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            result = this.FlagStates[((int)((long)((long)(2L) * (long)(index))))];
            return result;
        }

        /// <summary>
        /// Detects a rising edge and clears the control once it reads true. Trace: previous false,
        /// control true gives an edge, the control is set false and current stays true; next cycle
        /// previous is true, the control reads false, and there is no edge.
        /// </summary>
        public virtual bool ResolveFlags(short index, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper previous, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper current, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            if (this.IsRisingEdge(previous.value, current.value, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) {
                result = true;
            } else {
                // When called from GetUpdateCounter, previous equals current, so the first test is
                // false and this branch always takes a fresh reading.
                current.value = this.Elements[(int)(index)].qml.GetValue((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                result = this.IsRisingEdge(previous.value, current.value, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            }
            // Resetting the control to false lets the next true write from the control count as a
            // new edge.
            if (current.value) {
                this.Elements[(int)(index)].qml.SetValue((bool)(false), (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            }
            return result;
        }

        /// <summary>
        /// Reports an index as dirty once more time has passed than its timeout, and then restamps
        /// it so it goes quiet for another full timeout.
        /// </summary>
        public override bool IsItemDirty(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            // Default of 200 ms is used when the timeout port item has no ure bound.
            long timeout = (long)200L;
            if (this.TimeoutPorts.Ports.Items[(int)(index)].ure != context.Visuelembase.Constants2.NullObject) {
                timeout = this.TimeoutPorts.Ports.Items[(int)(index)].ure.GetValue((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            }
            if (this.Timestamps != context.Visuelembase.Constants2.NullObject) {
                // The unchecked int subtraction survives TickCount wraparound: a stamp of
                // 2147483547 and a tick of -2147483548 give 201, which is over 200; with a stamp
                // of 1000 and a tick of 1250 the result is 250, dirty.
                if (unchecked(System.Environment.TickCount - (int)this.Timestamps[(int)(index)]) > timeout) {
                    result = true;
                    this.Timestamps[(int)(index)] = System.Environment.TickCount;
                }
            } else {
                // Without the per-index array, all indexes share State.LastTick, so the first
                // index found dirty restamps it for the rest.
                if (unchecked(System.Environment.TickCount - (int)this.State.LastTick) > timeout) {
                    result = true;
                    this.State.LastTick = System.Environment.TickCount;
                }
            }
            return result;
        }

        /// <summary>
        /// True only for false then true; true then false, or equal values, give false.
        /// </summary>
        public virtual bool IsRisingEdge(bool previous, bool current, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            result = (bool)(!previous & current);
            return result;
        }

        /// <summary>
        /// Left empty, so nothing happens after painting.
        /// </summary>
        public override void OnPaintComplete(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// Left empty; handles are released by ReleaseClientData instead.
        /// </summary>
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol {
    /// <summary>
    /// Plain timer record whose constructor resets it through Reset and __init; its deep copy makes
    /// a new Handler rectangle.
    /// </summary>
    public class UpdateTimer {
        public short Priority;
        public bool IsActive;
        public long LastTick;
        public long Interval;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Handler;
        public bool IsDirty;
        /// <summary>
        /// Whether the first animation (the one that may make the element visible) has run: WebBrowserElement sets it from
        /// channel 0's first rising edge and keeps it.
        /// </summary>
        public bool uqk;
        /// <summary>
        /// Starts every number at 0, every flag false and Handler as a new rectangle.
        /// </summary>
        public UpdateTimer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Reset(false, false, GlobalContext);
            return ;
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            this.Priority = 0;
            this.IsActive = false;
            this.LastTick = (long)0L;
            this.Interval = (long)0L;
            this.Handler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            this.IsDirty = false;
            this.uqk = false;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            UpdateTimer copy = new UpdateTimer((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            copy.__MOVE((object)this, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            return (object)copy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            UpdateTimer source = (UpdateTimer)obj;
            this.Priority = source.Priority;
            this.IsActive = source.IsActive;
            this.LastTick = source.LastTick;
            this.Interval = source.Interval;
            // Handler is deep-copied, so the copy does not share the rectangle object with the
            // source.
            this.Handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)source.Handler.__getDeepCopy((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            this.uqk = source.uqk;
            this.IsDirty = source.IsDirty;
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
    /// <summary>
    /// Wraps one PortArray; __getDeepCopy gives a new PortArray, but the Items array inside it
    /// stays shared.
    /// </summary>
    public class PortContainer {
        public PortArray Ports;
        public PortContainer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Reset(false, false, GlobalContext);
            return ;
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            this.Ports = new PortArray((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            PortContainer copy = new PortContainer((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            copy.__MOVE((object)this, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            return (object)copy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PortContainer source = (PortContainer)obj;
            // The new PortArray gets the source Count by value, so the two counts can differ later
            // while both point to the same Items array.
            this.Ports = (PortArray)source.Ports.__getDeepCopy((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
    /// <summary>
    /// Count is set separately from Items and is not checked against Items.Length; callers that
    /// index Items by Count rely on the two matching.
    /// </summary>
    public class PortArray {
        public MethodCallStruct[] Items;
        public short Count;
        public PortArray(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Reset(false, false, GlobalContext);
            return ;
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            this.Items = null;
            this.Count = (short)0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            PortArray copy = new PortArray((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            copy.__MOVE((object)this, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            return (object)copy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PortArray source = (PortArray)obj;
            // Assigns the array reference, so changing an entry is visible through both copies,
            // but assigning a new array to one is not.
            this.Items = source.Items;
            this.Count = source.Count;
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
