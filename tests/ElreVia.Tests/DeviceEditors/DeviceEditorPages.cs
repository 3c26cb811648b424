using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace ElreVia.Tests.DeviceEditors
{
    /// <summary>Opens the device editor on a device as the window does, shown in a form so that its bindings work.</summary>
    internal static class DeviceEditorPages
    {
        private static readonly List<Form> s_forms = new List<Form>();

        public static GenericDeviceEditor Open(DeviceObject device)
        {
            GenericDeviceEditor editor = (GenericDeviceEditor)EditorViews.Open(device.MetaObject.ProjectHandle, device.MetaObject.ObjectGuid);
            Form form = new Form();
            editor.Dock = DockStyle.Fill;
            form.Controls.Add(editor);
            form.Show();
            s_forms.Add(form);
            return editor;
        }

        /// <summary>Closes the forms that Open showed, so that none is left to become the active form of later tests.</summary>
        public static void CloseAll()
        {
            s_forms.ForEach(f => f.Dispose());
            s_forms.Clear();
        }

        public static T Find<T>(Control parent, string stName) where T : Control
        {
            return (T)parent.Controls.Find(stName, true).Single();
        }

        public static T[] All<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(All<T>(c))).ToArray();
        }

        /// <summary>The page of that name, with its tab selected.</summary>
        public static IEditorPage Page(GenericDeviceEditor editor, string stName)
        {
            IEditorPage page = editor.Pages.Single(p => p.PageName == stName);
            TabPage tab = (TabPage)page.Control.Parent;
            ((TabControl)tab.Parent).SelectedTab = tab;
            return page;
        }
    }
}
