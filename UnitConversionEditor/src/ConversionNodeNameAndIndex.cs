using System;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;

namespace PELTELOR.ElreVia.UnitConversionEditor
{
	/// <summary>
	/// Class to identify a conversion by its name and index in the list of a unit conversion. This is necessary, because a unit conversion can
	/// have duplicate conversions and thus the identification by the name is ambiguous. 
	/// </summary>
	public class ConversionNodeNameAndIndex
	{
		#region Fields

		private string _stName;
		private int _iIndex;
		
		#endregion

		#region Construction
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="node">The conversion node.</param>
		public ConversionNodeNameAndIndex(ConversionTableNode node)
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}

			_stName = node.Conversion.ConversionName;
			
			// The index tells apart conversions that share a name. Name and index are captured
			// once here and never updated, so a later rename or move of the node is not reflected.
			_iIndex = node.GetIndex(node);
		}
		
		#endregion

		#region Properties
		
		/// <summary>
		/// Gets the conversion name.
		/// </summary>
		public string Name
		{
			get
			{
				return _stName;
			}	
		}
		

		/// <summary>
		/// Gets the conversion index.
		/// </summary>
		public int Index
		{
			get
			{
				return _iIndex;
			}
		}
		
		#endregion
	}
}
