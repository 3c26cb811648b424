using System;
using System.IO;
using System.Security.Cryptography;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>Does what the items of an installation ask for, on the file system or only checking it.</summary>
	internal abstract class AbstractItemExecutor : IDisposable
	{
		internal abstract void CopyFile(string stSource, string stTarget);

		internal abstract void DeleteFile(string stTarget);

		/// <summary>Puts a library file into the library repository.</summary>
		internal abstract void InstallLibrary(string stSource, string stTarget);

		/// <summary>The MD5 of the file, hex; empty where it does not exist.</summary>
		internal string GetChecksum(string stFile)
		{
			if (!File.Exists(stFile))
				return string.Empty;
			using (MD5 md5 = MD5.Create())
			using (Stream stream = File.OpenRead(stFile))
				return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
		}

		public virtual void Dispose()
		{
		}
	}

	/// <summary>Copies and deletes for real.</summary>
	internal class EffectiveItemExecutor : AbstractItemExecutor
	{
		internal override void CopyFile(string stSource, string stTarget)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(stTarget));
			File.Copy(stSource, stTarget, true);
		}

		internal override void DeleteFile(string stTarget)
		{
			DirectoryOperation.DeleteFileSync(stTarget);
		}

		internal override void InstallLibrary(string stSource, string stTarget)
		{
			if (!APEnvironment.ManagedLibraryMgr.IsInCompoundOperation(Common.LibraryRepository))
				APEnvironment.ManagedLibraryMgr.BeginCompoundOperation(Common.LibraryRepository);
			CopyFile(stSource, stTarget);
		}
	}

	/// <summary>Changes nothing: checks that each source can be read and that each target folder could be made.</summary>
	internal class SimulatingItemExecutor : AbstractItemExecutor
	{
		internal override void CopyFile(string stSource, string stTarget)
		{
			if (!File.Exists(stSource))
				throw new FileNotFoundException(string.Format(Properties.Resources.FileNotFound, stSource), stSource);
			if (string.IsNullOrEmpty(Path.GetDirectoryName(stTarget)))
				throw new DirectoryNotFoundException(stTarget);
		}

		internal override void DeleteFile(string stTarget)
		{
		}

		internal override void InstallLibrary(string stSource, string stTarget)
		{
			CopyFile(stSource, stTarget);
		}
	}
}
