using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.NavigatorControl
{
    /// <summary>
    /// "navigator find whole|prefix|part TEXT [TYPE]": the objects of the project navigator whose name is
    /// the text, starts with it or holds it ("*": any name), of the type if one is given (the name of the
    /// object's class or of one of its interfaces), in the navigator's order. In the window the first
    /// one found is selected in the project tree.
    /// </summary>
    [TypeGuid("{EE39F1E7-B911-4734-97DA-FA83DBB37E9E}")]
    public class FindObjectsCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "navigator", "find" };

        public override string Name => "Find in the project navigator";

        public override string Description => "Finds objects of the project navigator by name or type.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length < 2)
                throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 2);
            if (arguments.Length > 3)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 3);
            SearchCriteria criteria;
            switch (arguments[0].ToLowerInvariant())
            {
                case "whole": criteria = SearchCriteria.MatchWholeName; break;
                case "prefix": criteria = SearchCriteria.MatchPrefix; break;
                case "part": criteria = SearchCriteria.MatchSubstring; break;
                default: throw new ArgumentException("Find by 'whole', 'prefix' or 'part' of the name, not '" + arguments[0] + "'.");
            }
            string stText = arguments[1] == "*" ? string.Empty : arguments[1];
            if (stText.Length == 0 && criteria == SearchCriteria.MatchWholeName)
                criteria = SearchCriteria.MatchSubstring;
            Frame frame = SystemInstances.Engine.Frame as Frame;
            NavigatorControl navigator = frame?.Navigator as NavigatorControl;
            FindResultObjectNode[] found;
            if (navigator != null)
                found = navigator.Find(stText, criteria, arguments.Length == 3 ? arguments[2] : null);
            else
                using (NavigatorControl own = new NavigatorControl())
                    found = own.Find(stText, criteria, arguments.Length == 3 ? arguments[2] : null);
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMessageStorage storage = SystemInstances.MessageStorage;
            storage.AddMessage(ScriptMessageCategory.Instance, new Message("Found " + found.Length + " object(s).", Severity.Text));
            foreach (FindResultObjectNode node in found)
                storage.AddMessage(ScriptMessageCategory.Instance, new Message(SystemInstances.ObjectMgr.GetFullName(nProject, node.ObjectNode.ObjectGuid) + " (" + node.ObjectNode.ObjectType.Name + ")", Severity.Text));
            if (frame != null && found.Length > 0)
                frame.ProjectTree.SelectedNode = frame.ProjectTree.Nodes.Find(found[0].ObjectNode.ObjectGuid.ToString(), true).FirstOrDefault();
        }
    }
}
