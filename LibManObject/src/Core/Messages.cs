/*
 * Defines the library manager's message category and two messages that are reported under it: an
 * error when a library reference cannot be opened, and a notice when a library is reloaded. Each
 * message builds its text from a resource string at every read, filling in the stored values. The
 * error keeps the project handle, object GUID and item id it is given. The reload notice is bound
 * to no project or object.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The message category of the library manager: libraries that could not be opened, libraries reloaded.</summary>
	[TypeGuid("{7E3B9A52-1C6D-4F08-B2A4-5D9E0C7F1B63}")]
	public class LibManObjectMessageCategory : IMessageCategory
	{
		/// <summary>
		/// One shared instance of the category.
		/// </summary>
		public static readonly LibManObjectMessageCategory Singleton = new LibManObjectMessageCategory();

		public string Text => APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "LibManObjectMessageCategory");

		public System.Drawing.Icon Icon => null;
	}

	/// <summary>A library reference of a library manager could not be loaded: the library and why.</summary>
	public class CouldNotOpenLibraryMessage : IMessage
	{
		/// <summary>
		/// Stores the arguments unchanged, without checks; a null library or reason appears as
		/// empty text in Text.
		/// </summary>
		public CouldNotOpenLibraryMessage(string stLibrary, string stReason, int nProjectHandle, Guid objectGuid, long nItemId)
		{
			Library = stLibrary;
			Reason = stReason;
			ProjectHandle = nProjectHandle;
			ObjectGuid = objectGuid;
			ItemId = nItemId;
		}

		public string Library { get; }

		public string Reason { get; }

		public long ItemId { get; }

		public int ProjectHandle { get; }

		public Guid ObjectGuid { get; }

		public long Position => -1;

		public short PositionOffset => 0;

		public short Length => 0;

		/// <summary>
		/// The resource string gets the library as {0} and the reason as {1}.
		/// </summary>
		public string Text => string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "CouldNotOpenLibrary"), Library, Reason);

		public Severity Severity => Severity.Error;
	}

	/// <summary>A loaded library was reloaded because its file changed.</summary>
	public class LibraryReloadedMessage : IMessage
	{
		public LibraryReloadedMessage(string stLibrary)
		{
			Library = stLibrary;
		}

		public string Library { get; }

		/// <summary>
		/// The reload notice belongs to no project or object, so it reports -1 and Guid.Empty.
		/// </summary>
		public int ProjectHandle => -1;

		public Guid ObjectGuid => Guid.Empty;

		public long Position => -1;

		public short PositionOffset => 0;

		public short Length => 0;

		public string Text => string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "LibraryReloaded"), Library);

		public Severity Severity => Severity.Information;
	}
}
