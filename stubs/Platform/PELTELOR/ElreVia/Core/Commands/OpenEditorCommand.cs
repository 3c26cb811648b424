// Stand-in for the IDE platform: "editor open OBJECT" opens the editor of an object and makes it
// the one the user works in, as a double click in the project tree does (in the window, in a tab).
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{E9B4C7A2-1D6F-4380-A5E2-8C3D9F0B7A64}")]
    public class OpenEditorCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "editor", "open" };

        public override string Name => "Open editor";

        public override string Description => "Opens the editor of an object.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 1)
                throw new ArgumentException("Give the object.");
            IEditorView view = EditorViews.Open(SystemInstances.Engine.Projects.PrimaryProject.Handle, ObjectPaths.Find(arguments[0]));
            if (view == null)
                throw new ArgumentException("No editor is loaded for '" + arguments[0] + "'.");
            (SystemInstances.Engine.Frame as Frame)?.ShowEditor(view);
            EditorViews.ActiveView = view;
        }
    }
}
