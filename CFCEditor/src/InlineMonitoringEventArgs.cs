/*
 * Declares the handler signature for inline monitoring events carrying InlineMonitoringEventArgs.
 */
using System;

using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor {
    #region InlineMonitoring

    public delegate void InlineMonitoringEventHandler(Object sender, InlineMonitoringEventArgs e);

    #endregion
}
