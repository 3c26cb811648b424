namespace PELTELOR.ElreVia.DeviceEditorCIP.Controls
{
	using System;

	/// <summary>
	/// Handler for a changed CIP parameter.
	/// </summary>
	public delegate void CIPParameterChangedEventHandler(object sender, CIPParameterChangedEventArgs e);

	/// <summary>
	/// Handler for swapped CIP parameters.
	/// </summary>
	public delegate void CIPParameterSwappedEventHandler(object sender, CIPParameterSwappedEventArgs e);

	/// <summary>
	/// Handler for a general change notification.
	/// </summary>
	public delegate void ChangedEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Defines the kind of parameter editor.
	/// </summary>
	internal enum EditorType
	{
		/// <summary>
		/// ValueEditor range-checks a chosen item on accept, while DataTypeEditor stores the
		/// selected index without that check.
		/// </summary>
		ValueEditor,
		DataTypeEditor
	}

	/// <summary>
	/// Provides the CIP parameter of a tree-table item.
	/// </summary>
	internal interface ICIPParameterItemProvider
	{
		CIPParameter Param
		{
			get;
		}
	}
}
