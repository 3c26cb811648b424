using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ImplementationObject;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>The CFC body of a POU, action, method, property accessor or transition.</summary>
    public interface ICFCImplementationObject : IEmbeddedObject, IImplementationObject
    {
        ICFCItemList Items { get; }

        /// <summary>The item with the given id anywhere in the chart, or null.</summary>
        ICFCItem Find(long id);

        /// <summary>The execution order of the item (0 is first), or -1 when it has none.</summary>
        int GetExecutionOrder(ICFCItem item);

        void Accept(ICFCItemVisitor visitor);

        /// <summary>The text at a position of the chart (the id of an item), for find and messages.</summary>
        string GetContentString(ref long position, ref int length, bool word);

        /// <summary>Where a position of the chart is, for messages.</summary>
        string GetPositionText(long position);

        /// <summary>The declarations that the chart adds to its POU, in ST.</summary>
        string GetDeclarationSnippet();

        /// <summary>The chart as ST statements in execution order: what a build compiles.</summary>
        string GetImplementationSnippet();

        event CFCItemEventHandler ItemAdded;

        event CFCItemEventHandler ItemRemoved;

        event CFCItemChangedEventHandler ItemChanged;
    }
}
