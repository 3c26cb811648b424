/*
 * Supplies one shared message category, labelled "Profibus" and without an icon, which is created
 * the first time Instance is read.
 */
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
	[TypeGuid("{10D20CED-D346-4705-9BB9-ABE6B94F5C03}")]
	public class ProfibusMessageCategory : IMessageCategory
	{
		/// <summary>
		/// Stays null until Instance is first read, then holds the object it returns from then on.
		/// </summary>
		private static ProfibusMessageCategory s_instance;

		public static ProfibusMessageCategory Instance
		{
			get
			{
				if (s_instance == null)
				{
					s_instance = new ProfibusMessageCategory();
				}
				return s_instance;
			}
		}



		#region IMessageCategory Members


		public string Text
		{
			get { return "Profibus"; }
		}
		public System.Drawing.Icon Icon
		{
			// Null means this category shows no icon.
			get { return null; }
		}

		#endregion
	}
}
