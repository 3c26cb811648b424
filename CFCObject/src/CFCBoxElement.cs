/*
 * Declares a box element kind that always has an execution order, always offers EN/ENO, and
 * accepts any number of input and output pins from zero up to int.MaxValue.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A box: a call of an operator, function, function block or program, with its pins.</summary>
    [TypeGuid("{F5BECF35-B1F3-4274-B411-81D4B63A1516}")]
    public class CFCBoxElement : CFCElement
    {
        /// <summary>
        /// CFCCodeGenerator.GetStatements emits statements only for items whose HasExecutionOrder
        /// is true, so boxes are always visited there.
        /// </summary>
        public override bool HasExecutionOrder
        {
            get { return true; }
        }

        public override bool HasEnEno
        {
            get { return true; }
        }

        public override int MinInputPinCount
        {
            get { return 0; }
        }

        public override int MaxInputPinCount
        {
            get { return int.MaxValue; }
        }

        public override int MinOutputPinCount
        {
            get { return 0; }
        }

        public override int MaxOutputPinCount
        {
            get { return int.MaxValue; }
        }
    }
}
