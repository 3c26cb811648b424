// Stand-in for the visualisation runtime host (not in the tree) running a trace element, as the visual editor's online
// mode does: "visu trace VISU ELEMENT COUNTER TRIGGER TIMESTAMPS VALUES..." creates the element's complex element call
// (100's TraceComplexElementCall, by its TypeGuid), hands it the host's parameters, calls it once with the init flag and
// once with the update flag of the generated runtime's global context (034), the controller's values fed as given
// (refused for an element that is no trace, whose Trace names no trace object, or whose initialisation reports errors):
// COUNTER the oldest slot of the trace buffer, TRIGGER the trigger's time stamp, TIMESTAMPS and each VALUES the slots
// (comma-separated from slot 0; "-" a value not read; the slots not given hold 0, a sample not recorded, whose
// points are not printed). Then it asks the element's queries (variable names, values at the trigger,
// the trigger's position) and prints the axes, the graphs' data, the answers and the messages.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisuElementImplementationExtensions;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

namespace ElreVia.VisualEditorCommands
{
    [TypeGuid("{2E7C4A19-B5D3-4F86-9A0E-C13F7B8D5E62}")]
    public class VisuTraceCommand : BatchOnlyCommand
    {
        private static readonly Guid TRACE_COMPLEX_ELEMENT_CALL = new Guid("{F5266E15-2EF3-4160-8E97-3CB0DBE3AAB8}");

        public override string[] BatchCommand => new[] { "visu", "trace" };

        public override string Name => "Run trace element";

        public override string Description => "Runs a trace element on values of the controller.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length < 5)
                throw new ArgumentException("Give the visualisation, the trace element, the counter, the trigger, the time stamps and the values of each variable.");
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            Guid visu = ObjectPaths.Find(arguments[0]);
            IVisualElem elem = ((IVisualObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, visu).Object).VisualElemList
                .FirstOrDefault(e => string.Equals(e.InstanceName, arguments[1], StringComparison.OrdinalIgnoreCase));
            if (elem == null)
                throw new ArgumentException("'" + arguments[0] + "' has no element '" + arguments[1] + "'.");
            if (elem.ElementName != "Trace")
                throw new ArgumentException("'" + arguments[1] + "' is no trace element (" + elem.TypeName + ").");
            if (((ITraceComplexElementCallDelegate)ComponentManager.Singleton.CreateInstance(RunVisualizationCommand.TRACE_COMPLEX_ELEMENT_CALL_DELEGATE)).GetTraceObject(elem, null) == null)
                throw new ArgumentException("The trace of '" + arguments[1] + "' (its Trace: '" + elem.GetVisualElemMember("Trace")?.Value + "') is no trace object beside the visualisation.");

            TraceHost host = new TraceHost(elem, SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, visu).ParentObjectGuid);
            host.Values["counter"] = arguments[2];
            host.Values["trigger"] = arguments[3];
            host.Values["time"] = arguments[4];
            for (int i = 5; i < arguments.Length; i++)
                host.Values["var" + (i - 5)] = arguments[i];

            IComplexElementCall call = (IComplexElementCall)ComponentManager.Singleton.CreateInstance(TRACE_COMPLEX_ELEMENT_CALL);
            ((IComplexElementCallInitialized)call).Initialize(host);
            try
            {
                __GlobalContext context = new __GlobalContext();
                call.ElementCall(host.Element, null, context.GetVisuComplexInitValue(), context);
                // An error of the initialisation (a variable of the record not found, ...) leaves the element without its
                // variables: it is not updated.
                if (host.Messages.Count > 0)
                    throw new ArgumentException("'" + arguments[1] + "' does not run: its initialisation reported the errors above.");
                if (host.Frontiers != null)
                    Visu.Print("axis x " + host.Frontiers[0] + " y " + host.Frontiers[1] + ", " + host.Graphs + " graph(s)");
                if (!call.ElementCall(host.Element, null, context.GetVisuComplexUpdateValue(), context))
                    Visu.Print("not refreshed");
                foreach (string st in host.Plotted)
                    Visu.Print(st);

                if (host.Element.Generic.ContainsKey("m_dwTriggerTimeStamp"))
                {
                    Query query = new Query(context.GetElementCallFindTimestampPositionValue()) { ["dwTimestamp"] = host.Element.Generic["m_dwTriggerTimeStamp"] };
                    call.ElementCall(host.Element, null, query, context);
                    object position = query["dwTimestampPos"];
                    Visu.Print("trigger " + query["dwTimestamp"] + " at position " + position);
                    for (int i = 0; i < arguments.Length - 5; i++)
                    {
                        Query name = new Query(context.GetElementCallGetVariableNameValue()) { ["dwVariableIndex"] = i };
                        Query value = new Query(context.GetElementCallGetVariableValueValue()) { ["dwVariableIndex"] = i, ["dwTimestampPos"] = position };
                        call.ElementCall(host.Element, null, name, context);
                        call.ElementCall(host.Element, null, value, context);
                        Visu.Print(name["sValue"] + " = " + value["sValue"]);
                    }
                }
            }
            finally
            {
                foreach (string st in host.Messages)
                    Visu.Print(st);
            }
        }

        /// <summary>An element's query: its call type and parameters, and the answers that the call sets.</summary>
        private class Query : Dictionary<string, object>, IGenericGetterProvider, IGenericSetterProvider
        {
            public Query(short sCallType) { this["iCallType"] = sCallType; }
            public object GetValueGeneric(string key) => TryGetValue(key, out object value) ? value : null;
            public void SetValueGeneric(string key, object value) => this[key] = value;
        }

        /// <summary>The host's side: the visualisation's data, messages, online variables and the trace library's objects.</summary>
        private class TraceHost : IComplexElementCallInitializeParameters, IVisualizationData, IVisuMessageManager, IElementErrorHandling,
            IVisuOnlineManager, IGeneratedTraceAssemblyObjectFactory2, IVisuGeneratedAssemblyObjectFactory, IVisu_FbPlotLib2
        {
            private readonly IVisualElem _elem;
            public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
            public readonly List<string> Messages = new List<string>();
            public readonly List<string> Plotted = new List<string>();
            public readonly TraceElement Element = new TraceElement();
            public string[] Frontiers;
            public int Graphs;

            public TraceHost(IVisualElem elem, Guid application)
            {
                _elem = elem;
                OnlineApplication = application;
                Element.Generic["m_plotLib"] = this;
            }

            public IVisualizationData VisualizationData => this;
            public IVisuMessageManager VisuMessageManager => this;
            public long SourcePosition => 0;
            public object AssemblyObjectFactory => this;
            public IEnumValueLookup EnumValueLookup { get; } = new __EnumValueLookup();
            public object VisuOnlineManager => this;
            public Guid OnlineApplication { get; }
            public IElementErrorHandling ErrorHandling => this;

            public IVisualElem GetVisualElem(IVisualElementIEC visualElementIEC) => _elem;
            public void AddError(string stMessage, long lSourcePosition) => Messages.Add("error: " + stMessage);
            public long RegisterErrorMessage(string stMessage) => Messages.Count;

            /// <summary>The controller's value of the variable, by the slot its path names.</summary>
            public IVisuOnlineVariable RegisterVariable(IVisualElementIEC pVisElement, string stVariable, IGlobalContext globalContext)
            {
                Match slot = Regex.Match(stVariable, @"\[(\d+)\]$");
                Match var = Regex.Match(stVariable, @"m_pArrTraceVar_(\d+)");
                string stList = var.Success ? "var" + var.Groups[1].Value : stVariable.Contains("TimeStamps") ? "time"
                    : stVariable.EndsWith("TriggerTimeStamp", StringComparison.OrdinalIgnoreCase) ? "trigger" : "counter";
                string[] astValues = Values.TryGetValue(stList, out string st) ? st.Split(',') : new string[0];
                int n = slot.Success ? int.Parse(slot.Groups[1].Value) : 0;
                return new OnlineVariable(n < astValues.Length ? astValues[n] : "0");
            }

            public ISubDivisionConfigVector CreateISubDivisionConfigVector(IGlobalContext globalContext) => new Vector();
            public IStringVector CreateIStringVector(IGlobalContext globalContext) => new Vector();
            public IRealVector CreateIRealVector(IGlobalContext globalContext) => new Vector();
            public IRealVector2Dim CreateIRealVector2Dim(IGlobalContext globalContext) => new Vector();
            public IVisuStructElementPen CreateIVisuStructElementPen(short sWidth, IVisuStructColors colors, IVisuStructElementLook look, IGlobalContext globalContext) => null;
            public IVisu_FbSubDivisionConfig CreateIVisu_FbSubDivisionConfig(IVisuStructPoint direction, IVisuStructElementPen pen, short sSize, float fDivision, float fDistance, short sLabelAlignmentType, short sTypeOfLabel, IVisuStructFont labelFont, IVisuStructColors labelTextColor, IVisuStructTextProperties labelFormat, bool bGrid, IVisuStructElementPen gridPen, IGlobalContext globalContext) => new Vector();
            public IVisu_FbAxisSystemConfig CreateIVisu_FbAxisSystemConfig(IRealVector frontiersX, IRealVector frontiersY, IVisuStructPoint positionDescription, IVisuStructPoint directionDescription, ISubDivisionConfigVector subDivisionsX, ISubDivisionConfigVector subDivisionsY, short sForceFrontiers, IVisuStructElementLook look, short sPaintArrow, short sArrowSize, IStringVector descriptionsX, IStringVector descriptionsY, short sDescriptionXStyle, short sDescriptionYStyle, IVisuStructFont styleX, IVisuStructFont styleY, IGlobalContext globalContext)
            {
                // Bit 0 fixes x, bit 1 y: this build's own codes (PlotLib.GetForceFrontiers).
                Frontiers = new[] { frontiersX.ToString() + ((sForceFrontiers & 1) != 0 ? " (fixed)" : string.Empty), frontiersY.ToString() + ((sForceFrontiers & 2) != 0 ? " (fixed)" : string.Empty) };
                return null;
            }
            public IVisu_FbAxisSystem CreateIVisu_FbAxisSystem(bool bX, IVisu_FbAxisSystemConfig config, IGlobalContext globalContext) => new Vector();
            public IVisu_FbGraphTypeConfig CreateIVisu_FbGraphTypeConfig(short sType, string stTypeName, IVisuStructElementPen pen, short sLabeled, bool bActivateMaxWarning, bool bActivateMinWarning, float fMaximumWarning, float fMinimumWarning, IVisuStructElementPen penMaxMin, IGlobalContext globalContext) => null;
            public IVisu_FbLineGraph CreateIVisu_FbLineGraph(IGlobalContext globalContext) => new Vector();
            public IVisuStructColors CreateIVisuStructColors(long lColor, long lAlarmColor, IGlobalContext globalContext) => null;
            public IVisuStructElementLook CreateIVisuStructElementLook(short sLineWidth, long lFillFlags, long lFrameFlags, IGlobalContext globalContext) => null;
            public IVisuStructPoint CreateIVisuStructPoint(short sX, short sY, IGlobalContext globalContext) => null;
            public IVisuStructSimpleRectangle CreateIVisuStructSimpleRectangle(IVisuStructPoint topLeft, IVisuStructPoint bottomRight, IGlobalContext globalContext) => null;
            public IVisuStructTextProperties CreateIVisuStructTextProperties(short sHorizontalAlignment, short sVerticalAlignment, IGlobalContext globalContext) => null;
            public IVisuStructFont CreateIVisuStructFont(short sSize, long lFlags, long lColor, IGlobalContext globalContext) => null;
            public IComplexInputGenericAccess CreateComplexInput(string stTypeName, IGlobalContext globalContext) => null;

            public void __setBindAllAxisX(bool bValue, IGlobalContext globalContext) { }
            public void __setSelected(bool bValue, IGlobalContext globalContext) { }
            public void __setBackColor(IVisuStructColors colors, IGlobalContext globalContext) { }
            public void __setBackColorOnSelection(IVisuStructColors colors, IGlobalContext globalContext) { }
            public void __setVisibleEx(bool bValue, IGlobalContext globalContext) { }
            public void __setAppearanceName(string stValue, IGlobalContext globalContext) { }
            public void __setInitialized(bool bValue, IGlobalContext globalContext) { }
            public void __setOnline(bool bValue, IGlobalContext globalContext) { }
            public void AddAxis(IVisu_FbAxisSystem axisSystem, IGlobalContext globalContext) { }
            public void AddGraph(IVisu_FbAxisSystem axisSystem, IVisu_FbGraphTypeConfig config, IVisu_FbLineGraph graph, IGlobalContext globalContext) => Graphs++;

            public void FillData(int nIndex, IRealVector2Dim xData, IRealVector2Dim yData, IGlobalContext globalContext)
            {
                List<float> x = ((Vector)xData).Inner[0].Reals, y = ((Vector)yData).Inner[0].Reals;
                Plotted.Add("graph " + nIndex + ": " + x.Count + " points, recorded " + string.Join(" ", x.Select((f, i) => "(" + F(f) + ";" + F(y[i]) + ")").Where((st, i) => x[i] != 0)));
            }
        }

        private static string F(float f) => f.ToString(CultureInfo.InvariantCulture);

        /// <summary>The element as the generated code gives it: its members by name.</summary>
        private class TraceElement : IVisualElementIEC, IGenericGetterProvider, IGenericSetterProvider, IVisualElementIECGenericAccess
        {
            public readonly Dictionary<string, object> Generic = new Dictionary<string, object>();
            public object GetValueGeneric(string key) => Generic.TryGetValue(key, out object value) ? value : null;
            public void SetValueGeneric(string key, object value) => Generic[key] = value;
            public void SetErrorState(long dwError) => Generic["error"] = dwError;
            public void SetErrorText(string stError) => Generic["errortext"] = stError;
            // The host's element calls: the trace element holds its client data and draws nothing itself.
            private IVisuStructClientData _clientData;
            public IVisuStructClientData GetClientData(IGlobalContext globalContext) => _clientData;
            public bool SetClientData(IVisuStructClientData clientData, IGlobalContext globalContext) { _clientData = clientData; return true; }
            public bool ContainsPoint(IVisuStructPoint point, IGlobalContext globalContext) => false;
            public bool Paint(long flags, IGlobalContext globalContext) => false;
            public bool GetTextProperties(IVisuStructFont font, LongWrapper alignment, LongWrapper flags, IGlobalContext globalContext) => false;
            public IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext globalContext) => null;
            public short ElementInfo(IVisu_StructElementInfo elementInfo, IGlobalContext globalContext) => 0;
            public bool Destruct(IGlobalContext globalContext) => false;
            public bool Update(IGlobalContext globalContext) => false;
            public bool Initialize(IVisualisationIEC parentVisu, IGlobalContext globalContext) => false;
            public char[] GetText(IGlobalContext globalContext) => new char[0];
            public bool SetStaticState(IGlobalContext globalContext) => false;
            public bool GetUpdateRects(short clientId, IGlobalContext globalContext) => false;
            public char[] GetTooltip(IGlobalContext globalContext) => new char[0];
            public bool HandleInput(IVisuStructEvent inputEvent, IGlobalContext globalContext) => false;
        }

        /// <summary>The trace library's vectors (and the blocks that the host only holds).</summary>
        private class Vector : IRealVector, IRealVector2Dim, IStringVector, ISubDivisionConfigVector, IVisu_FbSubDivisionConfig, IVisu_FbAxisSystem, IVisu_FbLineGraph
        {
            public readonly List<float> Reals = new List<float>();
            public readonly List<Vector> Inner = new List<Vector>();
            public void Clear(IGlobalContext globalContext) => Reals.Clear();
            public long AddReal(float fValue, IGlobalContext globalContext) { Reals.Add(fValue); return 0; }
            public long SetReal(long lIndex, float fValue, IGlobalContext globalContext)
            {
                while (Reals.Count <= lIndex)
                    Reals.Add(0f);
                Reals[(int)lIndex] = fValue;
                return 0;
            }
            public void AddRealVector(IRealVector vector, IGlobalContext globalContext) => Inner.Add((Vector)vector);
            public void SetReal(long lVector, long lIndex, float fValue, IGlobalContext globalContext) => Inner[(int)lVector].SetReal(lIndex, fValue, globalContext);
            public void AddString(string stValue, IGlobalContext globalContext) { }
            public void AddSubDivisionConfig(IVisu_FbSubDivisionConfig config, IGlobalContext globalContext) { }
            public void SetLabelFontName(string stFontName, IGlobalContext globalContext) { }
            public void EditProperties(IVisu_FbAxisSystemConfig config, IGlobalContext globalContext) { }
            public void Initialize(IVisu_FbAxisSystem axisSystem, IVisu_FbGraphTypeConfig config, IVisu_FbPlotLib plotLib, IGlobalContext globalContext) { }
            public override string ToString() => string.Join("..", Reals.Select(F));
        }

        /// <summary>A variable of the controller: its value, or "-" where it could not be read.</summary>
        private class OnlineVariable : IVisuOnlineVariable
        {
            private string _stValue;
            private bool _bReleased;
            public OnlineVariable(string stValue) { _stValue = stValue; }
            public bool IsGood(IGlobalContext globalContext) => !_bReleased && _stValue != "-";
            public double GetValueAsDouble(IGlobalContext globalContext) => double.Parse(_stValue, CultureInfo.InvariantCulture);
            public string GetValueAsString(IGlobalContext globalContext) => _stValue;
            public VarRefState GetState(IGlobalContext globalContext) => IsGood(globalContext) ? VarRefState.GOOD : VarRefState.Error;
            public object GetValue(IGlobalContext globalContext) => _stValue;
            public void WriteValue(object value, IGlobalContext globalContext) => _stValue = Convert.ToString(value, CultureInfo.InvariantCulture);
            public void WriteValueAsDouble(double value, IGlobalContext globalContext) => _stValue = value.ToString(CultureInfo.InvariantCulture);
            public void WriteValueAsString(string value, IGlobalContext globalContext) => _stValue = value;
            public long GetChecksum(IGlobalContext globalContext) => (uint)StringComparer.Ordinal.GetHashCode(_stValue);
            public void Resume(IGlobalContext globalContext) => _bReleased = false;
            public void Release(IGlobalContext globalContext) => _bReleased = true;
        }
    }
}
