/*
 * Provides one shared message category that has no icon and the fixed display text "EDS
 * Converter".
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using System.Drawing;

namespace PELTELOR.ElreVia.EdsDeviceDescriptionConverter
{
	[TypeGuid("{E3DE84BD-37FF-4ddd-B17E-F74DA2739F5D}")]
	public class EdsDeviceDescriptionConverterMessageCategory : IMessageCategory
	{
		#region public members 

		/// <summary>
		/// This shared instance is created once, when the class is first used.
		/// </summary>
		public static readonly EdsDeviceDescriptionConverterMessageCategory Singleton = new EdsDeviceDescriptionConverterMessageCategory();

		#endregion

		#region IMessageCategory Members

		public Icon Icon
		{
			// Returns null, so this category supplies no icon.
			get { return null; }
		}

		public string Text
		{
			get { return "EDS Converter"; }
		}
		#endregion
	}
}
