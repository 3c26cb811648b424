using System.ComponentModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper
{
	/// <summary>
	/// Being a StringConverter, it converts typed text as plain strings.
	/// </summary>
	public class ComboBoxConverter : StringConverter
	{
		// Private variables
		private bool _bFreeEdit;
		private string[] _astValues;

		// Custom Implementation Constructor that requires the values be set
		public ComboBoxConverter(string[] astValues)
		{
			// The array is stored by reference, so later changes to it appear in the list.
			_astValues = astValues;
		}

		// Access for the _bFreeEdit field
		public bool FreeEdit
		{
			get { return _bFreeEdit; }
			set { _bFreeEdit = value; }
		}

		/// <summary>
		/// Returns whether this object supports a standard set of values that can be picked from a list
		/// This allows the list to be populated.
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			// Always true, so the grid shows a drop-down button.
			return true;
		}

		/// <summary>
		/// Determines if the list of standard values returned from GetStandardValuesSupported is a fixed list.
		/// If this method returns false, then the PropertyGrid will allow the value to be chosen from the list
		/// but will allow free-form entry as well; if it returns true, the user will only be able to select from
		/// the list.
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// FreeEdit false makes the list exclusive; true also allows typed text.
			return !_bFreeEdit;
		}

		/// <summary>
		/// The list to add to the combo box
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// Rebuilt from the array on every call.
			return new StandardValuesCollection(_astValues);
		}
	}
}
