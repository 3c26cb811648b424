namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>A recorded variable of a trace: its expression.</summary>
    public class TraceVariable
    {
        public TraceVariable(string stVariableName)
        {
            this.stVariableName = stVariableName;
        }

        public string stVariableName;
    }
}
