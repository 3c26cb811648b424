using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.LibManObject;
using Xunit;

namespace ElreVia.Tests.LibraryManager
{
	/// <summary>
	/// The library manager editor (082), opened on an application's library manager as the window
	/// opens it, and its commands used through its buttons and dialogs.
	/// </summary>
	public class LibManEditorTests
	{
		/// <summary>Clicks the button; when its dialog opens, fills it and presses OK.</summary>
		private static void Click(Control editor, string stButton, Action<Form> fill)
		{
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += (s, e) =>
				{
					Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
					if (form == null)
						return;
					timer.Stop();
					fill(form);
					((Button)form.AcceptButton).PerformClick();
				};
				timer.Start();
				editor.Controls.OfType<ToolStrip>().Single().Items[stButton].PerformClick();
			}
		}

		private static string[] Rows(TreeTableView tree) => tree.Items.Cast<ListViewItem>().Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.Trim()))).ToArray();

		private static void Select(TreeTableView tree, string stStart)
		{
			tree.SelectedIndices.Clear();
			tree.Items.Cast<ListViewItem>().First(i => i.Text.TrimStart(' ', '+', '-').StartsWith(stStart)).Selected = true;
		}

		[Fact]
		public void TheEditorShowsTheLibrariesAndAddsDeletesAndSetsTheirProperties()
		{
			IProject project = Host.PrimaryProject();
			Host.Batch("object add Application EdApp");
			Host.Batch("library add \"Standard, 3.5.1.0 (System)\" EdApp");
			Guid app = ObjectPaths.Find("EdApp");
			Guid libMan = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, app).SubObjectGuids
				.Single(g => typeof(ILibManObject).IsAssignableFrom(SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, g).ObjectType));
			IMessageService old = SystemInstances.MessageService;
			var messages = new OEM.VersionHelpTests.AnsweringMessageService();
			IEditorView view = EditorViews.Open(project.Handle, libMan);
			using (Form form = new Form())
			{
				((Engine)SystemInstances.Engine).SetMessageService(messages);
				try
				{
					form.Controls.Add(view.Control);
					form.Show();
					Assert.Equal("Library Manager", view.Caption);
					TreeTableView tree = view.Control.Controls.OfType<TreeTableView>().Single();
					Assert.Equal(new[] { "Standard, 3.5.1.0 (System) | Standard | 3.5.1.0" }, Rows(tree));

					Click(view.Control, "Add library...", dialog => ((ListBox)dialog.Controls[0].Controls[0]).SelectedItem = "Util, 1.0.0.0 (System)");
					Click(view.Control, "Add placeholder...", dialog => { dialog.Controls[0].Controls[1].Text = "Standard"; dialog.Controls[0].Controls[3].Text = "Standard, * (System)"; });
					// Util's own placeholder Standard, resolved by the application's placeholder; below it, as the tree shows it expanded.
					tree.Nodes.Cast<TreeTableViewNode>().First(n => (string)tree.GetModelNode(n).GetValue(1) == "Util").Expanded = true;
					Assert.Equal(new[] { "Standard = Standard, 3.5.2.0 (System) | Standard | 3.5.2.0", "Standard, 3.5.1.0 (System) | Standard | 3.5.1.0",
						"- Util, 1.0.0.0 (System) | Util | 1.0.0.0", "Standard = Standard, 3.5.2.0 (System) | Standard | 3.5.2.0" }, Rows(tree));

					// A placeholder without a name is refused with the editor's message.
					Click(view.Control, "Add placeholder...", dialog => dialog.Controls[0].Controls[3].Text = "Standard, * (System)");
					Assert.Equal(new[] { "A placeholder needs a name." }, messages.Texts);

					Select(tree, "Standard, 3.5.1.0");
					Click(view.Control, "Properties...", dialog =>
					{
						dialog.Controls[0].Controls[1].Text = "Std";
						((CheckBox)dialog.Controls[0].Controls[4]).Checked = true;
						((CheckBox)dialog.Controls[0].Controls[6]).Checked = true;
					});
					ILibManObject lmo = (ILibManObject)SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, libMan).Object;
					IExtendedLibManItemAttributes5 standard = (IExtendedLibManItemAttributes5)lmo[lmo.IndexOf("Standard, 3.5.1.0 (System)")];
					Assert.Equal("Std", ((ILibManItem)standard).Namespace);
					Assert.True(standard.Optional && standard.HideWhenReferencedAsDependency);
					Assert.Contains("Standard, 3.5.1.0 (System) | Std | 3.5.1.0", Rows(tree));
					SystemInstances.ObjectMgr.GetUndoManager(project.Handle).Undo();
					Assert.False(((IExtendedLibManItemAttributes)lmo[lmo.IndexOf("Standard, 3.5.1.0 (System)")]).HideWhenReferencedAsDependency);

					Select(tree, "Util");
					view.Control.Controls.OfType<ToolStrip>().Single().Items["Delete library"].PerformClick();
					Assert.Equal(new[] { "#Standard", "Standard, 3.5.1.0 (System)" }, lmo.GetAllLibraries(false).Select(i => i.Name).OrderBy(s => s).ToArray());
					Assert.Equal(2, Rows(tree).Length);
				}
				finally
				{
					((Engine)SystemInstances.Engine).SetMessageService(old);
					SystemInstances.ObjectMgr.RemoveObject(project.Handle, app);
				}
			}
		}
	}
}
