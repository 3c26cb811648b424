// Stand-in for the IDE platform and the IEC code converter (not in the tree): "visu run VISU CYCLES FILE.png" makes a page
// (ElementPage) of a visualisation's elements as the converter's generated page holds them, registers it and runs the
// generated visualisation (034) in the host's visualisation runtime stand-in (Visualization.VisualizationHost) for CYCLES
// cycles and saves what it draws as a PNG; "visu run VISU" (needs the main window) shows it in a window that runs its cycle and passes the mouse
// and the keys to it. Each element is made by the generated element factory from its type name, placed at its
// rectangle (X, Y, width and height through its SetValuesGeneric ids, as the converter's page sets them; a line also its
// two points, a polygon its points) and given the members set on it that map plainly onto the simple element's fields (m_StaticType,
// FillColor, FrameColor, Text); an alarm table or banner gets its own alarm table call, an XY chart its own data provider,
// a trace or trend its own trace manager (TraceManagerCall) of its trace object's record; members named by a value id of the generated
// element (SetValuesGeneric's keys, e.g. an image element's image 3332245745) or by their path below its structures (e.g.
// m_RowHeaderColumn.RowCount, under the path's CRC-32) go to it under that id (TRUE and FALSE as a BOOL, e.g. a group box's
// frame 394923068, a based or typed number such as 16#FFFF0000 as its number); a member whose value names another element of the
// page goes to it as that element (a trend's legend displayer, 1350601281). The host's image
// pool gets the images of the project's image pools by their ids. An element's own text style and animation objects are
// made for its values by id before it takes them (CreateMultipleUsageInstances, CreateAnimationInstances, as the page calls
// them); the host's variables get the controller's
// values of the variables that those values and the traces' records name, through the platform's online manager's watches,
// kept while it runs: read before each cycle, what an element wrote there written to the controller.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Compression.Checksums;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Visualization;
using PELTELOR.ElreVia.ImagePool;
using PELTELOR.ElreVia.TraceObject;
using PELTELOR.ElreVia.VisuElementImplementationExtensions;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisuGenerated;

namespace ElreVia.VisualEditorCommands
{
    [TypeGuid("{730D698D-6C71-4D15-8983-9CB8D3EBE8EA}")]
    public class RunVisualizationCommand : BatchOnlyCommand
    {
        internal static readonly Guid TRACE_COMPLEX_ELEMENT_CALL_DELEGATE = new Guid("{6C0E5B1D-93A4-4F7E-B2D8-4E1A7C3F9B26}");

        public override string[] BatchCommand => new[] { "visu", "run" };

        public override string Name => "Run visualisation";

        public override string Description => "Runs a visualisation in the generated visualisation runtime and draws what it paints.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 1 && arguments.Length != 3)
                throw new ArgumentException("Give the visualisation, and the number of cycles and the PNG file, or only the visualisation to show it in a window.");
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(SystemInstances.Engine.Projects.PrimaryProject.Handle, ObjectPaths.Find(arguments[0]));
            IVisualObject vo = mo.Object as IVisualObject;
            if (vo == null)
                throw new ArgumentException("'" + arguments[0] + "' is no visualisation.");
            int nCycles = 0;
            if (arguments.Length == 3 && (!int.TryParse(arguments[1], out nCycles) || nCycles < 1))
                throw new BatchWrongArgumentTypeException(BatchCommand, 2, "positive number");
            if (arguments.Length == 1 && SystemInstances.Engine.Frame == null)
                throw new BatchInteractiveException(BatchCommand);
            VisualizationHost host = new VisualizationHost();
            foreach (Guid guid in SystemInstances.ObjectMgr.GetAllObjects(mo.ProjectHandle).Where(g => typeof(ImagePoolObject).IsAssignableFrom(SystemInstances.ObjectMgr.GetMetaObjectStub(mo.ProjectHandle, g).ObjectType)))
            {
                ImagePoolObject pool = (ImagePoolObject)SystemInstances.ObjectMgr.GetObjectToRead(mo.ProjectHandle, guid).Object;
                foreach (IImagePoolItem item in pool.Items)
                    host.Images[item.Id] = pool.GetImageFromID(item.Id);
            }
            ControllerVariables watches = new ControllerVariables(vo.MetaObject.ParentObjectGuid, host.Variables);
            RegisterPage(vo, mo.Name, (__GlobalContext)host.GlobalContext, host.Variables, null, watches);
            host.CycleStarting += (sender, e) => watches.Refresh();
            if (arguments.Length == 1)
            {
                using (VisualizationForm form = new VisualizationForm(host))
                    form.ShowDialog();
                watches.Release();
                return;
            }
            int nDrawn = 0;
            for (int i = 0; i < nCycles; i++)
                nDrawn += host.RunCycle();
            watches.Release();
            host.Picture.Save(arguments[2], ImageFormat.Png);
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(
                "Ran " + nCycles + " cycles of the visualisation, drew " + nDrawn + " paint commands into '" + arguments[2] + "'.", Severity.Text));
        }

        /// <summary>The converter's page of the visualisation's elements, registered with the visu manager. The visual editor's
        /// offline painter (GeneratedAssemblyBasedOfflinePainter, which reaches it by name: this assembly references the
        /// editor's) registers a page of one element (only): false when the factory makes no element of its type.</summary>
        public static bool RegisterPage(IVisualObject vo, string stName, __GlobalContext context, IDictionary<string, object> variables, GenericVisualElem only = null)
        {
            // The controller's values read once (the painter runs one cycle).
            ControllerVariables watches = new ControllerVariables(vo.MetaObject.ParentObjectGuid, variables);
            bool bRegistered = RegisterPage(vo, stName, context, variables, only, watches);
            watches.Release();
            return bRegistered;
        }

        /// <summary>The page, the variables that it names watched by the watches (kept: visu run's).</summary>
        private static bool RegisterPage(IVisualObject vo, string stName, __GlobalContext context, IDictionary<string, object> variables, GenericVisualElem only, ControllerVariables watches)
        {
            ElementPage page = new ElementPage(stName, context);
            // A member that names another element of the page goes to the element as that element, once all are made (the
            // trend takes its legend displayer under 1350601281 so).
            Dictionary<string, IVisualElementIEC> made = new Dictionary<string, IVisualElementIEC>();
            List<Tuple<IVisualElementIEC, long, string>> references = new List<Tuple<IVisualElementIEC, long, string>>();
            HashSet<string> names = new HashSet<string>(vo.VisualElemList.OfType<GenericVisualElem>().Select(e => e.InstanceName));
            foreach (GenericVisualElem elem in only != null ? new[] { only } : vo.VisualElemList.OfType<GenericVisualElem>())
            {
                IVisualElementIEC element = new __VisuElementFactory().CreateElement(elem.TypeName.ToLowerInvariant(), context);
                if (element == null && only != null)
                    return false;
                if (element == null)
                    throw new ArgumentException("The visualisation runtime has no element of the type '" + elem.TypeName + "' (" + elem.InstanceName + ").");
                SetValuesGeneric(element, new Hashtable {
                    { 1649127785L, elem.Rect.X }, { 357335551L, elem.Rect.Y }, { 2422045748L, elem.Rect.Width }, { 2134141914L, elem.Rect.Height } });
                // The host's side of the elements that call it, one for each element under its complex element call id: the
                // alarm table and banner their alarm table call (no alarm raised), the XY chart its data provider with a Y axis
                // and the X axis (last), as 138's code generation gives every chart (XY_ERR_NoAxesX/Y without them), in the
                // axis settings' default range 0..100, and no curve.
                if (element is PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElement)
                    SetValuesGeneric(element, new Hashtable { { 3096880908L, new AlarmTableCall(context) } });
                if (element is PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElement)
                {
                    XYChartDataProvider provider = new XYChartDataProvider(variables, context);
                    provider.AddAxis("", 0, 100, context);
                    provider.AddAxis("", 0, 100, context);
                    SetValuesGeneric(element, new Hashtable { { 1147327394L, provider } });
                }
                // The trace and the trend the controller's trace manager under their Trace id, recording the variables of the
                // record of the trace object that the element's Trace names (found as 100's call finds it; none: no variable)
                // from the host's variables. (100's TraceComplexElementCall serves VisuFbElemTrace, which the factory does not make.)
                if (element is PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceElement || element is PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TrendElement)
                {
                    ITraceComplexElementCallDelegate access = (ITraceComplexElementCallDelegate)ComponentManager.Singleton.CreateInstance(TRACE_COMPLEX_ELEMENT_CALL_DELEGATE);
                    ITraceObject5 trace = (ITraceObject5)access.GetTraceObject(elem, null);
                    ITraceRecord record = trace != null ? access.GetTraceRecord(trace) : new TraceRecord();
                    SetValuesGeneric(element, new Hashtable { { 4036688549L, new TraceManagerCall(record, variables) } });
                    // Each also the count of its trace's variable infos, by name as the page sets it (m_ntracevarinfos, 100's call):
                    // the lines of the trace's tooltip, of the trend's cursor text and of the values it hands its legend.
                    ((PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider)element).SetValueGeneric("m_ntracevarinfos", record.VariableList.Count);
                    foreach (TraceVariable variable in record.VariableList)
                        watches.Watch(variable.VariableName);
                }
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement simple = element as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement;
                if (simple != null)
                {
                    if (elem.InterfaceAssignments.ContainsKey("m_StaticType"))
                        simple.DisplayMode = Convert.ToInt16(new __EnumValueLookup().GetEnumValue("VISUENUMSIMPLETYPE", (string)elem.InterfaceAssignments["m_StaticType"]));
                    if (elem.InterfaceAssignments.ContainsKey("FillColor"))
                        simple.ValueSnapshot.NormalColors.SecondaryColor = Dword((string)elem.InterfaceAssignments["FillColor"]);
                    if (elem.InterfaceAssignments.ContainsKey("FrameColor"))
                        simple.ValueSnapshot.NormalColors.PrimaryColor = Dword((string)elem.InterfaceAssignments["FrameColor"]);
                    if (elem.InterfaceAssignments.ContainsKey("Text"))
                        simple.TextData.Caption = __IecString.__toCharArray(((string)elem.InterfaceAssignments["Text"]).Trim('\''));
                }
                // A line holds its two points in its point list (its ShapePoint's X/Y stand in for both when it holds no
                // two): the element's own points, else its rectangle's diagonal from the top left corner.
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisuElement2 line = element as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisuElement2;
                if (line != null)
                {
                    System.Drawing.Point[] points = elem.Points.Length == 2 ? elem.Points : new[] { elem.Rect.Location, new System.Drawing.Point(elem.Rect.Right, elem.Rect.Bottom) };
                    line.PointData.Points = ToVisuPoints(points, context);
                    line.PointData.Count = 2;
                }
                // A polygon (one class for its types polygon, polyline and Bezier) holds its points in its point list: the
                // element's own points and their count, through its ids.
                if (element is PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement2)
                    SetValuesGeneric(element, new Hashtable { { 1602607585L, ToVisuPoints(elem.Points, context) }, { 2567711679L, (short)elem.Points.Length } });
                Hashtable values = new Hashtable();
                foreach (DictionaryEntry member in elem.InterfaceAssignments)
                {
                    string stMember = (string)member.Key, stValue = (string)member.Value;
                    long lId;
                    bool bId = long.TryParse(stMember, out lId);
                    if (bId && names.Contains(stValue))
                        references.Add(Tuple.Create(element, lId, stValue));
                    else if (bId || stMember.Contains("."))
                        values[bId ? lId : PathId(stMember)] = Value(stValue);
                }
                CreateInstances(element, values, context);
                SetValuesGeneric(element, values);
                // The controller's values of the variables that the element names (its values that the application declares
                // as variables), watched through the platform's online manager, as the host's runtime reads its variables
                // from the controller: a watch gives a value while its application is logged in and the controller holds one.
                foreach (string stValue in values.Values.OfType<string>())
                    watches.Watch(stValue);
                page.Add(element, context);
                made[elem.InstanceName] = element;
            }
            foreach (Tuple<IVisualElementIEC, long, string> reference in references.Where(r => made.ContainsKey(r.Item3)))
                SetValuesGeneric(reference.Item1, new Hashtable { { reference.Item2, made[reference.Item3] } });
            page.Register(context);
            return true;
        }

        /// <summary>Hands values to a generated element by their ids (each element class declares its own SetValuesGeneric).</summary>
        private static void SetValuesGeneric(IVisualElementIEC element, Hashtable values)
        {
            element.GetType().GetMethod("SetValuesGeneric").Invoke(element, new object[] { values });
        }

        /// <summary>Makes a generated element's own objects for the values that it is handed, as the converter's page does
        /// before SetValuesGeneric (each element class declares both): first its multiple-usage instances (its own text
        /// style for a text style value, in place of the default that all elements share), then its animation objects (a
        /// text variable's binding, ...).</summary>
        private static void CreateInstances(IVisualElementIEC element, Hashtable values, __GlobalContext context)
        {
            foreach (string stMethod in new[] { "CreateMultipleUsageInstances", "CreateAnimationInstances" })
                element.GetType().GetMethod(stMethod).Invoke(element, new object[] { values, context });
        }

        /// <summary>The watches of the application's variables that a page names, kept while it runs, as the host's runtime
        /// reads and writes its variables on the controller: before each cycle what the generated code wrote into the host's
        /// variables since they were read goes to the controller (the watch's prepared value, written by the online
        /// application, as 074's EventModel writes one), and each watch's value goes into the host's variables (none for a
        /// text that names no declared variable, or while the watch gives no value).</summary>
        private class ControllerVariables
        {
            private readonly Guid _application;
            private readonly IDictionary<string, object> _variables;
            private readonly Dictionary<string, IOnlineVarRef> _watches = new Dictionary<string, IOnlineVarRef>(StringComparer.OrdinalIgnoreCase);
            private readonly Dictionary<string, object> _read = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

            public ControllerVariables(Guid application, IDictionary<string, object> variables)
            {
                _application = application;
                _variables = variables;
            }

            /// <summary>Watches the variable (once) and reads its value.</summary>
            public void Watch(string stName)
            {
                if (_watches.ContainsKey(stName))
                    return;
                IVarRef varRef = SystemInstances.LanguageModelMgr.GetVarReference(_application, stName);
                if (varRef.GetFlag(VarRefFlag.Error))
                    return;
                _watches[stName] = SystemInstances.OnlineMgr.CreateWatch(varRef);
                Read(stName);
            }

            /// <summary>Writes what changed, then reads every value.</summary>
            public void Refresh()
            {
                Write();
                foreach (string stName in _watches.Keys)
                    Read(stName);
            }

            /// <summary>Writes what the last cycle changed and ends the watches.</summary>
            public void Release()
            {
                Write();
                foreach (IOnlineVarRef watch in _watches.Values)
                    watch.Release();
            }

            private void Read(string stName)
            {
                IOnlineVarRef watch = _watches[stName];
                if (watch.State == VarRefState.OK)
                    _variables[stName] = _read[stName] = watch.Value;
            }

            /// <summary>The values that the host's variables hold other than the ones read, to the controller.</summary>
            private void Write()
            {
                List<IOnlineVarRef> changed = new List<IOnlineVarRef>();
                foreach (KeyValuePair<string, object> read in _read.Where(r => !Equals(_variables[r.Key], r.Value)))
                {
                    _watches[read.Key].PreparedValue = _variables[read.Key];
                    changed.Add(_watches[read.Key]);
                }
                if (changed.Count > 0)
                    SystemInstances.OnlineMgr.GetApplication(_application).WriteVariables(changed.ToArray());
            }
        }

        private static PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] ToVisuPoints(System.Drawing.Point[] points, __GlobalContext context)
        {
            return points.Select(p => new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(context) { X = (short)p.X, Y = (short)p.Y }).ToArray();
        }

        /// <summary>The id of a member named by its path below the element's structures (m_StaticPosition.iX, ...): the CRC-32 of
        /// the path (the platform's Crc32), the number under which the element's SetValuesGeneric takes the member.</summary>
        private static long PathId(string stPath)
        {
            Crc32 crc = new Crc32();
            crc.Update(Encoding.UTF8.GetBytes(stPath));
            return crc.Value;
        }

        /// <summary>A member's value as the converter's page hands it: TRUE/FALSE and a number in an IEC form that the elements
        /// do not read from text (based or typed: 16#FFFF0000, INT#5) as the value of its literal (the platform's
        /// IEC literal reader: a BOOL, a LINT); other text (a decimal number, which the elements parse themselves, a
        /// text, a variable's name) as text, without its quotes.</summary>
        private static object Value(string stValue)
        {
            object value;
            TypeClass typeClass;
            try
            {
                SystemInstances.LanguageModelMgr.GetConverterFromIEC().GetLiteralValue(stValue, out value, out typeClass);
                if (value is bool || stValue.Contains("#"))
                    return value;
            }
            catch (FormatException)
            {
            }
            return stValue.Trim('\'');
        }

        /// <summary>A DWORD constant, decimal or IEC hexadecimal (16#...).</summary>
        private static long Dword(string stValue)
        {
            return stValue.StartsWith("16#") ? long.Parse(stValue.Substring(3).Replace("_", ""), NumberStyles.HexNumber) : long.Parse(stValue);
        }
    }
}
