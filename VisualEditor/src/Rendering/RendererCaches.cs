using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.VisualPaintCommands;
using PELTELOR.ElreVia.VisualStyles;

namespace PELTELOR.ElreVia.VisualEditor
{
    /// <summary>Reports each element whose type is not installed once, not at every paint.</summary>
    internal class NotInstalledElementsReporting
    {
        private readonly HashSet<string> _reported = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        internal void ReportMissing(string stElementName, int nProjectHandle, Guid objectGuid, Severity severity)
        {
            if (_reported.Add(nProjectHandle + "/" + objectGuid + "/" + stElementName))
                SystemInstances.MessageStorage.AddMessage(new VisualMessageCategory(),
                    new VisualMessage(severity, string.Format(Strings.ElementNotInstalled_Pattern, stElementName)));
        }
    }

    /// <summary>The style that the scaled elements of a visualisation are painted with, derived once per style context.</summary>
    internal class ScaledElementPropertiesCache
    {
        private int _nProjectHandle;
        private Guid _objectGuid;
        private IVisualizationStyle _style;

        internal void SetStyleContext(int nProjectHandle, Guid objectGuid)
        {
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
            InvalidateStyle();
        }

        internal IVisualizationStyle Style => _style ?? (_style = Utilities.DeriveStyleCached(_nProjectHandle, _objectGuid));

        internal void InvalidateStyle()
        {
            _style = null;
        }
    }

    /// <summary>The groups that the editor has opened for editing their elements; none while the editor does not ungroup.</summary>
    internal class TemporaryUngroupingInfo
    {
    }
}
