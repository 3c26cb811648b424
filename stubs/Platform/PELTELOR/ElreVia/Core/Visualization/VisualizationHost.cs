// Stand-in for the host's visualisation runtime: loads a generated visualisation (the assembly
// PELTELOR.ElreVia.IntegratedVisu, 034), creates its __VisualizationInstanceClass and its client, runs its cycle, draws
// the paint commands that each cycle leaves into a picture (PaintCommandDecoder) and posts the client's mouse and key
// events, and the answers to its text measuring, into its event queue; its online manager serves the controller's
// variables from Variables. The platform does not reference the generated
// code nor the interfaces between them (032, which references the platform), so it reaches both by name, through the
// interfaces' members (VisuGenerated's IGeneratedVisualizationInstance2, IGeneratedPaintResult, IEventQueue,
// IVisuGeneratedAssemblyObjectFactory).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text.RegularExpressions;

namespace PELTELOR.ElreVia.Core.Visualization
{
    public class VisualizationHost
    {
        private const string GENERATED_ASSEMBLY = "PELTELOR.ElreVia.IntegratedVisu";
        private const string INTERFACES_ASSEMBLY = "PELTELOR.ElreVia.VisuGenerated";
        private const string INSTANCE_CLASS = "PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess.__VisualizationInstanceClass";
        private const string OBJECT_FACTORY_CLASS = "PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess.__PublicObjectFactory";
        private const string INSTANCE = "IGeneratedVisualizationInstance2";
        private const string PAINT_RESULT = "IGeneratedPaintResult";
        private const string EVENT_QUEUE = "IEventQueue";
        private const string OBJECT_FACTORY = "IVisuGeneratedAssemblyObjectFactory";

        // The event kinds that the generated code reads (its cmpvisuhandler/EventKind.cs, this build's values): a pointer
        // event carries its point in Flags (X in the upper, Y in the lower 16 bits, as GetEventPoint reads it), a key event
        // the key code in Flags and the modifiers in Sequence, the text measuring answer the request's handle in Flags and
        // the size, packed as a point, in Sequence.
        public const long EventMouseDown = 2;
        public const long EventMouseUp = 4;
        public const long EventMouseDoubleClick = 8;
        public const long EventMouseMove = 16;
        public const long EventKeyDown = 128;
        public const long EventKeyUp = 256;
        public const long EventKeyText = 32;
        public const long EventMeasureResult = 8388608;
        public const long EventTextRecords = 16777216;
        // The edit box's result (ako): Flags 1 the text committed (Data: its bytes, one in each element, in the system's ANSI
        // code page, ended by a zero, as GetEditboxInputString reads it), 2 the box left with Escape.
        public const long EventEditboxResult = 512;
        // The client's size (akr): Flags 0 (no best fit, not isotropic), Sequence 0 (the client's own area, PrimaryStore), Data
        // its rectangle as HandleClientSizeEvent reads it through ReadEventRect: four INTs (left, top, right, bottom, the far corner one
        // less than the size), one byte in each element, low byte first.
        public const long EventClientSize = 4096;
        private const long EDITBOX_COMMIT = 1;
        private const long EDITBOX_ESCAPE = 2;
        private const int KEY_BACK = 8;
        private const int KEY_ENTER = 13;
        private const int KEY_ESCAPE = 27;
        // The modifier bits of a key event (the element base's DefaultOne and DefaultFour, which the callers test for
        // shift and control).
        private const long MODIFIER_SHIFT = 1;
        private const long MODIFIER_CONTROL = 4;
        // The client that CreateOrGetClient gives is the client manager's first (GetClientData's index 0).
        private const long CLIENT = 0;
        // The client's flag that the host clears to activate it.
        private const int CLIENT_INACTIVE = 4;
        // The client's size when the visualisation sets none (the client width and height keys' defaults).
        private const int CLIENT_WIDTH = 1024;
        private const int CLIENT_HEIGHT = 768;
        private const int ELEMENT_SLOTS = 64;

        private readonly Assembly _interfaces;
        private readonly object _instance;
        private readonly object _objectFactory;
        private readonly object _globalContext;
        private readonly PaintCommandDecoder _decoder = new PaintCommandDecoder();
        private readonly object _client;
        private bool _bEditBoxSelected;

        public VisualizationHost()
        {
            Assembly generated = Load(GENERATED_ASSEMBLY);
            _interfaces = Load(INTERFACES_ASSEMBLY);
            Type instanceClass = generated.GetType(INSTANCE_CLASS);
            if (instanceClass == null)
                throw new InvalidOperationException("The generated visualisation '" + GENERATED_ASSEMBLY + "' holds no " + INSTANCE_CLASS + ".");
            _instance = Activator.CreateInstance(instanceClass);
            _objectFactory = Activator.CreateInstance(generated.GetType(OBJECT_FACTORY_CLASS, true));
            _globalContext = Call(_instance, INSTANCE, "GlobalContext");
            // The runtime's settings, which the generated code reads from Visuelembase.Commands.SettingsManager (its
            // IVisuSettingsMgr) before it gives a client or runs a cycle: this host keeps none, so every key reads as
            // the default that the caller gives.
            object commands = Field(Field(_globalContext, "Visuelembase"), "Commands");
            FieldInfo settings = commands.GetType().GetField("SettingsManager");
            settings.SetValue(commands, new NoSettings(settings.FieldType).GetTransparentProxy());
            // The online manager (Visuelembase.EventHub.OnlineManager) with which the elements register the controller's
            // variables that they show and write: the host's, no line of the generated code sets it. It serves Variables.
            object eventHub = Field(Field(_globalContext, "Visuelembase"), "EventHub");
            FieldInfo onlineManager = eventHub.GetType().GetField("OnlineManager");
            onlineManager.SetValue(eventHub, new OnlineManager(onlineManager.FieldType, Variables, VariableTypes).GetTransparentProxy());
            // The tooltips: the element handler runs the tooltip's step at the end of a cycle (EventFlags.grk) only where the
            // host shows them; no line of the generated code sets it. This host draws them (PaintCommandDecoder, 89).
            object eventFlags = Field(Field(_globalContext, "Visuelembase"), "EventFlags");
            eventFlags.GetType().GetField("grk").SetValue(eventFlags, true);
            // The host's functions (IRequiredExternalMethods) that the instance forwards to: the instance reads them from
            // its _externalMethods, which only the host sets.
            FieldInfo externalMethods = instanceClass.GetField("_externalMethods");
            externalMethods.SetValue(_instance, new ExternalMethods(externalMethods.FieldType).GetTransparentProxy());
            // The element slots of the client (Commands.Counter, which the runtime sets to the visualisation's element count
            // before it makes a client; no line of the built tree sets it): without them no element reports the area
            // that it repaints (GetUpdateRects). The host knows no element count, so it gives room for ELEMENT_SLOTS.
            commands.GetType().GetField("Counter").SetValue(commands, ELEMENT_SLOTS);
            object client = Call(_instance, INSTANCE, "CreateOrGetClient");
            _client = client;
            if (client == null)
                throw new InvalidOperationException("The generated visualisation gives no client.");
            // Activating the client is the host's: its flags start with bit 4 set, which makes the element handler skip
            // the client's cycle, and no line of the generated code clears it.
            short sFlags = (short)client.GetType().GetMethod("Get_flags").Invoke(client, null);
            client.GetType().GetMethod("Set_flags").Invoke(client, new object[] { (short)(sFlags & ~CLIENT_INACTIVE) });
            Picture = new Bitmap(CLIENT_WIDTH, CLIENT_HEIGHT);
            using (Graphics graphics = Graphics.FromImage(Picture))
                graphics.Clear(Color.White);
            // A new client is told its size (the picture's), as a renderer does, before its first cycle.
            PostEvent(EventClientSize, 0, 0, new[] { 0, 0, Picture.Width - 1, Picture.Height - 1 }.SelectMany(n => new[] { (short)(n & 0xFF), (short)((n >> 8) & 0xFF) }).ToArray());
        }

        /// <summary>The generated visualisation's global context (its IGlobalContext), in which its pages and elements are made.</summary>
        public object GlobalContext => _globalContext;

        /// <summary>The controller's variables by name, as the elements' online variables read and write them.</summary>
        public Dictionary<string, object> Variables { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The visualisation's images by id (its image pool), which the decoder draws for command 28.</summary>
        public Dictionary<string, Image> Images => _decoder.Images;

        /// <summary>The IEC type codes of those variables that give one (IVisuOnlineVariable2.GetType; the date/time picker
        /// edits only a variable whose type it knows, 20 a DATE_AND_TIME as its seconds).</summary>
        public Dictionary<string, short> VariableTypes { get; } = new Dictionary<string, short>(StringComparer.OrdinalIgnoreCase);

        /// <summary>What the visualisation has drawn so far; each cycle draws its commands over it.</summary>
        public Bitmap Picture { get; }

        /// <summary>The text of the edit box that this host holds open (null while none is open): the client asks for one by
        /// its edit box input (InputData.EditboxInput, which the element's input binds to a variable, SetVariables); no
        /// paint command asks for it.</summary>
        public string EditBoxText { get; private set; }

        /// <summary>Where the open edit box stands (the edit box input's GetDialogRect, client coordinates).</summary>
        public Rectangle EditBoxArea { get; private set; }

        /// <summary>Told at the start of each cycle, before the generated code runs: where the host's runtime reads the
        /// controller's variables into Variables (and writes there what its elements wrote).</summary>
        public event EventHandler CycleStarting;

        /// <summary>Runs one cycle and draws the paint commands that it leaves; returns the number of commands drawn.</summary>
        public int RunCycle()
        {
            CycleStarting?.Invoke(this, EventArgs.Empty);
            Call(_instance, INSTANCE, "CyclicCall");
            object paintResult = Call(_instance, INSTANCE, "PaintResult");
            if (paintResult == null || !(bool)Call(paintResult, PAINT_RESULT, "IsPaintInformationValid"))
                return 0;
            int nDrawn;
            using (Graphics graphics = Graphics.FromImage(Picture))
            {
                nDrawn = _decoder.Draw((byte[])Call(paintResult, PAINT_RESULT, "PaintInformation"),
                    (int)Call(paintResult, PAINT_RESULT, "AvailableCommandCount"), graphics);
            }
            Call(paintResult, PAINT_RESULT, "ReleasePaintInformation");
            foreach (KeyValuePair<short, Size> measured in _decoder.MeasuredTexts)
                PostEvent(EventMeasureResult, measured.Key, PackPoint(measured.Value.Width, measured.Value.Height));
            if (_decoder.TextRecords.Count > 0)
                PostTextRecords(_decoder.TextRecords);
            OpenEditBox();
            if (EditBoxText != null)
            {
                // The open box over the picture: a white field in a frame with its text.
                using (Graphics graphics = Graphics.FromImage(Picture))
                {
                    graphics.FillRectangle(Brushes.White, EditBoxArea);
                    graphics.DrawRectangle(Pens.Black, EditBoxArea);
                    graphics.DrawString(EditBoxText, SystemFonts.DefaultFont, Brushes.Black, EditBoxArea);
                }
            }
            return nDrawn;
        }

        /// <summary>A pointer event of the kind at the client point.</summary>
        public void PostPointer(long lKind, int nX, int nY)
        {
            PostEvent(lKind, PackPoint(nX, nY), 0);
        }

        /// <summary>A key pressed or released: its virtual key code and the modifiers held.</summary>
        public void PostKey(bool bDown, int nKeyCode, bool bShift, bool bControl)
        {
            if (EditBoxText != null)
            {
                TypeIntoEditBox(bDown, nKeyCode);
                return;
            }
            PostEvent(bDown ? EventKeyDown : EventKeyUp, nKeyCode, (bShift ? MODIFIER_SHIFT : 0) | (bControl ? MODIFIER_CONTROL : 0));
        }

        /// <summary>A character typed (between its key's down and up): its code in Flags, where a key event has its key code
        /// (the client's last-input record, ElementSnapshot.Capture, keeps both as its first code).</summary>
        public void PostKeyText(char cTyped)
        {
            if (EditBoxText != null)
            {
                // The box opens with its text selected: the first character replaces it.
                EditBoxText = (_bEditBoxSelected ? "" : EditBoxText) + cTyped;
                _bEditBoxSelected = false;
                return;
            }
            PostEvent(EventKeyText, cTyped, 0);
        }

        /// <summary>Opens an edit box while the client's edit box input is active (bound to a variable, IsInputActive), with
        /// its text (GetValueText: the variable's value as SetVariables formats it) at its rectangle; forgets it once the
        /// input is reset.</summary>
        private void OpenEditBox()
        {
            object inputData = _client.GetType().GetMethod("Get_inputdata").Invoke(_client, null);
            object editBox = inputData.GetType().GetMethod("Get_editboxinput").Invoke(inputData, null);
            if (!(bool)editBox.GetType().GetMethod("IsInputActive").Invoke(editBox, new[] { _globalContext }))
            {
                EditBoxText = null;
                return;
            }
            if (EditBoxText != null)
                return;
            object text = editBox.GetType().GetMethod("GetValueText").Invoke(editBox, new[] { _globalContext });
            object rect = editBox.GetType().GetMethod("GetDialogRect").Invoke(editBox, new[] { _globalContext });
            object topLeft = Field(rect, "TopLeft"), bottomRight = Field(rect, "BottomRight");
            Func<object, string, int> coordinate = (point, stName) => Convert.ToInt32(Field(point, stName));
            EditBoxArea = Rectangle.FromLTRB(coordinate(topLeft, "X"), coordinate(topLeft, "Y"), coordinate(bottomRight, "X"), coordinate(bottomRight, "Y"));
            EditBoxText = (string)text.GetType().GetMethod("GetString").Invoke(text, null);
            _bEditBoxSelected = true;
        }

        /// <summary>A key at the open edit box: Backspace takes its last character, Enter sends its text, Escape leaves it; the
        /// box closes with its result.</summary>
        private void TypeIntoEditBox(bool bDown, int nKeyCode)
        {
            if (!bDown)
                return;
            if (nKeyCode == KEY_BACK && EditBoxText.Length > 0)
                EditBoxText = _bEditBoxSelected ? "" : EditBoxText.Substring(0, EditBoxText.Length - 1);
            if (nKeyCode == KEY_ENTER)
                PostEvent(EventEditboxResult, EDITBOX_COMMIT, 0, System.Text.Encoding.Default.GetBytes(EditBoxText + "\0").Select(b => (short)b).ToArray());
            if (nKeyCode == KEY_ESCAPE)
                PostEvent(EventEditboxResult, EDITBOX_ESCAPE, 0);
            if (nKeyCode == KEY_ENTER || nKeyCode == KEY_ESCAPE)
                EditBoxText = null;
        }

        private void PostEvent(long lKind, long lFlags, long lSequence, short[] data = null)
        {
            // The event's area is empty: the client's input makes no area repaint by itself.
            object topLeft = Call(_objectFactory, OBJECT_FACTORY, "CreateIVisuStructPoint", (short)0, (short)0, _globalContext);
            object bottomRight = Call(_objectFactory, OBJECT_FACTORY, "CreateIVisuStructPoint", (short)0, (short)0, _globalContext);
            object area = Call(_objectFactory, OBJECT_FACTORY, "CreateIVisuStructSimpleRectangle", topLeft, bottomRight, _globalContext);
            Call(Call(_instance, INSTANCE, "EventQueue"), EVENT_QUEUE, "PostEvent", lKind, lFlags, lSequence, CLIENT, area, data, data == null ? 0 : data.Length, _globalContext);
        }

        /// <summary>The answer to a batch of text records (the bve event): its Data holds one byte in each element (as
        /// ByteBuffer reads it), low byte first; at each record's offset its count, then its words.</summary>
        private void PostTextRecords(List<KeyValuePair<short, short[]>> records)
        {
            short[] data = new short[records.Max(r => r.Key + 2 * (r.Value.Length + 1))];
            foreach (KeyValuePair<short, short[]> record in records)
            {
                int nAt = record.Key;
                foreach (short sWord in new[] { (short)record.Value.Length }.Concat(record.Value))
                {
                    data[nAt++] = (short)(sWord & 0xFF);
                    data[nAt++] = (short)((sWord >> 8) & 0xFF);
                }
            }
            PostEvent(EventTextRecords, 0, 0, data);
        }

        private static long PackPoint(int nX, int nY)
        {
            return ((long)(nX & 0xFFFF) << 16) | (long)(nY & 0xFFFF);
        }

        /// <summary>The member of the interface (of 032) on the object: a property's value or a method's result.</summary>
        private object Call(object target, string stInterface, string stMember, params object[] arguments)
        {
            Type type = _interfaces.GetType("PELTELOR.ElreVia.VisuGenerated." + stInterface, true);
            try
            {
                PropertyInfo property = type.GetProperty(stMember);
                return property != null ? property.GetValue(target, null) : type.GetMethod(stMember).Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private static object Field(object target, string stName)
        {
            return target.GetType().GetField(stName).GetValue(target);
        }

        /// <summary>The settings of a runtime that has none set but the paint buffer's size: each Get*Value(key, default, context)
        /// gives its default, Memory.PaintbufferSize gives PAINT_BUFFER_SIZE (the client's buffer is made once in that size;
        /// no line grows it or sends it in parts, and 20000 bytes drop most of a page with a clock and a calendar).</summary>
        private class NoSettings : RealProxy
        {
            private const int PAINT_BUFFER_SIZE = 100000;

            public NoSettings(Type settingsInterface) : base(settingsInterface) { }

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                if ((call.GetArg(0) as string) == "Memory.PaintbufferSize")
                    return new ReturnMessage(PAINT_BUFFER_SIZE, null, 0, call.LogicalCallContext, call);
                return new ReturnMessage(call.GetArg(1), null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>The host's functions (IRequiredExternalMethods): this host keeps no text lists, so each dynamic text
        /// reads as empty (the translator then keeps the element's own text); it formats a real (the scales' labels; of
        /// IRequiredExternalMethods3 into the caller's buffer, a trace value in its element's format); of
        /// IRequiredExternalMethods7 it splits a time stamp into its date's parts (a date/time variable's value), and of
        /// IRequiredExternalMethods5 a time stamp in milliseconds into the local date's parts (a time axis's labels); it
        /// answers no other call.</summary>
        private class ExternalMethods : RealProxy, IRemotingTypeInfo
        {
            public ExternalMethods(Type methodsInterface) : base(methodsInterface) { }

            public string TypeName { get; set; }

            public bool CanCastTo(Type fromType, object o)
            {
                return fromType.Name == "IRequiredExternalMethods" || fromType.Name == "IRequiredExternalMethods3" || fromType.Name == "IRequiredExternalMethods5" || fromType.Name == "IRequiredExternalMethods7";
            }

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                // The UTC time stamp (nanoseconds since 1970, as DateTimeVariable.ConvertToDateTime hands it) into the
                // date's fields (a SysTimeDate, reached by name; day of week 0 Sunday); 0: no error. The high-resolution one
                // (milliseconds since 1970, as TrendTimeFormatter.TValueToStr2 hands them) gives the local date.
                if (call.MethodName == "VisuFctSysTimeRtcConvertUtcToDate" || call.MethodName == "VisuFctConvertHighResToDate")
                {
                    DateTime time = call.MethodName == "VisuFctConvertHighResToDate"
                        ? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds((long)call.GetArg(0)).ToLocalTime()
                        : new DateTime(1970, 1, 1).AddTicks((long)call.GetArg(0) / 100);
                    object date = call.GetArg(1);
                    foreach (KeyValuePair<string, int> part in new Dictionary<string, int> { { "Year", time.Year }, { "Month", time.Month }, { "Day", time.Day },
                        { "Hour", time.Hour }, { "Minute", time.Minute }, { "Second", time.Second }, { "Millisecond", time.Millisecond },
                        { "DayOfWeek", (int)time.DayOfWeek }, { "DayOfYear", time.DayOfYear } })
                        date.GetType().GetField(part.Key)?.SetValue(date, part.Value);
                    return new ReturnMessage(0L, null, 0, call.LogicalCallContext, call);
                }
                if (call.MethodName == "Printf")
                {
                    string stText = Printf(new string((char[])call.GetArg(1)).Split('\0')[0], call.GetArg(2));
                    char[] buffer = (char[])call.GetArg(0);
                    Array.Clear(buffer, 0, buffer.Length);
                    stText.CopyTo(0, buffer, 0, Math.Min(stText.Length, buffer.Length - 1));
                    return new ReturnMessage(true, null, 0, call.LogicalCallContext, call);
                }
                if (call.MethodName == "Visu_FctBufferPrintfRealConverted" || call.MethodName == "Visu_FctBufferPrintf_LRealConverted")
                    return new ReturnMessage(Printf(new string((char[])call.GetArg(0)).Split('\0')[0], call.GetArg(1)).ToCharArray(), null, 0, call.LogicalCallContext, call);
                // A variable's value in the element's format (the spin control's and the text fields' texts).
                if (call.MethodName == "Visu_FctPrintfForVisuStringConverted")
                    return new ReturnMessage(Printf(new string((char[])call.GetArg(0)).Split('\0')[0], ((OnlineVariable)RemotingServices.GetRealProxy(call.GetArg(1))).Value).ToCharArray(), null, 0, call.LogicalCallContext, call);
                // The edit box's text written to its variable (the type of the value that it replaces).
                if (call.MethodName == "Visu_FctWriteValueIfValidConverted")
                {
                    ((OnlineVariable)RemotingServices.GetRealProxy(call.GetArg(1))).Write(call.GetArg(0));
                    return new ReturnMessage((short)0, null, 0, call.LogicalCallContext, call);
                }
                if (call.MethodName != "DynamicTextGetTextW" && call.MethodName != "DynamicTextGetDefaultTextW")
                    return new ReturnMessage(new NotSupportedException("The host stand-in does not answer " + call.MethodName + "."), call);
                return new ReturnMessage("", null, 0, call.LogicalCallContext, call);
            }

            /// <summary>The format (a C printf format) with its conversion of one value (f, e, g, d, i, u, x, X or s, with flags - + and 0,
            /// a width and a precision) replaced by the value, and %% by %.</summary>
            private static string Printf(string stFormat, object value)
            {
                bool bDone = false;
                return Regex.Replace(stFormat, @"%([-+ 0#]*)(\d*)(?:\.(\d+))?([fFeEgGdiuxXs%])", match =>
                {
                    if (match.Groups[4].Value == "%")
                        return "%";
                    if (bDone)
                        return match.Value;
                    bDone = true;
                    int nPrecision = match.Groups[3].Success ? int.Parse(match.Groups[3].Value) : 6;
                    if (match.Groups[4].Value == "s")
                        return Convert.ToString(value, CultureInfo.InvariantCulture);
                    double fValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    string stText;
                    switch (match.Groups[4].Value[0])
                    {
                        case 'x':
                        case 'X':
                            stText = ((long)fValue).ToString(match.Groups[4].Value, CultureInfo.InvariantCulture);
                            break;
                        case 'f':
                        case 'F':
                            stText = fValue.ToString("F" + nPrecision, CultureInfo.InvariantCulture);
                            break;
                        case 'e':
                        case 'E':
                            stText = fValue.ToString("0." + new string('0', nPrecision) + "e+00", CultureInfo.InvariantCulture);
                            break;
                        case 'g':
                        case 'G':
                            stText = fValue.ToString("G" + Math.Max(1, nPrecision), CultureInfo.InvariantCulture);
                            break;
                        default:
                            stText = ((long)fValue).ToString(CultureInfo.InvariantCulture);
                            break;
                    }
                    if (match.Groups[1].Value.Contains("+") && fValue >= 0)
                        stText = "+" + stText;
                    int nWidth = match.Groups[2].Value.Length > 0 ? int.Parse(match.Groups[2].Value) : 0;
                    if (match.Groups[1].Value.Contains("-"))
                        return stText.PadRight(nWidth);
                    return match.Groups[1].Value.Contains("0") && !stText.StartsWith("-") ? stText.PadLeft(nWidth, '0') : stText.PadLeft(nWidth);
                });
            }
        }

        /// <summary>The online manager (IVisuOnlineManager, IVisuOnlineManager2): each variable registered, with or without
        /// a conversion, is an online variable on the host's Variables.</summary>
        private class OnlineManager : RealProxy, IRemotingTypeInfo
        {
            private readonly Dictionary<string, object> _variables;
            private readonly Dictionary<string, short> _types;

            public OnlineManager(Type managerInterface, Dictionary<string, object> variables, Dictionary<string, short> types) : base(managerInterface)
            {
                _variables = variables;
                _types = types;
            }

            public string TypeName { get; set; }

            public bool CanCastTo(Type fromType, object o)
            {
                return fromType.Name.StartsWith("IVisuOnlineManager");
            }

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                Type variableInterface = ((MethodInfo)call.MethodBase).ReturnType;
                object variable = new OnlineVariable(variableInterface, _variables, _types, (string)call.GetArg(1)).GetTransparentProxy();
                return new ReturnMessage(variable, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>A registered variable (IVisuOnlineVariable, 2 and 3): good while Variables holds its name; a value written
        /// keeps the type of the value that it replaces; its checksum is its value's hash.</summary>
        private class OnlineVariable : RealProxy, IRemotingTypeInfo
        {
            private readonly Dictionary<string, object> _variables;
            private readonly Dictionary<string, short> _types;
            private readonly string _stName;

            public OnlineVariable(Type variableInterface, Dictionary<string, object> variables, Dictionary<string, short> types, string stName) : base(variableInterface)
            {
                _variables = variables;
                _types = types;
                _stName = stName;
            }

            public string TypeName { get; set; }

            /// <summary>The variable's value in the host's Variables (null while it holds none).</summary>
            public object Value
            {
                get
                {
                    object value;
                    _variables.TryGetValue(_stName, out value);
                    return value;
                }
            }

            public bool CanCastTo(Type fromType, object o)
            {
                return fromType.Name.StartsWith("IVisuOnlineVariable");
            }

            /// <summary>Writes the value in the type of the one that it replaces.</summary>
            public void Write(object newValue)
            {
                _variables[_stName] = Value == null ? newValue : Convert.ChangeType(newValue, Value.GetType(), CultureInfo.InvariantCulture);
            }

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                Type returnType = ((MethodInfo)call.MethodBase).ReturnType;
                object value;
                bool bGood = _variables.TryGetValue(_stName, out value);
                object result = null;
                switch (call.MethodName)
                {
                    case "IsGood":
                    case "AssertHasType":
                        result = bGood;
                        break;
                    case "GetState":
                        result = bGood ? PELTELOR.ElreVia.Core.Online.VarRefState.OK : PELTELOR.ElreVia.Core.Online.VarRefState.NOT_AVAILABLE;
                        break;
                    case "GetValue":
                    case "GetValueAsDouble":
                    case "GetValueAsLong":
                        result = value;
                        break;
                    case "GetValueAsString":
                        // A BOOL as the toggle input compares it: "true" or "false".
                        result = value is bool ? ((bool)value ? "true" : "false") : value;
                        break;
                    case "GetChecksum":
                        result = value == null ? 0L : value.GetHashCode() & 0xFFFFFFFFL;
                        break;
                    case "GetType":
                        // 29: a variable that gives no IEC type code.
                        short sType;
                        result = _types.TryGetValue(_stName, out sType) ? sType : (short)29;
                        break;
                    case "WriteValue":
                    case "WriteValueAsDouble":
                    case "WriteValueAsString":
                        _variables[_stName] = value == null ? call.GetArg(0) : Convert.ChangeType(call.GetArg(0), value.GetType(), CultureInfo.InvariantCulture);
                        break;
                }
                if (returnType != typeof(void) && !returnType.IsInstanceOfType(result))
                    result = result == null ? (returnType.IsValueType ? Activator.CreateInstance(returnType) : null) : Convert.ChangeType(result, returnType, CultureInfo.InvariantCulture);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>The assembly as the profile loaded it, else from beside the program.</summary>
        private static Assembly Load(string stName)
        {
            return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == stName) ?? Assembly.Load(stName);
        }
    }
}
