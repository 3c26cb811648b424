using System;
using System.Linq;
using PELTELOR.ElreVia._PlotLib;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TraceObject;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.VisuElementImplementationExtensions
{
    /// <summary>
    /// The trace element's access to the project. Its member "Trace" names the trace and its record
    /// ("TRACE.RECORD"); the trace is the trace object of that name beside the element's visualisation,
    /// and the record is its one record.
    /// </summary>
    [TypeGuid("{6C0E5B1D-93A4-4F7E-B2D8-4E1A7C3F9B26}")]
    public class TraceComplexElementCallDelegate : ITraceComplexElementCallDelegate
    {
        private string _stTrace;

        public object GetTraceObject(IVisualElem visualElem, IComplexElementCallInitializeParameters initParams)
        {
            string stName = visualElem.GetVisualElemMember("Trace")?.Value as string;
            if (string.IsNullOrEmpty(stName))
                return null;
            int nDot = stName.LastIndexOf('.');
            _stTrace = nDot < 0 ? stName : stName.Substring(0, nDot);

            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            Guid parent = SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, visualElem.OwningObjectGuid).ParentObjectGuid;
            Guid trace = SystemInstances.ObjectMgr.GetAllObjects(nProject, _stTrace).FirstOrDefault(g =>
            {
                IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, g);
                return mos.ParentObjectGuid == parent && typeof(ITraceObject5).IsAssignableFrom(mos.ObjectType);
            });
            return trace == Guid.Empty ? null : SystemInstances.ObjectMgr.GetObjectToRead(nProject, trace).Object;
        }

        public string GetTrace(IVisualElem visualElem, IComplexElementCallInitializeParameters initParams) => _stTrace;

        /// <summary>A trace of one record gives that record, whatever name the element gives it (as the element's code generation takes it).</summary>
        public ITraceRecord GetTraceRecord(ITraceObject5 trace) => ((TraceObject.TraceObject)trace).Record;

        public IPlotLib GetPlotLib(ITraceObject5 trace, ITraceRecord record) => new PlotLib((TraceRecord)record);

        public string GetVariableType(IComplexElementCallInitializeParameters initParams, ITraceRecord record, string stVariable)
        {
            ICompileContext context = SystemInstances.LanguageModelMgr.GetCompileContext(initParams.OnlineApplication);
            int nDot = stVariable.LastIndexOf('.');
            if (context == null || nDot < 0)
                return null;
            ISignature signature = context.AllSignatures.FirstOrDefault(s => string.Equals(s.Name, stVariable.Substring(0, nDot), StringComparison.OrdinalIgnoreCase));
            return signature?[stVariable.Substring(nDot + 1)]?.Type.ToString();
        }
    }
}
