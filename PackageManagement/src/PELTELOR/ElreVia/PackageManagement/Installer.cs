/*
 * Installs and uninstalls a package's components through an item executor and a package database,
 * both sharing one installation context that holds the selection, the log and the installation
 * key. Installer resolves the selected components with everything they require, installs their
 * items in component-id order, and records the installation only after every item has succeeded.
 * Uninstaller resolves the same set and removes the items in the opposite order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>
	/// Installs the selected components of a package (with the components they require): each
	/// item through the executor, counted in the database, then the installation with its log. An
	/// item that fails undoes the items installed before it.
	/// </summary>
	internal class Installer
	{
		internal Installer(PackageInstallationContext context, AbstractItemExecutor executor, AbstractPackageDatabase database)
		{
			Context = context;
			Executor = executor;
			Database = database;
		}

		internal PackageInstallationContext Context { get; }

		internal AbstractItemExecutor Executor { get; }

		internal AbstractPackageDatabase Database { get; }

		internal void Log(string stLine)
		{
			Context.AddLog(stLine);
		}

		/// <summary>The selected components and those they require, by id.</summary>
		internal IList<Component> GetComponentsToInstall()
		{
			HashSet<int> ids = new HashSet<int>();
			// Depth-first over the selection. The id set stops a component from being expanded
			// twice, so shared and circular requirements end. A required id that the package lacks
			// throws from RequiredComponents.
			Stack<IComponent> todo = new Stack<IComponent>(Context.GetSelectedComponents().Select(n => Context.Package.FindComponent(n)));
			while (todo.Count > 0)
			{
				IComponent component = todo.Pop();
				if (ids.Add(component.Id))
				{
					foreach (IComponent required in component.RequiredComponents)
						todo.Push(required);
				}
			}
			// The order follows ids, not requirements. Selecting 5, which requires 2, which
			// requires 5, gives ids {5, 2}, and 2 is installed before 5.
			return Context.Package.GetComponentsRecursively().Where(c => ids.Contains(c.Id)).OrderBy(c => c.Id).Cast<Component>().ToList();
		}

		internal bool Execute(string stAction)
		{
			int nPrerequisites;
			Exception prerequisite;
			// All checks run before anything is logged or installed. The prerequisite's own
			// exception is thrown, then component references are checked, then every item that
			// needs a target directory must have one. A missing directory therefore stops the run
			// before any item changes.
			if (!Context.AssertEnvironmentPrerequisites(out nPrerequisites, out prerequisite))
				throw prerequisite;
			Context.Package.AssertValidComponentReferences();
			IList<Component> components = GetComponentsToInstall();
			foreach (Component component in components)
			{
				foreach (Item item in component.Items.OfType<IItemRequiresTargetDirectory>().Cast<Item>())
				{
					if (string.IsNullOrEmpty(Context.GetTargetDirectory(((IItemRequiresTargetDirectory)item).TargetDirectoryId)))
						throw new InvalidOperationException(string.Format(Properties.Resources.NoTargetDirectory, ((IItemRequiresTargetDirectory)item).TargetDirectoryId, item));
				}
			}

			Log(string.Format(Properties.Resources.LogAction, stAction, Context.Package.Name.LocalizedString, Context.Package.Version));
			List<Item> done = new List<Item>();
			for (int nComponent = 0; nComponent < components.Count; nComponent++)
			{
				Component component = components[nComponent];
				// Progress is reported once per component. A false answer cancels the run: what
				// was done is uninstalled and false is returned.
				if (!Context.ReportComponentProgress(component.Name.LocalizedString, nComponent + 1, components.Count))
					return Undo(done);
				foreach (Item item in component.Items)
				{
					try
					{
						item.Install(this);
						done.Add(item);
					}
					catch (Exception e)
					{
						// The failed item never reached the done list, so only earlier items are
						// undone before the exception is rethrown.
						Context.ReportLogItemException(item, e);
						Undo(done);
						throw;
					}
				}
			}

			// The database learns of the installation only after all items have succeeded. The key
			// is kept in the context so that an uninstall can delete the record. The package must
			// implement IPackage6 for the flags.
			string stKey = Database.AddInstallation(Context);
			Context.InstallationKey = stKey;
			Database.SetInstallationFlags(stKey, Context.HideInUI, ((IPackage6)Context.Package).StoreInfo?.SKUNumber);
			Database.AddLog(stKey, stAction, Context.Timestamp, Context.Log);
			return true;
		}

		/// <summary>The package manager's items have no actions after their installation: the log tells so.</summary>
		internal bool ExecutePostInstallActions(string stAction)
		{
			Log(string.Format(Properties.Resources.NoPostInstallActions, stAction, Context.Package.Name.LocalizedString));
			return true;
		}

		/// <summary>No item installs per target profile, so a profile is recorded for the context only.</summary>
		internal bool AddProfile(string stAction, string stProfile)
		{
			Context.SelectTargetProfile(stProfile, true);
			Log(string.Format(Properties.Resources.LogAddProfile, stAction, stProfile, Context.Package.Name.LocalizedString));
			return true;
		}

		private bool Undo(List<Item> done)
		{
			Uninstaller uninstaller = new Uninstaller(Context, Executor, Database);
			// A fresh Uninstaller on the same context removes items newest first. Undo always
			// returns false, so callers can return its result directly.
			for (int i = done.Count - 1; i >= 0; i--)
				done[i].Uninstall(uninstaller);
			return false;
		}
	}

	/// <summary>Uninstalls what an installation installed, the items in reverse order, and removes its record.</summary>
	internal class Uninstaller
	{
		internal Uninstaller(PackageInstallationContext context, AbstractItemExecutor executor, AbstractPackageDatabase database)
		{
			Context = context;
			Executor = executor;
			Database = database;
		}

		internal PackageInstallationContext Context { get; }

		internal AbstractItemExecutor Executor { get; }

		internal AbstractPackageDatabase Database { get; }

		internal void Log(string stLine)
		{
			Context.AddLog(stLine);
		}

		internal void Execute(string stAction)
		{
			Log(string.Format(Properties.Resources.LogAction, stAction, Context.Package.Name.LocalizedString, Context.Package.Version));
			// Uses the installer's resolution, so the same selection gives the same components,
			// then walks the components and their items backwards.
			IList<Component> components = new Installer(Context, Executor, Database).GetComponentsToInstall();
			foreach (Component component in components.Reverse())
			{
				foreach (Item item in component.Items.Cast<Item>().Reverse())
					item.Uninstall(this);
			}
			// Items are removed even when no installation was recorded; only removing the record
			// needs the key.
			if (Context.InstallationKey != null)
				Database.DeleteInstallation(Context.InstallationKey);
		}
	}
}
