using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.LibManEditor;

namespace PELTELOR.ElreVia.LibManObject
{
	// The library manager's commands as batch commands ("library ..."), beside the library manager
	// editor's buttons (082). They work through the library loader and the managed library manager as
	// the editor does.

	/// <summary>The common part: the primary project, the application named by an argument, output lines.</summary>
	public abstract class LibraryCommandBase : BatchOnlyCommand
	{
		protected static int ProjectHandle
		{
			get
			{
				IProject project = APEnvironment.Engine.Projects.PrimaryProject;
				if (project == null)
					throw new InvalidOperationException(Strings.NoPrimaryProject);
				return project.Handle;
			}
		}

		/// <summary>The application of the argument at that index (its path in the project), or Guid.Empty (the top-level library manager) where there is none.</summary>
		protected static Guid Application(string[] arguments, int nIndex) => arguments.Length > nIndex ? ObjectPaths.Find(arguments[nIndex]) : Guid.Empty;

		protected static void Print(string stText) => APEnvironment.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(stText, Severity.Text));

		protected static void CheckArguments(string[] arguments, int nMin, int nMax, string[] batchCommand)
		{
			if (arguments.Length < nMin)
				throw new BatchTooFewArgumentsException(batchCommand, arguments.Length, nMin);
			if (arguments.Length > nMax)
				throw new BatchTooManyArgumentsException(batchCommand, arguments.Length, nMax);
		}

		/// <summary>The library manager object of the application (the top-level one for Guid.Empty), or null.</summary>
		protected static ILibManObject9 LibManOf(int nProjectHandle, Guid appGuid)
		{
			foreach (Guid guid in APEnvironment.ObjectMgr.GetAllObjects(nProjectHandle))
			{
				IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
				if (mos.ParentObjectGuid == appGuid && typeof(ILibManObject).IsAssignableFrom(mos.ObjectType))
					return (ILibManObject9)APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, guid).Object;
			}
			return null;
		}
	}

	/// <summary>"library add LIBRARY [APPLICATION]": adds a reference to an installed library ("Title, Version (Company)", version "*" for the newest).</summary>
	[TypeGuid("{0E6B4A91-3C27-4D58-9F1A-6B2E8C4D7A15}")]
	public class LibraryAddCommand : LibraryCommandBase
	{
		public override string[] BatchCommand => new[] { "library", "add" };

		public override string Name => "Add library";

		public override string Description => "Adds a library to the library manager of an application (or of the project).";

		public override void ExecuteBatch(string[] arguments)
		{
			CheckArguments(arguments, 1, 2, BatchCommand);
			APEnvironment.LibraryLoader.LoadLibrary(arguments[0], ProjectHandle, Application(arguments, 1), false);
			Print(string.Format(Strings.LibraryAdded, arguments[0]));
		}
	}

	/// <summary>"library placeholder NAME DEFAULT [APPLICATION]": adds a placeholder with its default resolution.</summary>
	[TypeGuid("{5D8F2C37-A146-4E9B-8B03-2F7C1A6E9D42}")]
	public class LibraryAddPlaceholderCommand : LibraryCommandBase
	{
		public override string[] BatchCommand => new[] { "library", "placeholder" };

		public override string Name => "Add placeholder";

		public override string Description => "Adds a library placeholder with its default resolution.";

		public override void ExecuteBatch(string[] arguments)
		{
			CheckArguments(arguments, 2, 3, BatchCommand);
			string stResolution = APEnvironment.LibraryLoader.LoadPlaceholderLibrary(arguments[0], arguments[1], ProjectHandle, Application(arguments, 2), PlaceholderResolution.TypeGuid, false);
			Print(string.Format(Strings.PlaceholderAdded, arguments[0], stResolution ?? Strings.Unresolved));
		}
	}

	/// <summary>"library redirect PLACEHOLDER LIBRARY|- [APPLICATION]": the library manager resolves the placeholder to that library ("-" drops the redirection).</summary>
	[TypeGuid("{B3A71E56-0D94-4C2F-A8E7-4D1B9F6C3A20}")]
	public class LibraryRedirectCommand : LibraryCommandBase
	{
		public override string[] BatchCommand => new[] { "library", "redirect" };

		public override string Name => "Redirect placeholder";

		public override string Description => "Resolves a placeholder in the library manager to another library.";

		public override void ExecuteBatch(string[] arguments)
		{
			CheckArguments(arguments, 2, 3, BatchCommand);
			int nHandle = ProjectHandle;
			ILibManObject9 lmo = LibManOf(nHandle, Application(arguments, 2));
			if (lmo == null)
				throw new InvalidOperationException(Strings.NoLibraryManager);
			IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(nHandle, lmo.MetaObject.ObjectGuid);
			((ILibManObject5)mo.Object).PlaceholderRedirection.SetRedirectedPlaceholderResolution(arguments[0], arguments[1] == "-" ? null : arguments[1]);
			APEnvironment.ObjectMgr.SetObject(mo, true, null);
			Print(string.Format(Strings.PlaceholderRedirected, arguments[0], arguments[1]));
		}
	}

	/// <summary>"library remove NAME [APPLICATION]": removes a reference (a placeholder as "#NAME").</summary>
	[TypeGuid("{7A2C9E14-5F63-4B80-9D1E-3C8A6B2F5E71}")]
	public class LibraryRemoveCommand : LibraryCommandBase
	{
		public override string[] BatchCommand => new[] { "library", "remove" };

		public override string Name => "Remove library";

		public override string Description => "Removes a library or placeholder (#NAME) from the library manager.";

		public override void ExecuteBatch(string[] arguments)
		{
			CheckArguments(arguments, 1, 2, BatchCommand);
			int nHandle = ProjectHandle;
			Guid appGuid = Application(arguments, 1);
			ILibManObject9 lmo = LibManOf(nHandle, appGuid);
			if (lmo == null || lmo.IndexOf(arguments[0]) < 0)
				throw new ArgumentException(string.Format(Strings.NotReferenced, arguments[0]));
			APEnvironment.LibraryLoader.UnloadSystemLibrary(arguments[0], nHandle, appGuid);
			Print(string.Format(Strings.LibraryRemoved, arguments[0]));
		}
	}

	/// <summary>"library list [APPLICATION]": the references of the library manager as a tree, each with the library it resolves to.</summary>
	[TypeGuid("{C61F3B08-2E7D-4A95-B4C6-8E0D2A7F1B39}")]
	public class LibraryListCommand : LibraryCommandBase
	{
		public override string[] BatchCommand => new[] { "library", "list" };

		public override string Name => "List libraries";

		public override string Description => "Prints the libraries of the library manager with what they resolve to.";

		public override void ExecuteBatch(string[] arguments)
		{
			CheckArguments(arguments, 0, 1, BatchCommand);
			ILibManObject9 lmo = LibManOf(ProjectHandle, Application(arguments, 0));
			if (lmo == null)
				throw new InvalidOperationException(Strings.NoLibraryManager);
			foreach (LibManNode node in lmo.GetLibraryHierarchyDynamic().OfType<LibManNode>())
				PrintNode(node, 0, new HashSet<string>());
		}

		private static void PrintNode(LibManNode node, int nDepth, HashSet<string> path)
		{
			string stResolution = node.ManagedLibrary?.DisplayName ?? Strings.Unresolved;
			string stInfo = node.Item is IPlaceholderLibManItem4 ph && ph.ResolutionInfo != null ? " (" + ph.ResolutionInfo + ")" : string.Empty;
			Print(new string(' ', 2 * nDepth) + node.Item.Name + (stResolution != node.Item.Name ? " -> " + stResolution : string.Empty) + stInfo);
			if (node.ManagedLibrary == null || !path.Add(node.ManagedLibrary.DisplayName))
				return;
			foreach (LibManNode child in node.ChildNodes)
				PrintNode(child, nDepth + 1, path);
			path.Remove(node.ManagedLibrary.DisplayName);
		}
	}

	/// <summary>"library repositories": the repositories, each with its folder and libraries.</summary>
	[TypeGuid("{2F94D6A1-7B3E-4C08-A5D2-9E1C4B7F0A63}")]
	public class LibraryRepositoriesCommand : LibraryCommandBase
	{
		public override string[] BatchCommand => new[] { "library", "repositories" };

		public override string Name => "Library repositories";

		public override string Description => "Prints the library repositories and their libraries.";

		public override void ExecuteBatch(string[] arguments)
		{
			CheckArguments(arguments, 0, 0, BatchCommand);
			foreach (IManagedLibraryRepository repository in APEnvironment.ManagedLibraryMgr.GetAllRepositories())
			{
				Print(repository.Name + ": " + repository.RootFolder);
				foreach (IManagedLibrary library in APEnvironment.ManagedLibraryMgr.GetAllLibraries(repository).OrderBy(l => l.DisplayName))
					Print("  " + library.DisplayName);
			}
		}
	}

	/// <summary>"library install FILE [REPOSITORY]": installs a library file into a repository (the first one where none is named), overwriting that version.</summary>
	[TypeGuid("{9C07E5B2-4A18-4F6D-8E39-1B5D7C2A6F84}")]
	public class LibraryInstallCommand : LibraryCommandBase
	{
		public override string[] BatchCommand => new[] { "library", "install" };

		public override string Name => "Install library";

		public override string Description => "Installs a library file into a library repository.";

		internal static IManagedLibraryRepository Repository(string[] arguments, int nIndex)
		{
			IManagedLibraryRepository[] repositories = APEnvironment.ManagedLibraryMgr.GetAllRepositories();
			if (arguments.Length <= nIndex)
				return repositories.First();
			return repositories.FirstOrDefault(r => string.Equals(r.Name, arguments[nIndex], StringComparison.OrdinalIgnoreCase))
				?? throw new ArgumentException(string.Format(Strings.NoSuchRepository, arguments[nIndex]));
		}

		public override void ExecuteBatch(string[] arguments)
		{
			CheckArguments(arguments, 1, 2, BatchCommand);
			IManagedLibrary library = APEnvironment.ManagedLibraryMgr.InstallLibrary(Repository(arguments, 1), Path.GetFullPath(arguments[0]), true);
			Print(string.Format(Strings.LibraryInstalled, library.DisplayName));
		}
	}

	/// <summary>"library uninstall LIBRARY": uninstalls a library from the repository that holds it.</summary>
	[TypeGuid("{E4B81C29-6D05-4A73-9F2E-8C3A1D5B7E06}")]
	public class LibraryUninstallCommand : LibraryCommandBase
	{
		public override string[] BatchCommand => new[] { "library", "uninstall" };

		public override string Name => "Uninstall library";

		public override string Description => "Uninstalls a library from its repository.";

		public override void ExecuteBatch(string[] arguments)
		{
			CheckArguments(arguments, 1, 1, BatchCommand);
			IManagedLibrary library = APEnvironment.ManagedLibraryMgr.FindLibrary(arguments[0], out IManagedLibraryRepository repository);
			if (library == null)
				throw new ManagedLibraryNotInstalledException(arguments[0]);
			APEnvironment.ManagedLibraryMgr.UninstallLibrary(repository, library);
			Print(string.Format(Strings.LibraryUninstalled, library.DisplayName));
		}
	}

	/// <summary>"library verify LIBRARY|FILE": tells whether a compiled library is signed, by whom, and whether its signature still fits.</summary>
	[TypeGuid("{6A3E0F72-9B14-4D85-B7C1-5E2D8A4F3B90}")]
	public class LibraryVerifyCommand : LibraryCommandBase
	{
		public override string[] BatchCommand => new[] { "library", "verify" };

		public override string Name => "Verify library";

		public override string Description => "Prints the signature of a compiled library and whether it verifies.";

		public override void ExecuteBatch(string[] arguments)
		{
			CheckArguments(arguments, 1, 1, BatchCommand);
			ManagedLibrary library = File.Exists(arguments[0])
				? new ManagedLibrary(Path.GetFullPath(arguments[0]))
				: APEnvironment.ManagedLibraryMgr.FindLibrary(arguments[0], out IManagedLibraryRepository _) as ManagedLibrary
					?? throw new ManagedLibraryNotInstalledException(arguments[0]);
			SignatureVerificationInfo info = library.SignatureInfo;
			if (info.Certificate != null)
				Print(string.Format(Strings.SignedBy, library.DisplayName, info.Certificate.Subject, info.Certificate.Thumbprint));
			else if (info.PublicKeyToken != null)
				Print(string.Format(Strings.StrongNamed, library.DisplayName, info.PublicKeyToken));
			else
			{
				Print(string.Format(Strings.NotSigned, library.DisplayName));
				return;
			}
			Print(info.IsVerified ? (info.IsExpired ? Strings.SignatureVerifiedExpired : Strings.SignatureVerified) : Strings.SignatureNotVerified);
		}
	}

	/// <summary>
	/// File > "Save project as compiled library..." (batch: "project savecompiledlibrary FILE [THUMBPRINT
	/// [TIMESTAMPSERVER]]"): saves the primary project as a compiled library, signed with the certificate
	/// of that thumbprint where one is given (else with the user's, where the user has one).
	/// </summary>
	[TypeGuid("{3B5D8E60-1F27-4C94-A0B3-7D6E9C2F1A48}")]
	public class SaveProjectAsCompiledLibraryCommand : MenuCommand
	{
		public override Guid Category => TypeGuidAttribute.FromType(typeof(FileCommandCategory)).Guid;

		public override string[] BatchCommand => new[] { "project", "savecompiledlibrary" };

		public override string Name => Strings.SaveAsCompiledLibraryCommand;

		public override string Description => Strings.SaveAsCompiledLibraryDescription;

		public override bool Enabled => APEnvironment.Engine.Projects.PrimaryProject != null;

		/// <summary>Asks for the file; null where the user cancels.</summary>
		public override string[] CreateBatchArguments()
		{
			using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog())
			{
				dialog.Filter = Strings.CompiledLibraryFilter;
				dialog.FileName = APEnvironment.Engine.Projects.PrimaryProject?.Name;
				return dialog.ShowDialog(APEnvironment.Engine.Frame?.Form) == System.Windows.Forms.DialogResult.OK ? new[] { dialog.FileName } : null;
			}
		}

		public override void ExecuteBatch(string[] arguments)
		{
			if (arguments == null)
				return;
			if (arguments.Length < 1)
				throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 1);
			if (arguments.Length > 3)
				throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 3);
			if (APEnvironment.Engine.Projects.PrimaryProject == null)
				throw new InvalidOperationException(Strings.NoPrimaryProject);
			string stPath = Path.GetFullPath(arguments[0]);
			APEnvironment.ManagedLibraryMgr.SavePrimaryProjectAsCompiledLibrary(stPath, arguments.Length > 1 ? arguments[1] : null, arguments.Length > 2 ? arguments[2] : null);
			if (File.Exists(stPath))
				APEnvironment.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(string.Format(Strings.CompiledLibrarySaved, stPath), Severity.Text));
		}
	}

	/// <summary>
	/// "library download "TITLE, VERSION (COMPANY)" [REPOSITORY]": downloads a missing library from the
	/// first of its download URLs that answers (the servers of the option LibraryDownloadServers) and
	/// installs it, as the editor's download of missing libraries does.
	/// </summary>
	[TypeGuid("{48C2E9A7-1B56-4D30-8F4E-6A9D0B3C7E25}")]
	public class LibraryDownloadCommand : LibraryCommandBase
	{
		public override string[] BatchCommand => new[] { "library", "download" };

		public override string Name => "Download library";

		public override string Description => "Downloads a library from the library store and installs it.";

		public override void ExecuteBatch(string[] arguments)
		{
			CheckArguments(arguments, 1, 2, BatchCommand);
			if (!Common.ParseDisplayName(arguments[0], out string stTitle, out IVersion version, out string stCompany))
				throw new ArgumentException(string.Format(Strings.NoDisplayName, arguments[0]));
			LibraryDownloadItem item = new LibraryDownloadItem { Title = stTitle, Version = version.ToString(), Company = stCompany, Repository = LibraryInstallCommand.Repository(arguments, 1) };
			item.DownloadState = ELibraryDownloadState.Pending;
			Download(item);
			if (item.DownloadState != ELibraryDownloadState.DownloadFinished)
				throw new InvalidOperationException(string.Format(Strings.DownloadFailed, item, string.Join(", ", item.DownloadInfo.Select(i => i.DownloadUrl))));
			Print(string.Format(Strings.LibraryInstalled, item.Library.DisplayName));
		}

		/// <summary>Fetches the library from its URLs in turn and installs the first file that comes; the item's state tells how far it came.</summary>
		internal static void Download(LibraryDownloadItem item)
		{
			string stFolder = APEnvironment.Engine.TemporaryFileService.GetTempFolder(Guid.NewGuid().ToString("N"));
			foreach (ILibraryDownloadInfo info in item.DownloadInfo)
			{
				item.DownloadState = ELibraryDownloadState.Downloading;
				string stFile;
				try
				{
					using (System.Net.WebClient client = new System.Net.WebClient())
					{
						byte[] content = client.DownloadData(info.DownloadUrl);
						string stDisposition = client.ResponseHeaders?["Content-Disposition"];
						string stName = stDisposition != null && stDisposition.Contains("filename=")
							? stDisposition.Substring(stDisposition.IndexOf("filename=") + 9).Trim('"', ' ')
							: Common.MakeValidIdentifier(item.Title) + ".library";
						stFile = Path.Combine(stFolder, Path.GetFileName(stName));
						File.WriteAllBytes(stFile, content);
					}
				}
				catch (System.Net.WebException)
				{
					item.DownloadState = ELibraryDownloadState.DownloadError;
					continue;
				}
				item.DownloadState = ELibraryDownloadState.Installing;
				try
				{
					item.Library = APEnvironment.ManagedLibraryMgr.InstallLibrary(item.Repository, stFile, true);
				}
				catch (Exception)
				{
					item.DownloadState = ELibraryDownloadState.InstallationError;
					continue;
				}
				item.DownloadState = ELibraryDownloadState.DownloadFinished;
				return;
			}
		}
	}

	/// <summary>"library find TEXT [matchcase] [comments]": the objects and variables of the installed libraries whose name (with "comments" also whose comment) holds the text, as the find-library dialog of the editor (082) lists them.</summary>
	[TypeGuid("{D8FB223B-6989-418B-84A8-9EC8CA59E6AD}")]
	public class LibraryFindCommand : LibraryCommandBase
	{
		public override string[] BatchCommand => new[] { "library", "find" };

		public override string Name => "Find library";

		public override string Description => "Finds the libraries that hold an element of that name.";

		public override void ExecuteBatch(string[] arguments)
		{
			CheckArguments(arguments, 1, 3, BatchCommand);
			ILibraryBrowserNode[] nodes = APEnvironment.ManagedLibraryMgr.GetLibraryBrowser(null)
				.Find(arguments[0], arguments.Contains("matchcase"), arguments.Contains("comments"), null);
			IGrouping<string, ILibraryBrowserNode>[] libraries = nodes.GroupBy(n => n.Library).ToArray();
			foreach (IGrouping<string, ILibraryBrowserNode> library in libraries)
			{
				Print(library.Key);
				foreach (ILibraryBrowserNode node in library)
					Print("  " + (node.Parent != null ? node.Parent.Name + "." : string.Empty) + node.Name + (node.Comment.Length > 0 ? " // " + node.Comment : string.Empty));
			}
			Print(string.Format(Strings.LibrariesFound, libraries.Length, nodes.Length));
		}
	}
}
