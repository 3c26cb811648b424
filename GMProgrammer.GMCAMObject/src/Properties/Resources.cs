/*
 * Looks up the cam object's strings by key in its embedded .resx table, each property passing its
 * own name as the key and Culture as the language.
 */
using System.Globalization;
using System.Resources;

namespace Lorvolin.GMProgrammer.GMCAMObject.Properties
{
	/// <summary>
	/// The strings of the OEM cam object (Resources.resx).
	/// </summary>
	internal static class Resources
	{
		private static ResourceManager s_resourceMan;

		/// <summary>
		/// Created on first use; the base name must match the embedded resource name, or every
		/// lookup throws.
		/// </summary>
		internal static ResourceManager ResourceManager => s_resourceMan ?? (s_resourceMan = new ResourceManager("Lorvolin.GMProgrammer.GMCAMObject.Properties.Resources", typeof(Resources).Assembly));

		/// <summary>
		/// Null means the calling thread's current UI culture.
		/// </summary>
		internal static CultureInfo Culture { get; set; }

		internal static string CamContinuityError => ResourceManager.GetString("CamContinuityError", Culture);

		internal static string CamPosition => ResourceManager.GetString("CamPosition", Culture);

		internal static string CamVelocity => ResourceManager.GetString("CamVelocity", Culture);

		internal static string CamAcceleration => ResourceManager.GetString("CamAcceleration", Culture);

		internal static string CamJerk => ResourceManager.GetString("CamJerk", Culture);

		internal static string CamSegmentListError => ResourceManager.GetString("CamSegmentListError", Culture);

		internal static string CamInfomationWhenRotaryknifeAdding => ResourceManager.GetString("CamInfomationWhenRotaryknifeAdding", Culture);

		internal static string ObjectIsNotMetaObject => ResourceManager.GetString("ObjectIsNotMetaObject", Culture);
	}
}
