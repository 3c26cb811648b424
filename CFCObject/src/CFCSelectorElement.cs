using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A selector: splits a structured value into its members (one output for each member).</summary>
    [TypeGuid("{F7F87748-4E00-446f-A611-911D09BA7BCC}")]
    public class CFCSelectorElement : CFCElement
    {
        public CFCSelectorElement()
        {
            Inputs.Add(new CFCInputPin());
            AddText(string.Empty, true);
        }
        public override bool HasExecutionOrder
        {
            get { return true; }
        }

        public override int MinOutputPinCount
        {
            get { return 1; }
        }

        public override int MaxOutputPinCount
        {
            get { return int.MaxValue; }
        }
    }
}
