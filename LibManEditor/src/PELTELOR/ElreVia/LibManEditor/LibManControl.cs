using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// The library manager editor: the references of the library manager as a tree with their state,
	/// namespace and effective version, and the commands that add a library or a placeholder, delete
	/// a reference, set its properties and install libraries.
	/// </summary>
	internal class LibManControl : UserControl, ILibManEditor, InputsOutputsView.INavigator
	{
		private readonly TreeTableView _tree = new TreeTableView { Dock = DockStyle.Fill, ReadOnly = true, MultiSelect = false };
		private readonly LibraryTreeModel _model = new LibraryTreeModel();
		private readonly ToolStrip _toolStrip = new ToolStrip();

		public LibManControl()
		{
			AddButton(Strings.AddLibrary, (s, e) => AddLibrary());
			AddButton(Strings.FindLibrary, (s, e) => FindLibrary());
			AddButton(Strings.AddPlaceholder, (s, e) => AddPlaceholder());
			AddButton(Strings.DeleteLibrary, (s, e) => DeleteSelected());
			AddButton(Strings.Properties, (s, e) => EditProperties());
			AddButton(Strings.Placeholders, (s, e) => RedirectPlaceholder());
			AddButton(Strings.InstallLibrary, (s, e) => InstallLibraries());
			_tree.Model = _model;
			_tree.DoubleClick += (s, e) => EditProperties();
			_tree.ContextMenuStrip = new ContextMenuStrip();
			_tree.ContextMenuStrip.Items.Add(new ToolStripMenuItem(Strings.Copy, null, (s, e) => Copy(), Keys.Control | Keys.C) { Name = Strings.Copy });
			_tree.ContextMenuStrip.Items.Add(new ToolStripMenuItem(Strings.Paste, null, (s, e) => Paste(Clipboard.GetDataObject()), Keys.Control | Keys.V) { Name = Strings.Paste });
			_tree.KeyDown += (s, e) =>
			{
				if (e.Control && e.KeyCode == Keys.C)
					Copy();
				else if (e.Control && e.KeyCode == Keys.V)
					Paste(Clipboard.GetDataObject());
			};
			// A reference dragged onto another library manager's editor is added there as a paste adds it.
			_tree.AllowDrop = true;
			_tree.ItemDrag += (s, e) =>
			{
				ILibManItem item = SelectedItem;
				if (item != null)
					_tree.DoDragDrop(ItemsData(item), DragDropEffects.Copy);
			};
			_tree.DragEnter += (s, e) => e.Effect = e.Data.GetDataPresent(LibManItemsFormat) ? DragDropEffects.Copy : DragDropEffects.None;
			_tree.DragDrop += (s, e) => Paste(e.Data);
			Load += (s, e) => _tree.DistributeColumnWidths(new[] { 50, 25, 25 });
			// Below the references: the objects of the selected library, and the views of the selected object.
			_lower.Panel1.Controls.Add(_objects);
			_lower.Panel2.Controls.Add(_views);
			_tree.SelectionChanged += (s, e) => ShowObjects();
			_objects.SelectedIndexChanged += (s, e) => ShowViews();
			Controls.Add(_tree);
			Controls.Add(_splitter);
			Controls.Add(_lower);
			Controls.Add(_toolStrip);
		}

		/// <summary>The pane below the references, shown while the selected library has objects.</summary>
		private readonly SplitContainer _lower = new SplitContainer { Dock = DockStyle.Bottom, Height = 220, Visible = false };
		private readonly Splitter _splitter = new Splitter { Dock = DockStyle.Bottom, Visible = false };
		private readonly ListBox _objects = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name", Name = Strings.LibraryObjects };
		private readonly TabControl _views = new TabControl { Dock = DockStyle.Fill };

		/// <summary>The reference (of any level) that is selected, or null.</summary>
		private ILibManItem SelectedAnyItem => _tree.SelectedNodes.Cast<TreeTableViewNode>().Select(n => _tree.GetModelNode(n)).OfType<LibraryTreeNode>().FirstOrDefault()?.Item;

		/// <summary>The objects of the library that the selected reference resolves to, where it is open as a project.</summary>
		private void ShowObjects()
		{
			_objects.Items.Clear();
			ShowViews();
			ILibManItem item = SelectedAnyItem;
			IManagedLibrary library = (item as IManagedLibManItem)?.ManagedLibrary ?? (item as IPlaceholderLibManItem)?.EffectiveResolution;
			_objects.Items.AddRange(ManagedLibraryDetailsDialog.LibraryObjects(library).ToArray());
			_lower.Visible = _splitter.Visible = _objects.Items.Count > 0;
		}

		/// <summary>A link of a view: the object of the declaration is selected among the library's objects.</summary>
		public void NavigateTo(ISignature signature)
		{
			IMetaObjectStub mos = _objects.Items.Cast<IMetaObjectStub>().FirstOrDefault(o => o.ObjectGuid == signature.ObjectGuid);
			if (mos != null)
				_objects.SelectedItem = mos;
		}

		/// <summary>A tab for each view that accepts the selected object of the library.</summary>
		private void ShowViews()
		{
			foreach (TabPage page in _views.TabPages.Cast<TabPage>().ToArray())
			{
				// A view may be handed out again by its factory: it is taken out before its page goes.
				page.Controls.Clear();
				page.Dispose();
			}
			ILibManItem item = SelectedAnyItem;
			IMetaObjectStub mos = _objects.SelectedItem as IMetaObjectStub;
			if (item == null || mos == null)
				return;
			foreach (Guid typeGuid in ComponentManager.Singleton.GetTypeGuids(typeof(ILibManEditorViewFactory)))
			{
				ILibManEditorViewFactory factory = (ILibManEditorViewFactory)ComponentManager.Singleton.CreateInstance(typeGuid);
				Control view = null;
				Run(() =>
				{
					if (!factory.AcceptsObject(item, mos.ProjectHandle, mos.ObjectGuid))
						return;
					bool bTopLevel = item == SelectedItem;
					view = factory is ILibManEditorViewFactory3 f3 ? f3.CreateView(item, mos.ProjectHandle, mos.ObjectGuid, this, bTopLevel)
						: factory is ILibManEditorViewFactory2 f2 ? f2.CreateView(item, mos.ProjectHandle, mos.ObjectGuid, this)
						: factory.CreateView(item, mos.ProjectHandle, mos.ObjectGuid);
				});
				if (view == null)
					continue;
				if (view is InputsOutputsView.InputsOutputsView inputsOutputs)
					inputsOutputs.Navigator = this;
				view.Dock = DockStyle.Fill;
				TabPage tab = new TabPage(factory.Name) { Name = factory.Name };
				tab.Controls.Add(view);
				_views.TabPages.Add(tab);
			}
		}

		private void AddButton(string stText, EventHandler handler) => _toolStrip.Items.Add(new ToolStripButton(stText, null, handler) { Name = stText });

		public int ProjectHandle { get; private set; }

		public Guid ObjectGuid { get; private set; }

		/// <summary>The application whose library manager this is (Guid.Empty: the project's).</summary>
		private Guid ApplicationGuid => APEnvironment.ObjectMgr.GetMetaObjectStub(ProjectHandle, ObjectGuid).ParentObjectGuid;

		private ILibManObject LibMan => (ILibManObject)APEnvironment.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid).Object;

		public void Initialize(int nProjectHandle, Guid objectGuid)
		{
			ProjectHandle = nProjectHandle;
			ObjectGuid = objectGuid;
			APEnvironment.ObjectMgr.ObjectModified += OnObjectModified;
			Reload();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				APEnvironment.ObjectMgr.ObjectModified -= OnObjectModified;
			base.Dispose(disposing);
		}

		private void OnObjectModified(object sender, ObjectModifiedEventArgs e)
		{
			if (e.ProjectHandle == ProjectHandle && e.ObjectGuid == ObjectGuid)
				Reload();
		}

		public void Reload() => _model.Fill(LibMan);

		/// <summary>The top-level reference that is selected, or null.</summary>
		public ILibManItem SelectedItem
		{
			get
			{
				LibraryTreeNode node = _tree.SelectedNodes.Cast<TreeTableViewNode>().Select(n => _tree.GetModelNode(n)).OfType<LibraryTreeNode>().FirstOrDefault();
				return node != null && node.Parent == null ? node.Item : null;
			}
		}

		/// <summary>Runs a change of the library manager; its error is shown to the user.</summary>
		private void Run(Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				APEnvironment.MessageService.Error(ex.Message);
			}
		}

		/// <summary>"Add library": one of the installed libraries (the newest of each title first).</summary>
		private void AddLibrary()
		{
			string[] libraries = APEnvironment.ManagedLibraryMgr.GetAllLibraries(false).Select(l => l.DisplayName).Distinct().OrderBy(s => s).ToArray();
			using (LibManInputDialog dialog = new LibManInputDialog(Strings.AddLibrary, libraries))
			{
				if (dialog.ShowDialog(this) == DialogResult.OK && dialog.Choice != null)
					Run(() => APEnvironment.LibraryLoader.LoadLibrary(dialog.Choice, ProjectHandle, ApplicationGuid, false));
			}
		}

		/// <summary>"Find library": the library chosen among those that hold an element of the name searched for.</summary>
		private void FindLibrary()
		{
			using (FindLibraryDialog dialog = new FindLibraryDialog())
			{
				if (dialog.ShowDialog(this) == DialogResult.OK && dialog.SelectedLibrary != null)
					Run(() => APEnvironment.LibraryLoader.LoadLibrary(dialog.SelectedLibrary, ProjectHandle, ApplicationGuid, false));
			}
		}

		/// <summary>
		/// "Install library": the library files chosen are installed into the first repository; those of a
		/// project converter's format (a legacy library) are converted first.
		/// </summary>
		private void InstallLibraries()
		{
			string[] files = Common.SelectLibrariesToInstall(this, out Guid converterFactoryGuid);
			if (files == null)
				return;
			IManagedLibraryRepository repository = APEnvironment.ManagedLibraryMgr.GetAllRepositories().First();
			foreach (string stFile in files)
				Run(() =>
				{
					IManagedLibrary library = converterFactoryGuid != Guid.Empty
						? LibraryUIServices.Singleton.ConvertAndInstallLibrary(this, repository, stFile, converterFactoryGuid)
						: APEnvironment.ManagedLibraryMgr.InstallLibrary(repository, stFile, true);
					if (library != null)
						APEnvironment.MessageService.Information(string.Format(Strings.LibraryInstalled, library.DisplayName));
				});
		}

		/// <summary>"Add placeholder": its name and default library.</summary>
		private void AddPlaceholder()
		{
			using (LibManInputDialog dialog = new LibManInputDialog(Strings.AddPlaceholder, null, Strings.PlaceholderName, Strings.DefaultResolution))
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					string[] values = dialog.Values;
					Run(() =>
					{
						if (string.IsNullOrWhiteSpace(values[0]))
							throw new ArgumentException(Strings.PlaceholderNameMissing);
						APEnvironment.LibraryLoader.LoadPlaceholderLibrary(values[0].Trim(), values[1].Trim(), ProjectHandle, ApplicationGuid, PlaceholderResolution.TypeGuid, false);
					});
				}
			}
		}

		/// <summary>"Delete library": the selected top-level reference.</summary>
		private void DeleteSelected()
		{
			ILibManItem item = SelectedItem;
			if (item != null)
				Run(() => APEnvironment.LibraryLoader.UnloadSystemLibrary(item.Name, ProjectHandle, ApplicationGuid));
		}

		/// <summary>"Properties": namespace, a placeholder's default library, the reference's attributes.</summary>
		private void EditProperties()
		{
			ILibManItem item = SelectedItem;
			IExtendedLibManItemAttributes5 attributes = item as IExtendedLibManItemAttributes5;
			if (attributes == null)
				return;
			IPlaceholderLibManItem placeholder = item as IPlaceholderLibManItem;
			using (LibManInputDialog dialog = new LibManInputDialog(Strings.Properties + " - " + item.Name, null, Strings.Namespace, Strings.DefaultResolution))
			{
				dialog.Values = new[] { item.Namespace, placeholder?.DefaultResolution ?? string.Empty };
				dialog.SetEnabled(1, placeholder != null);
				dialog.AddFlag(Strings.Optional, attributes.Optional);
				dialog.AddFlag(Strings.QualifiedOnly, attributes.QualifiedOnly);
				dialog.AddFlag(Strings.HideWhenReferencedAsDependency, attributes.HideWhenReferencedAsDependency);
				dialog.AddFlag(Strings.PublishSymbolsInContainer, attributes.PublishSymbolsInContainer);
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				string[] values = dialog.Values;
				bool[] flags = dialog.Flags;
				Run(() =>
				{
					ModifyItem(item.Id, modified =>
					{
						IExtendedLibManItemAttributes5 attr = (IExtendedLibManItemAttributes5)modified;
						if (values[0].Trim() != modified.Namespace)
							((AbstractLibManItem)modified).Namespace = values[0].Trim();
						if (modified is IPlaceholderLibManItem ph)
							ph.DefaultResolution = values[1].Trim();
						attr.Optional = flags[0];
						attr.QualifiedOnly = flags[1];
					});
					if (flags[2] != attributes.HideWhenReferencedAsDependency || flags[3] != attributes.PublishSymbolsInContainer)
					{
						ChangeVisibilityAction action = new ChangeVisibilityAction(this, item.Id, flags[2], flags[3]);
						action.Redo();
						APEnvironment.ObjectMgr.GetUndoManager(ProjectHandle).AddAction(action);
					}
				});
			}
		}

		/// <summary>
		/// "Placeholders": the placeholders of the library manager and of the libraries below it, each
		/// with the library it resolves to; the one chosen is redirected to the library given (none:
		/// the redirection is dropped).
		/// </summary>
		private void RedirectPlaceholder()
		{
			string[] placeholders = LibMan.GetAllLibraries(true).OfType<IPlaceholderLibManItem>().GroupBy(p => p.PlaceholderName).Select(g => g.First())
				.Select(p => p.PlaceholderName + " = " + (p.EffectiveResolution?.DisplayName ?? Strings.Unresolved) + ((p as IPlaceholderLibManItem4)?.ResolutionInfo is string stInfo ? " (" + stInfo + ")" : string.Empty))
				.OrderBy(s => s).ToArray();
			using (LibManInputDialog dialog = new LibManInputDialog(Strings.Placeholders, placeholders, Strings.RedirectTo))
			{
				if (dialog.ShowDialog(this) != DialogResult.OK || dialog.Choice == null)
					return;
				string stPlaceholder = dialog.Choice.Substring(0, dialog.Choice.IndexOf(" = "));
				string stLibrary = dialog.Values[0].Trim();
				Run(() =>
				{
					IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid);
					try
					{
						((ILibManObject5)mo.Object).PlaceholderRedirection.SetRedirectedPlaceholderResolution(stPlaceholder, stLibrary.Length == 0 ? null : stLibrary);
					}
					finally
					{
						APEnvironment.ObjectMgr.SetObject(mo, true, null);
					}
				});
			}
		}

		/// <summary>The format of references on the clipboard and in a drag: the archive of the references.</summary>
		internal const string LibManItemsFormat = "PELTELOR.ElreVia.LibManEditor.LibManItems";

		private static DataObject ItemsData(ILibManItem item) => new DataObject(LibManItemsFormat, Common.LibManItemsToByteArray(new[] { item }));

		/// <summary>"Copy": the selected top-level reference to the clipboard.</summary>
		private void Copy()
		{
			ILibManItem item = SelectedItem;
			if (item != null)
				Clipboard.SetDataObject(ItemsData(item), true);
		}

		/// <summary>"Paste": the references of the data to this library manager (one whose name it holds already is passed by).</summary>
		private void Paste(IDataObject data)
		{
			ILibManItem[] items = data?.GetData(LibManItemsFormat) is byte[] bytes ? Common.ByteArrayToLibManItems(bytes) : null;
			if (items == null)
				return;
			Run(() =>
			{
				IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid);
				try
				{
					foreach (ILibManItem item in items)
						((ILibManObject)mo.Object).Add(item);
				}
				finally
				{
					APEnvironment.ObjectMgr.SetObject(mo, true, null);
				}
			});
		}

		/// <summary>Changes the reference of that id in the library manager and stores it.</summary>
		private void ModifyItem(long nItemId, Action<ILibManItem> change)
		{
			IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid);
			try
			{
				change(((ILibManObject)mo.Object).Find(nItemId));
			}
			finally
			{
				APEnvironment.ObjectMgr.SetObject(mo, true, null);
			}
		}

		/// <summary>Sets the two visibility flags of a reference and gives those they replace.</summary>
		internal void DoChangeVisibility(long nItemId, bool bHideWhenReferencedAsDependency, bool bPublishSymbolsInContainer,
			out bool bOldHideWhenReferencedAsDependency, out bool bOldPublishSymbolsInContainer)
		{
			bool bOldHide = false, bOldPublish = false;
			ModifyItem(nItemId, item =>
			{
				IExtendedLibManItemAttributes attributes = (IExtendedLibManItemAttributes)item;
				bOldHide = attributes.HideWhenReferencedAsDependency;
				bOldPublish = attributes.PublishSymbolsInContainer;
				attributes.HideWhenReferencedAsDependency = bHideWhenReferencedAsDependency;
				attributes.PublishSymbolsInContainer = bPublishSymbolsInContainer;
			});
			bOldHideWhenReferencedAsDependency = bOldHide;
			bOldPublishSymbolsInContainer = bOldPublish;
		}
	}
}
