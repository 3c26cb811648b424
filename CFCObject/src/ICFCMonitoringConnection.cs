/*
 * Holds the online value of one connection, found by its id, with its online variable reference
 * and the type class of that value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>The value that a connection carries in online mode.</summary>
    public interface ICFCMonitoringConnection
    {
        long ConnectionId { get; set; }

        PELTELOR.ElreVia.Core.Online.IOnlineVarRef OnlineVarRef { get; set; }

        PELTELOR.ElreVia.Core.LanguageModel.TypeClass TypeClass { get; set; }

        /// <summary>
        /// Typed only as object, so read it together with TypeClass.
        /// </summary>
        object Value { get; set; }
    }
}
