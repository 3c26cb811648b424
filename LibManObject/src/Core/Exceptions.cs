using System;

namespace PELTELOR.ElreVia.LibManObject
{
	// The exceptions of the library manager. Their texts are in Strings.resx under the class name.

	/// <summary>Base of the library manager's exceptions: the text under the class's name, formatted with the arguments.</summary>
	public abstract class LibManObjectException : ApplicationException
	{
		private readonly object[] _args;

		protected LibManObjectException(Exception inner, params object[] args) : base(null, inner)
		{
			_args = args;
		}

		public override string Message => string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "Exception_" + GetType().Name), _args);
	}

	/// <summary>No repository holds a library of that display name.</summary>
	public class ManagedLibraryNotInstalledException : LibManObjectException
	{
		public ManagedLibraryNotInstalledException(string stDisplayName) : base(null, stDisplayName)
		{
			DisplayName = stDisplayName;
		}

		public string DisplayName { get; }
	}

	/// <summary>A protected library cannot be opened: neither the dongle nor the OEM licence provider gives its key.</summary>
	public class ManagedLibraryNotLicensedException : LibManObjectException
	{
		public ManagedLibraryNotLicensedException(string stDisplayName, object licenseInfo, Exception inner) : base(inner, stDisplayName, inner?.Message ?? string.Empty)
		{
			DisplayName = stDisplayName;
			LicenseInfo = licenseInfo;
		}

		public string DisplayName { get; }

		/// <summary>The licence that the library needs (a CodeMeter or OEM library licence info).</summary>
		public object LicenseInfo { get; }
	}

	/// <summary>A signed library's signature does not verify (the file was changed after signing).</summary>
	public class ManagedLibraryNotVerifiedException : LibManObjectException
	{
		public ManagedLibraryNotVerifiedException(string stDisplayName) : base(null, stDisplayName)
		{
			DisplayName = stDisplayName;
		}

		public string DisplayName { get; }
	}

	public class ManagedLibraryNoProjectInfoException : LibManObjectException
	{
		public ManagedLibraryNoProjectInfoException() : base(null)
		{
		}
	}

	public class ManagedLibraryNoTitleException : LibManObjectException
	{
		public ManagedLibraryNoTitleException() : base(null)
		{
		}
	}

	public class ManagedLibraryNoVersionException : LibManObjectException
	{
		public ManagedLibraryNoVersionException() : base(null)
		{
		}
	}

	public class ManagedLibraryNoCompanyException : LibManObjectException
	{
		public ManagedLibraryNoCompanyException() : base(null)
		{
		}
	}

	/// <summary>The project's profile is newer than the compiled-library compatibility version.</summary>
	public class ManagedLibraryCompatibilityVersionException : LibManObjectException
	{
		public ManagedLibraryCompatibilityVersionException() : base(null)
		{
		}
	}

	public class ManagedLibraryCompatibilityVersionProfileNotSetException : LibManObjectException
	{
		public ManagedLibraryCompatibilityVersionProfileNotSetException() : base(null)
		{
		}
	}

	public class ManagedLibraryCompatibilityVersionProfileMissingException : LibManObjectException
	{
		public ManagedLibraryCompatibilityVersionProfileMissingException() : base(null)
		{
		}
	}

	/// <summary>Signing a compiled library needs a compatibility version of 3.5.15.0 or newer.</summary>
	public class ManagedLibraryCompatibilityVersionLowerThanRequiredForSigning : LibManObjectException
	{
		public ManagedLibraryCompatibilityVersionLowerThanRequiredForSigning() : base(null)
		{
		}
	}

	public class ManagedLibraryUnknownLicensingFirmCodeException : LibManObjectException
	{
		public ManagedLibraryUnknownLicensingFirmCodeException() : base(null)
		{
		}
	}

	public class ManagedLibraryUnknownLicensingProductCodeException : LibManObjectException
	{
		public ManagedLibraryUnknownLicensingProductCodeException() : base(null)
		{
		}
	}

	/// <summary>No dongle of the firm and product code could encrypt the library's key.</summary>
	public class LibraryLicenseProtectionDongleException : LibManObjectException
	{
		public LibraryLicenseProtectionDongleException(int nFirmCode, int nProductCode) : base(null, nFirmCode, nProductCode)
		{
		}
	}

	/// <summary>No OEM licence provider is there to encrypt the library's key.</summary>
	public class LibraryLicenseProtectionProviderException : LibManObjectException
	{
		public LibraryLicenseProtectionProviderException() : base(null)
		{
		}
	}

	/// <summary>Creating the library documentation failed.</summary>
	public class DocumentationExportFailedException : Exception
	{
		public DocumentationExportFailedException(string stMessage) : base(stMessage)
		{
		}
	}
}
