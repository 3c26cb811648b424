using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EDS_Check
{
	/// <summary>
	/// Message category for the results of the EDS check.
	/// </summary>
	[TypeGuid("{6D231BB7-5DEE-4273-BA07-9F0F320F81FC}")]
	internal class EDSErrorCategory : IMessageCategory
	{
		/// <summary>
		/// One shared instance, so ClearMessages and AddMessage in EDSChecker address the same
		/// category.
		/// </summary>
		private static EDSErrorCategory s_instance;

		#region static Properties

		/// <summary>
		/// Gets the single instance of the category.
		/// </summary>
		public static EDSErrorCategory Instance
		{
			get
			{
				if (s_instance == null)
				{
					s_instance = new EDSErrorCategory();
				}

				return s_instance;
			}
		}

		#endregion

        #region IMessageCategory Member

		public string Text
        {
            get
            {
				return "EDS Check";
			}
        }

		public System.Drawing.Icon Icon
		{
			get
			{
				return null;
			}
		}

        #endregion
	}
}
