/*
 * Error-severity message for an object dictionary entry whose IEC variable mapping is invalid; its
 * text is the header from ODCANErrorBase followed by a detail part. For objects that are not
 * ISimpleObject the detail part stays empty.
 */
using System;
using PELTELOR.ElreVia.Core.Messages;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors.ODErrors
{
	/// <summary>
	/// A message for an invalid variable mapping.
	/// </summary>
	public class InvalidVariableMappingError : ODCANErrorBase
	{
		#region member
			private IVariable _variable;
		#endregion

		public InvalidVariableMappingError(int nProjectHandle, Guid objectGuid, IODObject obj, IVariable variable) : base(nProjectHandle, objectGuid, obj)
        {
			_variable = variable;
        }

		public override Severity Severity
		{
			get { return Severity.Error; }
		}

		public override string Text
		{
			get
			{
				string strText = string.Empty;

				ISimpleObject simpleObj = ODObject as ISimpleObject;
				if( simpleObj != null )
				{
					// No variable means the mapping itself is invalid; otherwise the detail names
					// the variable's type class in upper case and the object's data type.
					if( _variable == null )
					{
						strText = String.Format(Strings.CompileInvalidMapping, simpleObj.IECVariable);
					} 
					else
					{
						strText = String.Format(Strings.CompileInvalidDatatype, simpleObj.IECVariable , _variable.Type.Class.ToString().ToUpperInvariant() , simpleObj.DataType.ToString() );
					}
				}

				return base.Text + strText;
			}
		}
	}
}
