// Stand-in for the host's visualisation runtime: loads a generated visualisation (the assembly
// PELTELOR.ElreVia.IntegratedVisu, 034), creates its __VisualizationInstanceClass and its client, runs its cycle, draws
// the paint commands that each cycle leaves into a picture (PaintCommandDecoder) and posts the client's mouse and key
// events, and the answers to its text measuring, into its event queue; it answers the generated code's host functions
// and holds the controller's variables that the elements read and write. The platform does not reference the generated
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
        public const long EventMeasureResult = 8388608;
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

        private readonly Assembly _interfaces;
        private readonly object _instance;
        private readonly object _objectFactory;
        private readonly object _globalContext;
        private readonly PaintCommandDecoder _decoder = new PaintCommandDecoder();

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
            // The host's functions that the generated code calls through the instance (its IRequiredExternalMethods,
            // which the instance calls without a test): this host keeps no text lists, so a text is found in none.
            FieldInfo externalMethods = instanceClass.GetField("_externalMethods");
            externalMethods.SetValue(_instance, new HostMethods(externalMethods.FieldType).GetTransparentProxy());
            // The controller's variables, which the elements register by name with the online manager
            // (Visuelembase.EventHub.OnlineManager, an IVisuOnlineManager) and read and write through it.
            object eventHub = Field(Field(_globalContext, "Visuelembase"), "EventHub");
            FieldInfo onlineManager = eventHub.GetType().GetField("OnlineManager");
            onlineManager.SetValue(eventHub, new OnlineManager(onlineManager.FieldType, _interfaces.GetType("PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable", true), Variables).GetTransparentProxy());
            object client = Call(_instance, INSTANCE, "CreateOrGetClient");
            if (client == null)
                throw new InvalidOperationException("The generated visualisation gives no client.");
            // Activating the client is the host's: its flags start with bit 4 set, which makes the element handler skip
            // the client's cycle, and no line of the generated code clears it.
            short sFlags = (short)client.GetType().GetMethod("Get_flags").Invoke(client, null);
            client.GetType().GetMethod("Set_flags").Invoke(client, new object[] { (short)(sFlags & ~CLIENT_INACTIVE) });
            Picture = new Bitmap(CLIENT_WIDTH, CLIENT_HEIGHT);
            using (Graphics graphics = Graphics.FromImage(Picture))
                graphics.Clear(Color.White);
        }

        /// <summary>The generated visualisation's global context (its IGlobalContext), in which its pages and elements are made.</summary>
        public object GlobalContext => _globalContext;

        /// <summary>The controller's variables by name, as the elements read and write them.</summary>
        public Dictionary<string, object> Variables { get; } = new Dictionary<string, object>();

        /// <summary>The visualisation's images by id (the image pool), which the paint commands draw.</summary>
        public Dictionary<string, Image> Images => _decoder.Images;

        /// <summary>What the visualisation has drawn so far; each cycle draws its commands over it.</summary>
        public Bitmap Picture { get; }

        /// <summary>Runs one cycle and draws the paint commands that it leaves; returns the number of commands drawn.</summary>
        public int RunCycle()
        {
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
            PostEvent(bDown ? EventKeyDown : EventKeyUp, nKeyCode, (bShift ? MODIFIER_SHIFT : 0) | (bControl ? MODIFIER_CONTROL : 0));
        }

        private void PostEvent(long lKind, long lFlags, long lSequence)
        {
            // The event's area is empty: the client's input makes no area repaint by itself.
            object topLeft = Call(_objectFactory, OBJECT_FACTORY, "CreateIVisuStructPoint", (short)0, (short)0, _globalContext);
            object bottomRight = Call(_objectFactory, OBJECT_FACTORY, "CreateIVisuStructPoint", (short)0, (short)0, _globalContext);
            object area = Call(_objectFactory, OBJECT_FACTORY, "CreateIVisuStructSimpleRectangle", topLeft, bottomRight, _globalContext);
            Call(Call(_instance, INSTANCE, "EventQueue"), EVENT_QUEUE, "PostEvent", lKind, lFlags, lSequence, CLIENT, area, null, 0, _globalContext);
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

        /// <summary>The settings of a runtime that has none set: each Get*Value(key, default, context) gives its default.</summary>
        private class NoSettings : RealProxy
        {
            public NoSettings(Type settingsInterface) : base(settingsInterface) { }

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                return new ReturnMessage(call.GetArg(1), null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>The host's functions: a text list's text is found in none (""), a variable is printed with its format
        /// (Visu_FctPrintfForVisuStringConverted), the others give their type's default.</summary>
        private class HostMethods : RealProxy
        {
            public HostMethods(Type externalMethods) : base(externalMethods) { }

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                Type returnType = ((MethodInfo)call.MethodBase).ReturnType;
                object result = returnType == typeof(string) ? "" : returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
                if (call.MethodName == "Visu_FctPrintfForVisuStringConverted")
                    result = Printf(new string((char[])call.GetArg(0)).Split('\0')[0], ((OnlineVariable)RemotingServices.GetRealProxy(call.GetArg(1))).Value).ToCharArray();
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }

            /// <summary>The format's conversions (printf's flags, width, precision and d, i, u, x, X, f, e, g; any
            /// other letter prints the value as text) each with the one value; %% is a percent sign.</summary>
            private static string Printf(string stFormat, object value)
            {
                CultureInfo invariant = CultureInfo.InvariantCulture;
                return Regex.Replace(stFormat, @"%([-+ 0#]*)(\d*)(?:\.(\d+))?([a-zA-Z%])", match =>
                {
                    string stPrecision = match.Groups[3].Value;
                    string stText;
                    switch (match.Groups[4].Value)
                    {
                        case "%": return "%";
                        case "d": case "i": case "u": stText = Convert.ToInt64(value, invariant).ToString(invariant); break;
                        case "x": case "X": stText = Convert.ToInt64(value, invariant).ToString(match.Groups[4].Value, invariant); break;
                        case "f": case "F": case "e": case "E": case "g": case "G":
                            stText = Convert.ToDouble(value, invariant).ToString(match.Groups[4].Value.ToUpperInvariant() + (stPrecision == "" ? "6" : stPrecision), invariant);
                            break;
                        default: stText = Convert.ToString(value, invariant); break;
                    }
                    int nWidth = match.Groups[2].Value == "" ? 0 : int.Parse(match.Groups[2].Value);
                    return match.Groups[1].Value.Contains("-") ? stText.PadRight(nWidth) : stText.PadLeft(nWidth, match.Groups[1].Value.Contains("0") ? '0' : ' ');
                });
            }
        }

        /// <summary>The online manager: each variable that an element registers reads and writes the host's Variables.</summary>
        private class OnlineManager : RealProxy
        {
            private readonly Type _variable;
            private readonly Dictionary<string, object> _variables;

            public OnlineManager(Type onlineManager, Type variable, Dictionary<string, object> variables) : base(onlineManager)
            {
                _variable = variable;
                _variables = variables;
            }

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                object variable = new OnlineVariable(_variable, (string)call.GetArg(1), _variables).GetTransparentProxy();
                return new ReturnMessage(variable, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>A registered variable (IVisuOnlineVariable): good while the host holds a value of its name; a value
        /// written keeps the type of the value held.</summary>
        private class OnlineVariable : RealProxy
        {
            private readonly string _stName;
            private readonly Dictionary<string, object> _variables;

            /// <summary>The value held under the variable's name, or null.</summary>
            public object Value
            {
                get
                {
                    object value;
                    _variables.TryGetValue(_stName, out value);
                    return value;
                }
            }

            public OnlineVariable(Type variable, string stName, Dictionary<string, object> variables) : base(variable)
            {
                _stName = stName;
                _variables = variables;
            }

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                object value = null;
                bool bGood = _stName != null && _variables.TryGetValue(_stName, out value);
                object result = null;
                switch (call.MethodName)
                {
                    case "IsGood":
                        result = bGood;
                        break;
                    case "GetState":
                        result = bGood ? Online.VarRefState.OK : Online.VarRefState.NOT_AVAILABLE;
                        break;
                    case "GetValue":
                        result = value;
                        break;
                    case "GetValueAsDouble":
                        result = bGood ? Convert.ToDouble(value) : 0.0;
                        break;
                    case "GetValueAsString":
                        result = bGood ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : "";
                        break;
                    case "GetChecksum":
                        result = bGood ? (long)(uint)value.GetHashCode() : 0L;
                        break;
                    case "WriteValue":
                    case "WriteValueAsDouble":
                    case "WriteValueAsString":
                        if (bGood)
                            _variables[_stName] = Convert.ChangeType(call.GetArg(0), value.GetType(), System.Globalization.CultureInfo.InvariantCulture);
                        break;
                }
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
