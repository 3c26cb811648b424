using System.Drawing;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.VisualElem.Trace.Compare.AssignmentDescription;
using PELTELOR.ElreVia.VisualElem.Trace.Common;
using PELTELOR.ElreVia.VisualElem.Trace.Variable;

namespace PELTELOR.ElreVia.VisualElem.Trace.Compare.Nodes
{
    /// <summary>
    /// Stellt eine Variable vom Typ ELineType in der Baumansicht im Compare View dar.
    /// </summary>
    internal sealed class LineTypeEditableDiffNode : EditableDiffNode
    {
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="iElemId">VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist.</param>
        /// <param name="provider">Contentprovider.</param>
        /// <param name="eGraphType">EGraphType.</param>
        /// <param name="assignmentDescription">Assignment Description.</param>
        internal LineTypeEditableDiffNode(int iElemId, IDiffGenericContentProviderBase provider, EGraphType eGraphType, IAssignmentDescription assignmentDescription)
            : base(iElemId, provider, eGraphType, ConfigurationEntry.LineType, assignmentDescription)
        {
        }

        /// <summary>
        /// See <see cref="EditableDiffNode.GetString"/>.
        /// </summary>
        public override string GetString()
        {
            // Only an EGraphType value is shown as its line type; anything else falls back to the
            // base text.
            if (_value is EGraphType)
            {
                EGraphType eGraphType = (EGraphType)_value;
                // The same graph type also feeds the point-type node; this node shows only the
                // line part.
                ELineType eLineType = Utils.ConvertToLineType(eGraphType);
                return eLineType.ToString();
            }
            return base.GetString();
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
                    // The cast assumes _value is an EGraphType; the icon is built on first access
                    // and cached in _icon.
                    EGraphType eGraphType = (EGraphType)_value;
                    ELineType eLineType = Utils.ConvertToLineType(eGraphType);
                    _icon = Utils.GetIcon(eLineType);
                }
                return _icon;
            }
        }
    }
}
