/*
 * Event data holding a DTM function's numeric id, its name and an IEditor. The constructor stores
 * all three as given, with no null or range checks, and the read-only properties return them
 * unchanged.
 */
using System;

using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.FdtIntegration
{
	#region EventArgs class

	//---Class DtmFunctionEventArgs-----------------------------------------------------------------------
	public class DtmFunctionEventArgs : EventArgs
	{
		#region private members

		string _stFunctionName;
		int _nFunctionId;
		PELTELOR.ElreVia.Core.Objects.IEditor _editor;

		#endregion

		#region construction

		/// <summary>
		/// Parameters come in the order id, name, editor, which differs from the field order; nulls
		/// are stored as passed.
		/// </summary>
		public DtmFunctionEventArgs(int nFunctionId, string stFunctionName, PELTELOR.ElreVia.Core.Objects.IEditor editor)
		{
			_stFunctionName = stFunctionName;
			_nFunctionId = nFunctionId;
			_editor = editor;
		}

		#endregion

		#region public properties

		//---FunctionName----------------------------------------------------------------------------------
		public String FunctionName
		{
			get { return _stFunctionName; }
		}
		//---FunctionId------------------------------------------------------------------------------------
		public int FunctionId
		{
			get { return _nFunctionId; }
		}
		//---Editor----------------------------------------------------------------------------------------
		public PELTELOR.ElreVia.Core.Objects.IEditor Editor
		{
			get { return _editor; }
		}
		#endregion
	}
	#endregion
}
