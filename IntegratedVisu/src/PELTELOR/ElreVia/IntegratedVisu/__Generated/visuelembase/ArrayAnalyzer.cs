using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The data source of the mnvisuelem chart and wheel elements: a two-dimensional array of the
    /// application, read cell by cell through the host's complex element call ComplexElementCall. Each query goes
    /// out as an ArrayElementCallParam that names this block as its analyzer, with the cell (x, y)
    /// and the rows IndexFrom..IndexTo to monitor; the call answers the cell's type, whether the index lies
    /// outside the array, and the value as a string, a REAL or the value itself, or the checksum
    /// of the monitored rows. The elements set ComplexElementCall and LabelColumn..IndexTo by their generic setters; LabelColumn is
    /// the column of the labels. Nothing is asked while no call is set.
    /// </summary>
    public class ArrayAnalyzer : IVisuFbAnalyzeTwoDimensionalArray
    {
        // The call types of the queries, as VISUENUMARRAYCOMPLEXELEMENTCALLTYPE numbers them
        // (GET_VALUE_AS_STRING 4, GET_VALUE_AS_REAL 5, GET_VALUE 6, GET_CHECKSUM 10).
        public const short CallGetString = ArrayElementCallType.Operation4;
        public const short CallGetReal = ArrayElementCallType.Operation5;
        public const short CallGetValue = ArrayElementCallType.Operation6;
        public const short CallGetChecksum = ArrayElementCallType.Operation10;

        public IComplexElementCall ComplexElementCall;
        public int LabelColumn;
        public int bfc;
        public int IndexFrom;
        public int IndexTo;
        public IVisualElementIEC Element;
        public IVisualisationIEC Visualisation;
        public ArrayElementCallParam CallParam;

        public ArrayAnalyzer(IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            ComplexElementCall = null;
            LabelColumn = 0;
            bfc = 0;
            IndexFrom = 0;
            IndexTo = 0;
            Element = null;
            Visualisation = null;
            CallParam = new ArrayElementCallParam(GlobalContext);
        }

        /// <summary>
        /// Keeps the element and visualisation that the queries go out for, and hands the call
        /// its first (Initialize) query.
        /// </summary>
        public virtual void Initialize(IVisualElementIEC element, IVisualisationIEC visualisation, IGlobalContext GlobalContext)
        {
            Element = element;
            Visualisation = visualisation;
            Query(ArrayElementCallType.Initialize, 0, 0, GlobalContext);
        }

        /// <summary>The highest row that the elements read, counted from row 0.</summary>
        public virtual int GetIndexTo(IGlobalContext GlobalContext)
        {
            return IndexTo;
        }

        /// <summary>The checksum of the monitored rows, as the call answers it.</summary>
        public virtual long cs(IGlobalContext GlobalContext)
        {
            Query(CallGetChecksum, 0, 0, GlobalContext);
            return CallParam.DiChecksum & 4294967295L;
        }

        public virtual __IecString GetValueAsString(int x, int y, ShortWrapper type, BoolWrapper outOfBounds, IGlobalContext GlobalContext)
        {
            Answer(CallGetString, x, y, type, outOfBounds, GlobalContext);
            return new __IecString(CallParam.StringValue);
        }

        public virtual object GetValue(int x, int y, ShortWrapper type, BoolWrapper outOfBounds, IGlobalContext GlobalContext)
        {
            Answer(CallGetValue, x, y, type, outOfBounds, GlobalContext);
            return CallParam.ByValue;
        }

        /// <summary>The cell as a REAL.</summary>
        public virtual float GetCellReal(int x, int y, ShortWrapper type, BoolWrapper outOfBounds, IGlobalContext GlobalContext)
        {
            Answer(CallGetReal, x, y, type, outOfBounds, GlobalContext);
            return CallParam.RealValue;
        }

        protected virtual void Answer(short callType, int x, int y, ShortWrapper type, BoolWrapper outOfBounds, IGlobalContext GlobalContext)
        {
            Query(callType, x, y, GlobalContext);
            type.value = CallParam.ItemType;
            outOfBounds.value = CallParam.IndexOutOfBounds;
        }

        /// <summary>
        /// Sends one query: the answer fields start from their defaults, so a call that answers
        /// nothing leaves an empty string, 0 and no value.
        /// </summary>
        protected virtual void Query(short callType, int x, int y, IGlobalContext GlobalContext)
        {
            CallParam.ResetState(false, false, GlobalContext);
            CallParam.CallType = callType;
            CallParam.AnalyzeArray = this;
            CallParam.MonitoringEnabled = true;
            CallParam.IndexFrom = IndexFrom;
            CallParam.IndexTo = IndexTo;
            CallParam.IndexX = x;
            CallParam.IndexY = y;
            if (ComplexElementCall != null)
            {
                ComplexElementCall.ElementCall(Element, Visualisation, CallParam, GlobalContext);
            }
        }
    }
}
