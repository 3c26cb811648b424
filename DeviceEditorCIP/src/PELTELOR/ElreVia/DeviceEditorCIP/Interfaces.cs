namespace PELTELOR.ElreVia.DeviceEditorCIP
{
	using System.Collections.Generic;

	/// <summary>
	/// Provides the select-all and delete commands of a view.
	/// </summary>
	public interface ICommands
	{
		bool CanDelete
		{
			get;
		}

		bool CanSelectAll
		{
			get;
		}

		void SelectAll();

		void DeleteSelectedItems();
	}

	/// <summary>
	/// Holds the user parameter data images.
	/// </summary>
	internal interface IUsrPrmContainer
	{
		/// <summary>
		/// DataImage holds the current bytes per int key. DefDataImage holds the default bytes.
		/// </summary>
		Dictionary<int, byte[]> DataImage
		{
			get;
			set;
		}

		Dictionary<int, byte[]> DefDataImage
		{
			get;
			set;
		}

		void SetToDefault();

		bool ShowRawValue
		{
			get;
			set;
		}
	}
}
