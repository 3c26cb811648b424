using System.Security.Principal;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.PackageManagement;

namespace PELTELOR.ElreVia.PackageManagementUI
{
	internal static class Common
	{
		/// <summary>The package manager engine (system instance).</summary>
		internal static IPackageEngine9 PackageEngine =>
			(IPackageEngine9)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IPackageEngine).FullName);

		/// <summary>The text of the current UI culture; null for no text or an empty one.</summary>
		internal static string GetLocalizedString(ILocalizedString text)
		{
			string st = text?.LocalizedString;
			return string.IsNullOrEmpty(st) ? null : st;
		}

		/// <summary>Whether the user runs the program with administrative rights.</summary>
		internal static bool IsAdministrator()
		{
			return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
		}
	}
}
