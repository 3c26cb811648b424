namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    /// <summary>
    /// The codes that the runtime's complex element calls carry: the flags of the init and update
    /// calls (ArrayElementCallType's Initialize and the next code), and the trace element's query
    /// types (its call parameter's iCallType).
    /// </summary>
    public partial class __GlobalContext
    {
        public long GetVisuComplexInitValue() => visuelembase.ArrayElementCallType.Initialize;

        public long GetVisuComplexUpdateValue() => visuelembase.ArrayElementCallType.Operation2;

        public short GetElementCallFindTimestampPositionValue() => 1;

        public short GetElementCallGetVariableNameValue() => 2;

        public short GetElementCallGetVariableValueValue() => 3;
    }
}
