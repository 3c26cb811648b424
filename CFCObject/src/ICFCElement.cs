using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>An element of a chart with its pins, texts and parameters.</summary>
    public interface ICFCElement : ICFCItem
    {
        ICFCItemList Inputs { get; }

        ICFCItemList Outputs { get; }

        ICFCItemList Texts { get; }

        ICFCItemList Parameters { get; }

        ICFCItemList Items { get; }

        bool HasEnEno { get; }

        bool EnEno { get; set; }

        KindOfCall KindOfCall { get; set; }

        int MinInputPinCount { get; }

        int MaxInputPinCount { get; }

        int MinOutputPinCount { get; }

        int MaxOutputPinCount { get; }

        /// <summary>The expression of the pin at the given index (inputs first, then outputs).</summary>
        string GetExpression(int nIndex);
    }
}
