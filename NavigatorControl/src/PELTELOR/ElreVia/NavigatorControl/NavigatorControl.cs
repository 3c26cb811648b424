using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.NavigatorControl
{
    /// <summary>
    /// The project navigator: the project model of the primary project, which fills from the project,
    /// follows its changes and keeps its nodes sorted. The frame shows its tree, anew once each change
    /// (or each lengthy operation of the model) is over.
    /// </summary>
    [TypeGuid("{0F3A6C28-7D51-4B9E-A2C4-58E1B7D03F96}")]
    public class NavigatorControl : ProjectNavigator
    {
        /// <summary>The model's project handle that follows the primary project.</summary>
        private const int PROJECT_HANDLE_PRIMARY = -1;

        private readonly ProjectModel _model;
        private int _nLengthyOperations;
        private bool _bChanged;

        public NavigatorControl()
        {
            _model = new ProjectModel(this);
            _model.Changed += (s, e) =>
            {
                _bChanged = true;
                if (_nLengthyOperations == 0)
                    TellChanged();
            };
            _model.BeginLengthyOperation += (s, e) => _nLengthyOperations++;
            _model.EndLengthyOperation += (s, e) =>
            {
                if (--_nLengthyOperations == 0 && _bChanged)
                    TellChanged();
            };
            _model.SetContent(PROJECT_HANDLE_PRIMARY, FactoryGuid, null, null);
            _model.AttachToEvents();
            _model.Refill();
        }

        private void TellChanged()
        {
            _bChanged = false;
            OnTreeChanged();
        }

        public override ITreeTableModel Model => _model;

        internal ProjectModel ProjectModel => _model;

        public override void Dispose()
        {
            _model.DetachFromEvents();
            _model.Clear();
        }

        /// <summary>
        /// The nodes whose object's name matches the text by the criteria (any name for an empty text) and,
        /// given a type name, whose class or one of its interfaces has that name; in the navigator's order.
        /// </summary>
        internal FindResultObjectNode[] Find(string stText, SearchCriteria criteria, string stTypeName)
        {
            List<FindResultObjectNode> found = new List<FindResultObjectNode>();
            if (_model.TopLevelNode != null)
                Collect(_model.TopLevelNode, stText ?? string.Empty, criteria, stTypeName, found);
            found.Sort(new FindResultObjectComparer(_model.SortByType, _model.SortAscending, _model.GetEffectiveProjectHandle()));
            return found.ToArray();
        }

        private static void Collect(ITreeTableNode parent, string stText, SearchCriteria criteria, string stTypeName, List<FindResultObjectNode> found)
        {
            for (int i = 0; i < parent.ChildCount; i++)
            {
                ObjectNode node = (ObjectNode)parent.GetChild(i);
                if (Matches(node.OrgName, stText, criteria) && (string.IsNullOrEmpty(stTypeName)
                    || new[] { node.ObjectType }.Concat(node.ObjectType.GetInterfaces()).Any(t => string.Equals(t.Name, stTypeName, StringComparison.OrdinalIgnoreCase))))
                    found.Add(new FindResultObjectNode(node));
                Collect(node, stText, criteria, stTypeName, found);
            }
        }

        private static bool Matches(string stName, string stText, SearchCriteria criteria)
        {
            switch (criteria)
            {
                case SearchCriteria.MatchWholeName:
                    return string.Equals(stName, stText, StringComparison.OrdinalIgnoreCase);
                case SearchCriteria.MatchPrefix:
                    return stName.StartsWith(stText, StringComparison.OrdinalIgnoreCase);
                default:
                    return stName.IndexOf(stText, StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }
    }
}
