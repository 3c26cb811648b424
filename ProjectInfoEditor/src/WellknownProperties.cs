/*
 * Holds the string keys under which values are stored in the project information object;
 * ProjectInfoCommand uses COMPILEDLIBCOMPATIBILITYVERSION when it first creates that object for
 * the primary project.
 */
using System;

namespace PELTELOR.ElreVia.ProjectInfoEditor
{
	/// <summary>
	/// This class contains a list of known properties of the ProjectInformationObject.
	/// </summary>
	internal static class WellknownProperties
	{
		// Well known property keys.
		public static readonly string TITLE								= "Title";
		/// <summary>
		/// Each field's string value, not its name, is the key, so changing a value changes which
		/// stored property is read or written.
		/// </summary>
		public static readonly string VERSION							= "Version";
		public static readonly string AUTHOR							= "Author";
		public static readonly string COMPANY							= "Company";
		public static readonly string DESCRIPTION						= "Description";
		
		// New properties for library manager
		public static readonly string DEFAULTNAMESPACE					= "DefaultNamespace";
		public static readonly string LIBRARYCATEGORIES					= "LibraryCategories";
		public static readonly string LIBRARYCATEGORYIDS                = "LibraryCategoryIds";
		public static readonly string RELEASED							= "Released";
		public static readonly string ACTIVATEDONGLELICENSING			= "ActivateDongleLicensing";
		public static readonly string ACTIVATEOEMLICENSING				= "ActivateOEMLicensing";
		public static readonly string FIRMCODE							= "FirmCode";
		public static readonly string PRODUCTCODE						= "ProductCode";
		public static readonly string ACTIVATIONURL                     = "ActivationUrl";
		public static readonly string ACTIVATIONMAIL                    = "ActivationMail";
		public static readonly string ACTIVATESIGNING					= "ActivateSigning";
		public static readonly string PRIVATEKEYFILE                    = "PrivateKeyFile";
		public static readonly string ALTERNATIVEFIRMCODES				= "AlternativeFirmCodes";
		/// <summary>
		/// Written only when ExecuteBatch creates a new project information object and the
		/// project's GetProfile call returns true; an existing object keeps whatever value it
		/// already has.
		/// </summary>
		public static readonly string COMPILEDLIBCOMPATIBILITYVERSION	= "CompiledLibraryCompatibilityVersion";
	}
}
