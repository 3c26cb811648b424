/*
 * Items are built from component elements of a package manifest and put their file in place
 * through an executor, which copies for real or only checks. The package database keeps a
 * reference count and the source's MD5 checksum for each kind and target. A second install of the
 * same target only raises the count, and uninstalling lowers it until the last reference removes
 * the file, unless the file changed since.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>
	/// An item of a component: a file of the package that the installation puts in place.
	/// &lt;File&gt;&lt;Path&gt;docs\a.txt&lt;/Path&gt;&lt;TargetDirectoryId&gt;1&lt;/TargetDirectoryId&gt;&lt;/File&gt;,
	/// &lt;Library&gt;&lt;Path&gt;..&lt;/Path&gt;&lt;/Library&gt; (into the library repository).
	/// What an installation put in place is counted per target in the package database, so that a
	/// target that two packages install stays until the last of them is uninstalled.
	/// </summary>
	[Serializable]
	internal abstract class Item : AbstractAnnotation, IItem, IPackageDesignEntity
	{
		internal static readonly string[] Kinds = { "File", "Library" };

		protected Item(XmlElement element, Component component, string[] allowed)
		{
			XmlHelper.CheckAllowedElementsNoAttributes(element, allowed);
			Component = component;
			RelativePath = XmlHelper.GetRequiredStringElement(element, "Path");
			_stAnnotation = XmlHelper.GetOptionalStringElement(element, "Annotation");
			if (component.Package.CheckFileReferences && !File.Exists(SourcePath))
				throw new XmlSchemaException(string.Format(Properties.Resources.FileNotFound, RelativePath));
		}

		/// <summary>
		/// Any element name other than "File" builds a LibraryItem, whose constructor then allows
		/// only Path and Annotation.
		/// </summary>
		internal static Item Create(XmlElement element, Component component)
		{
			switch (element.Name)
			{
				case "File": return new FileItem(element, component);
				default: return new LibraryItem(element, component);
			}
		}

		internal Component Component { get; }

		internal string RelativePath { get; }

		/// <summary>
		/// Each read makes a new PackageFile and resolves the relative path under the package's
		/// base directory.
		/// </summary>
		internal string SourcePath => new PackageFile(Component.Package, RelativePath).ExtractedLocalPath;

		/// <summary>
		/// Backslashes become the platform separator so that only the last part is kept, e.g.
		/// "docs\a.txt" gives "a.txt"; folders within the package are not carried into the target.
		/// </summary>
		internal string FileName => Path.GetFileName(RelativePath.Replace('\\', Path.DirectorySeparatorChar));

		public abstract string GetKindText();

		public string GetDataText() => RelativePath;

		/// <summary>Where the item puts its file.</summary>
		internal abstract string GetTarget(PackageInstallationContext context);

		internal virtual void Install(Installer installer)
		{
			string stTarget = GetTarget(installer.Context);
			int? nCount = installer.Database.GetReferenceCount(GetKindText(), stTarget);
			// A null count means no package has put this target in place yet.
			if (nCount == null)
			{
				Put(installer.Executor, stTarget);
				installer.Database.InitializeReferenceCounter(GetKindText(), stTarget, 1);
				// The checksum is taken from the package's source file, to be compared with the
				// target at uninstall.
				installer.Database.RememberItemChecksum(GetKindText(), stTarget, installer.Executor.GetChecksum(SourcePath));
				installer.Log(string.Format(Properties.Resources.LogItemInstalled, GetKindText(), RelativePath, stTarget));
			}
			else
			{
				installer.Database.IncrementReferenceCounter(GetKindText(), stTarget);
				// With a stored count of 1, this logs 2.
				installer.Log(string.Format(Properties.Resources.LogItemShared, GetKindText(), stTarget, nCount + 1));
			}
		}

		internal virtual void Uninstall(Uninstaller uninstaller)
		{
			string stTarget = GetTarget(uninstaller.Context);
			int? nCount = uninstaller.Database.GetReferenceCount(GetKindText(), stTarget);
			// A null count does not pass this test, so an uncounted target goes on to removal; a
			// count of 3 is lowered and logged as 2.
			if (nCount > 1)
			{
				uninstaller.Database.DecrementReferenceCounter(GetKindText(), stTarget);
				uninstaller.Log(string.Format(Properties.Resources.LogItemStillUsed, GetKindText(), stTarget, nCount - 1));
				return;
			}
			string stChecksum = uninstaller.Database.GetRememberedItemChecksum(GetKindText(), stTarget);
			// No remembered checksum means delete. A missing target gives an empty checksum, which
			// differs, so it is only logged as kept.
			if (stChecksum != null && stChecksum != uninstaller.Executor.GetChecksum(stTarget))
				uninstaller.Log(string.Format(Properties.Resources.LogItemChangedKept, GetKindText(), stTarget));
			else
			{
				Remove(uninstaller.Executor, stTarget);
				uninstaller.Log(string.Format(Properties.Resources.LogItemRemoved, GetKindText(), stTarget));
			}
			// Both the counter and the checksum are dropped in either branch, so a later install
			// starts counting at 1 again.
			uninstaller.Database.DeleteReferenceCounter(GetKindText(), stTarget);
			uninstaller.Database.ForgetRememberedChecksum(GetKindText(), stTarget);
		}

		protected virtual void Put(AbstractItemExecutor executor, string stTarget)
		{
			executor.CopyFile(SourcePath, stTarget);
		}

		protected virtual void Remove(AbstractItemExecutor executor, string stTarget)
		{
			executor.DeleteFile(stTarget);
		}

		public override string ToString() => GetKindText() + " " + RelativePath;
	}

	/// <summary>A file copied into one of the package's target directories.</summary>
	[Serializable]
	internal class FileItem : Item, IItemRequiresTargetDirectory
	{
		internal FileItem(XmlElement element, Component component)
			: base(element, component, new[] { "Path", "TargetDirectoryId", "Annotation" })
		{
			TargetDirectoryId = XmlHelper.GetRequiredIntElement(element, "TargetDirectoryId");
			// Checking the id here lets GetTarget look up the folder later without an unknown id.
			if (component.Package.FindTargetDirectoryDefinition(TargetDirectoryId) == null)
				throw new XmlSchemaException(string.Format(Properties.Resources.UnknownTargetDirectory, TargetDirectoryId, RelativePath));
		}

		public int TargetDirectoryId { get; set; }

		public override string GetKindText() => "File";

		internal override string GetTarget(PackageInstallationContext context)
		{
			return Path.Combine(context.GetTargetDirectory(TargetDirectoryId), FileName);
		}
	}

	/// <summary>A library file copied into the library repository of this installation.</summary>
	[Serializable]
	internal class LibraryItem : Item
	{
		internal LibraryItem(XmlElement element, Component component)
			: base(element, component, new[] { "Path", "Annotation" })
		{
		}

		public override string GetKindText() => "Library";

		internal override string GetTarget(PackageInstallationContext context)
		{
			// Every library goes flat into the repository's root folder under its file name.
			return Path.Combine(Common.LibraryRepository.RootFolder, FileName);
		}

		protected override void Put(AbstractItemExecutor executor, string stTarget)
		{
			executor.InstallLibrary(SourcePath, stTarget);
		}

		internal override void Install(Installer installer)
		{
			// The cache is marked before the base install, so even an install that only raises the
			// count marks it.
			installer.Context.AddCacheToRebuild(KindOfCaches.LibraryCache);
			base.Install(installer);
		}

		internal override void Uninstall(Uninstaller uninstaller)
		{
			uninstaller.Context.AddCacheToRebuild(KindOfCaches.LibraryCache);
			base.Uninstall(uninstaller);
		}
	}
}
