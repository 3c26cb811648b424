using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>A project is about to be saved as a compiled library: listeners may add properties to its objects.</summary>
	public class CompiledLibrarySavingEventArgs : EventArgs
	{
		protected CompiledLibrarySavingEventArgs(int nProjectHandle, string stPath, Profile profile)
		{
			ProjectHandle = nProjectHandle;
			Path = stPath;
			Profile = profile;
		}

		public int ProjectHandle { get; }

		public string Path { get; }

		public Profile Profile { get; }

		/// <summary>Properties to store with an object (by its GUID) in the compiled library.</summary>
		public Dictionary<Guid, List<IObjectProperty>> AdditionalProperties { get; } = new Dictionary<Guid, List<IObjectProperty>>();
	}

	/// <summary>The saving arguments as the manager hands them: with the archive being written and the strong name.</summary>
	internal class ImplementedCompiledLibrarySavingEventArgs : CompiledLibrarySavingEventArgs
	{
		public ImplementedCompiledLibrarySavingEventArgs(AuthZipArchive zipArchive, int nProjectHandle, string stPath, bool bLegacy, Profile profile, IArchiveReporter reporter, RSA strongName)
			: base(nProjectHandle, stPath, profile)
		{
			ZipArchive = zipArchive;
			Reporter = reporter;
			StrongName = strongName;
		}

		public AuthZipArchive ZipArchive { get; }

		public IArchiveReporter Reporter { get; }

		public RSA StrongName { get; }

		/// <summary>Ends the progress that a listener may have begun (none is begun here).</summary>
		public void FinishCallbackIfNeeded()
		{
		}
	}

	/// <summary>What the loader hands with a library's precompile context set in the background: the project and the objects still to give their models.</summary>
	internal class SetLibraryPreCompileContextCompletionData
	{
		private readonly Queue<Guid> _pending = new Queue<Guid>();

		public SetLibraryPreCompileContextCompletionData(PELTELOR.ElreVia.Core.IProject project)
		{
			Project = project;
		}

		public PELTELOR.ElreVia.Core.IProject Project { get; }

		public void SetPendingObjectGuids(IEnumerable<Guid> guids)
		{
			_pending.Clear();
			foreach (Guid guid in guids)
				_pending.Enqueue(guid);
		}

		public bool HasNextPendingObjectGuid => _pending.Count > 0;

		public Guid GetNextPendingObjectGuid() => _pending.Dequeue();
	}
}
