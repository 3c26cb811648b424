// Stand-in for the IDE platform: find and replace over the objects of the primary project that
// offer their texts (IFindReplace2). "find TEXT" prints each place of the text with the object's
// text of that position; "replace TEXT REPLACEMENT" replaces each place (case-sensitive) and prints
// the places.
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{2D8F4B16-7A3C-4E95-B1D0-6C9E2F47A853}")]
    public class FindReplaceCommand : BatchOnlyCommand
    {
        private readonly bool _bReplace;

        public FindReplaceCommand() : this(false)
        {
        }

        protected FindReplaceCommand(bool bReplace)
        {
            _bReplace = bReplace;
        }

        public override string[] BatchCommand => new[] { _bReplace ? "replace" : "find" };

        public override string Name => _bReplace ? "Replace" : "Find";

        public override string Description => _bReplace ? "Replaces a text in the objects of the project." : "Finds a text in the objects of the project.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != (_bReplace ? 2 : 1) || arguments[0].Length == 0)
                throw new ArgumentException(_bReplace ? "Give the text and its replacement." : "Give the text.");
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            if (project == null)
                throw new InvalidOperationException("There is no project: create one first (project new NAME).");
            IObjectManager om = SystemInstances.ObjectMgr;
            int nFound = 0;
            foreach (Guid guid in om.GetAllObjects(project.Handle))
            {
                IMetaObject mo = _bReplace ? om.GetObjectToModify(project.Handle, guid) : om.GetObjectToRead(project.Handle, guid);
                IFindReplace2 texts = mo.Object as IFindReplace2;
                if (texts == null)
                    continue;
                // Each place's position, the last first, so that a replacement leaves the places before it where they are.
                List<long> places = new List<long>();
                foreach (SearchableTextBlock block in texts.GetSearchableTextBlocks())
                    for (int i = block.Text == null ? -1 : block.Text.IndexOf(arguments[0], StringComparison.Ordinal); i >= 0;
                        i = block.Text.IndexOf(arguments[0], i + 1, StringComparison.Ordinal))
                    {
                        bool bPerCharacter = block.PositionIds.Length == block.Text.Length;
                        places.Insert(0, PositionHelper.CombinePosition(block.PositionIds[bPerCharacter ? i : 0],
                            (short)(block.PositionOffsets[bPerCharacter ? i : 0] + (bPerCharacter ? 0 : i))));
                    }
                foreach (long lPosition in places)
                {
                    SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance,
                        new Message(mo.Name + ": " + texts.GetPositionText(lPosition), Severity.Text));
                    if (_bReplace)
                        texts.Replace(lPosition, arguments[0].Length, arguments[1]);
                }
                nFound += places.Count;
                if (_bReplace && places.Count > 0)
                    om.SetObject(mo, true, null);
            }
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance,
                new Message((_bReplace ? "Replaced " : "Found ") + nFound + " times.", Severity.Text));
        }
    }
}
