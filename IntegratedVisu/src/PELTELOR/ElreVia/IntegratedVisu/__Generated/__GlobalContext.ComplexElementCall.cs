namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    /// <summary>
    /// The codes that the runtime's complex element calls carry: the flags of the init and update
    /// calls, and the trace element's query types (its call parameter's iCallType). No file of the
    /// tree gives these codes: they are this build's own. The flags borrow ArrayElementCallType's
    /// Initialize and the code after it, and the query types are numbered 1-3; nothing ties them
    /// to the generated runtime's values.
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
