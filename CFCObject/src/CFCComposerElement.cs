using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A composer: builds a value of a structure type from its inputs (one input for each member).</summary>
    [TypeGuid("{A4751422-6E5B-4ae2-A4E0-8FFF1ADC15A8}")]
    public class CFCComposerElement : CFCElement
    {
        public CFCComposerElement()
        {
            Outputs.Add(new CFCOutputPin());
            AddText(string.Empty, true);
        }
        public override bool HasExecutionOrder
        {
            get { return true; }
        }

        public override int MinInputPinCount
        {
            get { return 1; }
        }

        public override int MaxInputPinCount
        {
            get { return int.MaxValue; }
        }
    }
}
