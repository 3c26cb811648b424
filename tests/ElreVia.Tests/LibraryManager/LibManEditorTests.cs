/*
 * Opens the library manager editor of a test application inside a plain WinForms form and drives
 * it as a user would: toolbar buttons and context-menu items are clicked, and a timer fills and
 * confirms the modal dialog that a click opens. Results are read both from the editor's tree,
 * flattened into text rows, and from the library manager object in the object manager. Each test
 * builds its applications and libraries through batch commands and removes them in a finally
 * block. Several tests swap in a message service that records message texts and restore the
 * previous one afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Core.Security;
using PELTELOR.ElreVia.LibManEditor;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.SecurityManager;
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
			// The timer is started before PerformClick because the click blocks inside the
			// dialog's modal loop; the ticks still run there, find the dialog and press its
			// AcceptButton, which ends the click.
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += (s, e) =>
				{
					Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
					if (form == null)
						return;
					// The timer stops at the first modal form found, so each click fills only one
					// dialog; fill runs before OK, so the command reads its values.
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
			// Clearing first makes the found row the only selected one, which is the row that the
			// commands act on.
			tree.SelectedIndices.Clear();
			// The prefix is matched after dropping leading spaces and the '+' or '-' marker; First
			// takes the earliest row, so "Standard =" picks a placeholder row, and it throws when
			// no row matches.
			tree.Items.Cast<ListViewItem>().First(i => i.Text.TrimStart(' ', '+', '-').StartsWith(stStart)).Selected = true;
		}

		/// <summary>
		/// The library manager is the one sub-object of the application whose object type
		/// implements ILibManObject; Single throws if there is none or more than one.
		/// </summary>
		private static Guid LibManOf(int nHandle, Guid app) => SystemInstances.ObjectMgr.GetMetaObjectStub(nHandle, app).SubObjectGuids
			.Single(g => typeof(ILibManObject).IsAssignableFrom(SystemInstances.ObjectMgr.GetMetaObjectStub(nHandle, g).ObjectType));

		[Fact]
		public void TheEditorShowsTheLibrariesAndAddsDeletesRedirectsAndSetsTheirProperties()
		{
			IProject project = Host.PrimaryProject();
			Host.Batch("object add Application EdApp");
			Host.Batch("library add \"Standard, 3.5.1.0 (System)\" EdApp");
			Guid app = ObjectPaths.Find("EdApp");
			Guid libMan = LibManOf(project.Handle, app);
			// The old service is kept so the finally block can put it back; the answering service
			// records message texts, which is how the unnamed placeholder's message is read.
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
					// Before any change, the application holds only the Standard reference that
					// the batch command added.
					Assert.Equal(new[] { "Standard, 3.5.1.0 (System) | Standard | 3.5.1.0" }, Rows(tree));

					// Util is selected in the dialog's list box and added; then a placeholder
					// named Standard with the resolution "Standard, * (System)" is added.
					Click(view.Control, "Add library...", dialog => ((ListBox)dialog.Controls[0].Controls[0]).SelectedItem = "Util, 1.0.0.0 (System)");
					Click(view.Control, "Add placeholder...", dialog => { dialog.Controls[0].Controls[1].Text = "Standard"; dialog.Controls[0].Controls[3].Text = "Standard, * (System)"; });
					// Util's own placeholder Standard, resolved by the application's placeholder; below it, as the tree shows it expanded.
					tree.Nodes.Cast<TreeTableViewNode>().First(n => (string)tree.GetModelNode(n).GetValue(1) == "Util").Expanded = true;
					Assert.Equal(new[] { "Standard = Standard, 3.5.2.0 (System) | Standard | 3.5.2.0", "Standard, 3.5.1.0 (System) | Standard | 3.5.1.0",
						"- Util, 1.0.0.0 (System) | Util | 1.0.0.0", "Standard = Standard, 3.5.2.0 (System) | Standard | 3.5.2.0" }, Rows(tree));

					// A placeholder without a name is refused with the editor's message.
					Click(view.Control, "Add placeholder...", dialog => dialog.Controls[0].Controls[3].Text = "Standard, * (System)");
					// Texts holds only this one message, so none of the earlier commands reported
					// anything.
					Assert.Equal(new[] { "A placeholder needs a name." }, messages.Texts);

					Select(tree, "Standard, 3.5.1.0");
					// The second child of the dialog's container receives the namespace; the fifth
					// and seventh become Optional and HideWhenReferencedAsDependency, as the next
					// asserts read them.
					Click(view.Control, "Properties...", dialog =>
					{
						dialog.Controls[0].Controls[1].Text = "Std";
						((CheckBox)dialog.Controls[0].Controls[4]).Checked = true;
						((CheckBox)dialog.Controls[0].Controls[6]).Checked = true;
					});
					ILibManObject lmo = (ILibManObject)SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, libMan).Object;
					// The reference is looked up by its full name through IndexOf and cast to the
					// interface that carries both flags.
					IExtendedLibManItemAttributes5 standard = (IExtendedLibManItemAttributes5)lmo[lmo.IndexOf("Standard, 3.5.1.0 (System)")];
					Assert.Equal("Std", ((ILibManItem)standard).Namespace);
					Assert.True(standard.Optional && standard.HideWhenReferencedAsDependency);
					Assert.Contains("Standard, 3.5.1.0 (System) | Std | 3.5.1.0", Rows(tree));
					// One Undo is expected to take back the whole properties change, so the hide
					// flag reads false again.
					SystemInstances.ObjectMgr.GetUndoManager(project.Handle).Undo();
					Assert.False(((IExtendedLibManItemAttributes)lmo[lmo.IndexOf("Standard, 3.5.1.0 (System)")]).HideWhenReferencedAsDependency);

					// Placeholders: the application's Standard redirected to the older version, which Util's then uses too.
					Click(view.Control, "Placeholders...", dialog => { ((ListBox)dialog.Controls[0].Controls[0]).SelectedIndex = 0; dialog.Controls[0].Controls[2].Text = "Standard, 3.5.1.0 (System)"; });
					Assert.Contains("Standard = Standard, 3.5.1.0 (System) | Standard | 3.5.1.0", Rows(tree));
					Assert.Equal("Standard, 3.5.1.0 (System)", ((ILibManObject5)lmo).PlaceholderRedirection.GetRedirectedPlaceholderResolution("Standard"));

					Select(tree, "Util");
					// Delete is pressed directly because it opens no dialog. Util's own
					// placeholder goes with it, which leaves the application's placeholder, listed
					// by GetAllLibraries as "#Standard", and the Standard reference.
					view.Control.Controls.OfType<ToolStrip>().Single().Items["Delete library"].PerformClick();
					Assert.Equal(new[] { "#Standard", "Standard, 3.5.1.0 (System)" }, lmo.GetAllLibraries(false).Select(i => i.Name).OrderBy(s => s).ToArray());
					Assert.Equal(2, Rows(tree).Length);
				}
				finally
				{
					((Engine)SystemInstances.Engine).SetMessageService(old);
					// This runs even after a failed assert, so later tests do not meet EdApp.
					SystemInstances.ObjectMgr.RemoveObject(project.Handle, app);
				}
			}
		}

		/// <summary>The colour of the middle of the state icon that the name column draws for the row.</summary>
		private static Color StateIconColour(TreeTableView tree, int nRow)
		{
			TreeTableViewNode node = tree.Nodes[nRow];
			// The renderer is reached only through reflection, by the name of its DrawCell method,
			// and draws the row's name cell into an off-screen bitmap as large as the tree.
			object renderer = tree.Model.Columns[0].Renderer;
			using (Bitmap bitmap = new Bitmap(tree.Width, tree.Height))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				renderer.GetType().GetMethod("DrawCell").Invoke(renderer, new object[] { node, 0, g });
				Rectangle cell = node.GetBounds(0, CellBoundsPortion.Largest);
				// The point is 8 pixels into a 16-pixel square that begins 2 pixels right of the
				// cell's left edge and is centred in its height; for Left 0, Top 40, Height 20 it
				// is (10, 40 + 2 + 8) = (10, 50).
				return bitmap.GetPixel(cell.Left + 2 + 8, cell.Top + (cell.Height - 16) / 2 + 8);
			}
		}

		[Fact]
		public void EachLibraryShowsTheIconOfItsStateSignedUnsignedOrMissing()
		{
			IProject project = Host.PrimaryProject();
			string dir = StandAlone.Tool.TempFolder();
			// The certificate is self-signed and registered for the compiled-library use; its
			// thumbprint names it to the savecompiledlibrary command below.
			X509Certificate2 certificate = Security.TlsValidatorTests.MakeCertificate("EditorSigner", 30, "digitalSignature");
			DefaultX509CertificateProvider.AddCertToStore(certificate, X509UseCase.CompiledLibrary);
			string stSigned = Path.Combine(dir, "Mixer.compiled-library-v3");
			string stOut = LibraryManagerTests.Run("project open " + LibraryManagerTests.ProjectFile(dir, "Mixer", "Title", "Mixer", "Version", VersionValue.Parse("2.0.0.1"), "Company", "Acme"),
				"project savecompiledlibrary " + stSigned + " " + certificate.Thumbprint);
			Assert.True(File.Exists(stSigned), stOut);
			Host.Batch("library install " + stSigned);
			Host.Batch("object add Application IconApp");
			Guid app = ObjectPaths.Find("IconApp");
			try
			{
				Host.Batch("library add \"Mixer, 2.0.0.1 (Acme)\" IconApp");
				Host.Batch("library add \"Standard, 3.5.1.0 (System)\" IconApp");
				// The placeholder's resolution names no installed library, which gives a row whose
				// library is missing.
				Host.Batch("library placeholder Missing \"Nothing, * (Nobody)\" IconApp");
				IEditorView view = EditorViews.Open(project.Handle, LibManOf(project.Handle, app));
				using (Form form = new Form())
				{
					form.Controls.Add(view.Control);
					form.Show();
					TreeTableView tree = view.Control.Controls.OfType<TreeTableView>().Single();
					// Row 0 is the placeholder, row 1 Mixer and row 2 Standard; these are the
					// indices that StateIconColour reads below.
					Assert.Equal(new[] { "Missing = Nothing, * (Nobody)", "Mixer, 2.0.0.1 (Acme)", "Standard, 3.5.1.0 (System)" }, tree.Items.Cast<ListViewItem>().Take(3).Select(i => i.Text.TrimStart(' ', '+')).ToArray());
					// Mixer's certificate is self-signed and no trusted root holds it: the plain icon.
					Assert.Equal(Color.FromArgb(46, 125, 50), StateIconColour(tree, 1));
					using (X509Store root = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
					{
						root.Open(OpenFlags.ReadWrite);
						// Only the public certificate from RawData, without a private key, goes
						// into the current user's root store, and the finally block removes it
						// again.
						root.Add(new X509Certificate2(certificate.RawData));
						try
						{
							// Reload is needed for the new root certificate to show in the rows'
							// states.
							view.Editor.Reload();
							// Missing: the unavailable icon; Mixer: signed, but its Util is not (the signed icon without its dependencies); Standard: a plain library.
							Assert.Equal(Color.FromArgb(198, 40, 40), StateIconColour(tree, 0));
							Assert.Equal(Color.FromArgb(21, 101, 192), StateIconColour(tree, 1));
							Assert.Equal(Color.FromArgb(46, 125, 50), StateIconColour(tree, 2));
						}
						finally
						{
							root.Remove(new X509Certificate2(certificate.RawData));
						}
					}
				}
			}
			finally
			{
				// Both calls run even after a failed assert, so IconApp and the installed Mixer do
				// not remain.
				SystemInstances.ObjectMgr.RemoveObject(project.Handle, app);
				Host.Batch("library uninstall \"Mixer, 2.0.0.1 (Acme)\"");
			}
		}

		[Fact]
		public void AReferenceCopiedInOneEditorIsPastedIntoAnotherLibraryManagerWithItsProperties()
		{
			IProject project = Host.PrimaryProject();
			Host.Batch("object add Application CopyFrom");
			Host.Batch("object add Application CopyTo");
			Guid from = ObjectPaths.Find("CopyFrom"), to = ObjectPaths.Find("CopyTo");
			try
			{
				Host.Batch("library add \"Util, 1.0.0.0 (System)\" CopyFrom");
				Host.Batch("library placeholder Standard \"Standard, 3.5.1.0 (System)\" CopyFrom");
				Host.Batch("library add \"Util, 1.0.0.0 (System)\" CopyTo");
				IEditorView source = EditorViews.Open(project.Handle, LibManOf(project.Handle, from));
				IEditorView target = EditorViews.Open(project.Handle, LibManOf(project.Handle, to));
				using (Form form = new Form())
				{
					form.Controls.Add(source.Control);
					form.Controls.Add(target.Control);
					form.Show();
					TreeTableView sourceTree = source.Control.Controls.OfType<TreeTableView>().Single();
					TreeTableView targetTree = target.Control.Controls.OfType<TreeTableView>().Single();
					Select(sourceTree, "Standard =");
					Click(source.Control, "Properties...", dialog => dialog.Controls[0].Controls[1].Text = "Std");
					// The row is selected again after the dialog, so Copy acts on the placeholder
					// row with its new namespace.
					Select(sourceTree, "Standard =");
					sourceTree.ContextMenuStrip.Items["Copy"].PerformClick();
					targetTree.ContextMenuStrip.Items["Paste"].PerformClick();
					// Pasted twice: the name is held already, so it stands once.
					targetTree.ContextMenuStrip.Items["Paste"].PerformClick();
					// The target shows the placeholder once, with the copied namespace Std, and
					// Util still collapsed.
					Assert.Equal(new[] { "Standard = Standard, 3.5.1.0 (System) | Std | 3.5.1.0", "+ Util, 1.0.0.0 (System) | Util | 1.0.0.0" }, Rows(targetTree));
					ILibManObject lmo = (ILibManObject)SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, LibManOf(project.Handle, to)).Object;
					IPlaceholderLibManItem pasted = lmo.GetAllLibraries(false).OfType<IPlaceholderLibManItem>().Single();
					// The pasted item keeps the source's resolution as its default resolution.
					Assert.Equal("Standard, 3.5.1.0 (System)", pasted.DefaultResolution);
				}
			}
			finally
			{
				SystemInstances.ObjectMgr.RemoveObject(project.Handle, from);
				SystemInstances.ObjectMgr.RemoveObject(project.Handle, to);
			}
		}

		[Fact]
		public void AnObjectOfTheSelectedLibraryShowsItsInputsOutputsGraphicalAndDocumentationViews()
		{
			IProject project = Host.PrimaryProject();
			string dir = StandAlone.Tool.TempFolder();
			// Pumps holds FB_Base and FB_Pump, which extends it, so FB_Pump's inputs include one
			// inherited from FB_Base.
			Host.Batch("library install " + TextEditing.InternalTestCommandsTests.Library(dir, "Pumps",
				"FB_Base", new POUObject("FUNCTION_BLOCK FB_Base\nVAR_INPUT enable : BOOL; END_VAR", ""),
				"FB_Pump", new POUObject("FUNCTION_BLOCK FB_Pump EXTENDS FB_Base\nVAR_INPUT start : BOOL; speed : INT := 5; END_VAR\nVAR_OUTPUT running : BOOL; END_VAR", "")));
			Host.Batch("object add Application ViewApp");
			Guid app = ObjectPaths.Find("ViewApp");
			IMessageService old = SystemInstances.MessageService;
			try
			{
				Host.Batch("library add \"Pumps, 1.0.0.0 (AC)\" ViewApp");
				IEditorView view = EditorViews.Open(project.Handle, LibManOf(project.Handle, app));
				var messages = new OEM.VersionHelpTests.AnsweringMessageService();
				((Engine)SystemInstances.Engine).SetMessageService(messages);
				using (Form form = new Form { Size = new Size(800, 600) })
				{
					form.Controls.Add(view.Control);
					form.Show();
					TreeTableView tree = view.Control.Controls.OfType<TreeTableView>().Single();
					Select(tree, "Pumps");
					ListBox objects = view.Control.Controls.Find("Objects of the library", true).OfType<ListBox>().Single();
					objects.SelectedItem = objects.Items.Cast<IMetaObjectStub>().Single(o => o.Name == "FB_Pump");
					// The tab control is the single one inside the SplitterPanels of the object
					// list's grandparent; the list itself is found by name anywhere in the control
					// tree.
					TabControl views = view.Control.Controls.Find("Objects of the library", true)[0].Parent.Parent.Controls.OfType<SplitterPanel>().SelectMany(p => p.Controls.OfType<TabControl>()).Single();
					Assert.Equal(new[] { "Inputs/Outputs", "Graphical", "Documentation" }, views.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
					TreeTableView table = views.TabPages[0].Controls[0].Controls.OfType<TreeTableView>().Single();
					// Only the name and type columns are compared, each cut out of the joined row;
					// enable, the inherited input, comes first.
					Assert.Equal(new[] { "enable | BOOL", "start | BOOL", "speed | INT", "running | BOOL" }, Rows(table).Select(r => string.Join(" | ", r.Split('|').Take(2).Select(c => c.Trim()))).ToArray());
					// Row 2, speed, holds its initial value 5; row 0 names FB_Base, the block that
					// enable comes from.
					Assert.Contains("5", Rows(table)[2]);
					Assert.Contains("FB_Base", Rows(table)[0]);
					// The head of the declaration links its base block: a click shows FB_Base's views.
					LinkLabelControl caption = views.TabPages[0].Controls[0].Controls.OfType<LinkLabelControl>().Single();
					Assert.Equal("FUNCTION_BLOCK FB_Pump EXTENDS FB_Base", caption.Text);
					// OnLinkClicked is protected, so it is called by reflection with the label's
					// first link, as a click would call it.
					typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(caption, new object[] { new LinkLabelLinkClickedEventArgs(caption.Links[0]) });
					Assert.Equal("FB_Base", ((IMetaObjectStub)objects.SelectedItem).Name);
					// The table now lists only FB_Base's inputs, which is just enable.
					Assert.Equal(new[] { "enable" }, Rows(views.TabPages[0].Controls[0].Controls.OfType<TreeTableView>().Single()).Select(r => r.Split('|')[0].Trim()).ToArray());
					Assert.Empty(messages.Texts);
				}
			}
			finally
			{
				((Engine)SystemInstances.Engine).SetMessageService(old);
				SystemInstances.ObjectMgr.RemoveObject(project.Handle, app);
				Host.Batch("library uninstall \"Pumps, 1.0.0.0 (AC)\"");
			}
		}

		[Fact]
		public void TheParameterListOfALibraryShowsTheValuesOfTheReferenceAndStoresAnEditedOne()
		{
			IProject project = Host.PrimaryProject();
			Host.Batch("library install " + TextEditing.InternalTestCommandsTests.Library(StandAlone.Tool.TempFolder(), "Valves",
				"Params", new PELTELOR.ElreVia.GVLObject.GVLObject("{attribute 'parameterlist'}\nVAR_GLOBAL CONSTANT\n MaxValves : INT := 8;\n Timeout : TIME := T#5S;\nEND_VAR")));
			Host.Batch("object add Application ParamApp");
			Guid app = ObjectPaths.Find("ParamApp");
			try
			{
				Host.Batch("library add \"Valves, 1.0.0.0 (AC)\" ParamApp");
				Guid libMan = LibManOf(project.Handle, app);
				// The view is offered once the reference gives a parameter a value.
				IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(project.Handle, libMan);
				((AbstractLibManItem)((ILibManObject)mo.Object).GetAllLibraries(false).Single()).SetParameterValue("MaxValves", "12");
				SystemInstances.ObjectMgr.SetObject(mo, true, null);
				IEditorView view = EditorViews.Open(project.Handle, libMan);
				using (Form form = new Form { Size = new Size(800, 600) })
				{
					form.Controls.Add(view.Control);
					form.Show();
					Select(view.Control.Controls.OfType<TreeTableView>().Single(), "Valves");
					ListBox objects = view.Control.Controls.Find("Objects of the library", true).OfType<ListBox>().Single();
					objects.SelectedItem = objects.Items.Cast<IMetaObjectStub>().Single(o => o.Name == "Params");
					TabControl views = objects.Parent.Parent.Controls.OfType<SplitterPanel>().SelectMany(p => p.Controls.OfType<TabControl>()).Single();
					Assert.Equal(new[] { "Library Parameters", "Documentation" }, views.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
					TreeTableView table = views.TabPages[0].Controls[0].Controls.OfType<TreeTableView>().Single();
					// The columns are name, type, default, the reference's value and a last
					// column; Timeout has no value yet, so its value cell is empty.
					Assert.Equal(new[] { "MaxValves | INT | 8 | 12 | ", "Timeout | TIME | T#5S |  | " }, Rows(table));
					// This edits the value column (index 3) of Timeout's row; while editing, the
					// editor's text box is the tree's only TextBox child.
					table.BeginEdit(table.Nodes[1], 3);
					TextBox edit = table.Controls.OfType<TextBox>().Single();
					edit.Text = "T#9S";
					table.Nodes[1].EndEdit(3, false);
					ILibManObject lmo = (ILibManObject)SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, libMan).Object;
					// Both values are stored on the reference; they are sorted so that the order
					// GetParameterValues returns does not matter.
					Assert.Equal(new[] { "MaxValves=12", "Timeout=T#9S" }, ((ILibManItem3)lmo.GetAllLibraries(false).Single()).GetParameterValues().Select(kv => kv.Key + "=" + kv.Value).OrderBy(s => s).ToArray());
				}
			}
			finally
			{
				SystemInstances.ObjectMgr.RemoveObject(project.Handle, app);
				Host.Batch("library uninstall \"Valves, 1.0.0.0 (AC)\"");
			}
		}

		[Fact]
		public void FindLibraryListsTheLibrariesThatHoldTheNameOrCommentAndAddsTheOneChosen()
		{
			IProject project = Host.PrimaryProject();
			string dir = StandAlone.Tool.TempFolder();
			Host.Batch("library install " + TextEditing.InternalTestCommandsTests.Library(dir, "Drives",
				"FB_Drive", new POUObject("FUNCTION_BLOCK FB_Drive\nVAR_INPUT speed : INT; // rpm of the motor\nEND_VAR", "")));
			// Drives matches "rpm" only through the comment on speed; Motors matches through the
			// name Rpm, which needs match case off.
			Host.Batch("library install " + TextEditing.InternalTestCommandsTests.Library(dir, "Motors",
				"FB_Motor", new POUObject("FUNCTION_BLOCK FB_Motor\nVAR_INPUT Rpm : INT; END_VAR", "")));
			Host.Batch("object add Application FindApp");
			Guid app = ObjectPaths.Find("FindApp");
			try
			{
				Host.Batch("library add \"Standard, 3.5.1.0 (System)\" FindApp");
				IEditorView view = EditorViews.Open(project.Handle, LibManOf(project.Handle, app));
				using (Form form = new Form())
				{
					form.Controls.Add(view.Control);
					form.Show();
					string[] found = null, foundWithComments = null;
					Click(view.Control, "Find library...", dialog =>
					{
						// Finds a dialog control by name anywhere in its tree; Single throws
						// unless exactly one control has that name.
						Control Named(string stName) => dialog.Controls.Find(stName, true).Single();
						TreeTableView results = (TreeTableView)Named("_resultView");
						Named("_findWhatComboBox").Text = "rpm";
						((CheckBox)Named("_matchCaseCheckBox")).Checked = false;
						((CheckBox)Named("_includeCommentsCheckBox")).Checked = true;
						((Button)Named("_findButton")).PerformClick();
						// The rows are read with the result label appended, once with comments
						// searched and once without.
						foundWithComments = Rows(results).Append(Named("_resultLabel").Text).ToArray();
						((CheckBox)Named("_includeCommentsCheckBox")).Checked = false;
						((Button)Named("_findButton")).PerformClick();
						found = Rows(results).Append(Named("_resultLabel").Text).ToArray();
					});
					// With comments, both libraries match with one element each; without them,
					// only Motors matches.
					Assert.Equal(new[] { "- Drives, 1.0.0.0 (AC)", "speed [FB_Drive]", "- Motors, 1.0.0.0 (AC)", "Rpm [FB_Motor]", "2 libraries, 2 elements found." }, foundWithComments);
					Assert.Equal(new[] { "- Motors, 1.0.0.0 (AC)", "Rpm [FB_Motor]", "1 libraries, 1 elements found." }, found);
					// OK adds the library of the selected result.
					ILibManObject lmo = (ILibManObject)SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, LibManOf(project.Handle, app)).Object;
					// The dialog's OK adds Motors next to Standard; Drives is not added.
					Assert.Equal(new[] { "Motors, 1.0.0.0 (AC)", "Standard, 3.5.1.0 (System)" }, lmo.GetAllLibraries(false).Select(i => i.Name).OrderBy(n => n).ToArray());
				}
			}
			finally
			{
				SystemInstances.ObjectMgr.RemoveObject(project.Handle, app);
				Host.Batch("library uninstall \"Drives, 1.0.0.0 (AC)\"");
				Host.Batch("library uninstall \"Motors, 1.0.0.0 (AC)\"");
			}
		}

		[Fact]
		public void TheCompareOfTwoLibraryManagersCountsTheDifferencesAndShowsThePropertiesOfAChangedReference()
		{
			IProject project = Host.PrimaryProject();
			Host.Batch("object add Application DiffLeft");
			Host.Batch("object add Application DiffRight");
			Guid left = ObjectPaths.Find("DiffLeft"), right = ObjectPaths.Find("DiffRight");
			try
			{
				Host.Batch("library add \"Standard, 3.5.1.0 (System)\" DiffLeft");
				Host.Batch("library add \"Util, 1.0.0.0 (System)\" DiffLeft");
				Host.Batch("library add \"Standard, 3.5.1.0 (System)\" DiffRight");
				IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(project.Handle, LibManOf(project.Handle, right));
				AbstractLibManItem standard = (AbstractLibManItem)((ILibManObject)mo.Object).GetAllLibraries(false).Single();
				standard.Namespace = "Std";
				((IExtendedLibManItemAttributes5)standard).Optional = true;
				standard.SetParameterValue("MaxValves", "12");
				SystemInstances.ObjectMgr.SetObject(mo, true, null);
				int nBefore = SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.ScriptMessageCategory.Instance).Length;
				Host.Batch("compare \"DiffLeft/Library Manager\" \"DiffRight/Library Manager\"");
				// The summary is the last script message: Util is only in DiffLeft, and Standard
				// differs in namespace, Optional and parameter values.
				Assert.Equal("1 only left, 0 only right, 1 changed.", SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.ScriptMessageCategory.Instance).Last().Text);

				// In the compare view, the changed reference's properties side by side.
				IEmbeddedDiffViewer viewer = new LibManDiffViewerFactory().Create(project.Handle, LibManOf(project.Handle, left), project.Handle, LibManOf(project.Handle, right), false, false, false, "DiffLeft", "DiffRight");
				using (Form form = new Form())
				using (Timer timer = new Timer { Interval = 50 })
				{
					form.Controls.Add(viewer.EmbeddedControl);
					form.Show();
					// NextDiff moves to a difference before the double-click; the expected values
					// show that the dialog then opened is Standard's.
					viewer.NextDiff();
					string[] shown = null;
					timer.Tick += (s, e) =>
					{
						Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
						if (dialog == null)
							return;
						timer.Stop();
						// A checkbox is read as "True" or "False" from Checked; any other control
						// is read as its trimmed text.
						string Shown(string stName) => dialog.Controls[stName] is CheckBox box ? box.Checked.ToString() : dialog.Controls[stName].Text.Trim();
						shown = new[] { "_leftLabelTextBox", "_rightLabelTextBox", "_leftNamespaceTextBox", "_rightNamespaceTextBox", "_leftOptionalCheckBox", "_rightOptionalCheckBox",
							"_leftParameterValuesTextBox", "_rightParameterValuesTextBox" }.Select(Shown).ToArray();
						// Closing the dialog without OK ends the blocking double-click call.
						dialog.Close();
					};
					timer.Start();
					// OnDoubleClick is protected and called by reflection; it blocks while the
					// dialog is modal, and the timer started just before reads and closes it.
					typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(viewer.EmbeddedControl, new object[] { EventArgs.Empty });
					// The values come in left/right pairs: labels, namespaces, Optional flags and
					// parameter values; only DiffRight's reference has MaxValves set.
					Assert.Equal(new[] { "DiffLeft", "DiffRight", "Standard", "Std", "False", "True", "", "MaxValves := 12" }, shown);
				}
			}
			finally
			{
				SystemInstances.ObjectMgr.RemoveObject(project.Handle, left);
				SystemInstances.ObjectMgr.RemoveObject(project.Handle, right);
			}
		}
	}
}
