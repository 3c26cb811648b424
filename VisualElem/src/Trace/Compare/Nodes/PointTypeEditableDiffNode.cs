using System.Drawing;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.VisualElem.Trace.Compare.AssignmentDescription;
using PELTELOR.ElreVia.VisualElem.Trace.Common;
using PELTELOR.ElreVia.VisualElem.Trace.Variable;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia;

namespace PELTELOR.ElreVia.VisualElem.Trace.Compare.Nodes
{
    /// <summary>
    /// Stellt eine Variable vom Typ EGraphType in der Baumansicht im Compare View dar.
    /// </summary>
    internal sealed class PointTypeEditableDiffNode : EditableDiffNode
    {
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="iElemId">VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist.</param>
        /// <param name="provider">Contentprovider.</param>
        /// <param name="eGraphType">EGraphType.</param>
        /// <param name="assignmentDescription">Assignment Description.</param>
        internal PointTypeEditableDiffNode(int iElemId, IDiffGenericContentProviderBase provider, EGraphType eGraphType, IAssignmentDescription assignmentDescription)
            : base(iElemId, provider, eGraphType, ConfigurationEntry.PointType, assignmentDescription)
        {
        }

        /// <summary>
        /// See <see cref="EditableDiffNode.GetString"/>.
        /// </summary>
        public override string GetString()
        {
            // Only an EGraphType value is shown as its point type; anything else falls back to the
            // base text.
            if (_value is EGraphType)
            {
                EGraphType eGraphType = (EGraphType)_value;
                // The stored graph type holds both line and point style; this node shows only the
                // point part.
                EPointType ePointType = Utils.ConvertToPointType(eGraphType);
                return ePointType.ToString();
            }
            return base.GetString ();
        }

        /// <summary>
        /// See <see cref="EditableDiffNode.Icon"/>.
        /// </summary>
        public override Icon Icon
        {
            get
            {
                if (_icon==null)
                {
                    // The cast assumes _value is an EGraphType and throws otherwise; the icon is
                    // built once and cached in _icon.
                    EGraphType eGraphType = (EGraphType)_value;
                    EPointType ePointType = Utils.ConvertToPointType(eGraphType);
                    // The point type has to be mapped to its display kind before an icon can be
                    // looked up.
                    EPointTypeDisplay ePointTypeDisplay = Utils.PointType_to_PointTypeDisplay(ePointType);
                    _icon = Utils.GetIcon(ePointTypeDisplay);
                }
                return _icon;
            }
        }
    }
}
