// Stand-in for the IDE platform: "object properties OBJECT" shows the properties pages of an object
// in a dialog (the window is needed); OK saves them into the object.
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{4D7A1F93-2C6B-4E85-9A30-B1E8C5D27F46}")]
    public class ObjectPropertiesCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "object", "properties" };

        public override string Name => "Properties";

        public override string Description => "Shows the properties pages of an object.";

        /// <summary>The pages of the factories that accept the object's type, each bound to the object.</summary>
        public static PropertiesEditor[] CreatePages(int nProjectHandle, Guid objectGuid)
        {
            IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
            ComponentManager cm = ComponentManager.Singleton;
            return cm.GetTypeGuids(typeof(IPropertiesEditorViewFactory)).Select(g => cm.CreateInstance<IPropertiesEditorViewFactory>(g))
                .Where(f => f.AcceptsObjectType(stub.ObjectType, new Type[0]))
                .Select(f => new PropertiesEditor(f.Name, f.Create(stub), nProjectHandle, objectGuid)).ToArray();
        }

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 1)
                throw new ArgumentException("Give the object.");
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            Guid guid = ObjectPaths.Find(arguments[0]);
            if (SystemInstances.FrameForm == null)
                throw new BatchInteractiveException(BatchCommand);
            PropertiesEditor[] pages = CreatePages(nProject, guid);
            if (pages.Length == 0)
                throw new ArgumentException("'" + arguments[0] + "' has no properties pages.");
            using (Form form = new Form { Text = "Properties of " + arguments[0], Width = 460, Height = 360, StartPosition = FormStartPosition.CenterParent })
            {
                TabControl tabs = new TabControl { Dock = DockStyle.Fill };
                foreach (PropertiesEditor page in pages)
                {
                    TabPage tab = new TabPage(page.Name);
                    page.View.Control.Dock = DockStyle.Fill;
                    tab.Controls.Add(page.View.Control);
                    tabs.TabPages.Add(tab);
                }
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(tabs);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(SystemInstances.FrameForm) == DialogResult.OK)
                    foreach (PropertiesEditor page in pages)
                        page.Save(true);
            }
        }
    }
}
